/*
 * Draws a set of series as horizontal bars. Values run along the X axis and categories along the Y
 * axis. One baseline is computed once from the X axis range and shared by all series. Each series
 * then gets a bar thickness and an offset within its category band, and every point is drawn as a
 * shadow, then a fill, then an outline.
 */
using System;
using System.Drawing;
using System.Collections;

namespace ZALNETOR.Chart
{
	internal class BarRenderer : BaseRenderer
	{		
		internal static void Render (ArrayList series, Graphics3D g)
		{
			// Zero-based position of the series being drawn; in side-by-side mode it decides how
			// far its bar is shifted within the category band.
			int currentSeries = 0;
			AxisX xAxis = ((Series) series[0]).SeriesCollection.Chart.WorkArea.AxisX;
			
			// The baseline the bars start from. If the axis range crosses zero (min times max is
			// negative), bars start at 0. If the whole range is negative, they start at the
			// maximum; otherwise at the minimum.
			PointF xPositionCalculated = PointF.Empty; 
			if (xAxis.AutoMin * xAxis.AutoMax < 0) {
				xPositionCalculated.X = GetAbsoluteXCoordinate (0f, (Series) series[0]);
			} else if (xAxis.AutoMax < 0) {
				xPositionCalculated.X = GetAbsoluteXCoordinate (xAxis.AutoMax, (Series) series[0]);
			} else {
				xPositionCalculated.X = GetAbsoluteXCoordinate (xAxis.AutoMin, (Series) series[0]);
			}
			
			foreach (Series currentSer in series)
			{
				BaseRenderer.RenderSeries (currentSer, g);
			
				int minWidth = currentSer.PropertiesHolder.GetIntValue (ChartTypeProperties.MinPixelPointWidth);
				int maxWidth = currentSer.PropertiesHolder.GetIntValue (ChartTypeProperties.MaxPixelPointWidth);

				float relativePointWidth = currentSer.PropertiesHolder.GetFloatValue (ChartTypeProperties.RelativePointWidth);
				float pointWidth = 0;
				// Band height for one category: the pixel length of one Y unit scaled by the
				// relative width, e.g. 60 px * 0.8 = 48 px.
				float categoryWidth = (currentSer.SeriesCollection.Chart.WorkArea.AxisY).ToAbsoluteLength (1) * relativePointWidth;
				bool sideBySideDrawing = currentSer.PropertiesHolder.GetBoolValue (ChartTypeProperties.SideBySideDrawing);
				float pointMargin = 0f;
			
				if (sideBySideDrawing)
				{
					// Side by side, the band is split evenly among the series. With 48 px and 3
					// series each bar is 16 px, and the third series (index 2) is offset by 32 px.
					pointWidth = (currentSer.SeriesCollection.Chart.WorkArea.AxisY).ToAbsoluteLength (1) * relativePointWidth / series.Count;
					pointMargin = currentSeries * pointWidth;
				}
				else
				{
					pointWidth = (currentSer.SeriesCollection.Chart.WorkArea.AxisY).ToAbsoluteLength (1) * relativePointWidth;
				}
				
				// A pixel limit overrides the relative width, and the band is rebuilt from the
				// clamped bar width so the offsets stay consistent.
				if (minWidth > 0 || maxWidth > 0) {
					pointWidth = GetCorrectWidth (pointWidth, minWidth, maxWidth);
					categoryWidth = sideBySideDrawing ? pointWidth * series.Count : pointWidth;
					pointMargin = sideBySideDrawing ? currentSeries * pointWidth : 0f;
				}

				for (int i = 0; i < currentSer.ChartPoints.Count; i ++)
				{
					ChartPoint point = currentSer.ChartPoints[i];
					
					PointF yPositionCalculated = PointF.Empty;
					yPositionCalculated.X = GetAbsoluteXCoordinate (point.yValuesEmpty[0], currentSer);
					yPositionCalculated.Y = GetAbsoluteYCoordinate (point.XValue, currentSer);
					
					float halfOfcategoryWidth = categoryWidth / 2f;
					
					// Only the Y of the shared baseline changes per point; its X stays the value
					// computed before the loop.
					xPositionCalculated.Y = GetAbsoluteYCoordinate (point.XValue, currentSer);
					
					RectangleF bar;
					// Positive values extend right from the baseline; others extend left by the
					// same distance. Y starts at the band's top edge plus this series' offset:
					// center - 24 + 32 places the third bar 8 to 24 px below the center.
					if (point.YValues[0] > 0) {
						bar = new RectangleF (xPositionCalculated.X, xPositionCalculated.Y - halfOfcategoryWidth + pointMargin, Math.Abs (yPositionCalculated.X - xPositionCalculated.X), pointWidth);
					} else {
						bar = new RectangleF (xPositionCalculated.X - Math.Abs (yPositionCalculated.X - xPositionCalculated.X), xPositionCalculated.Y - halfOfcategoryWidth + pointMargin, Math.Abs (yPositionCalculated.X - xPositionCalculated.X), pointWidth);
					}
					
					// The shadow is drawn before the bar, so the bar covers all of it except the
					// part shifted right and down by the indent.
					if (currentSer.ShadowStyleInner.IsVisible) {
						using (Brush shadowBrush = new SolidBrush (currentSer.ShadowStyleInner.OpacityColor)) {
							RectangleF shadowBar = new RectangleF (bar.X + currentSer.ShadowStyleInner.Indent, bar.Y + currentSer.ShadowStyleInner.Indent, bar.Width, bar.Height);
							g.FillRectangle (shadowBrush, shadowBar);
						}
					}
					
					using (Brush brush = point.Empty ? currentSer.GetEmptyBrush () : new SolidBrush (currentSer.Color)) {
						g.FillRectangle (brush, bar);
					}
					
					using (Pen pen = currentSer.GetPen()) {
						g.DrawRectangle (pen, bar);
					}
				}
				currentSeries ++;
			}
		}
			
		/// <summary>
		/// Clamps a width into [minWidth, maxWidth], where a maxWidth of 0 means no upper limit.
		/// The upper limit is checked first, so 30 with limits 10 and 20 gives 20. 5 with limits 10
		/// and 0 gives 10.
		/// </summary>
		internal static float GetCorrectWidth(float width, float minWidth, float maxWidth)
		{
			if (width > maxWidth) {
				if (maxWidth != 0)
					return maxWidth;
				else 
					return width;
			}
			else if (width < minWidth) {
				return minWidth;
			} else {
				return width;
			}
		}
	}
}
