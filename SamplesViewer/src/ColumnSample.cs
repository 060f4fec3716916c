/*
 * Builds a Windows Forms sample page showing a column chart with two series, "Green" and "Blue",
 * plus a properties panel whose controls restyle the chart while it is shown. The static
 * constructor fills the sample's metadata once, and GetSampleInfo hands it out. The instance
 * constructor first creates the controls, then configures the chart and copies its state into the
 * checkboxes, and then attaches the line-style handlers. Every panel handler writes the same value
 * to both series, so their borders, visibility and side-by-side flag stay in step.
 */
using System;
using System.Drawing;
using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	public class ColumnSample : BaseSample
	{
		#region Controls
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chbBlueEnabled;
		private System.Windows.Forms.CheckBox chbGreenEnabled;
		private System.Windows.Forms.CheckBox chbSideBySide;
		private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl1;
		private System.Windows.Forms.CheckBox checkBox1;
		#endregion	
		#region Data members
		private static SampleInfo sampleInfo;
		/// <summary>
		/// Runs once before the class is first used, so every GetSampleInfo call returns this same
		/// filled-in instance; the tree path and resource names are built on root prefixes from
		/// BaseSample.
		/// </summary>
		static ColumnSample()
		{	
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName = "ColumnSample";
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + @"\Chart Gallery\Chart Types\Column Chart";
			sampleInfo.KeyWords = new string[] {"Column", "Chart Type"};		
			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.Column.CSColumnSample.rtf";		
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.Column.VBColumnSample.rtf";	
			sampleInfo.Title = "Column chart type Sample";
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructor/Destructor
		/// <summary>
		/// The order matters: InitializeSample and SignOnEvents both use controls that only exist
		/// after InitializeComponent has run.
		/// </summary>
		public ColumnSample():base()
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Code generated with Windows Form Designer
		/// <summary>  
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chbSideBySide = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbBlueEnabled = new System.Windows.Forms.CheckBox();
            this.chbGreenEnabled = new System.Windows.Forms.CheckBox();
            this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
            this.groupBox1.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.checkBox1);
            this.panelProperties.Controls.Add(this.zalnetorLineStyleControl1);
            this.panelProperties.Controls.Add(this.groupBox1);
            this.panelProperties.Controls.Add(this.chbSideBySide);
            this.panelProperties.Location = new System.Drawing.Point(385, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(230, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(385, 420);
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.WorkArea.AxisX.MajorTick.Borders.Color = System.Drawing.Color.Black;
            this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Black;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 4F;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2F;
            this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
            this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dash;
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
            this.zalnetorChart.WorkArea.Style3D.RotatePoint = new float[3] { ((float)(0)), ((float)(0)), ((float)(0))};
            this.zalnetorChart.WorkArea.Style3D.RotateXYZ = new float[3] { ((float)(0)), ((float)(0)), ((float)(0))};
            this.zalnetorChart.WorkArea.Style3D.ScaleXYZ = new float[3] { ((float)(1)), ((float)(1)), ((float)(1))};
            this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.None;
            this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[3] { ((float)(0)), ((float)(0)), ((float)(0))};
            // 
            // chbSideBySide
            // 
            this.chbSideBySide.Location = new System.Drawing.Point(15, 35);
            this.chbSideBySide.Name = "chbSideBySide";
            this.chbSideBySide.Size = new System.Drawing.Size(180, 24);
            this.chbSideBySide.TabIndex = 8;
            this.chbSideBySide.Text = "Side-by-Side Drawing";
            this.chbSideBySide.CheckedChanged += new System.EventHandler(this.chbSideBySide_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbBlueEnabled);
            this.groupBox1.Controls.Add(this.chbGreenEnabled);
            this.groupBox1.Location = new System.Drawing.Point(10, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 75);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enable Series";
            // 
            // chbBlueEnabled
            // 
            this.chbBlueEnabled.Location = new System.Drawing.Point(10, 45);
            this.chbBlueEnabled.Name = "chbBlueEnabled";
            this.chbBlueEnabled.Size = new System.Drawing.Size(152, 24);
            this.chbBlueEnabled.TabIndex = 8;
            this.chbBlueEnabled.Text = "Blue";
            this.chbBlueEnabled.CheckedChanged += new System.EventHandler(this.chbBlueEnabled_CheckedChanged);
            // 
            // chbGreenEnabled
            // 
            this.chbGreenEnabled.Location = new System.Drawing.Point(10, 20);
            this.chbGreenEnabled.Name = "chbGreenEnabled";
            this.chbGreenEnabled.Size = new System.Drawing.Size(152, 24);
            this.chbGreenEnabled.TabIndex = 7;
            this.chbGreenEnabled.Text = "Green";
            this.chbGreenEnabled.CheckedChanged += new System.EventHandler(this.chbGreenEnabled_CheckedChanged);
            // 
            // zalnetorLineStyleControl1
            // 
            this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(10, 150);
            this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
            this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
            this.zalnetorLineStyleControl1.TabIndex = 14;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(15, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(180, 25);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "Enable 3D";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ColumnSample
            // 
            this.Name = "ColumnSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
            this.groupBox1.ResumeLayout(false);

		}
		#endregion
		#region Data members(non-visual)
		/// <summary>
		/// Sets up the properties of zalnetorChart before the control is displayed to user.
		/// </summary>
		private void InitializeSample()
		{
			// Paired with EndUpdate below, so all the series and styling changes in between are
			// applied as one batch.
			zalnetorChart.BeginUpdate();

			// Chart control
			zalnetorChart.Background.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.Background.FirstGradientColor = Color.DeepSkyBlue;
			zalnetorChart.Background.SecondGradientColor = Color.Yellow;
			zalnetorChart.Background.Opacity = 100;

			// Legend
			zalnetorChart.Legend.Docking = LegendDocking.Bottom;
			zalnetorChart.Legend.Filling.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.Legend.Filling.FirstGradientColor = Color.Yellow;
			zalnetorChart.Legend.Filling.SecondGradientColor = Color.DeepSkyBlue;
			zalnetorChart.Legend.IsRounded = true;

			// Chart title
			zalnetorChart.Text = "Column";
			zalnetorChart.Title.Background.FirstGradientColor = Color.Yellow;
			zalnetorChart.Title.Background.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.Title.Background.SecondGradientColor = Color.DeepSkyBlue;
			zalnetorChart.Title.Background.SolidColor = Color.DarkOrange;
			zalnetorChart.Title.IsRounded = true;

			// Chart area
			zalnetorChart.WorkArea.Borders.Color = Color.DarkKhaki;
			zalnetorChart.WorkArea.Borders.IsVisible = false;
			zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			zalnetorChart.WorkArea.Filling.FirstGradientColor = Color.Yellow;
			zalnetorChart.WorkArea.Filling.GradientStyle = GradientStyle.FromBottomLeft;
			zalnetorChart.WorkArea.Filling.SecondGradientColor = Color.DeepSkyBlue;

			zalnetorChart["Green"].ChartType = ChartType.Column;
			// The first FromArgb argument is alpha, so 100 of 255 makes the columns partly
			// transparent and lets overlapping columns show through.
			zalnetorChart["Green"].Color = Color.FromArgb(100, 150, 220, 0);
			// Green and Blue use the same x positions (1, 2, 5, 6, 8), so without side-by-side
			// drawing their columns land on top of each other.
			zalnetorChart["Green"].ChartPoints.AddXYValues(1f, new float[] {3});
			zalnetorChart["Green"].ChartPoints.AddXYValues(2f, new float[] {3});
			zalnetorChart["Green"].ChartPoints.AddXYValues(5f, new float[] {4});
			zalnetorChart["Green"].ChartPoints.AddXYValues(6f, new float[] {3});
			zalnetorChart["Green"].ChartPoints.AddXYValues(8f, new float[] {4});
			
			// Set the second point as an empty point.
			zalnetorChart["Green"].ChartPoints[1].Empty = true;
			// Mark it with an icon
			zalnetorChart["Green"].EmptyPointStyle.Color = Color.Red;
			// Index 1 is the second point added, at x = 2 with value 3; it is drawn by the
			// empty-point rules set here rather than as a normal column.
			zalnetorChart["Green"].EmptyPointType = EmptyChartPointType.Average;

			zalnetorChart["Blue"].ChartType = ChartType.Column;
			zalnetorChart["Blue"].Color = Color.FromArgb(100, 150, 0, 220);
			zalnetorChart["Blue"].ChartPoints.AddXYValues(1f, new float[] {0.3f});
			zalnetorChart["Blue"].ChartPoints.AddXYValues(2f, new float[] {1.3f});
			zalnetorChart["Blue"].ChartPoints.AddXYValues(5f, new float[] {0.8f});
			zalnetorChart["Blue"].ChartPoints.AddXYValues(6f, new float[] {1.6f});
			zalnetorChart["Blue"].ChartPoints.AddXYValues(8f, new float[] {0.2f});

			// set the width of the rectangle to draw a data point
			zalnetorChart.WorkArea.Style3D.PointWidth = 5;

			zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;

			// make sure chart points for both chart types are rendered side-by-side
			zalnetorChart["Green"][ChartTypeProperties.SideBySideDrawing] = "true";
			zalnetorChart["Blue"][ChartTypeProperties.SideBySideDrawing] = "true";
			zalnetorChart.EndUpdate();
			
			// Convert.ToBoolean("true") gives true. Because the CheckedChanged handlers were wired
			// in InitializeComponent, a change here runs chbSideBySide_CheckedChanged, which
			// writes "True" back to both series, so chart and checkbox agree.
			chbSideBySide.Checked = Convert.ToBoolean(zalnetorChart["Green"][ChartTypeProperties.SideBySideDrawing]);
			// The checkbox follows the chart's current visibility, and its handler then writes
			// that same value back.
			chbGreenEnabled.Checked = zalnetorChart["Green"].IsVisible;
			chbBlueEnabled.Checked = zalnetorChart["Blue"].IsVisible;

		}
		/// <summary>
		/// Hooks the inner selectors of the line-style control. This needs that control to exist,
		/// so it is called after InitializeComponent.
		/// </summary>
		private void SignOnEvents()
		{
			zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged += new EventHandler(LineStyle_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged += new EventHandler(LineWidth_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineColor.SelectedIndexChanged += new EventHandler(LineColor_SelectedIndexChanged);
			zalnetorLineStyleControl1.Opacity.ValueChanged += new EventHandler(Opacity_ValueChanged);
		}
		#endregion
		#region Publics
		/// <summary>
		/// Returns the shared metadata object filled in by the static constructor.
		/// </summary>
		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		#endregion
		#region Handlers
		private void LineStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			zalnetorChart["Green"].Borders.Style = this.zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
			zalnetorChart["Blue"].Borders.Style = this.zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
		}
		private void LineWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// int.Parse throws a FormatException if the width text is not an integer, for example
			// "2" gives width 2 but "2px" throws.
			zalnetorChart["Green"].Borders.Width = int.Parse(this.zalnetorLineStyleControl1.LineWidth.Text);
			zalnetorChart["Blue"].Borders.Width = int.Parse(this.zalnetorLineStyleControl1.LineWidth.Text);
		}
		private void LineColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			zalnetorChart["Green"].Borders.Color = this.zalnetorLineStyleControl1.LineColor.CurrentColor;
			zalnetorChart["Blue"].Borders.Color = this.zalnetorLineStyleControl1.LineColor.CurrentColor;
		}
		/// <summary>
		/// Sets only the border opacity of each series; the fill colors set in InitializeSample
		/// keep their own alpha.
		/// </summary>
		private void Opacity_ValueChanged(object sender, EventArgs e)
		{
			zalnetorChart["Green"].Borders.Opacity = this.zalnetorLineStyleControl1.Opacity.Value;
			zalnetorChart["Blue"].Borders.Opacity = this.zalnetorLineStyleControl1.Opacity.Value;
		}	
		#endregion
		#region Event handling and overwriten methods
		private void chbGreenEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Green"].IsVisible = chbGreenEnabled.Checked;
		}
		private void chbSideBySide_CheckedChanged(object sender, System.EventArgs e)
		{
			// turn this flag ON for both 'Blue' and 'Green' chart series,since they overlap.
			zalnetorChart["Green"][ChartTypeProperties.SideBySideDrawing] = chbSideBySide.Checked.ToString();
			// bool.ToString gives "True" or "False", which matches the string form used for this
			// property in InitializeSample.
			zalnetorChart["Blue"][ChartTypeProperties.SideBySideDrawing] = chbSideBySide.Checked.ToString();
		}
		private void chbBlueEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Blue"].IsVisible = chbBlueEnabled.Checked;
		}
		/// <summary>
		/// Turns 3D rendering on or off. While 3D is on, the width and style selectors are disabled
		/// but color and opacity stay usable; turning 3D off enables the two selectors again.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart.WorkArea.Style3D.Enabled = this.checkBox1.Checked;
			if(checkBox1.Checked)
			{
				zalnetorLineStyleControl1.LineWidth.Enabled = false;
				zalnetorLineStyleControl1.LineStyle.Enabled = false;
			}
			else
			{
				zalnetorLineStyleControl1.LineWidth.Enabled = true;
				zalnetorLineStyleControl1.LineStyle.Enabled = true;
			}
		}
		#endregion
	}
}
