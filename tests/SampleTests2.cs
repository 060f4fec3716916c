/*
 * Covers more viewer sample pages in the same way as SampleTests1: borders, work-area filling,
 * grids, legend, markers, tick marks, and adding and removing a series. Each test sets private
 * controls and checks chart properties and Snapshot pixels. IsRed and IsBlue classify colours by
 * loose thresholds instead of exact values.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SamplesViewer;
using SamplesViewer.Contols;
using ZALNETOR.Chart;
using Xunit;
using static TestHelpers;

public class SampleTests2
{
	/// <summary>
	/// Thresholds rather than exact matches, so near-pure red or blue pixels also count.
	/// </summary>
	static bool IsRed(Color c) { return c.R > 200 && c.G < 80 && c.B < 80; }

	static bool IsBlue(Color c) { return c.B > 200 && c.R < 60 && c.G < 60; }

	[Fact]
	public void BordersSampleStylesAndHidesTheBordersOfTheChosenElement()
	{
		using (ChartBordersSample sample = new ChartBordersSample())
		{
			ZALNETORBordersStyleControl bStyle = Field<ZALNETORBordersStyleControl>(sample, "bStyle");
			// Index 3 of the element combo picks the legend, as the width check on Legend.Borders
			// shows.
			Field<ComboBox>(sample, "cbElements").SelectedIndex = 3;
			bStyle.ColorBox.CurrentColor = Color.Blue;
			bStyle.LineWidth.Text = "4";
			Assert.Equal(4, sample.zalnetorChart.Legend.Borders.Width);
			Assert.True(CountPixels(sample.zalnetorChart.Snapshot, IsBlue) > 0);

			// Hiding acts only on the chosen element, so the chart's own borders stay visible. No
			// blue remains, so all of it came from the legend border.
			bStyle.IsVisible.Checked = false;

			Assert.True(sample.zalnetorChart.Borders.IsVisible);
			Assert.Equal(0, CountPixels(sample.zalnetorChart.Snapshot, IsBlue));
		}
	}

	[Fact]
	public void WorkAreaSampleFillsHalfTransparentAndUpDownMakesItOpaque()
	{
		using (ChartWorkAreaSample sample = new ChartWorkAreaSample())
		{
			Series series = sample.zalnetorChart["Series2"];
			// Colour style 2 sets 50% opacity. The pixel at (11.5, 7.5) must then mix blue with
			// the background, with blue above 200 and red between 60 and 200.
			Field<ComboBox>(sample, "cbColorStyles").SelectedIndex = 2;
			Assert.Equal(50d, sample.zalnetorChart.WorkArea.Filling.Opacity);
			Color half = Pixel(series, 11.5f, 7.5f);
			Assert.True(half.B > 200 && half.R > 60 && half.R < 200, half.ToString());

			// At 100 the same pixel must pass IsBlue.
			Field<NumericUpDown>(sample, "numericUpDown1").Value = 100;

			Assert.True(IsBlue(Pixel(series, 11.5f, 7.5f)));
		}
	}

	[Fact]
	public void GridSampleShowsAndColoursTheChosenGrid()
	{
		using (GridSample sample = new GridSample())
		{
			// Index 1 in both combos makes the Y minor grid visible, while the X minor grid stays
			// hidden.
			Field<ComboBox>(sample, "comboBox1").SelectedIndex = 1;
			Field<ComboBox>(sample, "comboBox2").SelectedIndex = 1;
			Field<CheckBox>(sample, "chbVisible").Checked = true;
			Field<ZALNETORLineStyleControl>(sample, "zalnetorLineStyleControl1").LineColor.CurrentColor = Color.Red;

			Assert.True(sample.zalnetorChart.WorkArea.AxisY.MinorGrid.Visible);
			Assert.False(sample.zalnetorChart.WorkArea.AxisX.MinorGrid.Visible);
			// dotted one-pixel lines: red blended with the work area's pale goldenrod
			Assert.True(CountPixels(sample.zalnetorChart.Snapshot, c => c.R > 200 && c.G < 170 && Math.Abs(c.G - c.B) < 60) > 100);
		}
	}

	[Fact]
	public void LegendSampleLocationComboDocksOrHidesTheLegend()
	{
		using (LegendSample sample = new LegendSample())
		{
			// The legend is recognised by exact DarkOrange. None shows at first, and docking at
			// the bottom must draw over 1000 such pixels.
			Func<Color, bool> isLegend = c => c.ToArgb() == Color.DarkOrange.ToArgb();
			ComboBox location = Field<ComboBox>(sample, "cbLocation");
			Assert.Equal(0, CountPixels(sample.zalnetorChart.Snapshot, isLegend));

			location.SelectedItem = LegendDocking.Bottom;

			Assert.Equal(LegendDocking.Bottom, sample.zalnetorChart.Legend.Docking);
			Assert.True(CountPixels(sample.zalnetorChart.Snapshot, isLegend) > 1000);
		}
	}

	[Fact]
	public void MarkerSampleTypeComboMarksTheFirstPointOrAllPoints()
	{
		using (MarkerSample sample = new MarkerSample())
		{
			ChartPointsCollection points = sample.zalnetorChart["Series2"].ChartPoints;
			// With the check box checked, the chosen type goes to the first point only, and
			// points[1] keeps Circle. Unchecking applies it to all points, with a green border, as
			// points[6] shows.
			Field<ComboBox>(sample, "cbType2").SelectedItem = MarkerType.Star;
			Assert.Equal(MarkerType.Star, points[0].Marker.Type);
			Assert.Equal(MarkerType.Circle, points[1].Marker.Type);

			Field<CheckBox>(sample, "checkBox2").Checked = false;

			Assert.Equal(MarkerType.Star, points[6].Marker.Type);
			Assert.Equal(Color.Green, points[6].Marker.BorderColor);
		}
	}

	[Fact]
	public void TickMarkSampleStyleAndLengthCombosMoveTheMinorTicksInside()
	{
		using (TickMarkSample sample = new TickMarkSample())
		{
			Series series = sample.zalnetorChart["Series1"];
			// Y's AutoMin is the bottom of the work area, so the tick checked below sits at x =
			// 0.2 on the X axis line.
			float axisY = sample.zalnetorChart.WorkArea.AxisY.AutoMin;
			Field<ComboBox>(sample, "comboBoxLength").SelectedItem = "16";
			Field<ComboBox>(sample, "comboBoxStyle").SelectedItem = TickMarkStyle.Inside;

			Assert.Equal(TickMarkStyle.Inside, sample.zalnetorChart.WorkArea.AxisX.MinorTick.Style);
			PointF tick = BaseRenderer.GetAbsoluteCoordinates(0.2f, axisY, series);
			Bitmap snapshot = (Bitmap)sample.zalnetorChart.Snapshot;
			// Screen y grows downward, so with Inside ticks of length 16, red must appear 5 pixels
			// above the axis and not 5 pixels below it.
			Assert.True(IsRed(snapshot.GetPixel((int)tick.X, (int)tick.Y - 5)));
			Assert.False(IsRed(snapshot.GetPixel((int)tick.X, (int)tick.Y + 5)));
		}
	}

	[Fact]
	public void AddingAndRemovingSampleButtonsAddAndRemoveTheSpline()
	{
		using (AddingAndRemovingSample sample = new AddingAndRemovingSample())
		{
			Field<Button>(sample, "buttonAddSpline").PerformClick();
			Field<Button>(sample, "buttonAddSpline").PerformClick();
			// After two clicks the chart holds two series and red is drawn. The remove click must
			// drop "Spline" and leave no red pixel.
			Assert.Equal(2, sample.zalnetorChart.Series.Count);
			Assert.True(CountPixels(sample.zalnetorChart.Snapshot, IsRed) > 0);

			Field<Button>(sample, "buttonRemoveSpline").PerformClick();

			Assert.False(sample.zalnetorChart.Series.Contains("Spline"));
			Assert.Equal(0, CountPixels(sample.zalnetorChart.Snapshot, IsRed));
		}
	}
}
