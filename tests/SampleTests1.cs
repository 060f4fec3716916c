/*
 * Builds sample pages of the viewer and changes their private controls through TestHelpers.Field.
 * Each test then checks both the chart property the control sets and the rendered Snapshot.
 * Snapshots are judged by pixel colour at value-space points via Pixel, by CountPixels with a
 * colour predicate, or by the number of distinct colours.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using SamplesViewer;
using SamplesViewer.Contols;
using ZALNETOR.Chart;
using Xunit;
using static TestHelpers;

public class SampleTests1
{
	/// <summary>
	/// Distinct ARGB values, using the Hashtable as a set with null values. Antialiasing blends
	/// edges into extra shades, so fewer colours means less smoothing.
	/// </summary>
	static int CountColours(Image image)
	{
		Bitmap bitmap = (Bitmap)image;
		Hashtable colours = new Hashtable();
		for (int x = 0; x < bitmap.Width; x++)
			for (int y = 0; y < bitmap.Height; y++)
				colours[bitmap.GetPixel(x, y).ToArgb()] = null;
		return colours.Count;
	}

	[Fact]
	public void AreaSampleMarginCheckBoxAddsAStepAtBothEndsOfTheXAxis()
	{
		using (AreaSample sample = new AreaSample())
		{
			Axis axisX = sample.zalnetorChart.WorkArea.AxisX;
			float withMargin = axisX.AutoMax;
			// With the margin, AutoMin lies below 0. Unchecking it must bring AutoMin into 0–1 and
			// AutoMax into at least 15 but below the margined maximum.
			Assert.True(axisX.AutoMin < 0);

			Field<CheckBox>(sample, "chbXAxisMarging").Checked = false;

			Assert.True(axisX.AutoMin >= 0 && axisX.AutoMin <= 1);
			Assert.True(axisX.AutoMax >= 15 && axisX.AutoMax < withMargin);
		}
	}

	[Fact]
	public void BarSampleHideSeriesCheckBoxDropsTheSeriesAndItsRange()
	{
		using (BarSample sample = new BarSample())
		{
			ZALNETORChart chart = sample.zalnetorChart;
			// Hiding Series2 lowers the X maximum from 8 to 6, so Series2's points set the upper
			// end.
			Assert.Equal(8f, chart.WorkArea.AxisX.AutoMax);

			Field<CheckBox>(sample, "checkBoxHideSeries2").Checked = false;

			Assert.False(chart["Series2"].IsVisible);
			Assert.Equal(6f, chart.WorkArea.AxisX.AutoMax);
		}
	}

	[Fact]
	public void ColumnSampleSideBySideCheckBoxSplitsOrOverlapsTheColumns()
	{
		using (ColumnSample sample = new ColumnSample())
		{
			Series green = sample.zalnetorChart["Green"];
			// the green column at x = 5 (height 4) stands left of x = 5 when side by side
			Assert.NotEqual(Pixel(green, 4.75f, 2.3f), Pixel(green, 5.25f, 2.3f));

			Field<CheckBox>(sample, "chbSideBySide").Checked = false;

			// The property is read back as the string "False".
			Assert.Equal("False", green[ChartTypeProperties.SideBySideDrawing]);
			Assert.Equal(Pixel(green, 4.75f, 2.3f), Pixel(green, 5.25f, 2.3f));
		}
	}

	/// <summary>
	/// Strong green with little red or blue, so pixels counted as spline line also include parts of
	/// antialiased edges.
	/// </summary>
	static bool IsGreen(Color c) { return c.G > 100 && c.R < 60 && c.B < 60; }

	[Fact]
	public void SplineSampleLineWidthComboWidensTheSpline()
	{
		using (SplineSample sample = new SplineSample())
		{
			int thin = CountPixels(sample.zalnetorChart.Snapshot, IsGreen);

			Field<ZALNETORLineStyleControl>(sample, "zalnetorLineStyleControl1").LineWidth.SelectedItem = "8";

			Assert.Equal(8, sample.zalnetorChart["Spline"].Borders.Width);
			// Width 8 must give more than three times the green pixel count of the default line.
			Assert.True(CountPixels(sample.zalnetorChart.Snapshot, IsGreen) > 3 * thin);
		}
	}

	[Fact]
	public void SplineAreaSampleTensionKeepsTheAreasOnZeroAndLineWidthOutlinesThem()
	{
		using (SplineAreaSample sample = new SplineAreaSample())
		{
			ZALNETORChart chart = sample.zalnetorChart;
			// The up-down value is stored on the series as the string "2". The Y axis minimum
			// stays 0 under that tension.
			Field<NumericUpDown>(sample, "numericUpDown1").Value = 2;
			int before = CountPixels(chart.Snapshot, IsGreen);

			Assert.Equal("2", chart["Light"][ChartTypeProperties.SplineTension]);
			Assert.Equal(0f, chart.WorkArea.AxisY.AutoMin);

			Field<ZALNETORLineStyleControl>(sample, "zalnetorLineStyleControl1").LineWidth.SelectedItem = "16";
			Assert.True(CountPixels(chart.Snapshot, IsGreen) > before);
		}
	}

	[Fact]
	public void AntialiasingSampleCombosSetTheSmoothingModes()
	{
		using (ChartAntialiasingSample sample = new ChartAntialiasingSample())
		{
			ZALNETORChart chart = sample.zalnetorChart;
			// The smooth rendering's colour count is the baseline. Turning off both graphics and
			// text smoothing must produce fewer distinct colours.
			int smooth = CountColours(chart.Snapshot);

			Field<ComboBox>(sample, "cbGraphics").SelectedItem = SmoothingMode.None;
			Field<ComboBox>(sample, "cbText").SelectedItem = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;

			Assert.Equal(SmoothingMode.None, chart.GraphicsSmoothingMode);
			Assert.Equal(System.Drawing.Text.TextRenderingHint.SingleBitPerPixel, chart.TextSmoothingMode);
			Assert.True(CountColours(chart.Snapshot) < smooth);
		}
	}

	[Fact]
	public void BackgroundSampleFillingControlFillsTheWorkAreaSolid()
	{
		using (ChartBackgroundSample sample = new ChartBackgroundSample())
		{
			Series series = sample.zalnetorChart["Series4"];
			ZALNETORFillingStyleControl filling = Field<ZALNETORFillingStyleControl>(sample, "zalnetorFillingStyleControl1");
			// At (27.5, 11) on Series4's axes the background is not yellow before the change.
			Assert.NotEqual(Color.Yellow.ToArgb(), Pixel(series, 27.5f, 11).ToArgb());

			// The style is switched to Solid before the colour is set. The same point must then
			// read exactly yellow.
			filling.DrawingStyle.SelectedItem = FillStyle.Solid;
			filling.SoolidColor.CurrentColor = Color.Yellow;

			Assert.Equal(Color.Yellow.ToArgb(), Pixel(series, 27.5f, 11).ToArgb());
		}
	}
}
