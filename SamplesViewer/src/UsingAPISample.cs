/*
 * Shows one red point series whose four points are added in code, with the properties panel sized
 * to zero width so the chart fills the view. The static constructor builds the SampleInfo returned
 * by GetSampleInfo, and the instance constructor runs the designer layout before InitializeSample.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZALNETOR.Chart;
using SamplesViewerEngine;


namespace SamplesViewer
{
	public class UsingAPISample : BaseSample
	{
		
		private static SampleInfo sampleInfo;

		static UsingAPISample()
		{
			sampleInfo = new SampleInfo();

			sampleInfo.SampleName = "UsingAPISample";

			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + "\\Passing Data\\UsingAPI";

			sampleInfo.KeyWords = new string[] {
												   "Model",
												   "Passing data",
												   "UsingAPI"
											   };

			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "UsingAPI.CSUsingAPISample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "UsingAPI.VBUsingAPISample.rtf";

			sampleInfo.Title = "Using charts passing data API Sample";

		}

		private System.ComponentModel.Container components = null;
				
		public UsingAPISample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			InitializeSample();
		}
		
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Location = new System.Drawing.Point(615, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(0, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Top;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(615, 420);
			this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			// 
			// UsingAPISample
			// 
			this.Name = "UsingAPISample";
			this.Size = new System.Drawing.Size(615, 420);
			this.ResumeLayout(false);

		}
		#endregion		

		private void InitializeSample()
		{
			// Every change to Series1 is made between BeginUpdate and EndUpdate.
			this.zalnetorChart.BeginUpdate();
			this.zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Point;
			this.zalnetorChart["Series1"].Color = System.Drawing.Color.Red;
			// Each call adds an X value and a one-element Y array, giving points (1,2), (2,5),
			// (4,5) and (6,9); the X values are not evenly spaced.
			this.zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] {2});
			this.zalnetorChart["Series1"].ChartPoints.AddXYValues(2, new float[] {5});
			this.zalnetorChart["Series1"].ChartPoints.AddXYValues(4, new float[] {5});
			this.zalnetorChart["Series1"].ChartPoints.AddXYValues(6, new float[] {9});
			this.zalnetorChart.EndUpdate();
		}

		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
	}
}
