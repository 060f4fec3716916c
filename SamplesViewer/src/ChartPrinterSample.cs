/*
 * Shows a two-series line chart next to buttons that pass printing, print preview and page setup
 * to the chart's Printer object. A static constructor fills one shared SampleInfo record per type,
 * which the viewer can read through GetSampleInfo without creating an instance. Each instance runs
 * the designer layout first and then adds the sample data.
 */
namespace SamplesViewer
{
	public class ChartPrinterSample : BaseSample
	{
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.CheckBox checkBoxPrintDialogDisplayed;
		private System.Windows.Forms.Button buttonPrintPreview;
		private System.Windows.Forms.Button buttonPageSetup;
		/// <summary>
		/// One record shared by the type, filled once by the static constructor before first use.
		/// </summary>
		private static SamplesViewerEngine.SampleInfo sampleInfo = new SamplesViewerEngine.SampleInfo();
	
		static ChartPrinterSample()
		{
			sampleInfo.SampleName = "ChartPrinterSample";
			// Tree path is the base class root name followed by backslash-separated folders.
			sampleInfo.TreeViewPath =  TREEVIEW_ROOT_NAME + "\\Chart Features\\Printer";
			sampleInfo.KeyWords =  new string[] {"Model", "Control", "Chart", "Chart control", "Printer"};
			// Resource names join the root prefix with a dotted path to the embedded RTF code
			// listing.
			sampleInfo.CSCode =  RESOURCES_ROOT_NAME + "ChartFeatures.Printer.CSPrinterSample.rtf";
			sampleInfo.VBCode =  RESOURCES_ROOT_NAME + "ChartFeatures.Printer.VBPrinterSample.rtf";
			sampleInfo.Title = "Chart Printer Sample";
		}
		private System.ComponentModel.Container components = null;

		public ChartPrinterSample()
		{
			// Layout must run before InitializeSample, which styles and fills the chart it
			// configures.
			InitializeComponent();
		    InitializeSample();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.buttonPrint = new System.Windows.Forms.Button();
			this.checkBoxPrintDialogDisplayed = new System.Windows.Forms.CheckBox();
			this.buttonPrintPreview = new System.Windows.Forms.Button();
			this.buttonPageSetup = new System.Windows.Forms.Button();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.buttonPageSetup);
			this.panelProperties.Controls.Add(this.buttonPrintPreview);
			this.panelProperties.Controls.Add(this.checkBoxPrintDialogDisplayed);
			this.panelProperties.Controls.Add(this.buttonPrint);
			this.panelProperties.Location = new System.Drawing.Point(415, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(200, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(415, 420);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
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
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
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
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(50, 65);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(95, 23);
			this.buttonPrint.TabIndex = 0;
			this.buttonPrint.Text = "Print";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// checkBoxPrintDialogDisplayed
			// 
			this.checkBoxPrintDialogDisplayed.Location = new System.Drawing.Point(15, 30);
			this.checkBoxPrintDialogDisplayed.Name = "checkBoxPrintDialogDisplayed";
			this.checkBoxPrintDialogDisplayed.Size = new System.Drawing.Size(175, 24);
			this.checkBoxPrintDialogDisplayed.TabIndex = 1;
			this.checkBoxPrintDialogDisplayed.Text = "Print Dialog Displayed";
			// 
			// buttonPrintPreview
			// 
			this.buttonPrintPreview.Location = new System.Drawing.Point(50, 100);
			this.buttonPrintPreview.Name = "buttonPrintPreview";
			this.buttonPrintPreview.Size = new System.Drawing.Size(95, 23);
			this.buttonPrintPreview.TabIndex = 2;
			this.buttonPrintPreview.Text = "Print Preview";
			this.buttonPrintPreview.Click += new System.EventHandler(this.buttonPrintPreview_Click);
			// 
			// buttonPageSetup
			// 
			this.buttonPageSetup.Location = new System.Drawing.Point(50, 135);
			this.buttonPageSetup.Name = "buttonPageSetup";
			this.buttonPageSetup.Size = new System.Drawing.Size(95, 23);
			this.buttonPageSetup.TabIndex = 3;
			this.buttonPageSetup.Text = "Page Setup";
			this.buttonPageSetup.Click += new System.EventHandler(this.buttonPageSetup_Click);
			// 
			// ChartPrinterSample
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "ChartPrinterSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();

		}
		#endregion
		
		private void InitializeSample()
		{

            
            // BeginUpdate and EndUpdate are paired around all changes below, so any early exit
            // added here must still reach EndUpdate.
            zalnetorChart.BeginUpdate();
            zalnetorChart["Series1"].ChartType = ZALNETOR.Chart.ChartType.Line;
            zalnetorChart["Series1"].Color = System.Drawing.Color.Green;

            // Series1 spans X 1 to 6 and Series3 spans X 9 to 14, so the two green lines sit side
            // by side without overlapping.
            zalnetorChart["Series1"].ChartPoints.AddXYValues(1, 2);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(3, 5);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(4, 4);
            zalnetorChart["Series1"].ChartPoints.AddXYValues(6, 9);

            zalnetorChart["Series3"].ChartType = ZALNETOR.Chart.ChartType.Line;
            zalnetorChart["Series3"].Color = System.Drawing.Color.Green;

            zalnetorChart["Series3"].ChartPoints.AddXYValues(9, 1);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(11, 5);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(13, 9);
            zalnetorChart["Series3"].ChartPoints.AddXYValues(14, 5);
            
            zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
            zalnetorChart.EndUpdate();
        }
		/// <summary>
		/// Returns the shared static object, so changes made by a caller are seen everywhere.
		/// </summary>
		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
		    // The checkbox is read at click time, so toggling it affects only later prints.
		    zalnetorChart.Printer.Print(checkBoxPrintDialogDisplayed.Checked);
		}

		private void buttonPrintPreview_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.Printer.PrintPreview();
		}

		private void buttonPageSetup_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.Printer.PageSetup();
		}
	}
}
