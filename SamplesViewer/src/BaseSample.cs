/*
 * Supplies the layout every chart sample inherits: a chart control filling the area and a
 * properties panel docked at the right, both reachable by derived classes that restyle them and
 * add controls. The protected static strings are prefixes that derived samples join with their own
 * segments to build tree paths and resource names.
 */
using SamplesViewerEngine;

namespace SamplesViewer
{
    /// <summary>
    /// Summary description for BaseSample.
    /// </summary>
	public class BaseSample : System.Windows.Forms.UserControl, IChartSample
	{
        protected static string TREEVIEW_ROOT_NAME = "ZALNETORChart Samples";
        protected static string RESOURCES_ROOT_NAME = "SamplesViewer.ZALNETORChartSamples.";
        protected static string SAMPLES_ROOT_FOLDER = "ZALNETORChartSamples";
        /// <summary>
        /// Built from SAMPLES_ROOT_FOLDER during static initialization, which runs in textual
        /// order, so that field must stay declared first.
        /// </summary>
        protected static string RESOURCES_ROOT_FOLDER = SAMPLES_ROOT_FOLDER + "//Resources";
        protected System.Windows.Forms.Panel panelProperties;
        public ZALNETOR.Chart.ZALNETORChart zalnetorChart;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BaseSample()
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
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Returns null here; derived samples declare their own static GetSampleInfo, and the type
        /// named in the call decides which one runs.
        /// </summary>
        public static SampleInfo GetSampleInfo()
        {
            return null;
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            panelProperties = new System.Windows.Forms.Panel();
            this.zalnetorChart = new ZALNETOR.Chart.ZALNETORChart();
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelProperties.Location = new System.Drawing.Point(350, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(200, 385);
            this.panelProperties.TabIndex = 1;
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Right;
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Location = new System.Drawing.Point(0, 0);
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(350, 385);
            this.zalnetorChart.TabIndex = 2;
            this.zalnetorChart.Text = "zalnetorCharts1";
            this.zalnetorChart.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
            this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
            // 
            // BaseSample
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.zalnetorChart);
            this.Controls.Add(panelProperties);
            this.Name = "BaseSample";
            this.Size = new System.Drawing.Size(550, 385);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
