/*
 * Shows two overlapping area series on a gradient-styled chart and lets the side panel change
 * their look while the control is shown. The static constructor fills the shared SampleInfo, whose
 * Title the instance later copies into the chart title. The constructor lays out controls, seeds
 * the chart, and only then wires the line-style control's events, while the three check boxes are
 * wired inside InitializeComponent, so checking two of them in InitializeSample already runs their
 * handlers. Every border handler applies the same value to both Back and Front.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ZALNETOR.Chart;

namespace SamplesViewer
{
	/// <summary>
	/// <para>Summary description for AreaSample.</para></summary>
	public class AreaSample : BaseSample
	{
		/// <summary>
		/// Switches both area fills between partly transparent and opaque alpha.
		/// </summary>
		private System.Windows.Forms.CheckBox chbSemiTransparentColors;
		private System.Windows.Forms.CheckBox chbXAxisMarging;
		/// <summary>
		/// Source of the border style, width, colour and opacity applied to both series.
		/// </summary>
		private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl1;
		/// <summary>
		/// Toggles the work area's 3D mode through checkBox1_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1;
		private static SamplesViewerEngine.SampleInfo sampleInfo;
		
		private Container components = null;

		static AreaSample()
		{
			sampleInfo = new SamplesViewerEngine.SampleInfo();

			sampleInfo.SampleName = "AreaSample";
			sampleInfo.TreeViewPath = SamplesViewer.BaseSample.TREEVIEW_ROOT_NAME + "\\Chart Gallery\\Chart Types\\Area Chart";
			sampleInfo.KeyWords = new string[]{"Area","Chart Type"};
			sampleInfo.CSCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME +"ChartGallery.ChartTypes.Area.CSAreaSample.rtf";
			sampleInfo.VBCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME +"ChartGallery.ChartTypes.Area.VBAreaSample.rtf";
			sampleInfo.Title = "Area chart type Sample";
		}

		public AreaSample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			InitializeSample();
			// Runs last, so the line-style control's events are subscribed only after the series
			// exist; its handlers look up Back and Front by name.
			SignOnEvents();
		}

		// Clean up any resources being used.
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
		// The content of this methods are initialized by Visual Studio .NET designer.
		// Do not modify manualy! If You do, You risk to loose designers support.
		private void InitializeComponent()
		{
			this.chbSemiTransparentColors = new System.Windows.Forms.CheckBox();
			this.chbXAxisMarging = new System.Windows.Forms.CheckBox();
			this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.checkBox1);
			this.panelProperties.Controls.Add(this.zalnetorLineStyleControl1);
			this.panelProperties.Controls.Add(this.chbXAxisMarging);
			this.panelProperties.Controls.Add(this.chbSemiTransparentColors);
			this.panelProperties.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelProperties.Location = new System.Drawing.Point(424, 0);
			this.panelProperties.Size = new System.Drawing.Size(240, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Filling.FirstGradientColor = System.Drawing.Color.Plum;
			this.zalnetorChart.Legend.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.FromTopLeft;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.White;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Size = new System.Drawing.Size(424, 420);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.Text = "Area sample";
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
			this.zalnetorChart.WorkArea.Style3D.ScaleXYZ = new float[3] {1, 1, 1};
			this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.None;
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[3];
			// 
			// chbSemiTransparentColors
			// 
			this.chbSemiTransparentColors.Location = new System.Drawing.Point(24, 56);
			this.chbSemiTransparentColors.Name = "chbSemiTransparentColors";
			this.chbSemiTransparentColors.Size = new System.Drawing.Size(152, 24);
			this.chbSemiTransparentColors.TabIndex = 3;
			this.chbSemiTransparentColors.Text = "Semi-transparent colors";
			this.chbSemiTransparentColors.CheckedChanged += new System.EventHandler(this.chbSemiTransparentColors_CheckedChanged);
			// 
			// chbXAxisMarging
			// 
			this.chbXAxisMarging.Location = new System.Drawing.Point(24, 88);
			this.chbXAxisMarging.Name = "chbXAxisMarging";
			this.chbXAxisMarging.Size = new System.Drawing.Size(152, 24);
			this.chbXAxisMarging.TabIndex = 4;
			this.chbXAxisMarging.Text = "Show X-Axis margin";
			this.chbXAxisMarging.CheckedChanged += new System.EventHandler(this.chbXAxisMarging_CheckedChanged);
			// 
			// zalnetorLineStyleControl1
			// 
			this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(16, 120);
			this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
			this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
			this.zalnetorLineStyleControl1.TabIndex = 8;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(24, 24);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(130, 20);
			this.checkBox1.TabIndex = 27;
			this.checkBox1.Text = "Enable 3D";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// AreaSample
			// 
			this.Name = "AreaSample";
			this.Size = new System.Drawing.Size(664, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeSample()
		{
			zalnetorChart.BeginUpdate();

			//Customize backgroud appearance
			zalnetorChart.Background.GradientStyle = GradientStyle.FromTopLeft;				
			zalnetorChart.Background.FirstGradientColor = Color.DarkSeaGreen;
			zalnetorChart.Background.SecondGradientColor = Color.White;
			zalnetorChart.Background.Opacity = 100;

			//Customize legend appearance
			zalnetorChart.Legend.Docking = LegendDocking.Bottom;
			zalnetorChart.Legend.Filling.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.Legend.Filling.FirstGradientColor = Color.Plum;
			zalnetorChart.Legend.Filling.SecondGradientColor = Color.White;
			zalnetorChart.Legend.IsRounded = true;

			zalnetorChart.Text = "Area";
			// Replaces the designer's title text with SampleInfo.Title; sampleInfo is already set
			// because the static constructor runs before any instance constructor.
			zalnetorChart.Title.Text = sampleInfo.Title;

			//Customize title appearance
			zalnetorChart.Title.Background.FirstGradientColor = Color.Plum;
			zalnetorChart.Title.Background.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.Title.Background.SecondGradientColor = Color.White;
			zalnetorChart.Title.Background.SolidColor = Color.DarkOrange;
			zalnetorChart.Title.IsRounded = true;

			//Customize work area appearance
			zalnetorChart.WorkArea.Borders.Color = Color.DarkKhaki;
			zalnetorChart.WorkArea.Borders.IsVisible = false;
			zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			zalnetorChart.WorkArea.Filling.FirstGradientColor = Color.Plum;
			zalnetorChart.WorkArea.Filling.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.WorkArea.Filling.SecondGradientColor = Color.White;

			zalnetorChart["Back"].ChartType = ChartType.Area;
			// Alpha 100 of 255 leaves the back area about 39% opaque, and the front area's 150
			// about 59%; chbSemiTransparentColors_CheckedChanged reapplies these same values.
			zalnetorChart["Back"].Color = Color.FromArgb(100, 220, 150, 0);
			zalnetorChart["Back"].ChartPoints.AddXYValues(1,3);
			zalnetorChart["Back"].ChartPoints.AddXYValues(2,3);
			zalnetorChart["Back"].ChartPoints.AddXYValues(5,4);
			zalnetorChart["Back"].ChartPoints.AddXYValues(6,3);
			zalnetorChart["Back"].ChartPoints.AddXYValues(8,4);
			zalnetorChart["Back"].ChartPoints.AddXYValues(10,6);
			zalnetorChart["Back"].ChartPoints.AddXYValues(11,7);
			zalnetorChart["Back"].ChartPoints.AddXYValues(15,9);

			zalnetorChart["Front"].ChartType = ChartType.Area;
			zalnetorChart["Front"].Color = Color.FromArgb(150, 250, 150, 0);
			zalnetorChart["Front"].ChartPoints.AddXYValues(1,2);
			zalnetorChart["Front"].ChartPoints.AddXYValues(3,3);
			zalnetorChart["Front"].ChartPoints.AddXYValues(4,2);
			zalnetorChart["Front"].ChartPoints.AddXYValues(6,5);
			zalnetorChart["Front"].ChartPoints.AddXYValues(8,2);
			zalnetorChart["Front"].ChartPoints.AddXYValues(12,4);
			zalnetorChart["Front"].ChartPoints.AddXYValues(14,10);
			zalnetorChart["Front"].ChartPoints.AddXYValues(15,5);
			// ChartPoints is indexed from zero, so index 2 marks the third added point, (4,2), as
			// empty; EmptyPointType and EmptyPointStyle then set how that point is handled and
			// coloured.
			zalnetorChart["Front"].ChartPoints[2].Empty = true;
			zalnetorChart["Front"].EmptyPointType = EmptyChartPointType.Zero;
			zalnetorChart["Front"].EmptyPointStyle.Color = System.Drawing.Color.Lime;

			zalnetorChart.EndUpdate();

			//Set controls initialization
			this.chbSemiTransparentColors.Checked = true;
			this.chbXAxisMarging.Checked = true;
		}

		private void SignOnEvents()
		{
			this.zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged += new EventHandler(LineStyle_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged += new EventHandler(LineWidth_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.LineColor.SelectedIndexChanged += new EventHandler(LineColor_SelectedIndexChanged);
			this.zalnetorLineStyleControl1.Opacity.ValueChanged += new EventHandler(Opacity_ValueChanged);
		}

		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		private void LineStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.zalnetorChart["Back"].Borders.Style = this.zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
			this.zalnetorChart["Front"].Borders.Style = this.zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
		}
		private void LineWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// int.Parse throws FormatException when the width box text is not an integer, so every
			// width entry must be a plain whole number.
			this.zalnetorChart["Back"].Borders.Width = int.Parse(this.zalnetorLineStyleControl1.LineWidth.Text);
			this.zalnetorChart["Front"].Borders.Width = int.Parse(this.zalnetorLineStyleControl1.LineWidth.Text);
		}
		private void LineColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.zalnetorChart["Back"].Borders.Color = this.zalnetorLineStyleControl1.LineColor.CurrentColor;
			this.zalnetorChart["Front"].Borders.Color = this.zalnetorLineStyleControl1.LineColor.CurrentColor;
		}
		private void Opacity_ValueChanged(object sender, EventArgs e)
		{
			this.zalnetorChart["Back"].Borders.Opacity = this.zalnetorLineStyleControl1.Opacity.Value;
			this.zalnetorChart["Front"].Borders.Opacity = this.zalnetorLineStyleControl1.Opacity.Value;
		}
		private void chbSemiTransparentColors_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked restores alphas 100 and 150 from InitializeSample; unchecked uses 255, fully
			// opaque, while the colour parts stay 220,150,0 and 250,150,0.
			this.zalnetorChart["Back"].Color = Color.FromArgb((chbSemiTransparentColors.Checked ? 100 : 255), 220, 150, 0);
			this.zalnetorChart["Front"].Color = Color.FromArgb((chbSemiTransparentColors.Checked ? 150 : 255), 250, 150, 0);
		}
		private void chbXAxisMarging_CheckedChanged(object sender, System.EventArgs e)
		{
			// Margin is a plain on/off flag mirrored from the check box.
			this.zalnetorChart.WorkArea.AxisX.Margin = chbXAxisMarging.Checked;
		}
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Width 5 and gap 30 match the designer values and are reassigned on every toggle,
			// before Enabled changes.
			zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
			zalnetorChart.WorkArea.Style3D.Enabled = checkBox1.Checked;

			// In 3D mode only the style and width pickers are disabled; colour and opacity stay
			// usable and keep updating both borders.
			if (checkBox1.Checked)
			{
				zalnetorLineStyleControl1.LineStyle.Enabled = false;
				zalnetorLineStyleControl1.LineWidth.Enabled = false;
            }
			else
			{
				zalnetorLineStyleControl1.LineStyle.Enabled = true;
				zalnetorLineStyleControl1.LineWidth.Enabled = true;
			}

		}
	}
}
