/*
 * A sample panel showing how a chart series draws points flagged as empty. The static constructor
 * fills one shared SampleInfo record, which GetSampleInfo hands out without creating the control.
 * The instance constructor builds the designer layout, then styles the chart and loads ten points
 * (five flagged empty), then wires the line-style control's events. Each event handler writes one
 * user choice straight into Series1 or its EmptyPointStyle. The chart-type list, the Zero/Average
 * radio pair and the 3D checkbox likewise change the series or work area whenever the user changes
 * them.
 */
namespace SamplesViewer 
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ZALNETOR.Chart;

	/// <summary>
	/// Summary description for EmptyValuesSample.
	/// </summary>
	public class EmptyValuesSample : BaseSample
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxChartType;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonZero;
		private System.Windows.Forms.RadioButton radioButtonAverage;
		private System.Windows.Forms.GroupBox groupBox2;
		private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl;
        private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Static, so every instance of this sample shares one SampleInfo.
		/// </summary>
		private static SamplesViewerEngine.SampleInfo sampleInfo;

		/// <summary>
		/// Runs once, before the first use of the type, so GetSampleInfo never returns null. The
		/// tree path is a backslash-separated string under the root name, and the code entries name
		/// resources under the resources root.
		/// </summary>
		static EmptyValuesSample()
		{
			sampleInfo = new SamplesViewerEngine.SampleInfo();
			sampleInfo.SampleName = "EmptyValuesSample";
			sampleInfo.TreeViewPath = BaseSample.TREEVIEW_ROOT_NAME+@"\Chart Features\Series\EmptyValues";
			sampleInfo.KeyWords = new string [] { "Model","Series", "Empty values" };
			sampleInfo.CSCode = BaseSample.RESOURCES_ROOT_NAME + "ChartFeatures.Series.EmptyValues.CSEmptyValuesSample.rtf";
			sampleInfo.VBCode = BaseSample.RESOURCES_ROOT_NAME + "ChartFeatures.Series.EmptyValues.VBEmptyValuesSample.rtf";			
			sampleInfo.Title = "Series EmptyValues Sample";
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmptyValuesSample()
		{
			// Must run first: InitializeSample styles zalnetorChart and sets the combo's
			// SelectedIndex, which raises the SelectedIndexChanged handler attached in
			// InitializeComponent.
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
				if(components != null)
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
			this.comboBoxChartType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonAverage = new System.Windows.Forms.RadioButton();
			this.radioButtonZero = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.zalnetorLineStyleControl = new SamplesViewer.Contols.ZALNETORLineStyleControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.BackColor = System.Drawing.Color.FloralWhite;
			this.panelProperties.Controls.Add(this.checkBox1);
			this.panelProperties.Controls.Add(this.groupBox2);
			this.panelProperties.Controls.Add(this.groupBox1);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.Controls.Add(this.comboBoxChartType);
			this.panelProperties.ForeColor = System.Drawing.Color.Black;
			this.panelProperties.Location = new System.Drawing.Point(315, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(235, 385);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(315, 385);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.Text = "zalnetorCharts1";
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
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.Green;
			this.zalnetorChart.WorkArea.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			// 
			// comboBoxChartType
			// 
			this.comboBoxChartType.BackColor = System.Drawing.Color.White;
            this.comboBoxChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChartType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.comboBoxChartType.Items.AddRange(new object[] {
																	"Point",
																	"Line",
																	"Area",
																	"Column"});
			this.comboBoxChartType.Location = new System.Drawing.Point(5, 75);
			this.comboBoxChartType.Name = "comboBoxChartType";
			this.comboBoxChartType.Size = new System.Drawing.Size(165, 21);
			this.comboBoxChartType.TabIndex = 0;
			this.comboBoxChartType.SelectedIndexChanged += new System.EventHandler(this.comboBoxChartType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(10, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Chart Type:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonAverage);
			this.groupBox1.Controls.Add(this.radioButtonZero);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(5, 105);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(165, 75);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Empty Point Type:";
			// 
			// radioButtonAverage
			// 
			this.radioButtonAverage.Checked = true;
			this.radioButtonAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioButtonAverage.Location = new System.Drawing.Point(10, 50);
			this.radioButtonAverage.Name = "radioButtonAverage";
			this.radioButtonAverage.Size = new System.Drawing.Size(145, 20);
			this.radioButtonAverage.TabIndex = 1;
			this.radioButtonAverage.TabStop = true;
			this.radioButtonAverage.Text = "Average";
			this.radioButtonAverage.CheckedChanged += new System.EventHandler(this.radioButtonAverage_CheckedChanged);
			// 
			// radioButtonZero
			// 
			this.radioButtonZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioButtonZero.Location = new System.Drawing.Point(10, 25);
			this.radioButtonZero.Name = "radioButtonZero";
			this.radioButtonZero.Size = new System.Drawing.Size(145, 15);
			this.radioButtonZero.TabIndex = 0;
			this.radioButtonZero.Text = "Zero";
			this.radioButtonZero.CheckedChanged += new System.EventHandler(this.radioButtonZero_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.zalnetorLineStyleControl);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(10, 185);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(220, 155);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Empty Point Style:";
			// 
			// zalnetorLineStyleControl
			// 
			this.zalnetorLineStyleControl.Location = new System.Drawing.Point(10, 25);
			this.zalnetorLineStyleControl.Name = "zalnetorLineStyleControl";
			this.zalnetorLineStyleControl.Size = new System.Drawing.Size(205, 120);
			this.zalnetorLineStyleControl.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(15, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(115, 20);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Enable 3D";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // EmptyValuesSample
            // 
			this.BackColor = System.Drawing.Color.Green;
			this.Name = "EmptyValuesSample";
			this.Size = new System.Drawing.Size(640, 420);			
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
		}
		#endregion

		private void SignOnEvents()
		{			
			this.zalnetorLineStyleControl.LineStyle.SelectedIndexChanged+=new EventHandler(LineStyle_SelectedIndexChanged);
			this.zalnetorLineStyleControl.LineWidth.SelectedIndexChanged+=new EventHandler(LineWidth_SelectedIndexChanged);
			this.zalnetorLineStyleControl.LineColor.SelectedIndexChanged+= new EventHandler(LineColor_SelectedIndexChanged);
			this.zalnetorLineStyleControl.Opacity.ValueChanged+=new EventHandler(Opacity_ValueChanged);
		}

		private void InitializeSample()
		{
			// All styling and data loading below happen between BeginUpdate and EndUpdate.
			zalnetorChart.BeginUpdate();

			zalnetorChart.Background.GradientStyle = GradientStyle.HorizontalCenter;  
			zalnetorChart.Background.FirstGradientColor = Color.Green;
			zalnetorChart.Background.SecondGradientColor = Color.White;	
			zalnetorChart.Background.Opacity = 100;

			zalnetorChart.Borders.Color = Color.DarkGoldenrod;

			zalnetorChart.WorkArea.Filling.GradientStyle = GradientStyle.HorizontalCenter;  
			zalnetorChart.WorkArea.Filling.FirstGradientColor = Color.Beige;
			zalnetorChart.WorkArea.Filling.SecondGradientColor = Color.White;
			zalnetorChart.WorkArea.Filling.Opacity = 100;

			zalnetorChart.WorkArea.Borders.Color = Color.DarkGoldenrod;

			zalnetorChart.WorkArea.Shadow.Color = Color.Black;

			zalnetorChart.Title.Background.GradientStyle = GradientStyle.FromTopLeft;
			zalnetorChart.Title.Background.FirstGradientColor = Color.Beige;
			zalnetorChart.Title.Background.SecondGradientColor = Color.White;
			zalnetorChart.Title.Background.Opacity = 100;	
			zalnetorChart.Title.TextType = TitleTextType.Solid;

			zalnetorChart.Title.Borders.Color = Color.DarkGoldenrod;

			zalnetorChart.Title.Shadow.Color = Color.Black;

			zalnetorChart.Legend.Filling.GradientStyle = GradientStyle.FromTopLeft;
			zalnetorChart.Legend.Filling.FirstGradientColor = Color.Beige;
			zalnetorChart.Legend.Filling.SecondGradientColor = Color.White;
			zalnetorChart.Legend.Filling.Opacity = 100;	
			zalnetorChart.Legend.IsRounded = true;

			zalnetorChart.Legend.Borders.Color = Color.DarkGoldenrod;

			zalnetorChart.Legend.Shadow.Color = Color.Black;

			// Y minor ticks every 1 unit; X major ticks every 2 units across the x range of 1 to
			// 10.
			zalnetorChart.WorkArea.AxisY.MinorTick.Step = 1f;
			zalnetorChart.WorkArea.AxisX.MajorTick.Step = 2f;

			zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = Color.Green;
			zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = Color.Green;

			
			// Ten points with x = 1 to 10. ChartPoints indices are zero-based, so index 0 is x =
			// 1.
			zalnetorChart["Series1"].ChartType = ChartType.Line;		
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1f,5f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(2f,7f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3f,4f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4f,6f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(5f,4f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(6f,7f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(7f,9f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(8f,6f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(9f,5f);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(10f,8f);			
			zalnetorChart["Series1"].Color = Color.Green;
			zalnetorChart["Series1"].Borders.Color = Color.Blue;
			// Matches radioButtonAverage, which the designer checks, so the chart and the radio
			// pair agree at start.
			zalnetorChart["Series1"].EmptyPointType = EmptyChartPointType.Average;	
			// Indices 0, 3, 4, 7 and 9 map to x = 1, 4, 5, 8 and 10. This covers both ends of the
			// series and one adjacent pair (x = 4 and 5).
			zalnetorChart["Series1"].ChartPoints[0].Empty=true;
			zalnetorChart["Series1"].ChartPoints[3].Empty=true;
			zalnetorChart["Series1"].ChartPoints[4].Empty=true;
			zalnetorChart["Series1"].ChartPoints[7].Empty=true;
			zalnetorChart["Series1"].ChartPoints[9].Empty=true;			
			
			zalnetorChart.EndUpdate();
			
			// Selects "Line" and raises comboBoxChartType_SelectedIndexChanged, which sets
			// ChartType to Line again, matching the assignment above.
			comboBoxChartType.SelectedIndex = 1;

			zalnetorChart.EndUpdate();
            // Hidden here, so checkBox1_CheckedChanged cannot be triggered from this panel.
            this.checkBox1.Visible = false;
		}

		/// <summary>
		///  Returns sample configuration information 
		/// </summary>
		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		#region Events Handlers
		private void LineStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// These handlers change only EmptyPointStyle, so only the empty points change look.
			// The other points keep the series color and borders.
			zalnetorChart["Series1"].EmptyPointStyle.Style = this.zalnetorLineStyleControl.LineStyle.CurrentDashStyle;
		}

		private void LineWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// int.Parse throws FormatException or OverflowException if the width text is not a
			// whole number that fits in an int.
			zalnetorChart["Series1"].EmptyPointStyle.Width = int.Parse(this.zalnetorLineStyleControl.LineWidth.Text);
		}


		private void LineColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			zalnetorChart["Series1"].EmptyPointStyle.Color = zalnetorLineStyleControl.LineColor.CurrentColor;
		}

		private void Opacity_ValueChanged(object sender, EventArgs e)
		{
			zalnetorChart["Series1"].EmptyPointStyle.Opacity = zalnetorLineStyleControl.Opacity.Value;
		}

		private void comboBoxChartType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			zalnetorChart.BeginUpdate();
			// The cases follow the Items order: Point, Line, Area, Column. An index of -1 (no
			// selection) reaches default and leaves the chart type unchanged.
			switch(comboBoxChartType.SelectedIndex)
			{
				case 0:
					zalnetorChart["Series1"].ChartType = ChartType.Point;
					break;
				case 1:
					zalnetorChart["Series1"].ChartType = ChartType.Line;
					break;
				case 2:
					zalnetorChart["Series1"].ChartType = ChartType.Area;
					break;
				case 3:
					zalnetorChart["Series1"].ChartType = ChartType.Column;
					break;
				default:	
					break;
			}
			zalnetorChart.EndUpdate();
		}

		private void radioButtonZero_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both radios when the choice moves, once for the one losing
			// the check and once for the one gaining it. Only the newly checked one writes the
			// mode.
			if(radioButtonZero.Checked)
			{
				zalnetorChart["Series1"].EmptyPointType = EmptyChartPointType.Zero;				
			}	
		}

		private void radioButtonAverage_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonAverage.Checked)
			{
				zalnetorChart["Series1"].EmptyPointType = EmptyChartPointType.Average;
			}
		}
		#endregion

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // The point width of 5 and gap of 30 are reapplied on every toggle. Only Enabled
            // follows the checkbox.
            this.zalnetorChart.WorkArea.Style3D.PointWidth = 5;
            this.zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;
            this.zalnetorChart.WorkArea.Style3D.Enabled = this.checkBox1.Checked;			
        }
	}
}
