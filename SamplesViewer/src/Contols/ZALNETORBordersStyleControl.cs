/*
 * Lays out a small border-style editor: a Visible check box, dash-style, colour and line-width
 * combo boxes, and an opacity track bar running from 0 to 100 that starts at 50. It attaches no
 * handlers of its own. Each editor is handed out through a property, so a hosting form can hook
 * its events, read its value and load chart values into it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
	/// <summary>
	/// Summary description for ZALNETORBordersStyleControl.
	/// </summary>
	public class ZALNETORBordersStyleControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelLineWidth;
		private System.Windows.Forms.Label labelLineColor;
		private System.Windows.Forms.Label labelLineStyle;
		private System.Windows.Forms.Label labelOpacity;
		private ZALNETORDashStyleComboBox zalnetorDashStyleComboBox1;
		private ZALNETORColorComboBox zalnetorColorComboBox1;
		private System.Windows.Forms.ComboBox comboBoxLineWidth;
		private ZALNETOROpacityTrackBar zalnetorOpacityTrackBar1;
		private System.Windows.Forms.CheckBox checkBoxIsVisible;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ZALNETORBordersStyleControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.labelLineWidth = new System.Windows.Forms.Label();
			this.labelLineColor = new System.Windows.Forms.Label();
			this.labelLineStyle = new System.Windows.Forms.Label();
			this.labelOpacity = new System.Windows.Forms.Label();
			this.zalnetorDashStyleComboBox1 = new SamplesViewer.Contols.ZALNETORDashStyleComboBox();
			this.zalnetorColorComboBox1 = new SamplesViewer.Contols.ZALNETORColorComboBox();
			this.comboBoxLineWidth = new System.Windows.Forms.ComboBox();
			this.zalnetorOpacityTrackBar1 = new SamplesViewer.Contols.ZALNETOROpacityTrackBar();
			this.checkBoxIsVisible = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLineWidth
			// 
			this.labelLineWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineWidth.Location = new System.Drawing.Point(8, 104);
			this.labelLineWidth.Name = "labelLineWidth";
			this.labelLineWidth.Size = new System.Drawing.Size(64, 23);
			this.labelLineWidth.TabIndex = 14;
			this.labelLineWidth.Text = "Line width:";
			// 
			// labelLineColor
			// 
			this.labelLineColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineColor.Location = new System.Drawing.Point(8, 72);
			this.labelLineColor.Name = "labelLineColor";
			this.labelLineColor.Size = new System.Drawing.Size(64, 23);
			this.labelLineColor.TabIndex = 13;
			this.labelLineColor.Text = "Line color:";
			// 
			// labelLineStyle
			// 
			this.labelLineStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineStyle.Location = new System.Drawing.Point(8, 40);
			this.labelLineStyle.Name = "labelLineStyle";
			this.labelLineStyle.Size = new System.Drawing.Size(64, 23);
			this.labelLineStyle.TabIndex = 12;
			this.labelLineStyle.Text = "Line style:";
			// 
			// labelOpacity
			// 
			this.labelOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelOpacity.Location = new System.Drawing.Point(8, 128);
			this.labelOpacity.Name = "labelOpacity";
			this.labelOpacity.Size = new System.Drawing.Size(64, 23);
			this.labelOpacity.TabIndex = 11;
			this.labelOpacity.Text = "Opacity:";
			// 
			// zalnetorDashStyleComboBox1
			// 
			this.zalnetorDashStyleComboBox1.Location = new System.Drawing.Point(80, 40);
			this.zalnetorDashStyleComboBox1.Name = "zalnetorDashStyleComboBox1";
			this.zalnetorDashStyleComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorDashStyleComboBox1.TabIndex = 8;
			this.zalnetorDashStyleComboBox1.Text = "Dot";
			// 
			// zalnetorColorComboBox1
			// 
			this.zalnetorColorComboBox1.CurrentColor = System.Drawing.SystemColors.ActiveBorder;
			this.zalnetorColorComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBox1.Location = new System.Drawing.Point(80, 72);
			this.zalnetorColorComboBox1.Name = "zalnetorColorComboBox1";
			this.zalnetorColorComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBox1.TabIndex = 7;
			// 
			// comboBoxLineWidth
			// 
			this.comboBoxLineWidth.Items.AddRange(new object[] {
																   "1",
																   "2",
																   "4",
																   "8",
																   "16"});
			this.comboBoxLineWidth.Location = new System.Drawing.Point(80, 104);
			this.comboBoxLineWidth.Name = "comboBoxLineWidth";
			this.comboBoxLineWidth.Size = new System.Drawing.Size(121, 21);
			this.comboBoxLineWidth.TabIndex = 10;
			this.comboBoxLineWidth.Text = "2";
			// 
			// zalnetorOpacityTrackBar1
			// 
			this.zalnetorOpacityTrackBar1.Location = new System.Drawing.Point(80, 128);
			this.zalnetorOpacityTrackBar1.Maximum = 100;
			this.zalnetorOpacityTrackBar1.Name = "zalnetorOpacityTrackBar1";
			this.zalnetorOpacityTrackBar1.Size = new System.Drawing.Size(120, 45);
			this.zalnetorOpacityTrackBar1.TabIndex = 9;
			this.zalnetorOpacityTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.zalnetorOpacityTrackBar1.Value = 50;
			// 
			// checkBoxIsVisible
			// 
			this.checkBoxIsVisible.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.checkBoxIsVisible.Location = new System.Drawing.Point(8, 8);
			this.checkBoxIsVisible.Name = "checkBoxIsVisible";
			this.checkBoxIsVisible.Size = new System.Drawing.Size(208, 24);
			this.checkBoxIsVisible.TabIndex = 15;
			this.checkBoxIsVisible.Text = "Visible";
			// 
			// ZALNETORBordersStyleControl
			// 
			this.Controls.Add(this.checkBoxIsVisible);
			this.Controls.Add(this.labelLineWidth);
			this.Controls.Add(this.labelLineColor);
			this.Controls.Add(this.labelLineStyle);
			this.Controls.Add(this.labelOpacity);
			this.Controls.Add(this.zalnetorDashStyleComboBox1);
			this.Controls.Add(this.zalnetorColorComboBox1);
			this.Controls.Add(this.comboBoxLineWidth);
			this.Controls.Add(this.zalnetorOpacityTrackBar1);
			this.Name = "ZALNETORBordersStyleControl";
			this.Size = new System.Drawing.Size(216, 160);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Browsable(false) keeps these editor properties out of the designer's property grid. Each
		/// getter returns the live child control. Each setter only rebinds the field and does not
		/// touch Controls, so the control added in InitializeComponent stays on screen.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.CheckBox IsVisible
		{
			get { return checkBoxIsVisible; }
			set { checkBoxIsVisible = value; }
		}
		[Browsable(false)]
		public ZALNETOROpacityTrackBar Opacity
		{
			get { return zalnetorOpacityTrackBar1; }
			set { zalnetorOpacityTrackBar1 = value; }
		}
		/// <summary>
		/// Width items are strings such as "8", so callers parse Text to get a number.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.ComboBox LineWidth
		{
			get { return comboBoxLineWidth; }
			set { comboBoxLineWidth = value; }
		}
		[Browsable(false)]
		public ZALNETORColorComboBox ColorBox
		{
			get { return zalnetorColorComboBox1; }
			set { zalnetorColorComboBox1 = value; }
		}
		[Browsable(false)]
		public ZALNETORDashStyleComboBox LineStyle
		{
			get { return zalnetorDashStyleComboBox1; }
			set { zalnetorDashStyleComboBox1 = value; }
		}
	}
}
