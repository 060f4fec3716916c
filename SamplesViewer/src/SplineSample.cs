/*
 * Shows a spline series whose line can be restyled from a side control and whose values can be
 * randomized on a timer. The static constructor fills the shared SampleInfo, which GetSampleInfo
 * returns and which both InitializeComponent and InitializeSample read for the title. The instance
 * constructor builds the controls, loads ten points into the series named "Spline" and then
 * subscribes the line-style handlers. The timer stays off until button1_Click toggles it, and each
 * tick overwrites all ten Y values. A check box switches 3D drawing on and off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	/// <summary>
	/// Summary description for SplineSample.
	/// </summary>
	public class SplineSample : BaseSample
	{
		/// <summary>
		/// Runs before the first instance is built, so sampleInfo.Title is already set when
		/// InitializeComponent reads it.
		/// </summary>
		static SplineSample()
		{
			sampleInfo=new SampleInfo();
			sampleInfo.SampleName="SplineSample";
			sampleInfo.TreeViewPath=BaseSample.TREEVIEW_ROOT_NAME+"\\Chart Gallery\\Chart Types\\Spline Chart";
			sampleInfo.KeyWords=new string[]{"Point","Chart Type"};
			sampleInfo.CSCode=BaseSample.RESOURCES_ROOT_NAME+"ChartGallery.ChartTypes.Spline.CSSplineSample.rtf";
			sampleInfo.VBCode=BaseSample.RESOURCES_ROOT_NAME+"ChartGallery.ChartTypes.Spline.VBSplineSample.rtf";
			sampleInfo.Title="Spline chart type Sample";
		}

		#region Private member
		/// <summary>
		/// Ticks every 500 ms. Its SynchronizingObject is this control, so Elapsed is raised on the
		/// UI thread and the handler can touch the chart directly.
		/// </summary>
		private System.Timers.Timer timer1;
		private SamplesViewer.Contols.ZALNETORLineStyleControl zalnetorLineStyleControl1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.ComponentModel.Container components = null;
		#endregion
		
		#region Static member
		private static SampleInfo sampleInfo;
		#endregion
		
		#region Constructors
		public SplineSample()
		{
			InitializeComponent();
			InitializeSample();
			// Comes after InitializeSample, so no style handler can run against the series before
			// its points exist.
			SignOnEvents();
		}
		#endregion
		
		#region Disposing
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ZALNETOR.Chart.ZALNETORChart chart = this.zalnetorChart;
            this.timer1 = new System.Timers.Timer();
            this.zalnetorLineStyleControl1 = new SamplesViewer.Contols.ZALNETORLineStyleControl();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.checkBox1);
            this.panelProperties.Controls.Add(this.zalnetorLineStyleControl1);
            this.panelProperties.Location = new System.Drawing.Point(320, 0);
            this.panelProperties.Size = new System.Drawing.Size(230, 385);
            // 
            // zalnetorChart
            // 
            chart.Background.SolidColor = System.Drawing.Color.White;
            chart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            chart.Borders.IsVisible = false;
            chart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            chart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
            chart.Size = new System.Drawing.Size(320, 385);
            chart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
            chart.Title.Background.FirstGradientColor = System.Drawing.Color.Violet;
            chart.Title.Background.GradientStyle = ZALNETOR.Chart.GradientStyle.HorizontalCenter;
            chart.Title.Background.SecondGradientColor = System.Drawing.Color.Yellow;
            chart.Title.Text = sampleInfo.Title;
            chart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            chart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            chart.WorkArea.AxisX.MajorTick.Borders.Color = System.Drawing.Color.Black;
            chart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            chart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            chart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Black;
            chart.WorkArea.AxisX.MinorTick.Length = 4F;
            chart.WorkArea.AxisX.MinorTick.Step = 0.2F;
            chart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
            chart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            chart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
            chart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
            chart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            chart.WorkArea.AxisY.MinorTick.Borders.Color = System.Drawing.Color.Black;
            chart.WorkArea.AxisY.MinorTick.Length = 4F;
            chart.WorkArea.AxisY.MinorTick.Step = 0.2F;
            chart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            // 
            // zalnetorLineStyleControl1
            // 
            this.zalnetorLineStyleControl1.Location = new System.Drawing.Point(10, 85);
            this.zalnetorLineStyleControl1.Name = "zalnetorLineStyleControl1";
            this.zalnetorLineStyleControl1.Size = new System.Drawing.Size(216, 136);
            this.zalnetorLineStyleControl1.TabIndex = 14;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(20, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(130, 20);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "Enable 3D";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.panelProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		
		#region Private initialization methods
		private void InitializeSample()
		{
			zalnetorChart.BeginUpdate();
			zalnetorChart.Title.Text=sampleInfo.Title;
			zalnetorChart.Title.Font=new Font("Times New Roman",26,FontStyle.Bold);
			zalnetorChart["Spline"].ChartType=ZALNETOR.Chart.ChartType.Spline;
			zalnetorChart["Spline"].ChartPoints.AddXYValues(1,2);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(2,4);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(3,8);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(4,3);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(5,6);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(6,8);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(7,9);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(8,2);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(9,2);

			zalnetorChart["Spline"].ChartPoints.AddXYValues(10,2);
			// Index 3 is the fourth point added, (4,3). It is marked empty and shown through the
			// Average empty-point type with lime styling.
			zalnetorChart["Spline"].ChartPoints[3].Empty=true;
			zalnetorChart["Spline"].EmptyPointType=EmptyChartPointType.Average;
			zalnetorChart["Spline"].EmptyPointStyle.Color=Color.Lime;

			zalnetorChart["Spline"].Color=Color.Green;
			// The tension value is passed as a string through the series' property indexer.
			zalnetorChart["Spline"][ZALNETOR.Chart.ChartTypeProperties.SplineTension]="10";
			zalnetorChart.EndUpdate();
			// The timer starts disabled; only button1_Click turns it on.
			timer1.Enabled=false;
		}
		#endregion
		
		#region View interface members
		static public SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		#endregion
		
		#region Private event handlers
		/// <summary>
		/// Sign on events
		/// </summary>
		private void SignOnEvents()
		{
			// Each of these handlers copies one setting from the style control onto the border of
			// the "Spline" series.
			zalnetorLineStyleControl1.LineStyle.SelectedIndexChanged+=new EventHandler(LineStyle_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineWidth.SelectedIndexChanged+=new EventHandler(LineWidth_SelectedIndexChanged);
			zalnetorLineStyleControl1.LineColor.SelectedIndexChanged+=new EventHandler(LineColor_SelectedIndexChanged);
			zalnetorLineStyleControl1.Opacity.ValueChanged+=new EventHandler(Opacity_ValueChanged);
		}
		private void LineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Spline"].Borders.Style=zalnetorLineStyleControl1.LineStyle.CurrentDashStyle;
		}

		private void LineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// int.Parse throws a FormatException if the selected text is not a whole number.
			zalnetorChart["Spline"].Borders.Width=int.Parse(zalnetorLineStyleControl1.LineWidth.Text);
		}

		private void LineColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Spline"].Borders.Color=zalnetorLineStyleControl1.LineColor.CurrentColor;
		}

		private void Opacity_ValueChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Spline"].Borders.Opacity=zalnetorLineStyleControl1.Opacity.Value;
		}
		#endregion

		/// <summary>
		/// Flips the timer between running and stopped, which starts or stops the random updates.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(timer1.Enabled)
			{
				timer1.Enabled=false;
			}
			else
			{
				timer1.Enabled=true;
			}
		}

		private void RandomGeneration()
		{
			zalnetorChart.BeginUpdate();
			// Each Next(0,10) returns an integer from 0 to 9. The ten writes cover indices 0–9,
			// matching the ten points added in InitializeSample, including the point marked empty.
			Random random=new Random();
			zalnetorChart["Spline"].ChartPoints[0].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[1].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[2].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[3].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[4].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[5].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[6].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[7].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[8].YValues[0]=random.Next(0,10);
			zalnetorChart["Spline"].ChartPoints[9].YValues[0]=random.Next(0,10);
			zalnetorChart.EndUpdate();
		}

		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			RandomGeneration();
		}

		/// <summary>
		/// Point width and gap are set on every change, but only Enabled follows the box, so
		/// unchecking turns 3D off and keeps those values.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart.WorkArea.Style3D.PointWidth=5;
			zalnetorChart.WorkArea.Style3D.PointGapWidth=30;
			zalnetorChart.WorkArea.Style3D.Enabled=checkBox1.Checked;
		}
	}
}
