/*
 * Shows a chart with four spline series and lets the user restyle its work area through a
 * filling-style panel and a borders-style panel. The constructor builds the controls and designer
 * defaults, then wires the panel events, then fills the series and copies the current work-area
 * settings into the panels. Each handler reads one panel control and writes that value back to
 * WorkArea.Filling or WorkArea.Borders. Because the events are wired before the panels are seeded,
 * seeding a control can raise its handler, which writes the same value back to the chart.
 */
using System;
using System.Drawing;

namespace SamplesViewer
{
	/// <summary>
	/// Summary description for ChartBackgroundSample.
	/// </summary>
	public class ChartBackgroundSample : BaseSample
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private SamplesViewer.Contols.ZALNETORBordersStyleControl zalnetorBordersStyleControl1;
        private SamplesViewer.Contols.ZALNETORFillingStyleControl zalnetorFillingStyleControl1;

        #region SampleInfo

        /// <summary>
        /// One SampleInfo shared by all instances: the static constructor builds it once and
        /// GetSampleInfo returns it.
        /// </summary>
        private static SamplesViewerEngine.SampleInfo sampleInfo;
        static ChartBackgroundSample()
        {
            sampleInfo = new SamplesViewerEngine.SampleInfo();
            sampleInfo.SampleName = "ChartBackgroundSample";
            // A backslash-separated path under the tree root, here root, then Chart Features, then
            // Background.
            sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + "\\Chart Features\\Background";
            sampleInfo.KeyWords = new string[] {"Model", "Control", "Chart", "Chart control", "Background"};

            // Resource names are the root prefix joined to dotted names; the C# and VB listings
            // differ only in their CS or VB file prefix.
            sampleInfo.CSCode = RESOURCES_ROOT_NAME + @"ChartFeatures.Background.CSChartBackgroundSample.rtf";
            sampleInfo.VBCode = RESOURCES_ROOT_NAME + @"ChartFeatures.Background.VBChartBackgroundSample.rtf";

            sampleInfo.Title = "Chart Background Sample";
        }
        #endregion


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChartBackgroundSample()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            // This must follow InitializeComponent, because the panel controls it subscribes to
            // are created there. It must precede InitializeSample, so that seeding the panels
            // already goes through the handlers.
            SignOnEvents();

            InitializeSample();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the container is disposed here; the child controls are left to the base class's
			// Dispose.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.zalnetorBordersStyleControl1 = new SamplesViewer.Contols.ZALNETORBordersStyleControl();
            this.zalnetorFillingStyleControl1 = new SamplesViewer.Contols.ZALNETORFillingStyleControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelProperties.SuspendLayout();
            this.panelProperties.Controls.Add(label2);
            this.panelProperties.Controls.Add(label1);
            this.panelProperties.Controls.Add(this.zalnetorFillingStyleControl1);
            this.panelProperties.Controls.Add(this.zalnetorBordersStyleControl1);
            this.panelProperties.Location = new System.Drawing.Point(360, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(255, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.zalnetorChart.Legend.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Right;
            this.zalnetorChart.Legend.Filling.FirstGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(360, 420);
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Title.IsVisible = false;
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Green;
            this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.zalnetorChart.WorkArea.Borders.Width = 2;
            this.zalnetorChart.WorkArea.Filling.FirstGradientColor = System.Drawing.Color.Coral;
            this.zalnetorChart.WorkArea.Filling.Opacity = 100;
            this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.Bisque;
            this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.White;
            this.zalnetorChart.WorkArea.Shadow.Indent = 4;
            this.zalnetorChart.WorkArea.Shadow.IsVisible = false;
            this.zalnetorBordersStyleControl1.Location = new System.Drawing.Point(20, 235);
            this.zalnetorBordersStyleControl1.Name = "zalnetorBordersStyleControl1";
            this.zalnetorBordersStyleControl1.Size = new System.Drawing.Size(216, 160);
            this.zalnetorBordersStyleControl1.TabIndex = 0;

            this.zalnetorFillingStyleControl1.Location = new System.Drawing.Point(10, 30);
            this.zalnetorFillingStyleControl1.Name = "zalnetorFillingStyleControl1";
            this.zalnetorFillingStyleControl1.Size = new System.Drawing.Size(240, 176);
            this.zalnetorFillingStyleControl1.TabIndex = 1;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filling";
            this.label2.Font = new System.Drawing.Font("Times New Roman", 15.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
            this.label2.Location = new System.Drawing.Point(10, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "Borders";

            this.BackColor = System.Drawing.Color.White;
            this.Name = "ChartBackgroundSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);

		}

        void InitializeSample()
        {
            // Batches every series change below, which EndUpdate ends.
            zalnetorChart.BeginUpdate();

            // Series are looked up by name through the chart indexer; each block sets the type and
            // colour and then appends four X/Y points.
            zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Spline;
            zalnetorChart["Series1"].Color = System.Drawing.Color.Green;
            zalnetorChart["Series1"].ChartPoints.AddXYValues(1, 2f);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(3, 5f);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(4, 4f);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(6, 11f);

            zalnetorChart["Series1"].Label.Text = "Label";
            zalnetorChart["Series1"].Label.TextColor = System.Drawing.Color.Black;
            zalnetorChart["Series1"].Label.Font = new System.Drawing.Font("Times New Roman", 25F);
            // Index 3 is zero-based, so if the series held no points before, this labels the
            // fourth point added, at X 6 and Y 11. The angle value set is 15, whatever the label
            // text says.
            zalnetorChart["Series1"].ChartPoints[3].Label.TextAngle = 15;
            zalnetorChart["Series1"].ChartPoints[3].Label.Text = "Label angled on 15%";
            zalnetorChart["Series1"].ChartPoints[3].Label.Font = new System.Drawing.Font("Times New Roman", 15F, System.Drawing.FontStyle.Bold);
            zalnetorChart["Series1"].ChartPoints[3].Label.TextColor = System.Drawing.Color.Blue;

            zalnetorChart["Series2"].ChartType = ZALNETOR.Chart.ChartType.Spline;
            zalnetorChart["Series2"].Color = System.Drawing.Color.Blue;
            zalnetorChart["Series2"].ChartPoints.AddXYValues(8, 1f);
            zalnetorChart["Series2"].ChartPoints.AddXYValues(10, 3f);
            zalnetorChart["Series2"].ChartPoints.AddXYValues(11, 6f);
            zalnetorChart["Series2"].ChartPoints.AddXYValues(13, 9f);

            zalnetorChart["Series3"].ChartType = ZALNETOR.Chart.ChartType.Spline;
            zalnetorChart["Series3"].Color = System.Drawing.Color.OrangeRed;
            zalnetorChart["Series3"].ChartPoints.AddXYValues(15, 4f);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(17, 5f);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(19, 7f);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(20, 3f);

            zalnetorChart["Series4"].ChartType = ZALNETOR.Chart.ChartType.Spline;
            zalnetorChart["Series4"].Color = System.Drawing.Color.Green;
            zalnetorChart["Series4"].ChartPoints.AddXYValues(22, 9f);
            zalnetorChart["Series4"].ChartPoints.AddXYValues(25, 1f);
            zalnetorChart["Series4"].ChartPoints.AddXYValues(27, 2f);
            zalnetorChart["Series4"].ChartPoints.AddXYValues(30, 1f);
            // This is the whole chart's background; the panels below edit only the work-area
            // filling and borders.
            zalnetorChart.Background.SolidColor = Color.White;

            zalnetorChart.WorkArea.AxisX.MinorGrid.Visible = false;
            zalnetorChart.WorkArea.AxisY.MinorGrid.Visible = false;
            zalnetorChart.WorkArea.Indents.Top = 10;

            zalnetorChart.EndUpdate();

            // Seeds the borders panel from the designer values, so the panel starts with the
            // border hidden, the width field reading "2" and the colour Green.
            zalnetorBordersStyleControl1.IsVisible.Checked = zalnetorChart.WorkArea.Borders.IsVisible;
            // The cast to int drops any fractional part of the stored opacity, since the slider
            // takes an int.
            zalnetorBordersStyleControl1.Opacity.Value = (int)zalnetorChart.WorkArea.Borders.Opacity;
            zalnetorBordersStyleControl1.LineWidth.Text = zalnetorChart.WorkArea.Borders.Width.ToString();
            zalnetorBordersStyleControl1.ColorBox.CurrentColor = zalnetorChart.WorkArea.Borders.Color;

            zalnetorFillingStyleControl1.Opacity.Value = (int)zalnetorChart.WorkArea.Filling.Opacity;
            zalnetorFillingStyleControl1.FirstColor.CurrentColor = zalnetorChart.WorkArea.Filling.FirstGradientColor;
            zalnetorFillingStyleControl1.SecondColor.CurrentColor = zalnetorChart.WorkArea.Filling.SecondGradientColor;
            zalnetorFillingStyleControl1.SoolidColor.CurrentColor = zalnetorChart.WorkArea.Filling.SolidColor;
            // IndexOf returns -1 when the current gradient style is not among the combo's items,
            // which clears the selection. The drawing-style and line-style combos are not seeded
            // here.
            zalnetorFillingStyleControl1.GradientStyle.SelectedIndex = zalnetorFillingStyleControl1.GradientStyle.Items.IndexOf(zalnetorChart.WorkArea.Filling.GradientStyle);
        }

        void SignOnEvents()
        {
            // The borders panel's handlers write to WorkArea.Borders; the handlers wired below,
            // whose names end in 1, apart from DrawingStyle, write to WorkArea.Filling.
            zalnetorBordersStyleControl1.IsVisible.CheckedChanged+=new EventHandler(IsVisible_CheckedChanged);
            zalnetorBordersStyleControl1.Opacity.ValueChanged+=new EventHandler(Opacity_ValueChanged);
            zalnetorBordersStyleControl1.LineWidth.TextChanged+=new EventHandler(LineWidth_TextChanged);
            zalnetorBordersStyleControl1.ColorBox.SelectedIndexChanged+=new EventHandler(ColorBox_SelectedIndexChanged);
            zalnetorBordersStyleControl1.LineStyle.SelectedIndexChanged+=new EventHandler(LineStyle_SelectedIndexChanged);

            zalnetorFillingStyleControl1.Opacity.ValueChanged+=new EventHandler(Opacity_ValueChanged1);
            zalnetorFillingStyleControl1.FirstColor.SelectedIndexChanged+=new EventHandler(FirstColor_SelectedIndexChanged1);
            zalnetorFillingStyleControl1.SecondColor.SelectedIndexChanged+=new EventHandler(SecondColor_SelectedIndexChanged1);
            zalnetorFillingStyleControl1.SoolidColor.SelectedIndexChanged+=new EventHandler(SoolidColor_SelectedIndexChanged1);
            zalnetorFillingStyleControl1.GradientStyle.SelectedIndexChanged+=new EventHandler(GradientStyle_SelectedIndexChanged1);
            zalnetorFillingStyleControl1.DrawingStyle.SelectedIndexChanged+=new EventHandler(DrawingStyle_SelectedIndexChanged);
        }
		#endregion

        #region BaseSample Members
        /// <summary>
        /// The new keyword hides the base class's static member, so callers get this sample's info
        /// by calling it on this type.
        /// </summary>
        public static new SamplesViewerEngine.SampleInfo GetSampleInfo() { return sampleInfo; }
        #endregion		

		private void DrawingStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo's items must be boxed FillStyle values and one must be selected, since
			// unboxing a null SelectedItem throws.
			zalnetorChart.WorkArea.Filling.Style = (ZALNETOR.Chart.FillStyle)zalnetorFillingStyleControl1.DrawingStyle.SelectedItem;
		}

		private void IsVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shows or hides the work-area border to match the check box.
			zalnetorChart.WorkArea.Borders.IsVisible = zalnetorBordersStyleControl1.IsVisible.Checked;
		}


		private void Opacity_ValueChanged(object sender, System.EventArgs e)
		{
            // The border opacity comes from the borders panel's slider; Opacity_ValueChanged1 does
            // the same for the filling.
            zalnetorChart.WorkArea.Borders.Opacity = zalnetorBordersStyleControl1.Opacity.Value;
		}

		private void Opacity_ValueChanged1(object sender, System.EventArgs e)
		{
			zalnetorChart.WorkArea.Filling.Opacity = zalnetorFillingStyleControl1.Opacity.Value;
		}

		private void FirstColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			// A SelectedIndex of -1 means the selection was cleared, for example by an IndexOf
			// miss during seeding, so the chart's colour is left as it was.
			if (zalnetorFillingStyleControl1.FirstColor.SelectedIndex != -1)
			{
				zalnetorChart.WorkArea.Filling.FirstGradientColor = zalnetorFillingStyleControl1.FirstColor.CurrentColor;
			}
		}

		private void SecondColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			if (zalnetorFillingStyleControl1.SecondColor.SelectedIndex != -1)
			{
				// The same guard as for the first colour keeps a cleared combo from overwriting
				// the second gradient colour.
				zalnetorChart.WorkArea.Filling.SecondGradientColor = zalnetorFillingStyleControl1.SecondColor.CurrentColor;
			}
		}

		private void SoolidColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			if (zalnetorFillingStyleControl1.SoolidColor.SelectedIndex != -1)
			{
				// The same guard applies to the solid colour.
				zalnetorChart.WorkArea.Filling.SolidColor = zalnetorFillingStyleControl1.SoolidColor.CurrentColor;
			}
		}

		private void LineWidth_TextChanged(object sender, System.EventArgs e)
		{
            int width;
            // Partial or non-numeric text such as "" or "ab" fails to parse and leaves the width
            // unchanged, while "3" sets it to 3. Negative text such as "-1" parses too and is
            // passed through.
            if (int.TryParse(zalnetorBordersStyleControl1.LineWidth.Text, out width))
                zalnetorChart.WorkArea.Borders.Width = width;
		}

		private void ColorBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same -1 guard as for the filling colours applies to the border colour.
			if (zalnetorBordersStyleControl1.ColorBox.SelectedIndex != -1)
			{
				zalnetorChart.WorkArea.Borders.Color = zalnetorBordersStyleControl1.ColorBox.CurrentColor;
			}
		}

		private void LineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// As with the drawing style, the items must be boxed DashStyle values and a selection
			// must exist.
			zalnetorChart.WorkArea.Borders.LineStyle = (System.Drawing.Drawing2D.DashStyle)zalnetorBordersStyleControl1.LineStyle.SelectedItem;
		}

		private void GradientStyle_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			// The items must be boxed GradientStyle values, the same ones the seeding step
			// searches with IndexOf.
			zalnetorChart.WorkArea.Filling.GradientStyle = (ZALNETOR.Chart.GradientStyle)zalnetorFillingStyleControl1.GradientStyle.SelectedItem;
		}
	}
}
