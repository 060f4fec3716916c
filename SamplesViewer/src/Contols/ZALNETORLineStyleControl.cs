/*
 * Groups line-appearance inputs in one control: a dash-style list, a color list, a line-width box
 * and an opacity track bar, each with a label. The inner controls are exposed as they are, so
 * callers read and handle them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
	public class ZALNETORLineStyleControl : System.Windows.Forms.UserControl
	{
		private SamplesViewer.Contols.ZALNETORColorComboBox zalnetorColorComboBox1;
		private SamplesViewer.Contols.ZALNETORDashStyleComboBox zalnetorDashStyleComboBox1;
		private System.Windows.Forms.Label labelLineStyle;
		private System.Windows.Forms.Label labelLineColor;
		private System.Windows.Forms.Label labelLineWidth;
		private System.Windows.Forms.ComboBox comboBoxLineWidth;
		private SamplesViewer.Contols.ZALNETOROpacityTrackBar zalnetorOpacityTrackBar1;
		private System.Windows.Forms.Label labelOpacity;
		
		/// <summary>
		/// Returns the track bar itself, not a number; its range is 0–100 and it starts at 50.
		/// </summary>
		public ZALNETOROpacityTrackBar Opacity
		{
			get{return zalnetorOpacityTrackBar1;}
		}

		/// <summary>
		/// The width box keeps the default editable style, so its Text may hold typed strings
		/// besides 1, 2, 4, 8 or 16.
		/// </summary>
		public ComboBox LineWidth
		{
			get{return comboBoxLineWidth;}
		}

		public ZALNETORDashStyleComboBox LineStyle 
		{
			get{return zalnetorDashStyleComboBox1;}
		}

		public ZALNETORColorComboBox LineColor
		{
			get{return zalnetorColorComboBox1;}
		}

		private System.ComponentModel.Container components = null;

		public ZALNETORLineStyleControl()
		{
			InitializeComponent();
			// Set after InitializeComponent so it overrides the designer's settings.
			zalnetorDashStyleComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.zalnetorColorComboBox1 = new SamplesViewer.Contols.ZALNETORColorComboBox();
			this.zalnetorDashStyleComboBox1 = new SamplesViewer.Contols.ZALNETORDashStyleComboBox();
			this.labelLineStyle = new System.Windows.Forms.Label();
			this.labelLineColor = new System.Windows.Forms.Label();
			this.labelLineWidth = new System.Windows.Forms.Label();
			this.comboBoxLineWidth = new System.Windows.Forms.ComboBox();
			this.zalnetorOpacityTrackBar1 = new SamplesViewer.Contols.ZALNETOROpacityTrackBar();
			this.labelOpacity = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// zalnetorColorComboBox1
			// 
			this.zalnetorColorComboBox1.CurrentColor = System.Drawing.SystemColors.ActiveBorder;
			this.zalnetorColorComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBox1.Location = new System.Drawing.Point(80, 40);
			this.zalnetorColorComboBox1.Name = "zalnetorColorComboBox1";
			this.zalnetorColorComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBox1.TabIndex = 0;
			// 
			// zalnetorDashStyleComboBox1
			// 
			this.zalnetorDashStyleComboBox1.Location = new System.Drawing.Point(80, 8);
			this.zalnetorDashStyleComboBox1.Name = "zalnetorDashStyleComboBox1";
			this.zalnetorDashStyleComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorDashStyleComboBox1.TabIndex = 0;
			this.zalnetorDashStyleComboBox1.Text = "Dot";
			// 
			// labelLineStyle
			// 
			this.labelLineStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineStyle.Location = new System.Drawing.Point(8, 14);
			this.labelLineStyle.Name = "labelLineStyle";
			this.labelLineStyle.Size = new System.Drawing.Size(64, 23);
			this.labelLineStyle.TabIndex = 4;
			this.labelLineStyle.Text = "Line style:";
			// 
			// labelLineColor
			// 
			this.labelLineColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineColor.Location = new System.Drawing.Point(8, 46);
			this.labelLineColor.Name = "labelLineColor";
			this.labelLineColor.Size = new System.Drawing.Size(64, 23);
			this.labelLineColor.TabIndex = 5;
			this.labelLineColor.Text = "Line color:";
			// 
			// labelLineWidth
			// 
			this.labelLineWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLineWidth.Location = new System.Drawing.Point(8, 78);
			this.labelLineWidth.Name = "labelLineWidth";
			this.labelLineWidth.Size = new System.Drawing.Size(72, 23);
			this.labelLineWidth.TabIndex = 6;
			this.labelLineWidth.Text = "Line width:";
			// 
			// comboBoxLineWidth
			// 
			this.comboBoxLineWidth.Items.AddRange(new object[] {
																   "1",
																   "2",
																   "4",
																   "8",
																   "16"});
			this.comboBoxLineWidth.Location = new System.Drawing.Point(80, 72);
			this.comboBoxLineWidth.Name = "comboBoxLineWidth";
			this.comboBoxLineWidth.Size = new System.Drawing.Size(121, 21);
			this.comboBoxLineWidth.TabIndex = 0;
			this.comboBoxLineWidth.Text = "2";
			// 
			// zalnetorOpacityTrackBar1
			// 
			this.zalnetorOpacityTrackBar1.Location = new System.Drawing.Point(80, 96);
			this.zalnetorOpacityTrackBar1.Maximum = 100;
			this.zalnetorOpacityTrackBar1.Name = "zalnetorOpacityTrackBar1";
			this.zalnetorOpacityTrackBar1.Size = new System.Drawing.Size(120, 45);
			this.zalnetorOpacityTrackBar1.TabIndex = 0;
			this.zalnetorOpacityTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.zalnetorOpacityTrackBar1.Value = 50;
			// 
			// labelOpacity
			// 
			this.labelOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelOpacity.Location = new System.Drawing.Point(8, 102);
			this.labelOpacity.Name = "labelOpacity";
			this.labelOpacity.Size = new System.Drawing.Size(64, 23);
			this.labelOpacity.TabIndex = 0;
			this.labelOpacity.Text = "Opacity:";
			// 
			// ZALNETORLineStyleControl
			// 
			this.Controls.Add(this.labelLineWidth);
			this.Controls.Add(this.labelLineColor);
			this.Controls.Add(this.labelLineStyle);
			this.Controls.Add(this.labelOpacity);
			this.Controls.Add(this.zalnetorDashStyleComboBox1);
			this.Controls.Add(this.zalnetorColorComboBox1);
			this.Controls.Add(this.comboBoxLineWidth);
			this.Controls.Add(this.zalnetorOpacityTrackBar1);
			this.Name = "ZALNETORLineStyleControl";
			this.Size = new System.Drawing.Size(216, 136);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
