/*
 * Shows a two-series bar chart and lets the side panel restyle it while it is displayed. The
 * static constructor fills one shared SampleInfo (name, tree path, keywords, resource names of the
 * code listings, and title), which GetSampleInfo returns without creating a control. Each instance
 * is built in a fixed order: the base constructor creates the chart and panel, InitializeComponent
 * adds the checkboxes and line style control and styles the chart, InitializeSample loads the
 * data, and SignOnEvents wires the line style control. Every handler copies one control value
 * straight into the chart, and border settings go to both series alike.
 */
using System;
using System.Drawing;
using ZALNETOR.Chart;

namespace SamplesViewer
{
    /// <summary>
    /// Inherits zalnetorChart and panelProperties from BaseSample and adds its own controls to that
    /// panel.
    /// </summary>
    public class BarSample : SamplesViewer.BaseSample
    {
        private System.Windows.Forms.CheckBox checkBoxHideSeries2;
        private System.Windows.Forms.CheckBox checkBoxHideSeries1;
        private System.Windows.Forms.CheckBox chbAutoMinMax;
        /// <summary>
        /// Shared by every instance and set once by the static constructor, which runs before any
        /// static member is used, so GetSampleInfo for this class does not return null.
        /// </summary>
        private static SamplesViewerEngine.SampleInfo sampleInfo;
        static BarSample()
        {
            sampleInfo = new SamplesViewerEngine.SampleInfo();

            sampleInfo.SampleName = "BarSample";
            // Each \\ escape yields one backslash between the segments that follow the root name.
            sampleInfo.TreeViewPath = SamplesViewer.BaseSample.TREEVIEW_ROOT_NAME + "\\Chart Gallery\\Chart Types\\Bar Chart";
            sampleInfo.KeyWords = new string[] { "Bar", "Chart Type" };
            // With the base prefix this becomes
            // SamplesViewer.ZALNETORChartSamples.ChartGallery.ChartTypes.Bar.CSBarSample.rtf, a
            // dotted embedded resource name.
            sampleInfo.CSCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.Bar.CSBarSample.rtf";
            sampleInfo.VBCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME + "ChartGallery.ChartTypes.Bar.VBBarSample.rtf";

            // InitializeSample copies this into the chart, replacing the designer text "Bar
            // sample".
            sampleInfo.Title = "Bar chart type Sample";

        }
        private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl1;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BarSample()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Runs after InitializeComponent, so the title and 3D widths it sets override the
            // designer values.
            InitializeSample();
            // Needs zalnetorLineStyleControl1, which exists only after InitializeComponent has
            // run.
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.checkBoxHideSeries2 = new System.Windows.Forms.CheckBox();
          this.checkBoxHideSeries1 = new System.Windows.Forms.CheckBox();
            this.chbAutoMinMax = new System.Windows.Forms.CheckBox();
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
            this.panelProperties.Controls.Add(this.chbAutoMinMax);
            this.panelProperties.Controls.Add(this.checkBoxHideSeries2);
            this.panelProperties.Controls.Add(this.checkBoxHideSeries1);
            this.panelProperties.Location = new System.Drawing.Point(405, 0);
            this.panelProperties.Size = new System.Drawing.Size(210, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.Size = new System.Drawing.Size(405, 420);
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            this.zalnetorChart.Title.Text = "Bar sample";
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
            this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.None;
            this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {
        0F,
        0F,
        0F};
            // 
            // checkBoxHideSeries2
            // 
            this.checkBoxHideSeries2.Checked = true;
            this.checkBoxHideSeries2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideSeries2.Location = new System.Drawing.Point(15, 90);
            this.checkBoxHideSeries2.Name = "checkBoxHideSeries2";
            this.checkBoxHideSeries2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxHideSeries2.Size = new System.Drawing.Size(140, 24);
            this.checkBoxHideSeries2.TabIndex = 6;
            this.checkBoxHideSeries2.Text = "Hide Series 2";
            this.checkBoxHideSeries2.CheckedChanged += new System.EventHandler(this.checkBoxHideSeries2_CheckedChanged);
            // 
            // checkBoxHideSeries1
            // 
            this.checkBoxHideSeries1.Checked = true;
            this.checkBoxHideSeries1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideSeries1.Location = new System.Drawing.Point(15, 65);
            this.checkBoxHideSeries1.Name = "checkBoxHideSeries1";
            this.checkBoxHideSeries1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxHideSeries1.Size = new System.Drawing.Size(140, 24);
            this.checkBoxHideSeries1.TabIndex = 5;
            this.checkBoxHideSeries1.Text = "Hide Series 1";
            this.checkBoxHideSeries1.CheckedChanged += new System.EventHandler(this.checkBoxHideSeries1_CheckedChanged);
            // 
            // chbAutoMinMax
            // 
            this.chbAutoMinMax.Checked = true;
            this.chbAutoMinMax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAutoMinMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.chbAutoMinMax.Location = new System.Drawing.Point(15, 40);
            this.chbAutoMinMax.Name = "chbAutoMinMax";
            this.chbAutoMinMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chbAutoMinMax.Size = new System.Drawing.Size(140, 24);
            this.chbAutoMinMax.TabIndex = 7;
            this.chbAutoMinMax.Text = "Auto MinMax";
            this.chbAutoMinMax.CheckedChanged += new System.EventHandler(this.chbAutoMinMax_CheckedChanged);
            // 
            // zalnetorLineStyleControl1
            // 
            this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(10, 115);
            this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
            this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
            this.zalnetorLineStyleControl1.TabIndex = 13;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(15, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(135, 20);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "Enable 3D";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // BarSample
            // 
            this.Name = "BarSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private void InitializeSample()
        {

            // All series changes sit between BeginUpdate and EndUpdate, so EndUpdate must stay the
            // last step.
            zalnetorChart.BeginUpdate();

            zalnetorChart["Series1"].ChartType = ChartType.Bar;
            // AddXYValues takes one X and an array of Y values, with one Y each here, so Series1
            // gets (8,1), (5,4), (3,5) and (1,6), added in descending X order.
            zalnetorChart["Series1"].ChartPoints.AddXYValues(8, new float[] { 1 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(5, new float[] { 4 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(3, new float[] { 5 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 6 });

            // An alpha of 100 out of 255, about 39 percent, makes the green fill partly
            // transparent.
            zalnetorChart["Series1"].Color = Color.FromArgb(100, Color.Green);
            zalnetorChart["Series1"].EmptyPointType = EmptyChartPointType.Average;

            // The index is zero-based, so this marks the third entry of Series1 as empty; the
            // EmptyPointType set above and the EmptyPointStyle colour below govern how that entry
            // is treated and drawn.
            zalnetorChart["Series1"].ChartPoints[2].Empty = true;
            zalnetorChart["Series1"].EmptyPointStyle.Color = Color.Blue;

            zalnetorChart["Series2"].ChartType = ChartType.Bar;
            // X values may be fractional; Series2 sits at 2, 4 and 6.5.
            zalnetorChart["Series2"].ChartPoints.AddXYValues(2, new float[] { 3 });
            zalnetorChart["Series2"].ChartPoints.AddXYValues(4, new float[] { 8 });
            zalnetorChart["Series2"].ChartPoints.AddXYValues(6.5f, new float[] { 5 });

            zalnetorChart["Series2"].Color = Color.FromArgb(100, Color.Red);

            zalnetorChart.Title.Text = sampleInfo.Title;

            // Same values as the designer sets, applied again inside the update block.
            zalnetorChart.WorkArea.Style3D.PointWidth = 5;
            zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
            zalnetorChart.EndUpdate();
        }

        private void SignOnEvents()
        {
            // The four events are wired here, not in the designer code, so all of them go through
            // the shared line style control.
            zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged += new System.EventHandler(this.LineStyle_SelectedIndexChanged);
            zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged += new System.EventHandler(this.LineWidth_SelectedIndexChanged);
            zalnetorLineStyleControl1.LineColor.SelectedIndexChanged += new System.EventHandler(this.LineColor_SelectedIndexChanged);
            zalnetorLineStyleControl1.Opacity.ValueChanged += new EventHandler(this.Opacity_ValueChanged);
        }
        #region Methods
        /// <summary>
        /// Static, so it hides BaseSample.GetSampleInfo instead of overriding it; callers must name
        /// BarSample to get this info.
        /// </summary>
        public static SamplesViewerEngine.SampleInfo GetSampleInfo()
        {
            return sampleInfo;
        }
        #endregion
        #region Events Handling

        private void LineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            zalnetorChart["Series1"].Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
            zalnetorChart["Series2"].Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
        }
        private void LineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // int.Parse throws FormatException if the width text is not an integer, so the
            // LineWidth items must be plain numbers.
            zalnetorChart["Series1"].Borders.Width = int.Parse(zalnetorLineStyleControl1.LineWidth.Text);
            zalnetorChart["Series2"].Borders.Width = int.Parse(zalnetorLineStyleControl1.LineWidth.Text);
        }
        private void LineColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            zalnetorChart["Series1"].Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;
            zalnetorChart["Series2"].Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;
        }
        private void Opacity_ValueChanged(object sender, System.EventArgs e)
        {
            // The track bar value lies in 0 to 100 and starts at 50; it is passed unchanged as the
            // border opacity.
            zalnetorChart["Series1"].Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
            zalnetorChart["Series2"].Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
        }

        private void checkBoxHideSeries1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked maps straight to IsVisible, so a checked box shows the series and clearing
            // it hides the series; both boxes start checked with the series visible.
            zalnetorChart["Series1"].IsVisible = checkBoxHideSeries1.Checked;
        }

        private void checkBoxHideSeries2_CheckedChanged(object sender, System.EventArgs e)
        {
            zalnetorChart["Series2"].IsVisible = checkBoxHideSeries2.Checked;
        }

        private void chbAutoMinMax_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the X axis follows this box; the Y axis is left as configured.
            zalnetorChart.WorkArea.AxisX.AutoMinMax = chbAutoMinMax.Checked;
        }

        private void comboBoxStackedMode_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            zalnetorChart.WorkArea.Style3D.Enabled = checkBox1.Checked;
            // While 3D is on, the width and style selectors are disabled, but colour and opacity
            // stay active; border values that were already applied remain on the series.
            if (checkBox1.Checked)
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
