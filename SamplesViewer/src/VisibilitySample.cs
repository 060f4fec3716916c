/*
 * Draws three chart series of four points each, with three check boxes that show or hide one
 * series apiece. A static constructor builds one SampleInfo, which GetSampleInfo returns, holding
 * the tree path, keywords and resource names of the C# and VB listings. The instance constructor
 * styles the chart and adds the check boxes to panelProperties through InitializeComponent, then
 * adds the data through InitializeSample.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	public class VisibilitySample : BaseSample
	{
		private System.Windows.Forms.CheckBox checkBoxHideSeries3;
		private System.Windows.Forms.CheckBox checkBoxHideSeries2;
		private System.Windows.Forms.CheckBox checkBoxHideSeries1;

		/// <summary>
		/// Built once for the type and shared by every instance; GetSampleInfo hands out this same
		/// object.
		/// </summary>
		private static SampleInfo sampleInfo;

		static VisibilitySample()
		{
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName = "VisibilitySample";
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME+"\\Chart Features\\Series\\Visibility";
			sampleInfo.KeyWords = new string[]{"Model","Series","Visibility"};
			sampleInfo.CSCode = RESOURCES_ROOT_NAME+"ChartFeatures.Series.Visibility.CSVisibilitySample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME+"ChartFeatures.Series.Visibility.VBVisibilitySample.rtf";
			sampleInfo.Title = "Series Visibility Sample";
		}
		
		private System.ComponentModel.Container components = null;

		public VisibilitySample()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the series data is added on top of the designer's
			// chart styling.
			InitializeSample();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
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
			this.checkBoxHideSeries3 = new System.Windows.Forms.CheckBox();
			this.checkBoxHideSeries2 = new System.Windows.Forms.CheckBox();
			this.checkBoxHideSeries1 = new System.Windows.Forms.CheckBox();
			this.panelProperties.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.BackColor = System.Drawing.Color.White;
			this.panelProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.checkBoxHideSeries3,
																						  this.checkBoxHideSeries2,
																						  this.checkBoxHideSeries1});
			this.panelProperties.ForeColor = System.Drawing.Color.Black;
			this.panelProperties.Location = new System.Drawing.Point(375, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(175, 385);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Bottom;
			this.zalnetorChart.Legend.ElementWidth = 30;
			this.zalnetorChart.Legend.Filling.Opacity = 100;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Legend.Shadow.IsVisible = false;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(375, 385);
			this.zalnetorChart.Title.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Title.IsRounded = true;
			this.zalnetorChart.Title.Text = "Series visibility sample";
			this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.WorkArea.Borders.Width = 2;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			this.zalnetorChart.WorkArea.Shadow.Indent = 6;
			// 
			// checkBoxHideSeries3
			// 
			this.checkBoxHideSeries3.Checked = true;
			this.checkBoxHideSeries3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHideSeries3.Location = new System.Drawing.Point(15, 210);
			this.checkBoxHideSeries3.Name = "checkBoxHideSeries3";
			this.checkBoxHideSeries3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxHideSeries3.Size = new System.Drawing.Size(140, 24);
			this.checkBoxHideSeries3.TabIndex = 5;
			this.checkBoxHideSeries3.Text = "Hide Series 3";
			this.checkBoxHideSeries3.CheckedChanged += new System.EventHandler(this.checkBoxHideSeries3_CheckedChanged);
			// 
			// checkBoxHideSeries2
			// 
			this.checkBoxHideSeries2.Checked = true;
			this.checkBoxHideSeries2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHideSeries2.Location = new System.Drawing.Point(15, 180);
			this.checkBoxHideSeries2.Name = "checkBoxHideSeries2";
			this.checkBoxHideSeries2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxHideSeries2.Size = new System.Drawing.Size(140, 24);
			this.checkBoxHideSeries2.TabIndex = 4;
			this.checkBoxHideSeries2.Text = "Hide Series 2";
			this.checkBoxHideSeries2.CheckedChanged += new System.EventHandler(this.checkBoxHideSeries2_CheckedChanged);
			// 
			// checkBoxHideSeries1
			// 
			this.checkBoxHideSeries1.Checked = true;
			this.checkBoxHideSeries1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHideSeries1.Location = new System.Drawing.Point(15, 145);
			this.checkBoxHideSeries1.Name = "checkBoxHideSeries1";
			this.checkBoxHideSeries1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxHideSeries1.Size = new System.Drawing.Size(140, 24);
			this.checkBoxHideSeries1.TabIndex = 3;
			this.checkBoxHideSeries1.Text = "Hide Series 1";
			this.checkBoxHideSeries1.CheckedChanged += new System.EventHandler(this.checkBoxHideSeries1_CheckedChanged);
			// 
			// VisibilitySample
			// 
			this.Name = "VisibilitySample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
		}
		#endregion

		private void InitializeSample()
		{	
			// Every series edit sits between BeginUpdate and EndUpdate, so the chart takes the
			// changes as one batch.
			zalnetorChart.BeginUpdate();
			
			// Series are looked up by name; their X ranges (1–6, 8–13, 15–20) do not overlap, so
			// the three series sit side by side.
			zalnetorChart["Series1"].ChartType = ChartType.Line;
			zalnetorChart["Series1"].Color = Color.Green;
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1,2);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3,5);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4,4);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(6,9);
			
			zalnetorChart["Series2"].ChartType = ChartType.StepLine;
			zalnetorChart["Series2"].Color = Color.Red;
			zalnetorChart["Series2"].ChartPoints.AddXYValues(8,1);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(10,3);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(11,6);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(13,9);
			
			zalnetorChart["Series3"].ChartType = ChartType.Spline;
			zalnetorChart["Series3"].Color = Color.Green;
			zalnetorChart["Series3"].ChartPoints.AddXYValues(15,1);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(17,5);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(19,9);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(20,5);
			zalnetorChart["Series3"].ShadowStyle.Opacity = 30;
			
			zalnetorChart.EndUpdate();
			
		}

		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		/// <summary>
		/// Each handler copies its box's Checked into that series' IsVisible, so a checked box
		/// shows the series. Checked is set before the handlers are attached, so none of them runs
		/// during InitializeComponent.
		/// </summary>
		private void checkBoxHideSeries1_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Series1"].IsVisible = checkBoxHideSeries1.Checked;
		}

		private void checkBoxHideSeries2_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Series2"].IsVisible = checkBoxHideSeries2.Checked;
		}

		private void checkBoxHideSeries3_CheckedChanged(object sender, System.EventArgs e)
		{
			zalnetorChart["Series3"].IsVisible = checkBoxHideSeries3.Checked;
		}
	}
}
