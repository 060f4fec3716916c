/*
 * Builds a chart sample whose two drop-down lists change how the chart anti-aliases its graphics
 * and its text. A static constructor fills one shared SampleInfo, and GetSampleInfo hands that
 * same object back. Each instance builds its controls, then adds three series and fills the lists
 * from the SmoothingMode and TextRenderingHint enums. Both lists share one handler, which copies
 * both current selections onto the chart.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace SamplesViewer
{
	public class ChartAntialiasingSample : SamplesViewer.BaseSample
	{
		#region " Sample's info (used by SamplesViewer.exe) "

		/// <summary>
		/// Set once by the static constructor and shared by every instance.
		/// </summary>
		private static SamplesViewerEngine.SampleInfo sampleInfo;

		static ChartAntialiasingSample()
		{
			sampleInfo = new SamplesViewerEngine.SampleInfo();
			sampleInfo.SampleName = "ChartAntialiasingSample";
			sampleInfo.TreeViewPath = SamplesViewer.BaseSample.TREEVIEW_ROOT_NAME + "\\" + "Chart Features" + "\\" + "Antialiasing";
			sampleInfo.KeyWords = new string[] {"Model", "Control", "Chart", "Chart control", "Antialiasing"};
						
			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "ChartFeatures.Antialiasing.CSChartAntialiasingSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "ChartFeatures.Antialiasing.VBChartAntialiasingSample.rtf";
			sampleInfo.Title = "Chart Antialiasing Sample";
		}

		#endregion


		private System.Windows.Forms.Label lblGAliasing;
		private System.Windows.Forms.ComboBox cbGraphics;
		private System.Windows.Forms.ComboBox cbText;
		private System.Windows.Forms.Label lblTAliasing;
		private System.ComponentModel.Container components = null;
		
		public ChartAntialiasingSample()
		{
			// Must run first, because InitializeSample fills and selects items in the combo boxes
			// created here.
			InitializeComponent();

			InitializeSample();
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region This sample's code

		// This code block is marked with "SAMPLE_CODE_BEGIN/END" keywords to be viewed by SamplesViewer.exe


		//SAMPLE_CODE_BEGIN
		
		private void InitializeComponent()
		{
			this.lblGAliasing = new System.Windows.Forms.Label();
			this.cbGraphics = new System.Windows.Forms.ComboBox();
			this.cbText = new System.Windows.Forms.ComboBox();
			this.lblTAliasing = new System.Windows.Forms.Label();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.cbText);
			this.panelProperties.Controls.Add(this.lblTAliasing);
			this.panelProperties.Controls.Add(this.cbGraphics);
			this.panelProperties.Controls.Add(this.lblGAliasing);
			this.panelProperties.Location = new System.Drawing.Point(395, 0);
			this.panelProperties.Size = new System.Drawing.Size(220, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.Legend.Filling.FirstGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.zalnetorChart.Legend.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Horizontal;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Size = new System.Drawing.Size(395, 420);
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
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Length = 4F;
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
			this.zalnetorChart.WorkArea.Style3D.RotatePoint = new float[] {((System.Single)(0)), ((System.Single)(0)), ((System.Single)(0))};
			this.zalnetorChart.WorkArea.Style3D.RotateXYZ = new float[] {((System.Single)(0)), ((System.Single)(0)), ((System.Single)(0))};
			this.zalnetorChart.WorkArea.Style3D.ScaleXYZ = new float[] {((System.Single)(1)), ((System.Single)(1)), ((System.Single)(1))};
			this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.None;
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {((System.Single)(0)), ((System.Single)(0)), ((System.Single)(0))};
			// 
			// lblGAliasing
			// 
			this.lblGAliasing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblGAliasing.Location = new System.Drawing.Point(15, 15);
			this.lblGAliasing.Name = "lblGAliasing";
			this.lblGAliasing.Size = new System.Drawing.Size(195, 15);
			this.lblGAliasing.TabIndex = 0;
			this.lblGAliasing.Text = "Graphics Anti Aliasing:";
			// 
			// cbGraphics
			// 
			this.cbGraphics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGraphics.Location = new System.Drawing.Point(15, 35);
			this.cbGraphics.Name = "cbGraphics";
			this.cbGraphics.Size = new System.Drawing.Size(195, 21);
			this.cbGraphics.TabIndex = 1;
			this.cbGraphics.SelectedIndexChanged += new System.EventHandler(this.cbGraphics_SelectedIndexChanged);
			// 
			// cbText
			// 
			this.cbText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbText.Location = new System.Drawing.Point(15, 90);
			this.cbText.Name = "cbText";
			this.cbText.Size = new System.Drawing.Size(195, 21);
			this.cbText.TabIndex = 3;
			this.cbText.SelectedIndexChanged += new System.EventHandler(this.cbGraphics_SelectedIndexChanged);
			// 
			// lblTAliasing
			// 
			this.lblTAliasing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTAliasing.Location = new System.Drawing.Point(15, 70);
			this.lblTAliasing.Name = "lblTAliasing";
			this.lblTAliasing.Size = new System.Drawing.Size(195, 15);
			this.lblTAliasing.TabIndex = 2;
			this.lblTAliasing.Text = "Text Anti Aliasing:";
			// 
			// ChartAntialiasingSample
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "ChartAntialiasingSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			this.ResumeLayout(false);

		}
		
		
		private void InitializeSample()
		{
			// Batches the series changes below until EndUpdate.
			zalnetorChart.BeginUpdate();
			
			zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Line;
			zalnetorChart["Series1"].Color = Color.Green;
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1, 2);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3, 5);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4, 4);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(6, 9);

			zalnetorChart["Series1"].Label.Text = "Label";
			zalnetorChart["Series1"].Label.TextColor = Color.Green;
			zalnetorChart["Series1"].Label.Font = new Font("Times New Roman", 25);
			zalnetorChart["Series1"].ChartPoints[3].Label.TextAngle = 15;
			zalnetorChart["Series1"].ChartPoints[3].Label.Text = "Label angled on 15%";
			zalnetorChart["Series1"].ChartPoints[3].Label.Font = new Font("Times New Roman", 15, FontStyle.Bold);
			zalnetorChart["Series1"].ChartPoints[3].Label.TextColor = Color.Blue;

			zalnetorChart["Series1"].Borders.Width = 5;
			zalnetorChart["Series1"].Marker.Type = ZALNETOR.Chart.MarkerType.Circle;
			zalnetorChart["Series1"].Marker.Color = Color.White;
			zalnetorChart["Series1"].Marker.BorderColor = Color.Red;
			zalnetorChart["Series1"].Marker.BorderWidth= 1;

			zalnetorChart["Series2"].ChartType = ZALNETOR.Chart.ChartType.Point;
			zalnetorChart["Series2"].Color = Color.Red;
			zalnetorChart["Series2"].ChartPoints.AddXYValues(8, 1);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(10, 3);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(11, 6);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(13, 9);
			zalnetorChart["Series2"].Borders.Width = 5;

			zalnetorChart["Series3"].ChartType = ZALNETOR.Chart.ChartType.SplineArea;
			zalnetorChart["Series3"].Color = Color.Green;
			zalnetorChart["Series3"].ChartPoints.AddXYValues(15, 1);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(17, 5);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(19, 9);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(20, 5);


			zalnetorChart.Background.SolidColor = Color.White ;

			zalnetorChart.EndUpdate();

			// Enum.GetValues yields each SmoothingMode member, and Invalid is skipped so it can
			// never be chosen and applied to the chart.
			foreach(SmoothingMode mode in Enum.GetValues(typeof(SmoothingMode)))
			{
				if (mode != SmoothingMode.Invalid)
					cbGraphics.Items.Add(mode);
			}

			foreach(TextRenderingHint hint in Enum.GetValues(typeof(TextRenderingHint)))
			{
				cbText.Items.Add(hint);
			}

			// IndexOf gives -1 when the chart's current value is not in the list, which leaves the
			// box with no selection. Setting SelectedIndex fires the shared handler while cbText
			// has no selection yet, so the handler's null check skips the text setting on this
			// first call.
			cbGraphics.SelectedIndex = cbGraphics.Items.IndexOf(zalnetorChart.GraphicsSmoothingMode);
			cbText.SelectedIndex		= cbText.Items.IndexOf(zalnetorChart.TextSmoothingMode);
		}

		#endregion

		#region This method is required by SamplesViewer.exe to get this sample's info
		
		// DO NOT MODIFY THIS METHOD!
		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			// Returns the same static instance on every call.
			return sampleInfo;
		}

		#endregion

		/// <summary>
		/// Wired to both combo boxes, so a change in either one reapplies both settings to the
		/// chart. Each null check skips a list that has nothing selected, which happens during
		/// setup or when the chart's current value was not in the list.
		/// </summary>
		private void cbGraphics_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbGraphics.SelectedItem != null)
				zalnetorChart.GraphicsSmoothingMode = (SmoothingMode)cbGraphics.SelectedItem;

			if (cbText.SelectedItem != null)
				zalnetorChart.TextSmoothingMode = (TextRenderingHint)cbText.SelectedItem;
		}
	}
}
