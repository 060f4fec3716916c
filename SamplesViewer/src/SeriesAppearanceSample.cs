/*
 * Shows two column series whose look comes from designer settings rather than interactive
 * controls. The static constructor builds the shared SampleInfo that GetSampleInfo returns. Each
 * instance runs the base constructor, then InitializeComponent to restyle the inherited chart and
 * panel, then InitializeSample to load data. No handlers are wired and no controls are added, so
 * the properties panel stays empty and the display does not change after construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNETOR.Chart;
namespace SamplesViewer
{
    /// <summary>
    /// Summary description for SeriesAppearanceSample.
    /// </summary>
    public class SeriesAppearanceSample : SamplesViewer.BaseSample
    {
        /// <summary>
        /// Shared by all instances and set once before any static member is used.
        /// </summary>
        private static SamplesViewerEngine.SampleInfo sampleInfo;
        static SeriesAppearanceSample()
        {
            sampleInfo = new SamplesViewerEngine.SampleInfo();

            sampleInfo.SampleName = "SeriesAppearanceSample";
            // Places the sample under Chart Features, Series, Appearance beneath the root name.
            sampleInfo.TreeViewPath = SamplesViewer.BaseSample.TREEVIEW_ROOT_NAME + "\\Chart Features\\Series\\Appearance";
            sampleInfo.KeyWords = new string[] { "Model", "Series", "Appearance" };
            sampleInfo.CSCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME + "ChartFeatures.Series.Appearance.CSSeriesAppearanceSample.rtf";
            sampleInfo.VBCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME + "ChartFeatures.Series.Appearance.VBSeriesAppearanceSample.rtf";

            // The chart does not receive this title; it keeps the designer text "Series appearance
            // sample".
            sampleInfo.Title = "Series appearance Sample";

        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SeriesAppearanceSample()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Runs after InitializeComponent, so the data is added to the already styled chart.
            InitializeSample();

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
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.BackColor = Color.White;
            this.panelProperties.ForeColor = Color.Black;
            this.panelProperties.Location = new System.Drawing.Point(440, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(175, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.Red;
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Right;
            this.zalnetorChart.Legend.ElementWidth = 30;
            this.zalnetorChart.Legend.Filling.Opacity = 100;
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Legend.Shadow.IsVisible = false;
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(440, 420);
            this.zalnetorChart.Title.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Title.IsRounded = true;
            this.zalnetorChart.Title.Text = "Series appearance sample";
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Red;
            this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.WorkArea.Borders.Width = 2;
            this.zalnetorChart.WorkArea.Shadow.Indent = 6;
            // 
            // AppearanceSample
            // 
            this.Name = "AppearanceSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.ResumeLayout(false);

        }
        #endregion
        private void InitializeSample()
        {
            zalnetorChart.BeginUpdate();
            // Both series use Column type and the same green colour.
            zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Column;
            zalnetorChart["Series1"].Color = System.Drawing.Color.Green;
            zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 2 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(3, new float[] { 5 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(4, new float[] { 4 });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(6, new float[] { 9 });

            zalnetorChart["Series2"].ChartType = ZALNETOR.Chart.ChartType.Column;
            zalnetorChart["Series2"].Color = System.Drawing.Color.Green;
            // Series2 starts at X 7, after Series1 ends at X 6, so the X ranges of the two series
            // do not overlap.
            zalnetorChart["Series2"].ChartPoints.AddXYValues(7, new float[] { 2 });
            zalnetorChart["Series2"].ChartPoints.AddXYValues(9, new float[] { 5 });
            zalnetorChart["Series2"].ChartPoints.AddXYValues(11, new float[] { 4 });
            zalnetorChart["Series2"].ChartPoints.AddXYValues(13, new float[] { 9 });

            // Closes the update block opened by BeginUpdate.
            zalnetorChart.EndUpdate();
        }
        #region Methods
        /// <summary>
        /// Hides the null-returning BaseSample version; callers must name this type to get the
        /// filled info.
        /// </summary>
        public static SamplesViewerEngine.SampleInfo GetSampleInfo()
        {
            return sampleInfo;
        }

        #endregion
    }
}
