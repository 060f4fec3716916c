/*
 * Builds a chart sample with two point series and lets the user pick a marker shape for each
 * series from a combo box. The static constructor fills one shared SampleInfo that GetSampleInfo
 * returns. The instance constructor lays out the controls and then calls InitializeSample, which
 * adds seven points per series, gives every point a circle marker, and fills both combo boxes.
 * Setting each combo's SelectedIndex fires its handler. That handler restyles only point 0 while
 * its "first point only" box is checked, or all seven points while it is unchecked. Toggling a
 * checkbox reapplies the styling, and the 3D box switches the work area between 2D and 3D.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
    /// <summary>
    /// Description of MarkerSample.
    /// </summary>
    public class MarkerSample : SamplesViewer.BaseSample
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbType1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbType2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Shared by every instance; it is set once in the static constructor and returned
        /// unchanged by GetSampleInfo.
        /// </summary>
        private static SampleInfo sampleInfo;
		


		static MarkerSample()
		{
			sampleInfo = new SampleInfo();

			sampleInfo.SampleName = "MarkerSample";
			// The tree path and both code-resource names are built by appending fixed suffixes to
			// the root-name constants.
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + @"\Chart Features\Marker";
			sampleInfo.KeyWords = new System.String[] {"Model", "Marker"};
			sampleInfo.CSCode = RESOURCES_ROOT_NAME + "ChartFeatures.Marker.CSMarkerSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + "ChartFeatures.Marker.VBMarkerSample.rtf";
			sampleInfo.Title = "Marker Sample";
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MarkerSample() : base()
		{			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// This has to run after InitializeComponent, because it uses the combo boxes and
			// checkboxes, and its SelectedIndex assignments rely on the handlers already being
			// attached.
			InitializeSample();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbType1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbType2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			// 
			// panelProperties
			// 
			this.panelProperties.BackColor = System.Drawing.Color.White;
			this.panelProperties.Controls.Add(this.checkBox3);
			this.panelProperties.Controls.Add(this.checkBox2);
			this.panelProperties.Controls.Add(this.checkBox1);
			this.panelProperties.Controls.Add(this.label3);
			this.panelProperties.Controls.Add(this.cbType2);
			this.panelProperties.Controls.Add(this.label4);
			this.panelProperties.Controls.Add(this.label2);
			this.panelProperties.Controls.Add(this.cbType1);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.ForeColor = System.Drawing.Color.Black;
			this.panelProperties.Location = new System.Drawing.Point(375, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(175, 385);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.Legend.ElementWidth = 30;
			this.zalnetorChart.Legend.Filling.Opacity = 1;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Legend.Shadow.IsVisible = false;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Size = new System.Drawing.Size(375, 385);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Title.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.Title.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Title.IsRounded = true;
			this.zalnetorChart.Title.Text = "Markers sample";
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisX.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisX.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Length = 4;
			this.zalnetorChart.WorkArea.AxisX.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Color = System.Drawing.Color.Olive;
			this.zalnetorChart.WorkArea.AxisY.MajorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MajorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Color = System.Drawing.Color.Goldenrod;
			this.zalnetorChart.WorkArea.AxisY.MinorGrid.Borders.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Borders.Color = System.Drawing.Color.Black;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Length = 4;
			this.zalnetorChart.WorkArea.AxisY.MinorTick.Step = 0.2F;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.Red;
			this.zalnetorChart.WorkArea.Borders.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.zalnetorChart.WorkArea.Borders.Width = 2;
			this.zalnetorChart.WorkArea.Filling.GradientStyle = ZALNETOR.Chart.GradientStyle.Horizontal;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			this.zalnetorChart.WorkArea.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.WorkArea.Shadow.Indent = 6;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(15, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Series 1:";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// cbType1
			// 
			this.cbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType1.Location = new System.Drawing.Point(15, 80);
			this.cbType1.Name = "cbType1";
			this.cbType1.Size = new System.Drawing.Size(121, 21);
			this.cbType1.TabIndex = 1;
			this.cbType1.SelectedIndexChanged += new System.EventHandler(this.cbType1_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(95, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Marker type:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 190);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 15);
			this.label3.TabIndex = 5;
			this.label3.Text = "Marker type:";
			// 
			// cbType2
			// 
			this.cbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType2.Location = new System.Drawing.Point(10, 205);
			this.cbType2.Name = "cbType2";
			this.cbType2.Size = new System.Drawing.Size(121, 21);
			this.cbType2.TabIndex = 4;
			this.cbType2.SelectedIndexChanged += new System.EventHandler(this.cbType2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(10, 165);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(115, 15);
			this.label4.TabIndex = 3;
			this.label4.Text = "Series 2:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "All images|*.*";
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(15, 105);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(150, 35);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "Apply to First Point only";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(12, 230);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(150, 35);
			this.checkBox2.TabIndex = 10;
			this.checkBox2.Text = "Apply to First Point only";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(10, 10);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(135, 20);
			this.checkBox3.TabIndex = 11;
			this.checkBox3.Text = "Enable 3D ";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// MarkerSample
			// 
			this.Name = "MarkerSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();

		}
		#endregion


		private void InitializeSample()
		{
			zalnetorChart.BeginUpdate();

			zalnetorChart["Series1"].Marker.Visible = true;
			zalnetorChart["Series1"].ChartType = ChartType.Point;
			zalnetorChart["Series1"].Color = Color.Green;
			// The first argument alternates 1, 2, 1, … while the one-element array runs 1 to 7,
			// giving Series1 seven points; Series2 repeats the pattern with 3 and 4.
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 1 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(2, new float[] { 2 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 3 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(2, new float[] { 4 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 5 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(2, new float[] { 6 });
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1, new float[] { 7 });

            zalnetorChart["Series2"].Marker.Visible = true;
			zalnetorChart["Series2"].ChartType = ChartType.Point;
			zalnetorChart["Series2"].Color = Color.Red;
			zalnetorChart["Series2"].ChartPoints.AddXYValues(3, new float[] { 1 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(4, new float[] { 2 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(3, new float[] { 3 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(4, new float[] { 4 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(3, new float[] { 5 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(4, new float[] { 6 });
			zalnetorChart["Series2"].ChartPoints.AddXYValues(3, new float[] { 7 });

            // Every point starts as a visible circle; point 0 of each series is then overridden so
            // it stands apart from the rest.
            foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series1"].ChartPoints)
			{
				point.Marker.Visible = true;
				point.Marker.Type = MarkerType.Circle;
			}
			foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series2"].ChartPoints)
			{
				point.Marker.Visible = true;
				point.Marker.Type = MarkerType.Circle;
			}
			//Current Point style
			zalnetorChart["Series1"].ChartPoints[0].Marker.Type = MarkerType.Star;
			zalnetorChart["Series1"].ChartPoints[0].Marker.BorderWidth = 1;
			zalnetorChart["Series1"].ChartPoints[0].Marker.BorderColor = Color.Blue;
			zalnetorChart["Series1"].ChartPoints[0].Marker.Color = Color.White;

			// This styling lasts only until the SelectedIndex assignments at the end of this
			// method fire the combo handlers, which restyle point 0 again.
			zalnetorChart["Series2"].ChartPoints[0].Marker.Type = MarkerType.Triangle;
			zalnetorChart["Series2"].ChartPoints[0].Marker.BorderWidth = 1;
			zalnetorChart["Series2"].ChartPoints[0].Marker.BorderColor = Color.Blue;
			zalnetorChart["Series2"].ChartPoints[0].Marker.Color = Color.White;

			zalnetorChart.Background.SolidColor = Color.White;
			zalnetorChart.WorkArea.Filling.Opacity = 100;
			zalnetorChart.Legend.Filling.Opacity = 100;


            zalnetorChart.WorkArea.Style3D.PointWidth = 5;
			zalnetorChart.WorkArea.Style3D.PointGapWidth = 30;

			zalnetorChart.EndUpdate();

			// Items are the boxed MarkerType values in enum order, minus Image, so the handlers
			// can cast SelectedItem straight back to MarkerType.
			foreach(MarkerType type in Enum.GetValues(typeof(MarkerType)))
			{
				if(type != MarkerType.Image)
				{
					//pictures in demo doesn't exist
					cbType1.Items.Add(type);
					cbType2.Items.Add(type);
				}
			}
			// Each assignment raises SelectedIndexChanged, so both series get their starting
			// marker type from the second and third listed values.
			cbType1.SelectedIndex = 1;
			cbType2.SelectedIndex = 2;
		}

		/// <summary>
		/// Being static, this hides the base method rather than overriding it, so the caller's
		/// static type decides which SampleInfo is returned.
		/// </summary>
		public static new SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		/// <summary>
		/// With checkBox1 checked, the break runs after the first pass, so only point 0 changes;
		/// unchecked, all seven Series1 points get the chosen type with a red border and white
		/// fill.
		/// </summary>
		private void cbType1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series1"].ChartPoints)
			{				
				point.Marker.Type = (MarkerType)cbType1.SelectedItem;
				point.Marker.BorderWidth = 1;
				point.Marker.BorderColor = Color.Red;
				point.Marker.Color = Color.White;
				if(checkBox1.Checked) break;
			}
		}
		/// <summary>
		/// Same as the Series1 handler, but it reads cbType2 and checkBox2 and draws a green
		/// border.
		/// </summary>
		private void cbType2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series2"].ChartPoints)
			{		
				point.Marker.Type = (MarkerType)cbType2.SelectedItem;
				point.Marker.BorderWidth = 1;
				point.Marker.BorderColor = Color.Green;
				point.Marker.Color = Color.White;
				if(checkBox2.Checked) break;
			}
		}

		/// <summary>
		/// Returns null when the dialog is cancelled; any failure while loading the chosen file is
		/// rethrown as an Exception with a fixed message.
		/// </summary>
		private Bitmap GetImage()
		{
			if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Bitmap image;
				try
				{
					image = new Bitmap(openFileDialog1.FileName);
				}
				catch
				{
                    throw new Exception("File is not image");
				}
				return image;
			}
			return null;
		}

		/// <summary>
		/// Unchecking reuses the combo handler, which now sees the box unchecked and styles all
		/// points. Checking resets every point to a circle in the series colour, then restyles
		/// point 0 alone with the selected type.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!checkBox1.Checked)
				cbType1_SelectedIndexChanged(sender, e);
			else
			{
			foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series1"].ChartPoints)
			{
				if((MarkerType)cbType1.SelectedItem == MarkerType.Image)
				{
					point.Marker.Image = GetImage();
				}
				
				point.Marker.Visible = true;
				point.Marker.Type = MarkerType.Circle;
				point.Marker.BorderWidth = 1;
				point.Marker.BorderColor = zalnetorChart["Series1"].Color;
				point.Marker.Color = zalnetorChart["Series1"].Color;
			}
			zalnetorChart["Series1"].ChartPoints[0].Marker.BorderWidth = 1;
			zalnetorChart["Series1"].ChartPoints[0].Marker.BorderColor = Color.Red;
			zalnetorChart["Series1"].ChartPoints[0].Marker.Color = Color.White;
			zalnetorChart["Series1"].ChartPoints[0].Marker.Type = (MarkerType)cbType1.SelectedItem;
			}		
		}

		/// <summary>
		/// This mirrors the checkBox1 handler for Series2, with a green border on point 0.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!checkBox2.Checked)
				cbType2_SelectedIndexChanged(sender, e);
			else
			{
				foreach (ZALNETOR.Chart.ChartPoint point in zalnetorChart["Series2"].ChartPoints)
				{
					if((MarkerType)cbType1.SelectedItem == MarkerType.Image)
					{
						point.Marker.Image = GetImage();
					}

					point.Marker.Visible = true;
					point.Marker.Type = MarkerType.Circle;
					point.Marker.BorderWidth = 1;
					point.Marker.BorderColor = zalnetorChart["Series2"].Color;
					point.Marker.Color = zalnetorChart["Series2"].Color;
				}
				zalnetorChart["Series2"].ChartPoints[0].Marker.BorderWidth = 1;
				zalnetorChart["Series2"].ChartPoints[0].Marker.BorderColor =  Color.Green;
				zalnetorChart["Series2"].ChartPoints[0].Marker.Color = Color.White;
				zalnetorChart["Series2"].ChartPoints[0].Marker.Type = (MarkerType)cbType2.SelectedItem;
			}
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The PointWidth and PointGapWidth values set in InitializeSample shape the chart once 3D
		/// is on.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			this.zalnetorChart.WorkArea.Style3D.Enabled = this.checkBox3.Checked;
		}
		
    }
}
