/*
 * Lays out a fixed panel of shadow settings: a visibility check box, an indent combo with the text
 * choices 0, 1, 2, 4 and 8, a shading color picker, and an opacity track bar from 0 to 100 that
 * starts at 50. All setup happens in InitializeComponent, and no event handlers are attached.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
	public class ZALNETORShadowStyleControl : System.Windows.Forms.UserControl
	{
		private ZALNETORColorComboBox zalnetorColorComboBox1;
		private System.Windows.Forms.ComboBox comboBoxIndent;
		private System.Windows.Forms.Label labelIndent;
		private System.Windows.Forms.Label labelShadingColor;
		private System.Windows.Forms.CheckBox checkBoxIsVisible;
		private ZALNETOROpacityTrackBar zalnetorOpacityTrackBar1;
		private System.Windows.Forms.Label labelOpacity;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ZALNETORShadowStyleControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the components container only on explicit disposal and always passes the
			// call on to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.comboBoxIndent = new System.Windows.Forms.ComboBox();
			this.labelIndent = new System.Windows.Forms.Label();
			this.zalnetorColorComboBox1 = new ZALNETORColorComboBox();
			this.labelShadingColor = new System.Windows.Forms.Label();
			this.checkBoxIsVisible = new System.Windows.Forms.CheckBox();
			this.zalnetorOpacityTrackBar1 = new ZALNETOROpacityTrackBar();
			this.labelOpacity = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxIndent
			// 
			this.comboBoxIndent.Items.AddRange(new object[] {
																"0",
																"1",
																"2",
																"4",
																"8"});
			this.comboBoxIndent.Location = new System.Drawing.Point(120, 40);
			this.comboBoxIndent.Name = "comboBoxIndent";
			this.comboBoxIndent.Size = new System.Drawing.Size(121, 21);
			this.comboBoxIndent.TabIndex = 0;
			this.comboBoxIndent.Text = "0";
			// 
			// labelIndent
			// 
			this.labelIndent.Location = new System.Drawing.Point(8, 40);
			this.labelIndent.Name = "labelIndent";
			this.labelIndent.TabIndex = 1;
			this.labelIndent.Text = "Sahding indent:";
			// 
			// zalnetorColorComboBox1
			// 
			this.zalnetorColorComboBox1.CurrentColor = System.Drawing.SystemColors.ActiveBorder;
			this.zalnetorColorComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBox1.Location = new System.Drawing.Point(120, 72);
			this.zalnetorColorComboBox1.Name = "zalnetorColorComboBox1";
			this.zalnetorColorComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBox1.TabIndex = 2;
			// 
			// labelShadingColor
			// 
			this.labelShadingColor.Location = new System.Drawing.Point(8, 72);
			this.labelShadingColor.Name = "labelShadingColor";
			this.labelShadingColor.TabIndex = 3;
			this.labelShadingColor.Text = "Shading color:";
			// 
			// checkBoxIsVisible
			// 
			this.checkBoxIsVisible.Location = new System.Drawing.Point(8, 8);
			this.checkBoxIsVisible.Name = "checkBoxIsVisible";
			this.checkBoxIsVisible.Size = new System.Drawing.Size(232, 24);
			this.checkBoxIsVisible.TabIndex = 4;
			this.checkBoxIsVisible.Text = "Visible";
			// 
			// zalnetorOpacityTrackBar1
			// 
			this.zalnetorOpacityTrackBar1.Location = new System.Drawing.Point(120, 104);
			this.zalnetorOpacityTrackBar1.Maximum = 100;
			this.zalnetorOpacityTrackBar1.Name = "zalnetorOpacityTrackBar1";
			this.zalnetorOpacityTrackBar1.Size = new System.Drawing.Size(120, 45);
			this.zalnetorOpacityTrackBar1.TabIndex = 5;
			this.zalnetorOpacityTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.zalnetorOpacityTrackBar1.Value = 50;
			// 
			// labelOpacity
			// 
			this.labelOpacity.Location = new System.Drawing.Point(8, 104);
			this.labelOpacity.Name = "labelOpacity";
			this.labelOpacity.TabIndex = 6;
			this.labelOpacity.Text = "Shading opacity:";
			// 
			// ZALNETORShadowStyleControl
			// 
			this.Controls.Add(this.labelOpacity);
			this.Controls.Add(this.zalnetorOpacityTrackBar1);
			this.Controls.Add(this.checkBoxIsVisible);
			this.Controls.Add(this.labelShadingColor);
			this.Controls.Add(this.zalnetorColorComboBox1);
			this.Controls.Add(this.labelIndent);
			this.Controls.Add(this.comboBoxIndent);
			this.Name = "ZALNETORShadowStyleControl";
			this.Size = new System.Drawing.Size(256, 136);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
