using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
    /// <summary>
    /// Summary description for ZALNETORColorComboBox.
    /// </summary>
    public class ZALNETORColorComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Returns the selected color name parsed by Color.FromName. Only when nothing is selected
        /// does it fall back to the last assigned value.
        /// </summary>
        public Color CurrentColor
        {
            get
            {
                return this.SelectedItem == null ? m_currentColor : Color.FromName((string)this.SelectedItem);
            }
            set
            {
                m_currentColor = value;
                // Items hold KnownColor names only. For a color whose Name is not in the list,
                // IndexOf returns -1, which clears the selection, so the getter then returns
                // m_currentColor.
                this.SelectedIndex = this.Items.IndexOf(value.Name);
            }

        }
        private Color m_currentColor;
        private System.ComponentModel.Container components = null;

        public ZALNETORColorComboBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.DropDownStyle = ComboBoxStyle.DropDownList;


            // Names come in KnownColor declaration order, and the first one is selected below.
            foreach (string color in Enum.GetNames(typeof(KnownColor)))
            {
                Items.Add(color);
            }

            this.SelectedIndex = 0;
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
