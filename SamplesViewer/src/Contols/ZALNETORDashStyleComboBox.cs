using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
    /// <summary>
    /// Summary description for ZALNETORDashStyleComboBox.
    /// </summary>
    public class ZALNETORDashStyleComboBox : System.Windows.Forms.ComboBox
    {
        public DashStyle CurrentDashStyle
        {
            get
            {
                // Items are boxed DashStyle values. An item must be selected, because unboxing a
                // null SelectedItem throws NullReferenceException.
                return (DashStyle)this.SelectedItem;
            }
            set
            {
                // Selection matches by value against the boxed enum items; a value not in the list
                // leaves the selection unchanged.
                this.SelectedItem = value;
            }
        }
        private System.ComponentModel.Container components = null;

        public ZALNETORDashStyleComboBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // One item for every DashStyle value. The constructor selects none of them.
            foreach (DashStyle style in System.Enum.GetValues(typeof(DashStyle)))
            {
                Items.Add(style);
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
