/*
 * Runs a chart sample with two spline series and a side panel that edits one grid at a time. The
 * static constructor builds the SampleInfo that GetSampleInfo returns. The constructor lays out
 * the controls, hooks the line-style editor's events, fills the chart and selects the first axis.
 * That selection cascades: comboBox1's handler picks an axis and sets comboBox2 to Major Grid.
 * comboBox2's handler then sets selectedGrid and copies its visibility, colour, width, dash style
 * and opacity into the editors, and each editor's change handler writes its value back into
 * selectedGrid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNETOR.Chart;

using SamplesViewer.Contols;
using SamplesViewerEngine;

namespace SamplesViewer
{
	/// <summary>
	/// Summary description for GridLinesSample.
	/// </summary>
	public class GridSample : BaseSample
	{
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.CheckBox chbVisible;
		private ZALNETOR.Chart.Axis selectedAxis; 
		/// <summary>
		/// Null until InitializeSample selects the first axis; every editor handler dereferences
		/// it, so they rely on that selection having run.
		/// </summary>
		private ZALNETOR.Chart.Grid selectedGrid;
		private ZALNETORLineStyleControl zalnetorLineStyleControl1;
		private System.Windows.Forms.CheckBox checkBox1;
		private static SampleInfo sampleInfo;
		
		static GridSample()
		{
			sampleInfo			= new SampleInfo();
			sampleInfo.SampleName	= "GridSample";
			sampleInfo.TreeViewPath	= TREEVIEW_ROOT_NAME + "\\Chart Features\\Grid";
			sampleInfo.Index		= 30;
			sampleInfo.KeyWords		= new string[]{"Model", "Grid"};
			sampleInfo.CSCode		= RESOURCES_ROOT_NAME + "ChartFeatures.Grid.CSGridSample.rtf";
			sampleInfo.VBCode		= RESOURCES_ROOT_NAME + "ChartFeatures.Grid.VBGridSample.rtf";
			sampleInfo.Title		= "Grid Lines Sample";
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GridSample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Handlers are attached before InitializeSample, so any editor events raised while the
			// cascade loads values write to the grid just chosen.
			SignOnEvents();
			InitializeSample();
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
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.chbVisible = new System.Windows.Forms.CheckBox();
			this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.groupBox3);
			this.panelProperties.Location = new System.Drawing.Point(385, 0);
			this.panelProperties.Size = new System.Drawing.Size(230, 576);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.ElementWidth = 25;
			this.zalnetorChart.Legend.Filling.FirstGradientColor = System.Drawing.Color.DarkGoldenrod;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkMagenta;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Size = new System.Drawing.Size(385, 576);
			this.zalnetorChart.Title.Background.FirstGradientColor = System.Drawing.Color.Olive;
			this.zalnetorChart.Title.Background.GradientStyle = ZALNETOR.Chart.GradientStyle.FromCenter;
			this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.Gold;
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.Borders.Color = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Title.IsRounded = true;
			this.zalnetorChart.Title.Text = "Grid sample";
			// 
			// zalnetorChart.WorkArea
			// 
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 4F;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Length = 4F;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkGoldenrod;
			this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.WorkArea.Borders.Width = 2;
			this.zalnetorChart.WorkArea.Filling.FirstGradientColor = System.Drawing.Color.Tan;
			this.zalnetorChart.WorkArea.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.FromCenter;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkGoldenrod;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			this.zalnetorChart.WorkArea.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.WorkArea.Style3D.Enabled = false;
			this.zalnetorChart.WorkArea.Style3D.Perspective = true;
			this.zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
			this.zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			this.zalnetorChart.WorkArea.Style3D.RotatePoint = new float[] {
																		 0F,
																		 0F,
																		 0F};
			this.zalnetorChart.WorkArea.Style3D.RotateXYZ = new float[] {
																	   0F,
																	   0F,
																	   0F};
			this.zalnetorChart.WorkArea.Style3D.ScaleXYZ = new float[] {
																	  1F,
																	  1F,
																	  1F};
			this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.SmoothOne;
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {
																		  0F,
																		  0F,
																		  0F};
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBox1);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.comboBox2);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.comboBox1);
			this.groupBox3.Controls.Add(this.chbVisible);
			this.groupBox3.Controls.Add(this.zalnetorLineStyleControl1);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(230, 275);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Grid";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(8, 24);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(200, 24);
			this.checkBox1.TabIndex = 11;
			this.checkBox1.Text = "Enabled 3D";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 23);
			this.label5.TabIndex = 10;
			this.label5.Text = "Select Grid:";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
														   "Major Grid",
														   "Minor Grid"});
			this.comboBox2.Location = new System.Drawing.Point(104, 80);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(88, 21);
			this.comboBox2.TabIndex = 9;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 23);
			this.label4.TabIndex = 8;
			this.label4.Text = "Select Axis:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
														   "Axis X",
														   "Axis Y"});
			this.comboBox1.Location = new System.Drawing.Point(104, 56);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(88, 21);
			this.comboBox1.TabIndex = 7;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// chbVisible
			// 
			this.chbVisible.Location = new System.Drawing.Point(16, 112);
			this.chbVisible.Name = "chbVisible";
			this.chbVisible.Size = new System.Drawing.Size(80, 24);
			this.chbVisible.TabIndex = 6;
			this.chbVisible.Text = "Is visible";
			this.chbVisible.CheckedChanged += new System.EventHandler(this.chbVisible_CheckedChanged);
			// 
			// zalnetorLineStyleControl1
			// 
			this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(8, 144);
			this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
			this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 119);
			this.zalnetorLineStyleControl1.TabIndex = 4;
			// 
			// GridSample
			// 
			this.Name = "GridSample";
			this.Size = new System.Drawing.Size(615, 576);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void SignOnEvents()
		{
			this.zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged+=new EventHandler(this.LineStyle_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged+=new EventHandler(this.LineWidth_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.LineColor.SelectedIndexChanged+=new EventHandler(this.LineColor_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.Opacity.ValueChanged+=new EventHandler(this.Opacity_ValueChanged);
		}

		private void InitializeSample()
		{
			zalnetorChart.BeginUpdate();
            zalnetorChart["Spline series 1"].ChartType = ZALNETOR.Chart.ChartType.Spline;
			zalnetorChart["Spline series 1"].Color		= System.Drawing.Color.Green;

			zalnetorChart["Spline series 1"].ChartPoints.AddXYValues(1f, 2);
			zalnetorChart["Spline series 1"].ChartPoints.AddXYValues(3, 5);
			zalnetorChart["Spline series 1"].ChartPoints.AddXYValues(4, 4);
			zalnetorChart["Spline series 1"].ChartPoints.AddXYValues(6, 9);

            zalnetorChart["Spline series 2"].ChartType = ZALNETOR.Chart.ChartType.Spline;
			zalnetorChart["Spline series 2"].Color		= System.Drawing.Color.Blue;
			
			zalnetorChart["Spline series 2"].ChartPoints.AddXYValues(1f, 4);
			zalnetorChart["Spline series 2"].ChartPoints.AddXYValues(3, 7);
			zalnetorChart["Spline series 2"].ChartPoints.AddXYValues(4, 6);
			zalnetorChart["Spline series 2"].ChartPoints.AddXYValues(6, 4);

			// Minor grids start hidden, so picking Minor Grid later shows Is visible unchecked.
			zalnetorChart.WorkArea.AxisX.MinorGrid.Visible = false;
			zalnetorChart.WorkArea.AxisY.MinorGrid.Visible = false;

			zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
			zalnetorChart.EndUpdate();

			// Index 0 starts the cascade: Axis X, then its major grid, then the editors.
			comboBox1.SelectedIndex = 0;
		}
		
		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Resetting to -1 makes the later assignment of 0 a real change, so comboBox2's
            // handler runs even when Major Grid was already chosen, and selectedGrid moves to the
            // new axis. The -1 can itself raise the event, and the handler treats -1 like index 1,
            // so the minor grid is loaded briefly first.
            comboBox2.SelectedIndex = -1;
			if (comboBox1.SelectedIndex == 0)
			{
				selectedAxis = zalnetorChart.WorkArea.AxisX;
			}
			else
			{
				selectedAxis = zalnetorChart.WorkArea.AxisY;
			}
			
			comboBox2.SelectedIndex = 0;	
			// selectedGrid already belongs to the new axis here, so these lines repeat the load
			// done by comboBox2's handler.
			chbVisible.Checked = selectedGrid.Visible;
			zalnetorLineStyleControl1.LineColor.CurrentColor = selectedGrid.Borders.Color;
			zalnetorLineStyleControl1.LineWidth.Text = selectedGrid.Borders.Width.ToString();
			// IndexOf finds the item equal to the grid's dash style; a style missing from the list
			// gives -1.
			zalnetorLineStyleControl1.LineStyle.SelectedIndex = zalnetorLineStyleControl1.LineStyle.Items.IndexOf(selectedGrid.Borders.Style);
			// The cast drops any fraction, e.g. 37.8 becomes 37.
			zalnetorLineStyleControl1.Opacity.Value = (int)selectedGrid.Borders.Opacity;
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 of comboBox1 means Axis X and anything else means Axis Y. In comboBox2,
			// index 0 means the major grid and any other index, including -1, means the minor
			// grid.
			if (comboBox1.SelectedIndex == 0)
			{
				if (comboBox2.SelectedIndex == 0)
				{
					selectedGrid = zalnetorChart.WorkArea.AxisX.MajorGrid;
				}
				else
				{
					selectedGrid = zalnetorChart.WorkArea.AxisX.MinorGrid;
				}
			}
			else
			{
				if (comboBox2.SelectedIndex == 0)
				{
					selectedGrid = zalnetorChart.WorkArea.AxisY.MajorGrid;
				}
				else
				{
					selectedGrid = zalnetorChart.WorkArea.AxisY.MinorGrid;
				}
			}			
			chbVisible.Checked = selectedGrid.Visible;
			zalnetorLineStyleControl1.LineColor.CurrentColor = selectedGrid.Borders.Color;
			zalnetorLineStyleControl1.LineWidth.Text = selectedGrid.Borders.Width.ToString();
			zalnetorLineStyleControl1.LineStyle.SelectedIndex = zalnetorLineStyleControl1.LineStyle.Items.IndexOf(selectedGrid.Borders.Style);
			zalnetorLineStyleControl1.Opacity.Value = (int)selectedGrid.Borders.Opacity;
		}

		private void chbVisible_CheckedChanged(object sender, EventArgs e)
		{
			selectedGrid.Visible = chbVisible.Checked;
		}

		private void LineWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Width comes from the combo's text, e.g. "4" gives 4; text that is not an integer
			// makes Int32.Parse throw.
			selectedGrid.Borders.Width = Int32.Parse(zalnetorLineStyleControl1.LineWidth.Text);
		}

		private void LineStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectedGrid.Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
		}

		private void LineColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectedGrid.Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;
		}

		private void Opacity_ValueChanged(object sender, EventArgs e)
		{
			selectedGrid.Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			zalnetorChart.WorkArea.Style3D.Enabled = checkBox1.Checked;
			// At 140 pixels the top-docked group box clips everything below that height, including
			// the line-style editor at y 144. Only the 3D check box, the axis and grid pickers and
			// Is visible stay shown; clearing the check box restores 275.
			groupBox3.Height = (checkBox1.Checked) ? 140 : 275;
		}
	}
}
