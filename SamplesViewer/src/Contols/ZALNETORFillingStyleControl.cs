/*
 * A panel of labelled pickers for a fill: drawing style, gradient style, first, second and solid
 * colors, and opacity. InitializeComponent builds and places the child controls, and the
 * constructor then lists the FillStyle values. Read-only properties hand the child controls
 * themselves to the host, which reads their values and handles their events, so the panel keeps no
 * fill state of its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SamplesViewer.Contols
{
	/// <summary>
	/// Summary description for ZALNETORFillingStyleControl.
	/// </summary>
	public class ZALNETORFillingStyleControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelDrawingStyle;
		private System.Windows.Forms.Label labelGradientStyle;
		private System.Windows.Forms.Label labelFirstColor;
		private System.Windows.Forms.Label labelSecondColor;
		private System.Windows.Forms.Label labelSolidColor;
		private System.Windows.Forms.Label labelOpacity;
		private System.Windows.Forms.ComboBox comboBoxDrawingStyle;
		private ZALNETORGradientStyleComboBox zalnetorGradientStyleComboBox1;
		private ZALNETORColorComboBox zalnetorColorComboBoxFirst;
		private ZALNETORColorComboBox zalnetorColorComboBoxSecond;
		private ZALNETORColorComboBox zalnetorColorComboBoxSolid;
		private ZALNETOROpacityTrackBar zalnetorOpacityTrackBar1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ZALNETORFillingStyleControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This must run after InitializeComponent, which creates the combo box. Each value is
			// added as the enum itself, so the list shows its name and SelectedItem casts back to
			// FillStyle. Nothing is selected, so SelectedIndex stays -1 until the host sets it.
			foreach(ZALNETOR.Chart.FillStyle fs in Enum.GetValues(typeof(ZALNETOR.Chart.FillStyle)))
			{
				comboBoxDrawingStyle.Items.Add(fs);
			}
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
			this.labelDrawingStyle = new System.Windows.Forms.Label();
			this.labelGradientStyle = new System.Windows.Forms.Label();
			this.labelFirstColor = new System.Windows.Forms.Label();
			this.labelSecondColor = new System.Windows.Forms.Label();
			this.labelSolidColor = new System.Windows.Forms.Label();
			this.labelOpacity = new System.Windows.Forms.Label();
			this.comboBoxDrawingStyle = new System.Windows.Forms.ComboBox();
			this.zalnetorGradientStyleComboBox1 = new SamplesViewer.Contols.ZALNETORGradientStyleComboBox();
			this.zalnetorColorComboBoxFirst = new SamplesViewer.Contols.ZALNETORColorComboBox();
			this.zalnetorColorComboBoxSecond = new SamplesViewer.Contols.ZALNETORColorComboBox();
			this.zalnetorColorComboBoxSolid = new SamplesViewer.Contols.ZALNETORColorComboBox();
			this.zalnetorOpacityTrackBar1 = new SamplesViewer.Contols.ZALNETOROpacityTrackBar();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDrawingStyle
			// 
			this.labelDrawingStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelDrawingStyle.Location = new System.Drawing.Point(8, 8);
			this.labelDrawingStyle.Name = "labelDrawingStyle";
			this.labelDrawingStyle.Size = new System.Drawing.Size(100, 23);
			this.labelDrawingStyle.TabIndex = 6;
			this.labelDrawingStyle.Text = "Drawing style:";
			// 
			// labelGradientStyle
			// 
			this.labelGradientStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelGradientStyle.Location = new System.Drawing.Point(8, 36);
			this.labelGradientStyle.Name = "labelGradientStyle";
			this.labelGradientStyle.Size = new System.Drawing.Size(100, 23);
			this.labelGradientStyle.TabIndex = 7;
			this.labelGradientStyle.Text = "Gradient style:";
			// 
			// labelFirstColor
			// 
			this.labelFirstColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelFirstColor.Location = new System.Drawing.Point(8, 64);
			this.labelFirstColor.Name = "labelFirstColor";
			this.labelFirstColor.Size = new System.Drawing.Size(100, 23);
			this.labelFirstColor.TabIndex = 8;
			this.labelFirstColor.Text = "First color:";
			// 
			// labelSecondColor
			// 
			this.labelSecondColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelSecondColor.Location = new System.Drawing.Point(8, 92);
			this.labelSecondColor.Name = "labelSecondColor";
			this.labelSecondColor.Size = new System.Drawing.Size(100, 23);
			this.labelSecondColor.TabIndex = 9;
			this.labelSecondColor.Text = "Second color:";
			// 
			// labelSolidColor
			// 
			this.labelSolidColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelSolidColor.Location = new System.Drawing.Point(8, 120);
			this.labelSolidColor.Name = "labelSolidColor";
			this.labelSolidColor.Size = new System.Drawing.Size(100, 23);
			this.labelSolidColor.TabIndex = 10;
			this.labelSolidColor.Text = "Solid color:";
			// 
			// labelOpacity
			// 
			this.labelOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelOpacity.Location = new System.Drawing.Point(8, 148);
			this.labelOpacity.Name = "labelOpacity";
			this.labelOpacity.Size = new System.Drawing.Size(100, 23);
			this.labelOpacity.TabIndex = 11;
			this.labelOpacity.Text = "Opacity:";
			// 
			// comboBoxDrawingStyle
			// 
			this.comboBoxDrawingStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDrawingStyle.Location = new System.Drawing.Point(112, 8);
			this.comboBoxDrawingStyle.Name = "comboBoxDrawingStyle";
			this.comboBoxDrawingStyle.Size = new System.Drawing.Size(121, 21);
			this.comboBoxDrawingStyle.TabIndex = 0;
			// 
			// zalnetorGradientStyleComboBox1
			// 
			this.zalnetorGradientStyleComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorGradientStyleComboBox1.Location = new System.Drawing.Point(112, 36);
			this.zalnetorGradientStyleComboBox1.Name = "zalnetorGradientStyleComboBox1";
			this.zalnetorGradientStyleComboBox1.Size = new System.Drawing.Size(121, 21);
			this.zalnetorGradientStyleComboBox1.TabIndex = 1;
			// 
			// zalnetorColorComboBoxFirst
			// 
			this.zalnetorColorComboBoxFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBoxFirst.Location = new System.Drawing.Point(112, 64);
			this.zalnetorColorComboBoxFirst.Name = "zalnetorColorComboBoxFirst";
			this.zalnetorColorComboBoxFirst.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBoxFirst.TabIndex = 2;
			// 
			// zalnetorColorComboBoxSecond
			// 
			this.zalnetorColorComboBoxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBoxSecond.Location = new System.Drawing.Point(112, 92);
			this.zalnetorColorComboBoxSecond.Name = "zalnetorColorComboBoxSecond";
			this.zalnetorColorComboBoxSecond.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBoxSecond.TabIndex = 3;
			// 
			// zalnetorColorComboBoxSolid
			// 
			this.zalnetorColorComboBoxSolid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zalnetorColorComboBoxSolid.Location = new System.Drawing.Point(112, 120);
			this.zalnetorColorComboBoxSolid.Name = "zalnetorColorComboBoxSolid";
			this.zalnetorColorComboBoxSolid.Size = new System.Drawing.Size(121, 21);
			this.zalnetorColorComboBoxSolid.TabIndex = 4;
			// 
			// zalnetorOpacityTrackBar1
			// 
			this.zalnetorOpacityTrackBar1.Location = new System.Drawing.Point(112, 148);
			this.zalnetorOpacityTrackBar1.Maximum = 100;
			this.zalnetorOpacityTrackBar1.Name = "zalnetorOpacityTrackBar1";
			this.zalnetorOpacityTrackBar1.Size = new System.Drawing.Size(121, 27);
			this.zalnetorOpacityTrackBar1.TabIndex = 5;
			this.zalnetorOpacityTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.zalnetorOpacityTrackBar1.Value = 100;
			// 
			// ZALNETORFillingStyleControl
			// 
			this.Controls.Add(this.labelDrawingStyle);
			this.Controls.Add(this.labelGradientStyle);
			this.Controls.Add(this.labelFirstColor);
			this.Controls.Add(this.labelSecondColor);
			this.Controls.Add(this.labelSolidColor);
			this.Controls.Add(this.labelOpacity);
			this.Controls.Add(this.comboBoxDrawingStyle);
			this.Controls.Add(this.zalnetorGradientStyleComboBox1);
			this.Controls.Add(this.zalnetorColorComboBoxFirst);
			this.Controls.Add(this.zalnetorColorComboBoxSecond);
			this.Controls.Add(this.zalnetorColorComboBoxSolid);
			this.Controls.Add(this.zalnetorOpacityTrackBar1);
			this.Name = "ZALNETORFillingStyleControl";
			this.Size = new System.Drawing.Size(240, 176);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorOpacityTrackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each property returns the child control itself rather than its value, and
		/// Browsable(false) keeps these properties out of the designer's property grid. The track
		/// bar runs from 0 to 100 and starts at 100.
		/// </summary>
		[Browsable(false)]
		public ZALNETOROpacityTrackBar Opacity
		{
			get { return zalnetorOpacityTrackBar1; }
		}
		[Browsable(false)]
		public ZALNETORColorComboBox FirstColor
		{
			get { return zalnetorColorComboBoxFirst; }
		}
		[Browsable(false)]
		public ZALNETORColorComboBox SecondColor
		{
			get { return zalnetorColorComboBoxSecond; }
		}
		[Browsable(false)]
		public ZALNETORColorComboBox SoolidColor
		{
			get { return zalnetorColorComboBoxSolid; }
		}
		[Browsable(false)]
		public ZALNETORGradientStyleComboBox GradientStyle
		{
			get { return zalnetorGradientStyleComboBox1; }
		}
		[Browsable(false)]
		public System.Windows.Forms.ComboBox DrawingStyle
		{
			get { return comboBoxDrawingStyle; }
		}
	}
}
