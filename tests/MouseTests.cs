/*
 * Drives the chart's protected mouse handlers through reflection to check wheel zoom, left-drag
 * scrolling and tool-tip hit testing. The chart holds points y = x for x from 0 to 10. Pointer
 * positions come from the axes' ToAbsolutePosition and ToAbsoluteLength, so they follow the
 * chart's own layout rather than fixed pixels.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZALNETOR.Chart;
using Xunit;

public class MouseTests
{
	/// <summary>
	/// The handler must be named as a method declared on Control, such as "OnMouseWheel". The click
	/// count is 0, and delta matters only to the wheel.
	/// </summary>
	static void Raise(Control control, string handler, MouseButtons button, int x, int y, int delta)
	{
		typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(control, new object[] { new MouseEventArgs(button, 0, x, y, delta) });
	}

	static ZALNETORChart ChartWithData()
	{
		ZALNETORChart chart = ChartTests.NewChart();
		// Eleven points from 0 to 10 give both axes an automatic range of 0 to 10, which the
		// zoom-out asserts return to.
		for (int i = 0; i <= 10; i++)
			chart["S"].ChartPoints.AddXYValues(i, i);
		return chart;
	}

	[Fact]
	public void WheelZoomsAroundThePointerAndZoomingOutEndsTheZoom()
	{
		ZALNETORChart chart = ChartWithData();
		AxisX axis = chart.WorkArea.AxisX;
		Point center = Point.Round(new PointF(axis.ToAbsolutePosition(5), chart.WorkArea.AxisY.ToAbsolutePosition(5)));

		// One notch in (delta 120) at value 5 narrows 0–10 to roughly 1–9 on both axes. The
		// InRange bounds allow half a unit either way.
		Raise(chart, "OnMouseWheel", MouseButtons.None, center.X, center.Y, 120);

		Assert.True(axis.IsZoomed && chart.WorkArea.AxisY.IsZoomed);
		Assert.InRange(axis.AutoMin, 0.5f, 1.5f);
		Assert.InRange(axis.AutoMax, 8.5f, 9.5f);
		// While zoomed, the first tick position must still fall on a multiple of the major step.
		Assert.Equal(0f, axis.m_startTickPos % axis.MajorTick.AutoStep, 3);

		// Two notches out go past the full range, which ends the zoom and restores 0–10.
		Raise(chart, "OnMouseWheel", MouseButtons.None, center.X, center.Y, -120);
		Raise(chart, "OnMouseWheel", MouseButtons.None, center.X, center.Y, -120);
		Assert.False(axis.IsZoomed);
		Assert.Equal(0f, axis.AutoMin);
		Assert.Equal(10f, axis.AutoMax);
	}

	[Fact]
	public void LeftDragMovesTheShownRange()
	{
		ZALNETORChart chart = ChartWithData();
		AxisX axis = chart.WorkArea.AxisX;
		int x = (int)axis.ToAbsolutePosition(5), y = (int)chart.WorkArea.AxisY.ToAbsolutePosition(5);
		float oneUnit = axis.ToAbsoluteLength(1);

		Raise(chart, "OnMouseDown", MouseButtons.Left, x, y, 0);
		// Dragging two units to the right shifts the range left, from 0–10 to -2–8. The move is
		// horizontal only, so the Y axis stays unzoomed.
		Raise(chart, "OnMouseMove", MouseButtons.Left, x + (int)(2 * oneUnit), y, 0);
		Raise(chart, "OnMouseUp", MouseButtons.Left, x + (int)(2 * oneUnit), y, 0);

		Assert.True(axis.IsZoomed);
		Assert.Equal(-2f, axis.AutoMin, 0);
		Assert.Equal(8f, axis.AutoMax, 0);
		Assert.False(chart.WorkArea.AxisY.IsZoomed);

		// With MouseScrolling off, a further 50-pixel drag leaves the range at -2.
		chart.MouseScrolling = false;
		Raise(chart, "OnMouseDown", MouseButtons.Left, x, y, 0);
		Raise(chart, "OnMouseMove", MouseButtons.Left, x + 50, y, 0);
		Assert.Equal(-2f, axis.AutoMin, 0);
	}

	[Fact]
	public void ToolTipTextIsFoundOverThePointsOfAShownSeriesOnly()
	{
		ZALNETORChart chart = ChartWithData();
		Series series = chart["S"];
		series.ToolTipText = "tip";
		Series later = chart["Later"];
		later.ToolTipText = "later";
		for (int i = 1; i <= 3; i++)
			later.ChartPoints.AddXYValues(i, 8);
		// The chart is drawn before the hit tests, and the point positions are taken from
		// BaseRenderer.
		ChartTests.Draw(chart);
		PointF point = BaseRenderer.GetAbsoluteCoordinates(series.ChartPoints[3], series);

		Assert.Equal("tip", chart.GetToolTipText(Point.Round(point)));
		// Ten pixels off diagonally from the point already finds no tip.
		Assert.Null(chart.GetToolTipText(Point.Round(new PointF(point.X + 10, point.Y + 10))));
		foreach (ChartPoint laterPoint in later.ChartPoints)
			Assert.Equal("later", chart.GetToolTipText(Point.Round(BaseRenderer.GetAbsoluteCoordinates(laterPoint, later))));

		PointF laterFirst = BaseRenderer.GetAbsoluteCoordinates(later.ChartPoints[0], later);
		// After the series is removed, or the other series is hidden, the same positions yield
		// null.
		chart.Series.Remove(later);
		Assert.Null(chart.GetToolTipText(Point.Round(laterFirst)));
		series.IsVisible = false;
		Assert.Null(chart.GetToolTipText(Point.Round(point)));
	}
}
