/*
 * Checks the chart control by drawing it to a bitmap and testing pixel colours at positions taken
 * from the renderer's own coordinate mapping. The tests also read legend and work-area rectangles,
 * and set series properties to check their limits. Every test starts from NewChart and renders
 * through Draw.
 */
using System;
using System.Drawing;
using ZALNETOR.Chart;
using Xunit;
using static TestHelpers;

public class ChartTests
{
	/// <summary>
	/// Builds a 400 by 300 chart with its title hidden.
	/// </summary>
	internal static ZALNETORChart NewChart()
	{
		ZALNETORChart chart = new ZALNETORChart();
		chart.Size = new Size(400, 300);
		chart.Title.IsVisible = false;
		return chart;
	}

	/// <summary>
	/// DrawToBitmap renders the control through its paint path into a bitmap of the control's full
	/// size.
	/// </summary>
	internal static Bitmap Draw(ZALNETORChart chart)
	{
		Bitmap bitmap = new Bitmap(chart.Width, chart.Height);
		chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
		return bitmap;
	}

	/// <summary>
	/// Scans the 5 by 5 block from p minus 2 to p plus 2 on each axis, so a mark that is off by a
	/// pixel or two still matches; p must lie at least 2 pixels inside the bitmap.
	/// </summary>
	static bool HasColourNear(Bitmap bitmap, PointF p, Func<Color, bool> match)
	{
		for (int x = (int)p.X - 2; x <= (int)p.X + 2; x++)
			for (int y = (int)p.Y - 2; y <= (int)p.Y + 2; y++)
				if (match(bitmap.GetPixel(x, y)))
					return true;
		return false;
	}

	/// <summary>
	/// Loose thresholds let anti-aliased edge pixels count as red or blue.
	/// </summary>
	static bool IsRed(Color c) { return c.R > 180 && c.G < 90 && c.B < 90; }
	static bool IsBlue(Color c) { return c.B > 180 && c.R < 90 && c.G < 90; }

	[Theory]
	[InlineData(ChartType.Point)]
	[InlineData(ChartType.Line)]
	[InlineData(ChartType.Column)]
	[InlineData(ChartType.Bar)]
	[InlineData(ChartType.Area)]
	[InlineData(ChartType.Spline)]
	[InlineData(ChartType.SplineArea)]
	[InlineData(ChartType.StepLine)]
	public void EachChartTypeShowsItsColourWhereItsPointsAre(ChartType type)
	{
		ZALNETORChart chart = NewChart();
		Series series = chart["S"];
		series.ChartType = type;
		series.Color = Color.Red;
		series.Marker.Color = Color.Red;
		series.Borders.Width = 3;
		series.ShadowStyle.IsVisible = false;
		chart.WorkArea.AxisX.Margin = chart.WorkArea.AxisY.Margin = true;
		float[] ys = { 2, 5, 3, 6 };
		for (int i = 0; i < ys.Length; i++)
			series.ChartPoints.AddXYValues(i + 1, ys[i]);

		Bitmap bitmap = Draw(chart);
		foreach (ChartPoint point in series.ChartPoints)
		{
			// A bar lays its value along the horizontal axis, so the point's plotted Y
			// (yValuesEmpty) is passed as the x argument and its X value as the y.
			PointF p = type == ChartType.Bar
				? BaseRenderer.GetAbsoluteCoordinates(point.yValuesEmpty[0], point.XValue, series)
				: BaseRenderer.GetAbsoluteCoordinates(point, series);
			Assert.True(HasColourNear(bitmap, p, IsRed), type + " at " + p);
		}
	}

	[Fact]
	public void HiddenSeriesIsNotDrawnAndLeavesTheLegend()
	{
		ZALNETORChart chart = NewChart();
		chart["Red"].Color = Color.Red;
		chart["Blue"].Color = Color.Blue;
		chart["Red"].ChartType = chart["Blue"].ChartType = ChartType.Column;
		for (int i = 1; i < 5; i++)
		{
			chart["Red"].ChartPoints.AddXYValues(i, i);
			chart["Blue"].ChartPoints.AddXYValues(i, 5 - i);
		}
		// Blue must be drawn before hiding, and the legend height is recorded first so that the
		// shrink can be compared afterwards.
		Assert.True(CountPixels(Draw(chart), IsBlue) > 0);
		float legendHeight = chart.Legend.WorkRect.Height;

		chart["Blue"].IsVisible = false;

		Assert.Equal(0, CountPixels(Draw(chart), IsBlue));
		Assert.True(CountPixels(Draw(chart), IsRed) > 0);
		Assert.True(chart.Legend.WorkRect.Height < legendHeight);
	}

	[Theory]
	[InlineData(ChartType.Column)]
	[InlineData(ChartType.Bar)]
	public void SideBySideBarsNarrowedByMaxPixelWidthStayCentredOnTheirX(ChartType type)
	{
		ZALNETORChart chart = NewChart();
		Series red = chart["Red"], blue = chart["Blue"];
		red.Color = Color.Red;
		blue.Color = Color.Blue;
		foreach (Series series in new[] { red, blue })
		{
			series.ChartType = type;
			series.ShadowStyle.IsVisible = false;
			// MaxPixelPointWidth is registered as an int from 0 up to int.MaxValue, so "10" passes
			// its boundary check.
			series[ChartTypeProperties.MaxPixelPointWidth] = "10";
			for (int x = 1; x < 4; x++)
				series.ChartPoints.AddXYValues(x, 4);
		}

		Bitmap bitmap = Draw(chart);
		// the pair of 10 pixel bars at x = 2 stands 5 pixels to either side of it, half way up (a bar's x runs down)
		PointF p = BaseRenderer.GetAbsoluteCoordinates(2, 2, red);
		// Five pixels is half of one 10-pixel bar: red sits on the left (or above for Bar) of x =
		// 2, and blue on the right (or below).
		Size step = type == ChartType.Bar ? new Size(0, 5) : new Size(5, 0);
		Assert.True(IsRed(bitmap.GetPixel((int)p.X - step.Width, (int)p.Y - step.Height)));
		Assert.True(IsBlue(bitmap.GetPixel((int)p.X + step.Width, (int)p.Y + step.Height)));
	}

	[Fact]
	public void SeriesMadeAtRuntimeTakesItsSettingsBeforeItJoinsAChart()
	{
		ZALNETORChart chart = NewChart();
		chart["Shown"].ChartPoints.AddXYValues(1, 1);
		Series series = new Series();
		series.Caption = "Runtime";
		series.Color = Color.Blue;
		series.ChartPoints.AddXYValues(2, 3);
		series.ToolTipText = "tip";
		// Every setting, including hiding the series, is made before the series joins a chart.
		// After Add, the chart must find the series by its caption and draw no blue.
		series.IsVisible = false;
		Assert.Equal("Runtime", series.ToString());

		chart.Series.Add(series);

		Assert.Same(series, chart["Runtime"]);
		Assert.Equal(0, CountPixels(Draw(chart), IsBlue));
	}

	[Fact]
	public void LegendDockedTopWrapsItsEntriesIntoRowsWithinTheChart()
	{
		ZALNETORChart chart = NewChart();
		// At 220 pixels wide, four entries cannot fit in one row at the top, so the legend has to
		// wrap and still stay above the work area.
		chart.Width = 220;
		Color[] colours = { Color.Red, Color.Blue, Color.Lime, Color.Magenta };
		for (int i = 0; i < colours.Length; i++)
			chart["Series " + i].Color = colours[i];
		chart.Legend.Docking = LegendDocking.Top;

		RectangleF legend = chart.Legend.WorkRect;
		Assert.True(legend.Right <= chart.Width && legend.Bottom <= chart.WorkArea.WorkRect.Top);
		Bitmap bitmap = Draw(chart);
		using (Bitmap inLegend = bitmap.Clone(Rectangle.Truncate(legend), bitmap.PixelFormat))
			foreach (Color colour in colours)
			{
				// An exact ARGB match counts only the legend swatch pixels, not blended edges.
				int inside = CountPixels(inLegend, c => c.ToArgb() == colour.ToArgb());
				Assert.True(inside > 100, colour + " has " + inside + " pixels in the legend");
			}
	}

	/// <summary>
	/// With Average, the empty point at x = 2 takes (2 + 6) / 2 = 4 from its neighbours; with Zero
	/// it takes 0.
	/// </summary>
	[Theory]
	[InlineData(EmptyChartPointType.Zero, 0f)]
	[InlineData(EmptyChartPointType.Average, 4f)]
	public void EmptyPointLandsWhereItsRulePutsIt(EmptyChartPointType rule, float expected)
	{
		ZALNETORChart chart = NewChart();
		Series series = chart["S"];
		series.ChartType = ChartType.Line;
		series.ChartPoints.AddXYValues(1, 2);
		series.ChartPoints.AddXYValues(2, 10);
		series.ChartPoints.AddXYValues(3, 6);
		series.ChartPoints[1].Empty = true;
		series.EmptyPointType = rule;

		Draw(chart);

		// The plotted value changes, but the stored YValues keeps the 10 that was added.
		Assert.Equal(expected, series.ChartPoints[1].yValuesEmpty[0]);
		Assert.Equal(10f, series.ChartPoints[1].YValues[0]);
	}

	[Fact]
	public void SeriesPropertiesAreCheckedAgainstTheirLimits()
	{
		Series series = NewChart()["S"];

		// Properties takes name=value pairs separated by semicolons.
		series.Properties = "SplineTension=20;SideBySideDrawing=false";
		Assert.Equal("20", series[ChartTypeProperties.SplineTension]);
		Assert.False(series.PropertiesHolder.GetBoolValue(ChartTypeProperties.SideBySideDrawing));

		// "Colour" is not registered, "41" is above the 0..40 range of SplineTension, and "wide"
		// and "maybe" do not parse as a float or a bool.
		Assert.Throws<UnsupportedPropertyException>(() => series["Colour"] = "1");
		Assert.Throws<PropertyOutOfBoundaryException>(() => series[ChartTypeProperties.SplineTension] = "41");
		Assert.Throws<PropertyOutOfBoundaryException>(() => series[ChartTypeProperties.RelativePointWidth] = "wide");
		Assert.Throws<PropertyOutOfBoundaryException>(() => series[ChartTypeProperties.SideBySideDrawing] = "maybe");
		// Assert.Throws matches the exact type, so a pair with no '=' must fail with a plain
		// Exception.
		Assert.Throws<Exception>(() => series.Properties = "SplineTension");
		// The failed sets stored nothing, so the earlier value of 20 is still in place.
		Assert.Equal("20", series[ChartTypeProperties.SplineTension]);
	}
}
