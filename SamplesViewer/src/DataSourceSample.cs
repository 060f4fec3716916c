/*
 * Copies the seven designer-defined points of the series "Series1" into a two-column float table
 * and shows that table in a grid. Each button then rebinds the same series to a different kind of
 * chart data source: the table, its default view, the data set holding it, a Hashtable, two
 * ArrayLists, or a chosen XML, Access or Excel file. The table is held directly and inside the
 * data set, so the in-memory sources and the XML save all use the same rows. Every handler sets
 * Source and then calls Refresh to redraw the chart.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;

using ZALNETOR.Chart;
using SamplesViewerEngine;

namespace SamplesViewer
{
	public class DataSourceSample : SamplesViewer.BaseSample
	{
		#region Designer Code
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private ZALNETOR.Chart.Series series1;
		private ZALNETOR.Chart.ChartPoint chartPoint1;
		private ZALNETOR.Chart.ChartPoint chartPoint2;
		private ZALNETOR.Chart.ChartPoint chartPoint3;
		private ZALNETOR.Chart.ChartPoint chartPoint4;
		private ZALNETOR.Chart.ChartPoint chartPoint5;
		private ZALNETOR.Chart.ChartPoint chartPoint6;
		private ZALNETOR.Chart.ChartPoint chartPoint7;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btDataView;
		private System.Windows.Forms.Button btDataTable;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btLoadFromXML;
		private System.Windows.Forms.Button btSaveToXML;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btExcel;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button btIEnumerable;
		private System.Windows.Forms.Button btIDictionary;
		private System.Windows.Forms.Button btDataSet;
		#endregion

		/// <summary>
		/// Built once by the static constructor and returned by GetSampleInfo, so all instances
		/// share it.
		/// </summary>
		static private SampleInfo sampleInfo;

		static DataSourceSample()
		{
			sampleInfo = new SampleInfo();
			sampleInfo.SampleName		= "DataSourceSample";
			sampleInfo.TreeViewPath		= TREEVIEW_ROOT_NAME + "\\Passing Data\\Data Sources";
			sampleInfo.KeyWords			= new string[]{"Model", "Passing data", "Data sources", "Data source"};
			sampleInfo.CSCode			= RESOURCES_ROOT_NAME + "PassingData.DataSources.CSDataSourceSample.rtf";
			sampleInfo.VBCode			= RESOURCES_ROOT_NAME + "PassingData.DataSources.VBDataSourceSample.rtf";
			sampleInfo.Title			= "Data source general sample";
		}

		private System.ComponentModel.Container components = null;
		private System.Data.DataSet dsDataSet = new DataSet();
		/// <summary>
		/// The name "Table1" must match the grid table style's MappingName and the table name
		/// passed to the DataSet, XML and Access sources.
		/// </summary>
		private System.Data.DataTable dtTable = new DataTable("Table1");

		public DataSourceSample()
		{
			// InitializeSample must run second because it reads Series1's points and binds the
			// grid, which InitializeComponent creates.
			InitializeComponent();
			InitializeSample();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btIEnumerable = new System.Windows.Forms.Button();
			this.btIDictionary = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.button4 = new System.Windows.Forms.Button();
			this.btExcel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btLoadFromXML = new System.Windows.Forms.Button();
			this.btSaveToXML = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btDataSet = new System.Windows.Forms.Button();
			this.btDataTable = new System.Windows.Forms.Button();
			this.btDataView = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.series1 = new ZALNETOR.Chart.Series();
			this.chartPoint1 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint2 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint3 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint4 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint5 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint6 = new ZALNETOR.Chart.ChartPoint();
			this.chartPoint7 = new ZALNETOR.Chart.ChartPoint();
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Location = new System.Drawing.Point(550, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(0, 385);
			// 
			// zalnetorChart
			// 
			this.zalnetorChart.Background.SolidColor = System.Drawing.Color.White;
			this.zalnetorChart.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Borders.IsVisible = false;
			this.zalnetorChart.Legend.Filling.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Legend.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.Name = "zalnetorChart";
			this.zalnetorChart.Series.AddRange(new ZALNETOR.Chart.Series[] {
																	 this.series1});
			this.zalnetorChart.Size = new System.Drawing.Size(550, 385);
			this.zalnetorChart.Title.Background.SolidColor = System.Drawing.Color.DarkOrange;
			this.zalnetorChart.Title.Background.Style = ZALNETOR.Chart.FillStyle.Solid;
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
			this.zalnetorChart.WorkArea.Borders.Color = System.Drawing.Color.DarkKhaki;
			this.zalnetorChart.WorkArea.Filling.SolidColor = System.Drawing.Color.PaleGoldenrod;
			this.zalnetorChart.WorkArea.Filling.Style = ZALNETOR.Chart.FillStyle.Solid;
			this.zalnetorChart.WorkArea.Style3D.BoxColor = System.Drawing.Color.White;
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
			this.zalnetorChart.WorkArea.Style3D.SmoothMode = ZALNETOR.Chart.SmoothMode.None;
			this.zalnetorChart.WorkArea.Style3D.TranslateXYZ = new float[] {
																		  0F,
																		  0F,
																		  0F};
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.groupBox5,
																				 this.groupBox4,
																				 this.groupBox3,
																				 this.groupBox2,
																				 this.groupBox1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(390, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(245, 420);
			this.panel1.TabIndex = 3;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btIEnumerable,
																					this.btIDictionary});
			this.groupBox5.Location = new System.Drawing.Point(125, 155);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(115, 110);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Collections";
			// 
			// btIEnumerable
			// 
			this.btIEnumerable.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btIEnumerable.Location = new System.Drawing.Point(10, 50);
			this.btIEnumerable.Name = "btIEnumerable";
			this.btIEnumerable.Size = new System.Drawing.Size(100, 23);
			this.btIEnumerable.TabIndex = 1;
			this.btIEnumerable.Text = "IEnumerable";
			this.btIEnumerable.Click += new System.EventHandler(this.btIEnumerable_Click);
			// 
			// btIDictionary
			// 
			this.btIDictionary.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btIDictionary.Location = new System.Drawing.Point(10, 20);
			this.btIDictionary.Name = "btIDictionary";
			this.btIDictionary.Size = new System.Drawing.Size(100, 23);
			this.btIDictionary.TabIndex = 0;
			this.btIDictionary.Text = "IDictionary";
			this.btIDictionary.Click += new System.EventHandler(this.btIDictionary_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button4,
																					this.btExcel});
			this.groupBox4.Location = new System.Drawing.Point(125, 270);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(115, 70);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Files and OleDb";
			// 
			// button4
			// 
			this.button4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.button4.Location = new System.Drawing.Point(8, 40);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(95, 23);
			this.button4.TabIndex = 1;
			this.button4.Text = "Access file...";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// btExcel
			// 
			this.btExcel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btExcel.Location = new System.Drawing.Point(10, 16);
			this.btExcel.Name = "btExcel";
			this.btExcel.Size = new System.Drawing.Size(95, 23);
			this.btExcel.TabIndex = 0;
			this.btExcel.Text = "Excel file...";
			this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btLoadFromXML,
																					this.btSaveToXML});
			this.groupBox3.Location = new System.Drawing.Point(5, 270);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(115, 70);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "XML sources";
			// 
			// btLoadFromXML
			// 
			this.btLoadFromXML.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btLoadFromXML.Location = new System.Drawing.Point(10, 40);
			this.btLoadFromXML.Name = "btLoadFromXML";
			this.btLoadFromXML.Size = new System.Drawing.Size(95, 23);
			this.btLoadFromXML.TabIndex = 1;
			this.btLoadFromXML.Text = "Load from XML...";
			this.btLoadFromXML.Click += new System.EventHandler(this.btLoadFromXML_Click);
			// 
			// btSaveToXML
			// 
			this.btSaveToXML.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btSaveToXML.Location = new System.Drawing.Point(10, 16);
			this.btSaveToXML.Name = "btSaveToXML";
			this.btSaveToXML.Size = new System.Drawing.Size(95, 23);
			this.btSaveToXML.TabIndex = 0;
			this.btSaveToXML.Text = "Save to XML...";
			this.btSaveToXML.Click += new System.EventHandler(this.btSaveToXML_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btDataSet,
																					this.btDataTable,
																					this.btDataView});
			this.groupBox2.Location = new System.Drawing.Point(5, 155);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(115, 110);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ADO.NET";
			// 
			// btDataSet
			// 
			this.btDataSet.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btDataSet.BackColor = System.Drawing.Color.White;
			this.btDataSet.Location = new System.Drawing.Point(10, 80);
			this.btDataSet.Name = "btDataSet";
			this.btDataSet.Size = new System.Drawing.Size(100, 23);
			this.btDataSet.TabIndex = 2;
			this.btDataSet.Text = "DataSet";
			this.btDataSet.Click += new System.EventHandler(this.btDataSet_Click);
			// 
			// btDataTable
			// 
			this.btDataTable.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btDataTable.Location = new System.Drawing.Point(10, 50);
			this.btDataTable.Name = "btDataTable";
			this.btDataTable.Size = new System.Drawing.Size(100, 23);
			this.btDataTable.TabIndex = 1;
			this.btDataTable.Text = "DataTable";
			this.btDataTable.Click += new System.EventHandler(this.btDataTable_Click);
			// 
			// btDataView
			// 
			this.btDataView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btDataView.Location = new System.Drawing.Point(10, 20);
			this.btDataView.Name = "btDataView";
			this.btDataView.Size = new System.Drawing.Size(100, 23);
			this.btDataView.TabIndex = 0;
			this.btDataView.Text = "DataView";
			this.btDataView.Click += new System.EventHandler(this.btDataView_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.dataGrid1});
			this.groupBox1.Location = new System.Drawing.Point(5, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(235, 145);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Data to be passed";
			// 
			// dataGrid1
			// 
			this.dataGrid1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid1.CaptionBackColor = System.Drawing.SystemColors.ActiveBorder;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(5, 20);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(225, 120);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dataGrid1;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "Table1";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "X Value";
			this.dataGridTextBoxColumn1.MappingName = "XValue";
			this.dataGridTextBoxColumn1.NullText = "";
			this.dataGridTextBoxColumn1.Width = 75;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "Y Value";
			this.dataGridTextBoxColumn2.MappingName = "YValue";
			this.dataGridTextBoxColumn2.NullText = "";
			this.dataGridTextBoxColumn2.Width = 75;
			// 
			// series1
			// 
			this.series1.Caption = "Series1";
			this.series1.ChartPoints.AddRange(new ZALNETOR.Chart.ChartPoint[] {
																			 this.chartPoint1,
																			 this.chartPoint2,
																			 this.chartPoint3,
																			 this.chartPoint4,
																			 this.chartPoint5,
																			 this.chartPoint6,
																			 this.chartPoint7});
			this.series1.ChartType = ZALNETOR.Chart.ChartType.Spline;
			this.series1.Color = System.Drawing.Color.Chocolate;
			this.series1.Label.Text = "";
			this.series1.Properties = "SplineTension=16;SideBySideDrawing=true;RelativePointWidth=0.6";
			// 
			// chartPoint1
			// 
			this.chartPoint1.Label.Text = "";
			this.chartPoint1.XValue = 0F;
			this.chartPoint1.YArray = "1";
			// 
			// chartPoint2
			// 
			this.chartPoint2.Label.Text = "";
			this.chartPoint2.XValue = 1F;
			this.chartPoint2.YArray = "2";
			// 
			// chartPoint3
			// 
			this.chartPoint3.Label.Text = "";
			this.chartPoint3.XValue = 2F;
			this.chartPoint3.YArray = "3";
			// 
			// chartPoint4
			// 
			this.chartPoint4.Label.Text = "";
			this.chartPoint4.XValue = 3F;
			this.chartPoint4.YArray = "4";
			// 
			// chartPoint5
			// 
			this.chartPoint5.Label.Text = "";
			this.chartPoint5.XValue = 4F;
			this.chartPoint5.YArray = "5";
			// 
			// chartPoint6
			// 
			this.chartPoint6.Label.Text = "";
			this.chartPoint6.XValue = 5F;
			this.chartPoint6.YArray = "6";
			// 
			// chartPoint7
			// 
			this.chartPoint7.Label.Text = "";
			this.chartPoint7.XValue = 6F;
			this.chartPoint7.YArray = "7";
			// 
			// DataSourceSample
			// 
			this.Controls.Add(this.panel1);
			this.Name = "DataSourceSample";
			this.Size = new System.Drawing.Size(635, 420);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panelProperties, 0);
			this.Controls.SetChildIndex(this.zalnetorChart, 0);
			((System.ComponentModel.ISupportInitialize)(this.zalnetorChart)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		private void InitializeSample()
		{
			// create a Data Table
			this.dtTable.Columns.Add("XValue", typeof(float));
			this.dtTable.Columns.Add("YValue", typeof(float));
			DataRow drNewRow;
			// Each chart point becomes one row, and only the first Y value is copied. For example,
			// chartPoint3 with XValue 2 and YArray "3" gives the row (2, 3).
			foreach (ChartPoint p in zalnetorChart.Series["Series1"].ChartPoints)
			{
				drNewRow = dtTable.NewRow();
				drNewRow["XValue"] = p.XValue;
				drNewRow["YValue"] = p.YValues[0];
				dtTable.Rows.Add(drNewRow);
			}
			// add the table to the data set
			dsDataSet.Tables.Add(dtTable);
			// Binding the grid to the table lets the "Table1" table style apply, which shows the
			// columns as "X Value" and "Y Value".
			dataGrid1.DataSource = dtTable;
		}

		public static SampleInfo GetSampleInfo()
		{
			return sampleInfo;
		}

		private void btDataView_Click(object sender, System.EventArgs e)
		{
			// The view is the table's unfiltered DefaultView, so it holds the same rows as the
			// DataTable button.
			this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(
				this.dtTable.DefaultView, "XValue", new string[]{"YValue"});
			this.zalnetorChart.Refresh();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog	dlgOpen	= new OpenFileDialog();
			dlgOpen.Filter = "Access files (*.mdb)|*.mdb";
			dlgOpen.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				// The chosen database must contain a table "Table1" with columns XValue and
				// YValue. If the dialog is cancelled, the series keeps its current source.
				this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(
					dlgOpen.FileName, "Table1", "XValue", new string[]{"YValue"});
				this.zalnetorChart.Refresh();
			}
		}

		private void btDataTable_Click(object sender, System.EventArgs e)
		{
			this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(
				this.dtTable, "XValue", new string[]{"YValue"});
			this.zalnetorChart.Refresh();
		}

		private void btDataSet_Click(object sender, System.EventArgs e)
		{
			this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(
				this.dsDataSet, "Table1", "XValue", new string[]{"YValue"});
			this.zalnetorChart.Refresh();
		}

		private void btIDictionary_Click(object sender, System.EventArgs e)
		{
			Hashtable hTable = new Hashtable();
			foreach (DataRow r in this.dtTable.Rows)
			{
				// X values become keys, so rows with the same X collapse to the last one's Y.
				// Hashtable enumeration order is not tied to row order.
				hTable[r["XValue"]] = r["YValue"];
			}
			this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(hTable);
			this.zalnetorChart.Refresh();
		}

		private void btIEnumerable_Click(object sender, System.EventArgs e)
		{
			// The lists are filled in step, so the X and Y at index i come from the same row.
			ArrayList aXValues = new ArrayList();
			ArrayList aYValues = new ArrayList();
			foreach (DataRow r in this.dtTable.Rows)
			{
				aXValues.Add(r["XValue"]);
				aYValues.Add(r["YValue"]);
			}
			this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(aXValues, aYValues);
			this.zalnetorChart.Refresh();
		}

		private void btSaveToXML_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.Filter = "XML files (*.xml)|*.xml";
			dlgSave.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			if (dlgSave.ShowDialog() == DialogResult.OK)
			{
				// Writes the whole data set, including its "Table1" table, so the Load button can
				// read this file back by that table name.
				this.dsDataSet.WriteXml(dlgSave.FileName);
				MessageBox.Show("Data saved to XML succesfully");
			}
		}


		private void btLoadFromXML_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Filter = "XML files (*.xml)|*.xml";
			dlgOpen.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				// Reads the table "Table1" from the chosen file with the same X and Y column
				// names.
				this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(dlgOpen.FileName,
					"", false, "Table1", "XValue", new string[]{"YValue"});
				this.zalnetorChart.Refresh();
			}
		}

		private void btExcel_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog	dlgOpen	= new OpenFileDialog();
			dlgOpen.Filter = "Excel files (*.xls)|*.xls";
			dlgOpen.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				// The workbook must have a sheet "Sheet1" with columns named XValue and YValue.
				this.zalnetorChart.Series["Series1"].Source = new ChartDataSource(
					dlgOpen.FileName, "Sheet1", "XValue", new string[]{"YValue"});
				this.zalnetorChart.Refresh();
			}
		}
	}
}
