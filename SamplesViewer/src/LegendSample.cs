/*
 * Shows a chart of four named series and lets the user tune its legend: element width, indent
 * between elements, docking location, padding and font. The static constructor builds the
 * SampleInfo that GetSampleInfo hands out. The instance constructor lays out the controls and then
 * calls InitializeSample, which fills the series, sets legend defaults and copies them back into
 * the controls. After that, slider, list and button events write straight to zalnetorChart.Legend,
 * with one handler serving width, indent and docking together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZALNETOR.Chart;
using SamplesViewerEngine;


namespace SamplesViewer
{
	public class LegendSample : BaseSample
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tbWidth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar tbElements;		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TrackBar tbSize;

		/// <summary>
		/// Built once by the static constructor; GetSampleInfo returns this same instance to every
		/// caller.
		/// </summary>
		private static SampleInfo sampleInfo;

		static LegendSample()
		{
			sampleInfo = new SampleInfo();

			sampleInfo.SampleName = "LegendSample";

			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + "\\Chart Features\\Legend";

			sampleInfo.KeyWords = new string[] {
												   "Model",
												   "Legend"
											   };

			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "ChartFeatures.Legend.CSLegendSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "ChartFeatures.Legend.VBLegendSample.rtf";

			sampleInfo.Title = "Legend Sample";
		}

		private System.ComponentModel.Container components = null;
		
		public LegendSample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Must follow InitializeComponent, since it reads and sets the trackbars and list
			// created there.
			InitializeSample();
		}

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
			this.label1 = new System.Windows.Forms.Label();
			this.tbWidth = new System.Windows.Forms.TrackBar();
			this.label5 = new System.Windows.Forms.Label();
			this.cbLocation = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbElements = new System.Windows.Forms.TrackBar();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tbSize = new System.Windows.Forms.TrackBar();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbElements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSize)).BeginInit();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.label6);
			this.panelProperties.Controls.Add(this.tbSize);
			this.panelProperties.Controls.Add(this.label3);
			this.panelProperties.Controls.Add(this.button1);
			this.panelProperties.Controls.Add(this.label2);
			this.panelProperties.Controls.Add(this.tbElements);
			this.panelProperties.Controls.Add(this.label5);
			this.panelProperties.Controls.Add(this.cbLocation);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.Controls.Add(this.tbWidth);
			this.panelProperties.Location = new System.Drawing.Point(395, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(220, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.Legend.Filling.FirstGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.zalnetorChart.Legend.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.FromBottomLeft;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(395, 420);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.IsVisible = false;
			this.zalnetorChart.Title.Text = "zalnetorCharts1";
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 4;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Length = 4;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.WorkArea.Borders.Width = 2;
			this.zalnetorChart.WorkArea.Filling.FirstGradientColor = System.Drawing.Color.Coral;
			this.zalnetorChart.WorkArea.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.FromBottomLeft;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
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
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {
																		  0F,
																		  0F,
																		  0F};
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 16);
			this.label1.TabIndex = 25;
			this.label1.Text = "Elements width.:";
			// 
			// tbWidth
			// 
			this.tbWidth.Location = new System.Drawing.Point(110, 30);
			this.tbWidth.Maximum = 60;
			this.tbWidth.Minimum = 16;
			this.tbWidth.Name = "tbWidth";
			this.tbWidth.Size = new System.Drawing.Size(104, 45);
			this.tbWidth.TabIndex = 26;
			this.tbWidth.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbWidth.Value = 16;
			this.tbWidth.Scroll += new System.EventHandler(this.tbWidth_Scroll);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(7, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 28;
			this.label5.Text = "Location:";
			// 
			// cbLocation
			// 
			this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLocation.Location = new System.Drawing.Point(105, 5);
			this.cbLocation.Name = "cbLocation";
			this.cbLocation.Size = new System.Drawing.Size(112, 21);
			this.cbLocation.TabIndex = 27;
			this.cbLocation.SelectedIndexChanged += new System.EventHandler(this.tbWidth_Scroll);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(95, 16);
			this.label2.TabIndex = 29;
			this.label2.Text = "Elements ind.:";
			// 
			// tbElements
			// 
			this.tbElements.Location = new System.Drawing.Point(110, 100);
			this.tbElements.Maximum = 60;
			this.tbElements.Name = "tbElements";
			this.tbElements.Size = new System.Drawing.Size(104, 45);
			this.tbElements.TabIndex = 30;
			this.tbElements.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbElements.Scroll += new System.EventHandler(this.tbWidth_Scroll);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(120, 145);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(95, 23);
			this.button1.TabIndex = 31;
			this.button1.Text = "Change font";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(5, 150);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 16);
			this.label3.TabIndex = 32;
			this.label3.Text = "Font:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(5, 70);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 16);
			this.label6.TabIndex = 36;
			this.label6.Text = "Legend size:";
			// 
			// tbSize
			// 
			this.tbSize.Location = new System.Drawing.Point(110, 60);
			this.tbSize.Maximum = 35;
			this.tbSize.Minimum = 5;
			this.tbSize.Name = "tbSize";
			this.tbSize.Size = new System.Drawing.Size(104, 45);
			this.tbSize.TabIndex = 37;
			this.tbSize.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbSize.Value = 16;
			this.tbSize.Scroll += new System.EventHandler(this.tbSize_Scroll);
			// 
			// LegendSample
			// 
			this.Name = "LegendSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbElements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSize)).EndInit();

		}
		#endregion

		private void InitializeSample()
		{			
			this.zalnetorChart.BeginUpdate();

			this.zalnetorChart["Column"].ChartType = ChartType.Column;
			this.zalnetorChart["Column"].Color = Color.Chocolate;
			// Each call adds one point: an X value and an array of Y values, here a single Y, so
			// Column gets (1,2), (2,3), (3,7) and (8,2).
			this.zalnetorChart["Column"].ChartPoints.AddXYValues(1, new float[] {2});
			this.zalnetorChart["Column"].ChartPoints.AddXYValues(2, new float[] {3});
			this.zalnetorChart["Column"].ChartPoints.AddXYValues(3, new float[] {7});
			this.zalnetorChart["Column"].ChartPoints.AddXYValues(8, new float[] {2});

			this.zalnetorChart["SplineArea"].ChartType = ChartType.SplineArea;
			this.zalnetorChart["SplineArea"].Color = Color.Orange;
			this.zalnetorChart["SplineArea"].ChartPoints.AddXYValues(4, new float[] { 4 });
			this.zalnetorChart["SplineArea"].ChartPoints.AddXYValues(5, new float[] { 5 });
			this.zalnetorChart["SplineArea"].ChartPoints.AddXYValues(6, new float[] { 6 });
			this.zalnetorChart["SplineArea"].ChartPoints.AddXYValues(7, new float[] { 5 });

			this.zalnetorChart["Spline"].ChartType = ChartType.Spline;
			this.zalnetorChart["Spline"].Color = Color.Green;
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(1, new float[] { 4 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(2, new float[] { 8 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(3, new float[] { 9 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(4, new float[] { 8 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(5, new float[] { 7 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(6, new float[] { 8 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(7, new float[] { 7 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(8, new float[] { 8 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(9, new float[] { 7 });
			this.zalnetorChart["Spline"].ChartPoints.AddXYValues(10, new float[] { 8 });

			this.zalnetorChart["Area"].ChartType = ChartType.Area;
			this.zalnetorChart["Area"].Color = Color.Green;
			this.zalnetorChart["Area"].ChartPoints.AddXYValues(9, new float[] { 1 });
			this.zalnetorChart["Area"].ChartPoints.AddXYValues(10, new float[] { 5 });
			this.zalnetorChart["Area"].ChartPoints.AddXYValues(11, new float[] { 1 });

			this.zalnetorChart.Legend.ElementWidth = 30;
			this.zalnetorChart.Legend.Indents.ElementsIndent = 15;
			this.zalnetorChart.Legend.Font = new Font("Microsoft Sans Serif", 20);
			this.zalnetorChart.Background.SolidColor = System.Drawing.SystemColors.Control;
			this.zalnetorChart.Legend.Docking = LegendDocking.None;

			// Indents.Left is not set here, so the slider starts from the chart's current value; a
			// value outside the slider's 5 to 35 range makes TrackBar throw
			// ArgumentOutOfRangeException.
			this.tbSize.Value = this.zalnetorChart.Legend.Indents.Left;

			this.zalnetorChart.EndUpdate();

			// Setting Value in code does not raise Scroll, so these lines do not run
			// tbWidth_Scroll; 30 and 15 fall inside the 16-60 and 0-60 ranges.
			this.tbWidth.Value = this.zalnetorChart.Legend.ElementWidth;
			this.tbElements.Value = this.zalnetorChart.Legend.Indents.ElementsIndent;

			foreach(LegendDocking ld in Enum.GetValues(typeof(LegendDocking)))
			{
				this.cbLocation.Items.Add(ld);
			}
			
			// Changing SelectedIndex here raises SelectedIndexChanged, so tbWidth_Scroll runs once
			// and writes back the width, indent and docking the controls now hold, which leaves
			// the chart as it was.
			this.cbLocation.SelectedIndex = this.cbLocation.Items.IndexOf(LegendDocking.None);
		}

		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		/// <summary>
		/// Serves tbWidth, tbElements and cbLocation alike, rewriting all three legend settings
		/// whatever the sender; the docking cast needs a selected item, which InitializeSample
		/// supplies before any user event.
		/// </summary>
		private void tbWidth_Scroll(object sender, System.EventArgs e)
		{
			this.zalnetorChart.Legend.ElementWidth = this.tbWidth.Value;
			this.zalnetorChart.Legend.Indents.ElementsIndent = this.tbElements.Value;
			this.zalnetorChart.Legend.Docking = (LegendDocking)this.cbLocation.SelectedItem;
		}

		/// <summary>
		/// The dialog opens on the legend's current font and changes it only when closed with OK.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();
			dlg.Font = this.zalnetorChart.Legend.Font;

			if(dlg.ShowDialog() == DialogResult.OK)
			{
				this.zalnetorChart.Legend.Font = dlg.Font;
			}
			dlg.Dispose();
		}

		/// <summary>
		/// All four indents take the one slider value, e.g. 12 gives Left, Right, Top and Bottom
		/// 12, which is why reading Left alone is enough to seed the slider.
		/// </summary>
		private void tbSize_Scroll(object sender, System.EventArgs e)
		{
			this.zalnetorChart.BeginUpdate();
			this.zalnetorChart.Legend.Indents.Left = this.tbSize.Value;
			this.zalnetorChart.Legend.Indents.Right = this.tbSize.Value;
			this.zalnetorChart.Legend.Indents.Top = this.tbSize.Value;
			this.zalnetorChart.Legend.Indents.Bottom = this.tbSize.Value;
			this.zalnetorChart.EndUpdate();
		}
	}
}
