/*
 * Sets up a sample that draws four point series on a chart and lets side controls restyle the fill
 * of the chart's work area. The constructor runs three steps in order: designer layout, then
 * SignOnEvents, then InitializeSample. SignOnEvents ties each part of fStyle to one work-area
 * filling property. The "Colors Styles" combo and the number box do not touch the chart; they
 * write into fStyle, and only fStyle's own events reach the chart. One static SampleInfo describes
 * the sample to the viewer through GetSampleInfo.
 */
using System.Drawing;

using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	public class ChartWorkAreaSample : BaseSample
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbColorStyles;
		private SamplesViewer.Contols.ZALNETORFillingStyleControl fStyle;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Static, so every instance shares the one description built in the static constructor.
		/// </summary>
		private static SampleInfo sampleInfo;

		static ChartWorkAreaSample()
		{
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName = "ChartWorkAreaSample";
			// Backslashes split the path into tree levels below TREEVIEW_ROOT_NAME.
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME+"\\Chart Features\\WorkArea";
			sampleInfo.KeyWords = new string[]{"Model","Control","Chart","Chart control","Work area"};
			sampleInfo.CSCode = RESOURCES_ROOT_NAME+"ChartFeatures.WorkArea.CSChartWorkAreaSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME+"ChartFeatures.WorkArea.VBChartWorkAreaSample.rtf";
			sampleInfo.Title = "Chart WorkArea Sample";
		}


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChartWorkAreaSample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must run before InitializeSample, so that the preset and opacity values set there
			// reach the chart through the fStyle handlers.
			SignOnEvents();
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
			this.label1 = new System.Windows.Forms.Label();
			this.fStyle = new SamplesViewer.Contols.ZALNETORFillingStyleControl();
			this.label2 = new System.Windows.Forms.Label();
			this.cbColorStyles = new System.Windows.Forms.ComboBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.numericUpDown1);
			this.panelProperties.Controls.Add(this.cbColorStyles);
			this.panelProperties.Controls.Add(this.label2);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.Controls.Add(this.fStyle);
			this.panelProperties.Location = new System.Drawing.Point(365, 0);
			this.panelProperties.Size = new System.Drawing.Size(250, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.ElementWidth = 30;
			this.zalnetorChart.Legend.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Horizontal;
			this.zalnetorChart.Legend.Filling.Opacity = 100;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.Green;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Size = new System.Drawing.Size(365, 420);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.IsVisible = false;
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
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.WorkArea.Borders.Width = 2;
			this.zalnetorChart.WorkArea.Filling.FirstGradientColor = System.Drawing.Color.Coral;
			this.zalnetorChart.WorkArea.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Horizontal;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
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
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {
																		  0F,
																		  0F,
																		  0F};
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.label1.Location = new System.Drawing.Point(5, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 25);
			this.label1.TabIndex = 4;
			this.label1.Text = "Filling";
			// 
			// fStyle
			// 
			this.fStyle.Location = new System.Drawing.Point(5, 95);
			this.fStyle.Name = "fStyle";
			this.fStyle.Size = new System.Drawing.Size(240, 176);
			this.fStyle.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.label2.Location = new System.Drawing.Point(8, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(195, 25);
			this.label2.TabIndex = 5;
			this.label2.Text = "Colors Styles";
			// 
			// cbColorStyles
			// 
			this.cbColorStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbColorStyles.Items.AddRange(new object[] {
															"Red Style",
															"Green Style",
															"Blue Style"});
			this.cbColorStyles.Location = new System.Drawing.Point(15, 40);
			this.cbColorStyles.Name = "cbColorStyles";
			this.cbColorStyles.Size = new System.Drawing.Size(129, 21);
			this.cbColorStyles.TabIndex = 7;
			this.cbColorStyles.SelectedIndexChanged += new System.EventHandler(this.cbColorStyles_SelectedIndexChanged);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Increment = new System.Decimal(new int[] {
																			 25,
																			 0,
																			 0,
																			 0});
			this.numericUpDown1.Location = new System.Drawing.Point(166, 41);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
			this.numericUpDown1.TabIndex = 8;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
																		 50,
																		 0,
																		 0,
																		 0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// ChartWorkAreaSample
			// 
			this.Name = "ChartWorkAreaSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Sample

		private void InitializeSample() 
		{
			// The series setup sits between this call and EndUpdate, so each BeginUpdate needs its
			// matching EndUpdate.
			zalnetorChart.BeginUpdate();

			// Series are looked up by name; each block gives one series its type, its color and
			// four points.
			zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Area;
			zalnetorChart["Series1"].Color = System.Drawing.Color.Orange;
			// Each point has one X and a one-element Y array. The X ranges 1–6, 8–13, 15–20 and
			// 22–30 do not overlap, so the series sit side by side along the axis.
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1,new float[]{7});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3,new float[]{5});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4,new float[]{4});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(6,new float[]{7});

			zalnetorChart["Series2"].ChartType = ZALNETOR.Chart.ChartType.Point;
			zalnetorChart["Series2"].Color = System.Drawing.Color.Blue;
			zalnetorChart["Series2"].ChartPoints.AddXYValues(8,new float[]{6});
			zalnetorChart["Series2"].ChartPoints.AddXYValues(9,new float[]{3});
			zalnetorChart["Series2"].ChartPoints.AddXYValues(11,new float[]{3});
			zalnetorChart["Series2"].ChartPoints.AddXYValues(13,new float[]{9});

			zalnetorChart["Series3"].ChartType = ZALNETOR.Chart.ChartType.Area;
			zalnetorChart["Series3"].Color = System.Drawing.Color.OrangeRed;
			zalnetorChart["Series3"].ChartPoints.AddXYValues(15,new float[]{9});
			zalnetorChart["Series3"].ChartPoints.AddXYValues(17,new float[]{5});
			zalnetorChart["Series3"].ChartPoints.AddXYValues(19,new float[]{3});
			zalnetorChart["Series3"].ChartPoints.AddXYValues(20,new float[]{1});

			zalnetorChart["Series4"].ChartType = ZALNETOR.Chart.ChartType.Area;
			zalnetorChart["Series4"].Color = System.Drawing.Color.OrangeRed;
			zalnetorChart["Series4"].ChartPoints.AddXYValues(22,new float[]{1});
			zalnetorChart["Series4"].ChartPoints.AddXYValues(25,new float[]{5});
			zalnetorChart["Series4"].ChartPoints.AddXYValues(27,new float[]{7});
			zalnetorChart["Series4"].ChartPoints.AddXYValues(30,new float[]{1});

			// Hides the minor grids whose colors and dash styles the designer set.
			zalnetorChart.WorkArea.AxisX.MinorGrid.Visible = false;
			zalnetorChart.WorkArea.AxisY.MinorGrid.Visible = false;
			zalnetorChart.EndUpdate();

			// Index 1 is "Green Style", so the handler loads green first and solid colors with a
			// white second color.
			cbColorStyles.SelectedIndex = 1;
			// Matches the number box's starting value of 50, so both controls start in step.
			fStyle.Opacity.Value = 50;
		}

		#endregion

		#region Base methods
		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		#endregion

		#region Handlers for ctrl.

		private void SignOnEvents()
		{
			
			this.fStyle.Opacity.ValueChanged += new System.EventHandler(this.Opacity_ValueChanged1);
			this.fStyle.FirstColor.SelectedIndexChanged += new System.EventHandler(this.FirstColor_SelectedIndexChanged1);
			this.fStyle.SecondColor.SelectedIndexChanged += new System.EventHandler(this.SecondColor_SelectedIndexChanged1);
			this.fStyle.SoolidColor.SelectedIndexChanged += new System.EventHandler(this.SoolidColor_SelectedIndexChanged1);
			this.fStyle.GradientStyle.SelectedIndexChanged += new System.EventHandler(this.GradientStyle_SelectedIndexChanged1);
			this.fStyle.DrawingStyle.SelectedIndexChanged += new System.EventHandler(this.DrawingStyle_SelectedIndexChanged);
		}

		private void DrawingStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cast works only if the list holds FillStyle values; with no item selected the
			// unboxing throws.
			zalnetorChart.WorkArea.Filling.Style = (FillStyle) fStyle.DrawingStyle.SelectedItem;
		}

		private void Opacity_ValueChanged1(object sender, System.EventArgs e)
		{
			zalnetorChart.WorkArea.Filling.Opacity = fStyle.Opacity.Value;
		}

		private void FirstColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			// Index -1 means nothing is selected, and the chart keeps its last gradient color.
			if(fStyle.FirstColor.SelectedIndex != -1)
			{
				zalnetorChart.WorkArea.Filling.FirstGradientColor = fStyle.FirstColor.CurrentColor;
			}
		}

		private void SecondColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			if(fStyle.SecondColor.SelectedIndex != -1)
			{
				zalnetorChart.WorkArea.Filling.SecondGradientColor = fStyle.SecondColor.CurrentColor;
			}
		}

		private void SoolidColor_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			if(fStyle.SoolidColor.SelectedIndex != -1)
			{
				zalnetorChart.WorkArea.Filling.SolidColor = fStyle.SoolidColor.CurrentColor;
			}
		}

		private void GradientStyle_SelectedIndexChanged1(object sender, System.EventArgs e)
		{
			zalnetorChart.WorkArea.Filling.GradientStyle = (GradientStyle) fStyle.GradientStyle.SelectedItem;
		}

		#endregion

		private void cbColorStyles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cases 0–2 follow the item order Red, Green, Blue; any other index leaves fStyle
			// unchanged. Each preset pairs a base color with white.
			switch(cbColorStyles.SelectedIndex)
			{
				case 0:
					fStyle.FirstColor.CurrentColor = Color.Red;
					fStyle.SecondColor.CurrentColor = Color.White;
					fStyle.SoolidColor.CurrentColor = Color.Red;
					break;
				case 1:
					fStyle.FirstColor.CurrentColor = Color.Green;
					fStyle.SecondColor.CurrentColor = Color.White;
					fStyle.SoolidColor.CurrentColor = Color.Green;
					break;
				case 2:
					fStyle.FirstColor.CurrentColor = Color.Blue;
					fStyle.SecondColor.CurrentColor = Color.White;
					fStyle.SoolidColor.CurrentColor = Color.Blue;
					break;
			}
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal is truncated to int. With a step of 25 from 50, the usual values are 0,
			// 25, 50, 75 and 100.
			fStyle.Opacity.Value = (int)numericUpDown1.Value;
		}
	}
}
