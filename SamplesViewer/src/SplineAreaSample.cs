/*
 * Sets up one chart-gallery sample page in which two spline-area series, "Darker" and "Light", are
 * drawn on the inherited zalnetorChart and restyled live from controls in panelProperties. A
 * static SampleInfo describing the page is built once per type and handed out by GetSampleInfo.
 * The constructor runs three steps in a fixed order: InitializeComponent creates and places the
 * controls, InitializeSample styles the chart and loads its points, and SignOnEvents wires the
 * line-style control. Each handler writes the same value to both series, so the two series stay
 * styled alike.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNETOR.Chart;
using SamplesViewerEngine;
using SamplesViewer.Contols;


namespace SamplesViewer
{
	public class SplineAreaSample : BaseSample
	{
		private System.Windows.Forms.Label label1;
		private ZALNETORLineStyleControl zalnetorLineStyleControl1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Shared by every instance; InitializeComponent reads its Title for the chart title, which
		/// works because the static constructor has run before any instance exists.
		/// </summary>
		private static SampleInfo sampleInfo;

		/// <summary>
		/// Fills the shared SampleInfo with the name, tree path, keywords and resource paths of the
		/// C# and VB code listings that the viewer uses to list and show this sample.
		/// </summary>
		static SplineAreaSample()
		{
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName = "SplineAreaSample";
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + @"\Chart Gallery\Chart Types\SplineArea Chart";
			sampleInfo.KeyWords = new string[]{"Spline Area","Chart Type"};
			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.SplineArea.CSSplineAreaSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.SplineArea.VBSplineAreaSample.rtf";
			sampleInfo.Title = "SplineArea chart type Sample";
		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The order matters: SignOnEvents subscribes to members of zalnetorLineStyleControl1,
		/// which is only created inside InitializeComponent.
		/// </summary>
		public SplineAreaSample()
		{
			InitializeComponent();
			InitializeSample();
			SignOnEvents();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the components container is disposed if one was assigned;
			// base.Dispose is always called afterwards.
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
			this.label1 = new System.Windows.Forms.Label();
			this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.numericUpDown1);
			this.panelProperties.Controls.Add(this.checkBox1);
			this.panelProperties.Controls.Add(this.zalnetorLineStyleControl1);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelProperties.Location = new System.Drawing.Point(424, 0);
			this.panelProperties.Size = new System.Drawing.Size(240, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Size = new System.Drawing.Size(424, 420);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.Text = sampleInfo.Title;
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
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			this.zalnetorChart.WorkArea.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.WorkArea.Style3D.Enabled = false;
			this.zalnetorChart.WorkArea.Style3D.Perspective = true;
			this.zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
			this.zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			this.zalnetorChart.WorkArea.Style3D.RotatePoint = new float[3];
			this.zalnetorChart.WorkArea.Style3D.RotateXYZ = new float[3];
			this.zalnetorChart.WorkArea.Style3D.ScaleXYZ = new float[] {
																	  1F,
																	  1F,
																	  1F};
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[3];
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "Tension";
			// 
			// zalnetorLineStyleControl1
			// 
			this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(12, 75);
			this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
			this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
			this.zalnetorLineStyleControl1.TabIndex = 14;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(16, 8);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(208, 24);
			this.checkBox1.TabIndex = 15;
			this.checkBox1.Text = "Enable 3D";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Increment = new decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.numericUpDown1.Location = new System.Drawing.Point(95, 38);
			this.numericUpDown1.Maximum = new decimal(new int[] {
																	16,
																	0,
																	0,
																	0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
																	2,
																	0,
																	0,
																	0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(81, 23);
			this.numericUpDown1.TabIndex = 16;
			this.numericUpDown1.Value = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// SplineAreaSample
			// 
			this.Name = "SplineAreaSample";
			this.Size = new System.Drawing.Size(664, 420);
			this.panelProperties.ResumeLayout(false);
			this.panelProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion



		private void InitializeSample()
		{
			
			// Chart changes between BeginUpdate and EndUpdate are grouped into one batch of
			// updates.
			zalnetorChart.BeginUpdate();
			zalnetorChart.Background.GradientStyle = ZALNETOR.Chart.GradientStyle.Horizontal;
			zalnetorChart.Background.FirstGradientColor = Color.FromArgb(220,80,88);
			zalnetorChart.Background.SecondGradientColor = Color.FromArgb(220,15,88);
			zalnetorChart.Background.Opacity = 100;
			zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Right;
			zalnetorChart.Legend.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Vertical;
			zalnetorChart.Legend.Filling.FirstGradientColor = Color.Yellow;
			zalnetorChart.Legend.Filling.SecondGradientColor = Color.White;
			zalnetorChart.Legend.IsRounded = true;
			zalnetorChart.Text = "Area";
			zalnetorChart.Title.Background.FirstGradientColor = Color.Yellow;
			zalnetorChart.Title.Background.GradientStyle = ZALNETOR.Chart.GradientStyle.Vertical;
			zalnetorChart.Title.Background.SecondGradientColor = Color.White;
			zalnetorChart.Title.Background.SolidColor = Color.DarkOrange;
			zalnetorChart.Title.IsRounded = true;
			zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			zalnetorChart.WorkArea.Borders.IsVisible = false;
			zalnetorChart.WorkArea.Borders.LineStyle = DashStyle.Dot;
			zalnetorChart.WorkArea.Filling.FirstGradientColor = Color.Azure;
			zalnetorChart.WorkArea.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Vertical;
			zalnetorChart.WorkArea.Filling.SecondGradientColor = Color.Yellow;

			// Series are looked up by name through the chart indexer; both handlers and the
			// tension settings below use these same two names.
			zalnetorChart["Darker"].ChartType = ChartType.SplineArea;
			zalnetorChart["Darker"].Color = Color.Green;
			zalnetorChart["Darker"].ChartPoints.AddXYValues(1.5F,3F);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(2.5F,3);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(5.5F, 4F);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(6.5F, 3);
			zalnetorChart["Darker"].Marker.Type = MarkerType.Circle;
			zalnetorChart["Darker"].Marker.BorderColor = Color.Black;
			zalnetorChart["Darker"].Marker.BorderWidth = 1;
			// ChartPoints[1] is the second point added, (2.5, 3), so it gets a yellow triangle
			// marker while the others keep the series-wide circle.
			zalnetorChart["Darker"].ChartPoints[1].Marker.Color = Color.Yellow;
			zalnetorChart["Darker"].ChartPoints[1].Marker.Type = MarkerType.Triangle;
			zalnetorChart["Darker"].ChartPoints[1].Marker.BorderColor = Color.Black;
			zalnetorChart["Darker"].ChartPoints[1].Marker.BorderWidth = 1;
			// These points are added after the marker settings and are appended after (6.5, 3),
			// giving the series eight points in all.
			zalnetorChart["Darker"].ChartPoints.AddXYValues(8,4);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(10,6);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(11,7);
			zalnetorChart["Darker"].ChartPoints.AddXYValues(15, 9);
		
			zalnetorChart["Light"].ChartType = ChartType.SplineArea;
			zalnetorChart["Light"].Color = Color.Red;
			zalnetorChart["Light"].ChartPoints.AddXYValues(1F,2F);
			zalnetorChart["Light"].ChartPoints.AddXYValues(3F,3);
			zalnetorChart["Light"].ChartPoints.AddXYValues(4F, 2);
			zalnetorChart["Light"].ChartPoints.AddXYValues(6, 5);
			zalnetorChart["Light"].ChartPoints.AddXYValues(8, 2);
			zalnetorChart["Light"].ChartPoints.AddXYValues(12F, 4);
			zalnetorChart["Light"].ChartPoints.AddXYValues(14F, 10);
			zalnetorChart["Light"].ChartPoints.AddXYValues(15F, 5);
			// Index 3 is the point (6, 5); it is flagged as empty, and its drawing follows
			// EmptyPointStyle and EmptyPointType set on the next two lines.
			zalnetorChart["Light"].ChartPoints[3].Empty = true;
			zalnetorChart["Light"].EmptyPointStyle.Color = Color.Red;
			zalnetorChart["Light"].EmptyPointType = EmptyChartPointType.Average;

			// Overrides the PointGapWidth of 30 set in InitializeComponent; it only shows when 3D
			// is enabled.
			zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			zalnetorChart.WorkArea.Style3D.PointGapWidth = 5;

			zalnetorChart.EndUpdate();
			// Tension is passed as a string, and "10" matches numericUpDown1's starting Value, so
			// the control and the chart agree when the page opens.
			zalnetorChart["Darker"][ChartTypeProperties.SplineTension] = "10";
			zalnetorChart["Light"][ChartTypeProperties.SplineTension] = "10";

		}

		private void SignOnEvents()
		{
			// Each of the four sub-controls raises its own event; all four handlers copy the
			// current choice onto the borders of both series.
			zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged += new EventHandler(LineStyle_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged += new EventHandler(LineWidth_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineColor.SelectedIndexChanged += new EventHandler(LineColor_SelectedIndexChanged);
			zalnetorLineStyleControl1.Opacity.ValueChanged += new EventHandler(Opacity_ValueChanged);
		}

		/// <summary>
		/// Returns the shared static SampleInfo object rather than a copy, so changes made by a
		/// caller are seen by every later caller.
		/// </summary>
		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// InitializeComponent starts with Style3D.Enabled false, matching the unchecked box.
			zalnetorChart.WorkArea.Style3D.Enabled = checkBox1.Checked;
		
		}

		

		private void LineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Darker"].Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
			zalnetorChart["Light"].Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;		
		}

		private void LineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// int.Parse throws a FormatException if the LineWidth text is not a plain integer.
			zalnetorChart["Darker"].Borders.Width = int.Parse(zalnetorLineStyleControl1.LineWidth.Text);		
			zalnetorChart["Light"].Borders.Width = int.Parse(zalnetorLineStyleControl1.LineWidth.Text);		
		}

		private void LineColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Darker"].Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;		
			zalnetorChart["Light"].Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;				
		}

		private void Opacity_ValueChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Darker"].Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
			zalnetorChart["Light"].Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// The value stays within 2 to 16 in steps of 2, and decimal.ToString turns, for
			// example, 12 into "12", the same string format used in InitializeSample.
			zalnetorChart["Darker"][ChartTypeProperties.SplineTension] = numericUpDown1.Value.ToString();
			zalnetorChart["Light"][ChartTypeProperties.SplineTension] = numericUpDown1.Value.ToString();
			
		}

	}
}
