/*
 * A chart sample whose controls restyle the X axis minor tick marks of a line chart while it runs.
 * The static constructor fills the shared sample description that GetSampleInfo returns. The
 * instance constructor builds the designer controls, hooks the line style control's events, fills
 * the style list, then plots four points and sets the starting minor tick look. Every handler
 * reads one control's current text or value and writes it to one AxisX.MinorTick property, so the
 * Y axis keeps its designer settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNETOR.Chart;


namespace SamplesViewer
{
    /// <summary>
    /// Summary description for TickMarkSample.
    /// </summary>
    public class TickMarkSample : BaseSample
    {
        #region Static part

        /// <summary>
        /// Runs once before any static member is used, so sampleInfo is already set when
        /// GetSampleInfo is first called.
        /// </summary>
        static TickMarkSample()
        {
            sampleInfo = new SamplesViewerEngine.SampleInfo();
            sampleInfo.SampleName = "TickMarkSample";
            sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + @"\Chart Features\TickMark";
            sampleInfo.KeyWords = new string[] { "Model", "Tick mark" };
            sampleInfo.CSCode = RESOURCES_ROOT_NAME + @"ChartFeatures.TickMark.CSTickMarkSample.rtf";
            sampleInfo.VBCode = RESOURCES_ROOT_NAME + @"ChartFeatures.TickMark.VBTickMarkSample.rtf";
            sampleInfo.Title = "Tick mark Sample";
            
        }

        public TickMarkSample()
        {
            
           
            // Must come first: InitializeControls and InitializeSample use the controls and chart
            // settings created here.
            InitializeComponent();
            InitializeControls();
            InitializeSample();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guards the case where no designer container was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxStyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxStep = new System.Windows.Forms.ComboBox();
            this.comboBoxLength = new System.Windows.Forms.ComboBox();
            this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
            this.panelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.zalnetorLineStyleControl1);
            this.panelProperties.Controls.Add(this.comboBoxLength);
            this.panelProperties.Controls.Add(this.comboBoxStep);
            this.panelProperties.Controls.Add(this.label3);
            this.panelProperties.Controls.Add(this.label2);
            this.panelProperties.Controls.Add(this.label1);
            this.panelProperties.Controls.Add(this.comboBoxStyle);
            this.panelProperties.Location = new System.Drawing.Point(365, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(250, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalnetorChart.ForeColor = System.Drawing.Color.Black;
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Bottom;
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zalnetorChart.Location = new System.Drawing.Point(0, 0);
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(365, 420);
            this.zalnetorChart.TabIndex = 2;
            this.zalnetorChart.Text = "zalnetorCharts1";
            this.zalnetorChart.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zalnetorChart.Title.FontColor = System.Drawing.Color.Black;
            this.zalnetorChart.Title.Text = "zalnetorCharts1";
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.AxisX.ArrowType = ZALNETOR.Chart.ArrowType.ForwardArrow;
            this.zalnetorChart.WorkArea.AxisX.AutoMinMax = true;
            this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.zalnetorChart.WorkArea.AxisX.MajorGrid.Visible = true;
            this.zalnetorChart.WorkArea.AxisX.MajorTick.Length = 8F;
            this.zalnetorChart.WorkArea.AxisX.MajorTick.Step = 1F;
            this.zalnetorChart.WorkArea.AxisX.MajorTick.Style = ZALNETOR.Chart.TickMarkStyle.Cross;
            this.zalnetorChart.WorkArea.AxisX.Margin = true;
            this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.zalnetorChart.WorkArea.AxisX.MinorGrid.Visible = true;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 4F;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2F;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Style = ZALNETOR.Chart.TickMarkStyle.Cross;
            this.zalnetorChart.WorkArea.AxisX.TitleAlignment = System.Drawing.StringAlignment.Center;
            this.zalnetorChart.WorkArea.AxisX.Visible = true;
            this.zalnetorChart.WorkArea.AxisY.ArrowType = ZALNETOR.Chart.ArrowType.ForwardArrow;
            this.zalnetorChart.WorkArea.AxisY.AutoMinMax = true;
            this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.zalnetorChart.WorkArea.AxisY.MajorGrid.Visible = true;
            this.zalnetorChart.WorkArea.AxisY.MajorTick.Length = 8F;
            this.zalnetorChart.WorkArea.AxisY.MajorTick.Step = 1F;
            this.zalnetorChart.WorkArea.AxisY.MajorTick.Style = ZALNETOR.Chart.TickMarkStyle.Cross;
            this.zalnetorChart.WorkArea.AxisY.Margin = true;
            this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.zalnetorChart.WorkArea.AxisY.MinorGrid.Visible = true;
            this.zalnetorChart.WorkArea.AxisY.MinorTick.Length = 4F;
            this.zalnetorChart.WorkArea.AxisY.MinorTick.Step = 0.2F;
            this.zalnetorChart.WorkArea.AxisY.MinorTick.Style = ZALNETOR.Chart.TickMarkStyle.Cross;
            this.zalnetorChart.WorkArea.AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;
            this.zalnetorChart.WorkArea.AxisY.Visible = true;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
            this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
            // 
            // comboBoxStyle
            // 
            this.comboBoxStyle.Location = new System.Drawing.Point(120, 40);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStyle.TabIndex = 0;
            this.comboBoxStyle.Text = "Cross";
            this.comboBoxStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxStyle_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tick mark style:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Step:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "Length:";
            // 
            // comboBoxStep
            // 
            this.comboBoxStep.Items.AddRange(new object[] {
            "0.2",
            "0.4",
            "0.8",
            "1",
            "2",
            "4"});
            this.comboBoxStep.Location = new System.Drawing.Point(120, 70);
            this.comboBoxStep.Name = "comboBoxStep";
            this.comboBoxStep.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStep.TabIndex = 4;
            this.comboBoxStep.Text = "2";
            this.comboBoxStep.SelectedIndexChanged += new System.EventHandler(this.comboBoxStep_SelectedIndexChanged);
            // 
            // comboBoxLength
            // 
            this.comboBoxLength.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.comboBoxLength.Location = new System.Drawing.Point(120, 100);
            this.comboBoxLength.Name = "comboBoxLength";
            this.comboBoxLength.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLength.TabIndex = 5;
            this.comboBoxLength.Text = "2";
            this.comboBoxLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxLength_SelectedIndexChanged);
            // 
            // zalnetorLineStyleControl1
            // 
            this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(10, 135);
            this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
            this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
            this.zalnetorLineStyleControl1.TabIndex = 6;
            // 
            // TickMarkSample
            // 
            this.Name = "TickMarkSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        void InitializeControls()
        {
            SignOnEvents();
            // Items are added as enum values, so a selected item's Text is its member name, which
            // Enum.Parse in comboBoxStyle_SelectedIndexChanged turns back into the value.
            foreach (TickMarkStyle style in Enum.GetValues(typeof(TickMarkStyle)))
            {
                comboBoxStyle.Items.Add(style);
            }
        }

        void InitializeSample()
        {
            zalnetorChart.BeginUpdate();
            zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Line;
            zalnetorChart["Series1"].Color = Color.Green;
            // Each call adds one point from an X value and an array of Y values, giving (1,2),
            // (3,5), (4,4) and (6,9).
            zalnetorChart["Series1"].ChartPoints.AddXYValues(1f, new float[] { 2f });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(3f, new float[] { 5f });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(4f, new float[] { 4f });
            zalnetorChart["Series1"].ChartPoints.AddXYValues(6f, new float[] { 9f });

            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Width = 2;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Red;
            // Against the designer's major step of 1, a minor step of 0.2 gives 1 / 0.2 = 5 minor
            // steps per major step.
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2f;
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 2f;
            zalnetorChart.EndUpdate();
        }



        /// <summary>
        /// Shared by all instances and written only by the static constructor.
        /// </summary>
        static SamplesViewerEngine.SampleInfo sampleInfo;

        public static SamplesViewerEngine.SampleInfo GetSampleInfo()
        {
            return sampleInfo;
        }
        #endregion

        #region Private part
        private ComboBox comboBoxStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ComboBox comboBoxStep;
        private ComboBox comboBoxLength;
        private System.Windows.Forms.Label label3;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl1;

        /// <summary>
        /// Needs zalnetorLineStyleControl1 to exist, so it is called after InitializeComponent.
        /// </summary>
        private void SignOnEvents()
        {
            zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged += new EventHandler(LineStyle_SelectedIndexChanged);
            zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged += new EventHandler(LineWidth_SelectedIndexChanged);
            zalnetorLineStyleControl1.LineColor.SelectedIndexChanged += new EventHandler(LineColor_SelectedIndexChanged);
            zalnetorLineStyleControl1.Opacity.ValueChanged += new EventHandler(Opacity_ValueChanged);
           
        }

        private void LineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Style = zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
        }

        private void LineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // int.Parse throws FormatException if the text is not a whole number; "3" sets a width
            // of 3.
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Width = int.Parse(zalnetorLineStyleControl1.LineWidth.Text);
        }

        private void LineColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = zalnetorLineStyleControl1.LineColor.CurrentColor;
        }

        void Opacity_ValueChanged(object sender, EventArgs e)
        {
            // Takes the control's Value as it is, with no conversion or range check here.
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Opacity = zalnetorLineStyleControl1.Opacity.Value;
        }


        void comboBoxStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Enum.Parse throws ArgumentException if the text is not a TickMarkStyle member name.
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Style = (TickMarkStyle)Enum.Parse(typeof(TickMarkStyle), comboBoxStyle.Text);
        }


        void comboBoxStep_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            double value;
            // Invariant culture makes "0.2" parse with a dot on any locale; if parsing fails,
            // value is left at 0 and the step becomes 0.
            Double.TryParse(comboBoxStep.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = (float)value;
        }


        void comboBoxLength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every listed item is a whole number, so int.Parse succeeds for them; the int then
            // widens to the float Length.
            this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = int.Parse(comboBoxLength.Text);
        }


        #endregion
    }
}
