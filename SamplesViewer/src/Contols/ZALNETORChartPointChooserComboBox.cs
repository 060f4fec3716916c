using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
    /// <summary>
    /// Description of ZALNETORChartPointChooserComboBox.
    /// </summary>
    public class ZALNETORChartPointChooserComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public ZALNETORChartPointChooserComboBox()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// DropDownList stops free text, so SelectedIndex is always an item index or -1.
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			// The order of these items must match the numeric values of ChartPointRange, because
			// CurrentPointRange casts the index directly.
			this.Items.AddRange(new object[]{"None", "Only Single Points", "Only Global Series", "All"});
			this.SelectedIndex = 0;
		}

		public ChartPointRange CurrentPointRange
		{
			get
			{
				// With nothing selected, this returns (ChartPointRange)(-1).
				return (ChartPointRange)this.SelectedIndex;
			}
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                {
                    components.Dispose();
                }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
