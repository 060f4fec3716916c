/*
 * Draws column charts: for each series it works out a bar width from the X axis length of one unit
 * and the series' relative point width. In side-by-side mode that width is shared among all
 * series, and it may be clamped to pixel limits. Each visible point then becomes a rectangle
 * between its Y position and the Y of value zero, with an optional offset shadow, a fill and an
 * outline.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Renderer for Column Type.
	/// </summary>
	internal class ColumnRenderer : BaseRenderer
	{
		/// <summary>
		/// Make drawing on graph.
		/// </summary>
		/// <param name="series">Series to render.</param>
		/// <param name="g">Graphics to draw on.</param>
		internal static void Render(ArrayList series, Graphics3D g)
		{
			// Position of the series in the list, used to shift its bars sideways in side-by-side
			// mode.
			int seriesIndex = 0;
			foreach(Series s in series)
			{
				BaseRenderer.RenderSeries(s, g);
				int minPixelWidth = s.PropertiesHolder.GetIntValue(ChartTypeProperties.MinPixelPointWidth);
				int maxPixelWidth = s.PropertiesHolder.GetIntValue(ChartTypeProperties.MaxPixelPointWidth);
				float relativeOnOneX = s.PropertiesHolder.GetFloatValue(ChartTypeProperties.RelativePointWidth);
				float widthOnX = 0;
				float onePointWidth = s.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativeOnOneX;
				bool sideBySide = s.PropertiesHolder.GetBoolValue(ChartTypeProperties.SideBySideDrawing);
				float sliderSideBySide = 0;
				if(sideBySide)
				{
					// For example, a unit of 60 pixels with relative width 0.8 and 3 series gives
					// 16-pixel bars, and the third series is shifted by 32.
					widthOnX = s.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativeOnOneX / series.Count;
					sliderSideBySide = seriesIndex * widthOnX;
				}
				else
				{
					widthOnX = s.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativeOnOneX;
				}
				// Clamping only runs when at least one pixel limit is positive.
				if(minPixelWidth > 0 || maxPixelWidth > 0)
				{
					widthOnX = GetCorrectWidth(widthOnX, minPixelWidth, maxPixelWidth);
					// The group width is rebuilt from the clamped bar width so that halfWidth
					// still centers the whole group on the X value.
					onePointWidth = sideBySide ? widthOnX * series.Count : widthOnX;
					sliderSideBySide = sideBySide ? seriesIndex * widthOnX : 0;
				}
				for(int pointIndex = 0; pointIndex < s.ChartPoints.Count; pointIndex++)
				{		
					ChartPoint point = s.ChartPoints[pointIndex];
					PointF absCoordinates = BaseRenderer.GetAbsoluteCoordinates(point, s);
					if(!absCoordinates.IsEmpty)
					{
						float halfWidth = onePointWidth / 2;
						PointF absolute0Coordinates = BaseRenderer.GetAbsoluteCoordinates(point.XValue, 0, s);
						RectangleF rectangle;
						// Empty points drawn as averages use the same rectangle as positive
						// values, starting at the point's own Y rather than at the zero line.
						if(point.YValues[0] > 0 || (point.Empty && s.EmptyPointType == EmptyChartPointType.Average))
						{
							rectangle = new RectangleF(absCoordinates.X - halfWidth + sliderSideBySide, absCoordinates.Y, widthOnX, Math.Abs(absolute0Coordinates.Y - absCoordinates.Y));
						}
						else
						{
							rectangle = new RectangleF(absCoordinates.X - halfWidth + sliderSideBySide, absolute0Coordinates.Y, widthOnX, Math.Abs(absCoordinates.Y - absolute0Coordinates.Y));
						}

						if(s.ShadowStyleInner.IsVisible)
						{
							using(Brush shadow = new SolidBrush(s.ShadowStyleInner.OpacityColor))
							{
								RectangleF rectangleShadow = new RectangleF(rectangle.X + s.ShadowStyleInner.Indent, rectangle.Y + s.ShadowStyleInner.Indent, rectangle.Width, rectangle.Height);
								g.FillRectangle(shadow, rectangleShadow);
							}
						}
						using(Brush brush = point.Empty ? s.GetEmptyBrush() : new SolidBrush(s.Color))
						{
							g.FillRectangle(brush, rectangle);
						}
						using(Pen pen = point.Empty ? point.GetEmptyPen() : s.GetPen())
						{
							g.DrawRectangle(pen, rectangle);
						}
					}
				}
				seriesIndex++;
			}
		}

		/// <summary>
		/// Get correct width, using Max and Min values. If width is bigger then maximum returns max, if is less then minimum returns min, else source.
		/// </summary>
		/// <param name="width">Source width.</param>
		/// <param name="minWidth">Minimum allowed width.</param>
		/// <param name="maxWidth">Maximum allowed width.</param>
		internal static float GetCorrectWidth(float width, float minWidth, float maxWidth)
		{
			// A maxWidth of zero means no upper limit, so width 50 with max 40 gives 40, but with
			// max 0 it stays 50.
			if(width > maxWidth)
			{
				if(maxWidth != 0)
					return maxWidth;
				else
					return width;
			}
			else
			{
				// A minWidth of zero never raises a non-negative width.
				if(width < minWidth)
					return minWidth;
				else
					return width;
			}
		}
	}
}
