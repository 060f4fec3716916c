/*
 * Sets up a chart sample page whose buttons save the current chart as an image file and then open
 * that file. A static constructor fills the shared SampleInfo, which GetSampleInfo hands out and
 * InitializeSample reads for the chart title. The instance constructor builds the designer
 * controls first and then calls InitializeSample. InitializeSample restyles the chart and loads
 * three series, so its settings replace any designer value for the same property. Each button
 * handler saves to a fixed file name in the working directory and then opens it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	/// <summary>
	/// Summary description for ImageExportSample.
	/// </summary>
	public class ImageExportSample : BaseSample
	{
		/// <summary>
		/// Runs once, before the first instance is built or GetSampleInfo is called, so sampleInfo
		/// is ready for both.
		/// </summary>
		static ImageExportSample()
		{
			sampleInfo=new SampleInfo();
			sampleInfo.SampleName="ImageExportSample";
			sampleInfo.TreeViewPath=BaseSample.TREEVIEW_ROOT_NAME+"\\Chart Features\\ImageExport";
			sampleInfo.KeyWords=new string[]{"Chart Feature","Image Export"};
			// The code resources are named by dotted paths appended to the resources root; the C#
			// and VB entries differ only in their file prefix.
			sampleInfo.CSCode=BaseSample.RESOURCES_ROOT_NAME+"ChartFeatures.ImageExport.CSImageExportSample.rtf";
			sampleInfo.VBCode=BaseSample.RESOURCES_ROOT_NAME+"ChartFeatures.ImageExport.VBImageExportSample.rtf";
			sampleInfo.Title="Image exporting Sample";
		}
		private System.Windows.Forms.Button buttonSaveBmp;
		private System.Windows.Forms.Button buttonJpgSave;
		private System.Windows.Forms.Button buttonSavePng;
		private System.Windows.Forms.Button buttonSaveGif;
		private System.Windows.Forms.Button buttonSaveWmf;
		private System.Windows.Forms.Button buttonSaveEmf;
		private System.Windows.Forms.Button buttonSaveTiff;

		#region Private member
		private System.ComponentModel.Container components = null;
		#endregion
		
		#region Static member
		/// <summary>
		/// Shared by every instance and assigned only in the static constructor.
		/// </summary>
		private static SampleInfo sampleInfo;
		#endregion
		
		#region Constructors
		public ImageExportSample()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it sets some of the same chart properties
			// again; for example, legend docking goes from Bottom in the designer code to Left
			// here.
			InitializeSample();
		}
		#endregion
		
		#region Disposing
		/// <summary>
		/// When disposing is true (an explicit Dispose call), the component container is released;
		/// the base class is disposed in either case.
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
		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonSaveBmp = new System.Windows.Forms.Button();
            this.buttonJpgSave = new System.Windows.Forms.Button();
            this.buttonSavePng = new System.Windows.Forms.Button();
            this.buttonSaveGif = new System.Windows.Forms.Button();
            this.buttonSaveWmf = new System.Windows.Forms.Button();
            this.buttonSaveEmf = new System.Windows.Forms.Button();
            this.buttonSaveTiff = new System.Windows.Forms.Button();
            this.panelProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.buttonSaveTiff);
            this.panelProperties.Controls.Add(this.buttonSaveEmf);
            this.panelProperties.Controls.Add(this.buttonSaveWmf);
            this.panelProperties.Controls.Add(this.buttonSaveGif);
            this.panelProperties.Controls.Add(this.buttonSavePng);
            this.panelProperties.Controls.Add(this.buttonJpgSave);
            this.panelProperties.Controls.Add(this.buttonSaveBmp);
            this.panelProperties.Location = new System.Drawing.Point(415, 50);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(200, 370);
            // 
            // zalnetorChart
            // 
            this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Bottom;
            this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.zalnetorChart.Name = "zalnetorChart";
            this.zalnetorChart.Size = new System.Drawing.Size(415, 370);
            this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
            this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
            this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
            this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
            // 
            // buttonSaveBmp
            // 
            this.buttonSaveBmp.Location = new System.Drawing.Point(16, 16);
            this.buttonSaveBmp.Name = "buttonSaveBmp";
            this.buttonSaveBmp.Size = new System.Drawing.Size(112, 23);
            this.buttonSaveBmp.TabIndex = 1;
            this.buttonSaveBmp.Text = "Save as bmp";
            this.buttonSaveBmp.Click += new System.EventHandler(this.buttonSaveBmp_Click);
            // 
            // buttonJpgSave
            // 
            this.buttonJpgSave.Location = new System.Drawing.Point(16, 48);
            this.buttonJpgSave.Name = "buttonJpgSave";
            this.buttonJpgSave.Size = new System.Drawing.Size(112, 23);
            this.buttonJpgSave.TabIndex = 2;
            this.buttonJpgSave.Text = "Save as Jpg";
            this.buttonJpgSave.Click += new System.EventHandler(this.buttonJpgSave_Click);
            // 
            // buttonSavePng
            // 
            this.buttonSavePng.Location = new System.Drawing.Point(16, 80);
            this.buttonSavePng.Name = "buttonSavePng";
            this.buttonSavePng.Size = new System.Drawing.Size(112, 23);
            this.buttonSavePng.TabIndex = 3;
            this.buttonSavePng.Text = "Save as png";
            this.buttonSavePng.Click += new System.EventHandler(this.buttonSavePng_Click);
            // 
            // buttonSaveGif
            // 
            this.buttonSaveGif.Location = new System.Drawing.Point(16, 112);
            this.buttonSaveGif.Name = "buttonSaveGif";
            this.buttonSaveGif.Size = new System.Drawing.Size(112, 23);
            this.buttonSaveGif.TabIndex = 4;
            this.buttonSaveGif.Text = "Save as gif";
            this.buttonSaveGif.Click += new System.EventHandler(this.buttonSaveGif_Click);
            // 
            // buttonSaveWmf
            // 
            this.buttonSaveWmf.Location = new System.Drawing.Point(16, 144);
            this.buttonSaveWmf.Name = "buttonSaveWmf";
            this.buttonSaveWmf.Size = new System.Drawing.Size(112, 23);
            this.buttonSaveWmf.TabIndex = 5;
            this.buttonSaveWmf.Text = "Save as wmf";
            this.buttonSaveWmf.Click += new System.EventHandler(this.buttonSaveWmf_Click);
            // 
            // buttonSaveEmf
            // 
            this.buttonSaveEmf.Location = new System.Drawing.Point(16, 174);
            this.buttonSaveEmf.Name = "buttonSaveEmf";
            this.buttonSaveEmf.Size = new System.Drawing.Size(112, 23);
            this.buttonSaveEmf.TabIndex = 6;
            this.buttonSaveEmf.Text = "Save as emf";
            this.buttonSaveEmf.Click += new System.EventHandler(this.buttonSaveEmf_Click);
            // 
            // buttonSaveTiff
            // 
            this.buttonSaveTiff.Location = new System.Drawing.Point(16, 208);
            this.buttonSaveTiff.Name = "buttonSaveTiff";
            this.buttonSaveTiff.Size = new System.Drawing.Size(112, 23);
            this.buttonSaveTiff.TabIndex = 7;
            this.buttonSaveTiff.Text = "Save as tiff";
            this.buttonSaveTiff.Click += new System.EventHandler(this.buttonSaveTiff_Click);
            // 
            // ImageExportSample
            // 
            this.Name = "ImageExportSample";
            this.Size = new System.Drawing.Size(615, 420);
            this.panelProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		#region Private initialization methods
		private void InitializeSample()
		{
			// Paired with the EndUpdate at the end of this method; all styling and points below
			// are set between the two calls.
			zalnetorChart.BeginUpdate();
			zalnetorChart.Background.GradientStyle=GradientStyle.Horizontal;
			zalnetorChart.Background.FirstGradientColor=Color.White;
			zalnetorChart.Background.SecondGradientColor=Color.Aqua;
			zalnetorChart.Background.Opacity=100;

			zalnetorChart.Legend.Docking=LegendDocking.Left;
			zalnetorChart.Legend.Filling.GradientStyle=GradientStyle.FromCenter;
			zalnetorChart.Legend.Filling.FirstGradientColor=Color.Blue;
			zalnetorChart.Legend.Filling.SecondGradientColor=Color.White;
			zalnetorChart.Legend.IsRounded=true;
			zalnetorChart.Title.Text=sampleInfo.Title;
			zalnetorChart.Title.Background.FirstGradientColor=Color.Blue;
			zalnetorChart.Title.Background.GradientStyle=GradientStyle.FromCenter;
			zalnetorChart.Title.Background.SecondGradientColor=Color.White;
			zalnetorChart.Title.Background.SolidColor=Color.DarkOrange;
			zalnetorChart.Title.IsRounded=true;

			zalnetorChart.WorkArea.Borders.Color=Color.DarkKhaki;

			// Color and dash style are still assigned while the border is hidden, so they apply if
			// IsVisible is set back to true.
			zalnetorChart.WorkArea.Borders.IsVisible=false;
			zalnetorChart.WorkArea.Borders.LineStyle=System.Drawing.Drawing2D.DashStyle.Dot;
			
			zalnetorChart.WorkArea.Filling.FirstGradientColor=Color.Blue;
			zalnetorChart.WorkArea.Filling.SecondGradientColor=Color.White;
			zalnetorChart.WorkArea.Filling.GradientStyle=GradientStyle.FromCenter;

			// The three series use X ranges 1–4, 5–9 and 10–13, so they sit side by side along the
			// X axis instead of overlapping.
			zalnetorChart["Series1"].ChartType=ChartType.Spline;
			zalnetorChart["Series1"].Color=Color.Red;
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1,2);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(2,5);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(3,4);
			zalnetorChart["Series1"].ChartPoints.AddXYValues(4,9);

			zalnetorChart["Series2"].ChartType=ChartType.Line;
			zalnetorChart["Series2"].Color=Color.Pink;


			zalnetorChart["Series2"].ChartPoints.AddXYValues(5,8);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(7,6);
			zalnetorChart["Series2"].ChartPoints.AddXYValues(9,8);

			zalnetorChart["Series3"].ChartType=ChartType.Spline;
			zalnetorChart["Series3"].Color=Color.Blue;

			zalnetorChart["Series3"].ChartPoints.AddXYValues(10,9);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(11,4);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(12,5);
			zalnetorChart["Series3"].ChartPoints.AddXYValues(13,2);
			zalnetorChart.EndUpdate();
		}
		#endregion
		
		#region View interface members
		/// <summary>
		/// Returns the shared description built by the static constructor; no instance is needed.
		/// </summary>
		static public SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
		#endregion

		#region Events
		private void buttonSaveBmp_Click(object sender, System.EventArgs e)
		{
			// Every export handler follows this pattern and differs only in the extension. The
			// relative name resolves against the process working directory, and a repeated click
			// overwrites the same file.
			zalnetorChart.SaveImage("image.bmp");
			// Opens the saved file with the program the shell associates with its extension.
			Process.Start("image.bmp");
		}

		private void buttonJpgSave_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.jpg");
			Process.Start("image.jpg");

		}

		private void buttonSavePng_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.png");
			Process.Start("image.png");

		}

		private void buttonSaveGif_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.gif");
			Process.Start("image.gif");

		}

		private void buttonSaveWmf_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.wmf");
			Process.Start("image.wmf");
		}

		private void buttonSaveEmf_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.emf");
			Process.Start("image.emf");
		}

		private void buttonSaveTiff_Click(object sender, System.EventArgs e)
		{
			zalnetorChart.SaveImage("image.tiff");
			Process.Start("image.tiff");
		}
		#endregion
	}
}
