/*
 * Shows a spline chart and lets the user edit the borders of the chart, work area, title or
 * legend. Picking an element in cbElements stores that element's BordersStyle in selectedBorders
 * and copies its values into the bStyle editors. Each editor's change handler then writes its
 * value back into selectedBorders. The constructor creates the controls, then hooks the handlers,
 * then fills the chart and selects the first element, so selectedBorders is set before the user
 * can edit anything.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	public class ChartBordersSample : BaseSample
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbElements;
		private SamplesViewer.Contols.ZALNETORBordersStyleControl bStyle;

		/// <summary>
		/// Built once by the static constructor and returned by GetSampleInfo, so the sample can be
		/// described without creating an instance.
		/// </summary>
		private static SampleInfo sampleInfo = null;

		static ChartBordersSample()
		{
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName = "ChartBordersSample";
			sampleInfo.TreeViewPath = TREEVIEW_ROOT_NAME + "\\Chart Features\\Borders";
			sampleInfo.KeyWords = 	new String[] {"Model", "Control", "Chart", "Chart control", "Borders"};
			sampleInfo.CSCode = RESOURCES_ROOT_NAME + @"ChartFeatures.Borders.CSChartBordersSample.rtf";
			sampleInfo.VBCode = RESOURCES_ROOT_NAME + @"ChartFeatures.Borders.VBChartBordersSample.rtf";
			sampleInfo.Title = "Chart Borders Sample";
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null until cbElements first selects an item; every editor handler writes through it.
		/// </summary>
		private ZALNETOR.Chart.BordersStyle selectedBorders = null;

		public ChartBordersSample()
		{
			InitializeComponent();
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
			this.bStyle = new SamplesViewer.Contols.ZALNETORBordersStyleControl();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbElements = new System.Windows.Forms.ComboBox();
			this.panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.cbElements);
			this.panelProperties.Controls.Add(this.label1);
			this.panelProperties.Controls.Add(this.label2);
			this.panelProperties.Controls.Add(this.bStyle);
			this.panelProperties.Location = new System.Drawing.Point(385, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(230, 420);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Docking = ZALNETOR.Chart.LegendDocking.Bottom;
			this.zalnetorChart.Legend.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Title.Background.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.zalnetorChart.Title.TextType = ZALNETOR.Chart.TitleTextType.Solid;
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			this.zalnetorChart.WorkArea.Filling.SecondGradientColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			// 
			// bStyle
			// 
			this.bStyle.Location = new System.Drawing.Point(10, 120);
			this.bStyle.Name = "bStyle";
			this.bStyle.Size = new System.Drawing.Size(216, 160);
			this.bStyle.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.label2.Location = new System.Drawing.Point(10, 100);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 25);
			this.label2.TabIndex = 4;
			this.label2.Text = "Borders:";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.label1.Location = new System.Drawing.Point(10, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 25);
			this.label1.TabIndex = 5;
			this.label1.Text = "Elements:";
			// 
			// cbElements
			// 
			this.cbElements.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbElements.Items.AddRange(new object[] {
															"Chart",
															"WorkArea",
															"Title",
															"Legend"});
			this.cbElements.Location = new System.Drawing.Point(15, 55);
			this.cbElements.Name = "cbElements";
			this.cbElements.Size = new System.Drawing.Size(195, 21);
			this.cbElements.TabIndex = 6;
			this.cbElements.SelectedIndexChanged += new System.EventHandler(this.cbElements_SelectedIndexChanged);
			// 
			// ChartBordersSample
			// 
			this.Name = "ChartBordersSample";
			this.Size = new System.Drawing.Size(615, 420);
			this.panelProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		void InitializeSample()
		{
			// BeginUpdate and EndUpdate bracket the series and border changes so they are applied
			// together.
			zalnetorChart.BeginUpdate();

			zalnetorChart["Series1"].ChartType = ChartType.Spline;
			zalnetorChart["Series1"].Color = Color.Orange;

			zalnetorChart["Series1"].ChartPoints.AddXYValues(-2.1f, new float[]{0.9f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(-1.9f, new float[]{0.5f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(-1.5f, new float[]{0.7f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(-1.3f, new float[]{0.5f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(0.1f, new float[]{0.3f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(0.3f, new float[]{0.5f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(0.5f, new float[]{0.7f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(0.7f, new float[]{0.5f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(0.9f, new float[]{0.3f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1.3f, new float[]{0.5f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1.5f, new float[]{0.7f});
			zalnetorChart["Series1"].ChartPoints.AddXYValues(1.7f, new float[]{0.5f});

			// InitializeComponent hides the chart borders; here they are turned on as orange
			// dashed lines at opacity 100.
			zalnetorChart.Borders.IsVisible = true;
			zalnetorChart.Borders.Color = Color.Orange;
			zalnetorChart.Borders.Opacity = 100d;
			zalnetorChart.Borders.LineStyle = DashStyle.Dash;

			zalnetorChart.EndUpdate();

			// Raises cbElements_SelectedIndexChanged, which points selectedBorders at the chart
			// borders and loads the orange dashed settings into the editors.
			cbElements.SelectedIndex = 0;
		}

		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}
	
		/// <summary>
		/// Sign on events
		/// </summary>
		void SignOnEvents()
		{
			bStyle.IsVisible.CheckedChanged	+= new System.EventHandler(IsVisible_CheckedChanged);
			bStyle.Opacity.ValueChanged	+= new System.EventHandler(Opacity_ValueChanged);
			
			bStyle.LineWidth.TextChanged	+= new System.EventHandler(LineWidth_TextChanged);
			bStyle.ColorBox.SelectedIndexChanged	+= new System.EventHandler(ColorBox_SelectedIndexChanged);
			bStyle.LineStyle.SelectedIndexChanged	+= new System.EventHandler(LineStyle_SelectedIndexChanged);
		}

		private void IsVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			// This and the following handlers also run when the selection handler loads values
			// into the editors; they then write the same values back into the newly selected
			// borders.
			selectedBorders.IsVisible = bStyle.IsVisible.Checked;
		}

		private void Opacity_ValueChanged(object sender, System.EventArgs e)
		{
			selectedBorders.Opacity = bStyle.Opacity.Value;
		}

		private void LineWidth_TextChanged(object sender, System.EventArgs e)
		{
			// Int32.Parse throws on empty or non-numeric text, so the text must be a whole number.
			selectedBorders.Width = Int32.Parse(bStyle.LineWidth.Text);
		}

		private void ColorBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index -1 means no colour is chosen, so the border colour is left unchanged.
			if (bStyle.ColorBox.SelectedIndex != -1)
				selectedBorders.Color = bStyle.ColorBox.CurrentColor;
		}

		private void LineStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cast unboxes the item, so LineStyle's items must be DashStyle values.
			selectedBorders.LineStyle = (DashStyle)bStyle.LineStyle.SelectedItem;
		}

		private void cbElements_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes follow the item order in InitializeComponent: Chart, WorkArea, Title,
			// Legend. Index -1 matches no case and keeps the previous selectedBorders.
			switch (this.cbElements.SelectedIndex)
			{
				case 0:
					selectedBorders = zalnetorChart.Borders;
					break;
				case 1:
					selectedBorders = zalnetorChart.WorkArea.Borders;
					break;
				case 2:
					selectedBorders = zalnetorChart.Title.Borders;
					break;
				case 3:
					selectedBorders = zalnetorChart.Legend.Borders;
					break;
			}
			// selectedBorders is assigned before these editor updates because they fire the editor
			// handlers that write through it.
			bStyle.IsVisible.Checked = selectedBorders.IsVisible;
			// The cast truncates, so an opacity of 37.9 shows as 37.
			bStyle.Opacity.Value = (int)selectedBorders.Opacity;
			bStyle.LineWidth.Text = selectedBorders.Width.ToString();
			bStyle.ColorBox.CurrentColor = selectedBorders.Color;
			// IndexOf returns -1 for a style not in the list, which clears the selection.
			bStyle.LineStyle.SelectedIndex = bStyle.LineStyle.Items.IndexOf(selectedBorders.LineStyle);
		}
	}
}
