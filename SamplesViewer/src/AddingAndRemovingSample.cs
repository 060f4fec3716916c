/*
 * Builds a chart sample that starts with one line series and lets four buttons add or remove a red
 * spline series and a green spline-area series while the control is shown. A static constructor
 * fills one shared SampleInfo that GetSampleInfo hands out, and the instance constructor lays out
 * the designer controls before seeding the chart. Each add handler returns early when its series
 * name is already in the chart's Series collection, so a series is set up once until its remove
 * button drops it.
 */
namespace SamplesViewer
{
	/// <summary>
	/// <para>Summary description for AddingAndRemovingSample.</para></summary>
	public class AddingAndRemovingSample : BaseSample
	{
		#region Fields
		private System.Windows.Forms.Button buttonAddSpline;
		private System.Windows.Forms.Button buttonRemoveSpline;
		private System.Windows.Forms.Button buttonRemoveSplineArea;
		private System.Windows.Forms.Button buttonAddSplineArea;
		/// <summary>
		/// Shared by every instance and filled once by the static constructor, which runs before
		/// any instance constructor or GetSampleInfo call.
		/// </summary>
		private static SamplesViewerEngine.SampleInfo sampleInfo;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		static AddingAndRemovingSample()
		{
			sampleInfo = new SamplesViewerEngine.SampleInfo();

			sampleInfo.SampleName = "AddingAndRemovingSample";
			sampleInfo.TreeViewPath = SamplesViewer.BaseSample.TREEVIEW_ROOT_NAME + "\\Chart Features\\Series\\Adding and removing";
			sampleInfo.KeyWords = new string[]{"Model","Series","AddingAndRemoving"};
			sampleInfo.CSCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME +"ChartFeatures.Series.AddingAndRemoving.CSAddingAndRemovingSample.rtf";
			sampleInfo.VBCode = SamplesViewer.BaseSample.RESOURCES_ROOT_NAME +"ChartFeatures.Series.AddingAndRemoving.VBAddingAndRemovingSample.rtf";
			sampleInfo.Title = "Adding and removing series on the fly Sample";
		}

		public AddingAndRemovingSample()
		{
			// Initialize user controls
		    InitializeComponent();
			// Runs after InitializeComponent so the chart already carries its designer look when
			// Series1 and its points are added.
			InitializeSample();
		}
		#endregion
	
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose; base.Dispose runs either
			// way.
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
            this.buttonAddSpline = new System.Windows.Forms.Button();
            this.buttonRemoveSpline = new System.Windows.Forms.Button();
            this.buttonRemoveSplineArea = new System.Windows.Forms.Button();
            this.buttonAddSplineArea = new System.Windows.Forms.Button();
            this.panelProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.BackColor = System.Drawing.Color.White;
            this.panelProperties.Controls.Add(this.buttonRemoveSplineArea);
            this.panelProperties.Controls.Add(this.buttonAddSplineArea);
            this.panelProperties.Controls.Add(this.buttonRemoveSpline);
            this.panelProperties.Controls.Add(this.buttonAddSpline);
            this.panelProperties.ForeColor = System.Drawing.Color.Black;
            this.panelProperties.Location = new System.Drawing.Point(390, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(225, 420);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Borders.IsVisible = false;
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Right;
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(390, 420);
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
            this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
            // 
            // buttonAddSpline
            // 
            this.buttonAddSpline.Location = new System.Drawing.Point(30, 110);
            this.buttonAddSpline.Name = "buttonAddSpline";
            this.buttonAddSpline.Size = new System.Drawing.Size(170, 23);
            this.buttonAddSpline.TabIndex = 0;
            this.buttonAddSpline.Text = "Add spline";
            this.buttonAddSpline.Click += new System.EventHandler(this.buttonAddSpline_Click);
            // 
            // buttonRemoveSpline
            // 
            this.buttonRemoveSpline.Location = new System.Drawing.Point(30, 145);
            this.buttonRemoveSpline.Name = "buttonRemoveSpline";
            this.buttonRemoveSpline.Size = new System.Drawing.Size(170, 23);
            this.buttonRemoveSpline.TabIndex = 1;
            this.buttonRemoveSpline.Text = "Remove Spline";
            this.buttonRemoveSpline.Click += new System.EventHandler(this.buttonRemoveSpline_Click);
            // 
            // buttonRemoveSplineArea
            // 
            this.buttonRemoveSplineArea.Location = new System.Drawing.Point(30, 280);
            this.buttonRemoveSplineArea.Name = "buttonRemoveSplineArea";
            this.buttonRemoveSplineArea.Size = new System.Drawing.Size(170, 23);
            this.buttonRemoveSplineArea.TabIndex = 3;
            this.buttonRemoveSplineArea.Text = "Remove Spline Area";
            this.buttonRemoveSplineArea.Click += new System.EventHandler(this.buttonRemoveSplineArea_Click);
            // 
            // buttonAddSplineArea
            // 
            this.buttonAddSplineArea.Location = new System.Drawing.Point(30, 245);
            this.buttonAddSplineArea.Name = "buttonAddSplineArea";
            this.buttonAddSplineArea.Size = new System.Drawing.Size(170, 23);
            this.buttonAddSplineArea.TabIndex = 2;
            this.buttonAddSplineArea.Text = "Add Spline Area";
            this.buttonAddSplineArea.Click += new System.EventHandler(this.buttonAddSplineArea_Click);
            // 
            // AddingAndRemovingSample
            // 
            this.Name = "AddingAndRemovingSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void InitializeSample()
		{
			zalnetorChart.BeginUpdate();

			//Adding and customizing the Series1
			zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Line;
			zalnetorChart["Series1"].Color = System.Drawing.Color.GreenYellow;
			// Points are given as X then Y pairs, so Series1 runs through (1,2), (3,5), (4,4) and
			// (6,9).
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1,2);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3,5);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4,4);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(6,9);

			zalnetorChart.EndUpdate();
		}

		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		private void buttonAddSpline_Click(object sender, System.EventArgs e)
		{
			// Without this name check a second click would reach the indexer again for a series
			// that already exists; returning keeps the spline set up only once.
			if (zalnetorChart.Series.Contains("Spline"))
				return;

			zalnetorChart.BeginUpdate();

			//Adding and customizing the Spline
			zalnetorChart["Spline"].ChartType = ZALNETOR.Chart.ChartType.Spline;
			zalnetorChart["Spline"].Color = System.Drawing.Color.Red;

			// The spline's X values 8 to 13 start after Series1 ends at 6, and the spline area
			// later uses 15 to 20, so the three series sit side by side along the X axis.
			zalnetorChart["Spline"].ChartPoints.AddXYValues(8,1);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(10,3);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(11,6);
			zalnetorChart["Spline"].ChartPoints.AddXYValues(13,9);

			zalnetorChart.EndUpdate();
		}

		private void buttonRemoveSpline_Click(object sender, System.EventArgs e)
		{
			// Removing the series makes Contains false again, which lets the add button rebuild it
			// with the same four points.
			zalnetorChart.Series.Remove(zalnetorChart["Spline"]);
		}

		private void buttonAddSplineArea_Click(object sender, System.EventArgs e)
		{
			if (zalnetorChart.Series.Contains("SplineArea"))
				return;

			zalnetorChart.BeginUpdate();

			//Adding and customizing the SplineArea
			zalnetorChart["SplineArea"].ChartType = ZALNETOR.Chart.ChartType.SplineArea;
			zalnetorChart["SplineArea"].Color = System.Drawing.Color.Green;
			zalnetorChart["SplineArea"].ChartPoints.AddXYValues(15,1);
			zalnetorChart["SplineArea"].ChartPoints.AddXYValues(17,5);
			zalnetorChart["SplineArea"].ChartPoints.AddXYValues(19,9);
			zalnetorChart["SplineArea"].ChartPoints.AddXYValues(20,5);
			zalnetorChart["SplineArea"].ShadowStyle.Opacity = 30;

			zalnetorChart.EndUpdate();
		}

		private void buttonRemoveSplineArea_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.Series.Remove(zalnetorChart["SplineArea"]);
		}
	}
}
