/*
 * Draws horizontal stacked bars for several series, with categories along the Y axis and bar
 * lengths along the X axis. For each point, GetTotalYValue sums the absolute first y values of all
 * series at that x. GetOffset sums the earlier series' same-sign values to find where this bar
 * starts in its stack. Bar length and offset are both scaled by a factor derived from that total.
 * A series' position in the list sets both its stack order and its side-by-side slot.
 */
using System;
using System.Drawing;
using System.Collections;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for StackedBar100Renderer.
	/// </summary>
	internal class StackedBar100Renderer : BaseRenderer
	{
		internal static void Render(ArrayList seriesCollection, Graphics3D g)
		{
			RenderSeries(seriesCollection,g);

			int seriesNumber = 0;
			foreach(Series series in seriesCollection)
			{
				int minp = series.PropertiesHolder.GetIntValue(ChartTypeProperties.MinPixelPointWidth);
				int maxp = series.PropertiesHolder.GetIntValue(ChartTypeProperties.MaxPixelPointWidth);
				float relative = series.PropertiesHolder.GetFloatValue(ChartTypeProperties.RelativePointWidth);
				float Width = 0;
				// Bar thickness is RelativePointWidth times one Y-axis unit in pixels. With
				// side-by-side drawing, each series gets an equal share and is shifted by its
				// index. Example: a 40 px unit, relative 0.8 and two series give Width 16 and
				// offsets 0 and 16.
				float WidthUnit = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength(1)*relative;
				//Side by side implementation
				bool sideBySide = series.PropertiesHolder.GetBoolValue(ChartTypeProperties.SideBySideDrawing);
				float offsetSideBySide = 0;
				if(sideBySide)
				{
					Width = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength(1)*relative / seriesCollection.Count ;
					offsetSideBySide = seriesNumber*Width;
				}
				else
				{
					Width = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength(1)*relative;
				}
			
				//Minp-Maxp
				if(minp > 0 || maxp > 0)
				{
					// When a pixel limit is set, the adjusted width also rebuilds WidthUnit and
					// the side-by-side offsets, so the slots stay contiguous.
					Width = ColumnRenderer.GetCorrectWidth(Width,minp,maxp);
					WidthUnit = sideBySide ? Width * seriesCollection.Count : Width;
					offsetSideBySide = sideBySide ? seriesNumber*Width : 0;
				}
				
				for(int i=0;i<series.ChartPoints.Count ;i++)
				{
					ChartPoint chartPoint = series.ChartPoints[i];
				
					float totalYVal = GetTotalYValue(seriesCollection, chartPoint.XValue);
					AxisX axisX = series.SeriesCollection.Chart.WorkArea.AxisX;
					totalYVal = axisX.ToAbsoluteLength(totalYVal);

					PointF point1 = PointF.Empty;
					point1.X = BaseRenderer.GetAbsoluteXCoordinate(0, series);
					point1.Y = BaseRenderer.GetAbsoluteYCoordinate(chartPoint.XValue, series);
					
					// A zero total would divide by zero, so the factor falls back to 0 and the bar
					// has zero length.
					float	KBarWidth = totalYVal == 0 ? 0 : (axisX.EndValue - point1.X) / totalYVal;
					float Offset = GetOffset(seriesCollection, chartPoint, seriesNumber);
					Offset *= KBarWidth;
					
					PointF point2 = PointF.Empty;
					point2.X = BaseRenderer.GetAbsoluteXCoordinate(chartPoint.YValues[0], series);
					point2.Y = BaseRenderer.GetAbsoluteYCoordinate(chartPoint.XValue, series);


					float tempBarWitdh = (point1.X - point2.X) * KBarWidth;

					point2.X = point1.X + tempBarWitdh;

					float pixOffset  = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(Offset);

					float barHalfWidth = WidthUnit / 2;
					RectangleF barRect;
					// Non-negative values grow right from the zero line; negative values are
					// placed to its left with the same length.
					if(chartPoint.YValues[0] >= 0)
						barRect = new System.Drawing.RectangleF(
							point1.X + pixOffset, 
							point1.Y - barHalfWidth  + offsetSideBySide ,
							Math.Abs(point2.X - point1.X), Width);
					else
						barRect = new System.Drawing.RectangleF(
							point1.X - Math.Abs(point2.X - point1.X) + pixOffset, 
							point1.Y - barHalfWidth + offsetSideBySide , 
							Math.Abs(point2.X - point1.X),Width);

					using(Brush br = new SolidBrush(series.Color))
					{						
						g.FillRectangle(br, barRect);
					}

					using(Pen pen = series.GetPen())
					{ 
						g.DrawRectangle( pen, barRect );
					}
				}
				seriesNumber++;
			}

		}

		/// <summary>
		/// Positive and negative values stack separately. With earlier values 3, -2 and 5 at the
		/// same x, a positive point gets offset 8.
		/// </summary>
		private static float GetOffset(ArrayList seriesCollection, ChartPoint cp, int serieNumber)
		{
			int index = 0;
			float tempOffset = 0;
			foreach(Series series in seriesCollection)
			{
				if( index == serieNumber )
					break;

				for(int i=0; i<series.ChartPoints.Count; i++)
				{
					ChartPoint tempCp = series.ChartPoints[i];
					if((tempCp.XValue == cp.XValue)&&(Math.Sign(tempCp.YValues[0]) == Math.Sign(cp.YValues[0])))
					{
						tempOffset += tempCp.YValues[0];
					}
				}
				index++;
			}
			return tempOffset;
		}	

		private static float GetTotalXValue(ArrayList seriesColl, float yValue)
		{
			float totalXVal = 0;

			foreach(Series s in seriesColl)
			{
				ChartPoint cp = s.ChartPoints.GetByYValue(yValue);
				if(cp != null)
					totalXVal += Math.Abs(cp.XValue);
			}
			return totalXVal;
		}

		/// <summary>
		/// A series without a point at xValue gets null from the indexer and adds nothing to the
		/// total.
		/// </summary>
		private static float GetTotalYValue(ArrayList seriesColl, float xValue)
		{
			float totalYVal = 0;

			foreach(Series s in seriesColl)
			{
				ChartPoint cp = s.ChartPoints[xValue];
				if( cp != null )
					totalYVal += Math.Abs(cp.YValues[0]);
			}
			return totalYVal;
		}
	}
}
