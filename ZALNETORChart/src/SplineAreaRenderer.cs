/*
 * Draws a spline area chart for one series as one filled segment per pair of neighbouring points.
 * Render asks GetSplineAreaPath for each segment. That helper drops duplicate x values, maps the
 * remaining points to the screen and smooths them with Mesh.Spline2D between the segment's start
 * and end. It then closes the curve down to the y = 0 line. It also hands back a shadow polygon
 * through a ref path and the filtered point count through a ref int, which Render uses to stop.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for SplineAreaRenderer.
	/// </summary>
	internal class SplineAreaRenderer : BaseRenderer
	{
		/// <summary>
		/// Renders the ChartCollection
		/// </summary>
		/// <param name="series"></param>
		/// <param name="g"></param>
		internal static void Render(Series series, Graphics3D g)
		{
			if( series.ChartPoints.Count < 2 )
				return;

			RenderSeries(series, g);

			Brush br;
			Brush brLine = new SolidBrush(series.GetOpacityPen().Color);
			Brush brShadow = new SolidBrush(series.ShadowStyle.Color);
			int startSegment = 0;
			bool startSerieWithTheSameValues = true;
			for( int i = 1; i < series.ChartPoints.Count; i++ )
			{
				if(series.ChartPoints[i].xValue!=series.ChartPoints[0].xValue)
				{
					startSerieWithTheSameValues = false;
				}
			}
			// Nothing is drawn when every point has the first point's x value, because no segment
			// would have any width.
			if(startSerieWithTheSameValues == true)
				return;
			
			// startSegment is 0 on the first pass, so the break can only fire after
			// GetSplineAreaPath has set it to the filtered count n. Example: x values 1,1,2,3
			// filter to 3 points, so segments 0 and 1 are drawn and q = 2 breaks.
			for(int q=0;q < series.ChartPoints.Count-1;q++)
			{
				if (q == startSegment-1)
					break;
				GraphicsPath gpTheSingle = new GraphicsPath();
				GraphicsPath gpPath = GetSplineAreaPath(series,ref startSegment,ref gpTheSingle, false, q, q+1);
									
				
				// A segment touching an empty point is filled and outlined with the first point's
				// empty brush and gets no shadow.
				if(series.ChartPoints[q].Empty ||
					series.ChartPoints[q+1].Empty)
				{
					br = series.ChartPoints[q].GetEmptyBrush();
					g.FillPath(br, gpPath);
					using(Pen emptyPen = new Pen(br))
						g.DrawPath(emptyPen, gpPath);
					br.Dispose();
				}
				else
				{
					if(series.ShadowStyle.IsVisible)
						g.FillPath(brShadow, gpTheSingle);					
					g.FillPath(brLine, gpPath);
					using(Pen pen = series.GetPen())
						g.DrawPath(pen, gpPath);
				}
				gpTheSingle.Dispose();
				gpPath.Dispose();
			}
			brLine.Dispose();
			brShadow.Dispose();
		}

		private static GraphicsPath GetSplineAreaPath( Series series, ref int n, ref GraphicsPath gpShadow, bool shadow, int start, int end)
		{
			ChartPoint[] unorderedChart = new ChartPoint[series.ChartPoints.Count];
			{
				for(int i =0 ; i< series.ChartPoints.Count; i++)
				{
					unorderedChart[i] = series.ChartPoints[i];
				}
			}

			ArrayList tempChart = new ArrayList();
			// Of each run of points sharing an x value only the last is kept, and the final point
			// is always added. For example, x values 1,1,2 keep the second and third points.
			for(int j =0;j< unorderedChart.Length-1;j++)
			{
				if(unorderedChart[j].xValue != unorderedChart[j+1].xValue )
				{
					tempChart.Add(unorderedChart[j]);
				}

				if(j == series.ChartPoints.Count-2)
				{
					//add last element
					tempChart.Add(unorderedChart[j+1]);					
				}
			}
			ChartPoint[] chart = (ChartPoint[])tempChart.ToArray(typeof(ChartPoint));
		

            PointF[] points = new PointF[chart.Length];
			n = points.Length;

			for( int index = 0; index < chart.Length; index++ )
			{
				ChartPoint chartPoint = chart[index];
				PointF point2D = BaseRenderer.GetAbsoluteCoordinates(chartPoint,series);

				points[index].X = point2D.X;
                points[index].Y = point2D.Y;
			}
			
			int tension = Convert.ToInt32(series[ChartTypeProperties.SplineTension]);
			PointF[] pointsWithTensions = Mesh.Spline2D(points, tension, start, end);
			
			PointF[] pointFShadow = new PointF[pointsWithTensions.Length + 2];
			PointF[] areaPolygon = new PointF[pointsWithTensions.Length + 2];

			//point at y = 0 value
			PointF point2Dzero;
			// The baseline is the screen position of value 0 at the first point's x, and it is
			// used for both bottom corners.
			ChartPoint ch = new ChartPoint();
			ch.xValue = series.ChartPoints[0].xValue;
			ch.yValuesEmpty[0] = 0;
			point2Dzero = BaseRenderer.GetAbsoluteCoordinates(ch,series);

			
			int size = pointsWithTensions.Length+1;
			for( int index = 0; index < pointsWithTensions.Length; index++ )
			{
				areaPolygon[index+1].X = pointsWithTensions[index].X;
				areaPolygon[index+1].Y = pointsWithTensions[index].Y;
			}

			
			areaPolygon[0].X = pointsWithTensions[0].X;
			areaPolygon[0].Y = point2Dzero.Y;
			
			// size is the last polygon index, so the closing corner sits under the last curve
			// point.
			areaPolygon[size].X = pointsWithTensions[size-2].X;
			areaPolygon[size].Y = point2Dzero.Y;

			for( int index = 0; index < areaPolygon.Length; index++ )
			{
				// The shadow is the same polygon moved by Indent both right and down.
				pointFShadow[index].X = areaPolygon[index].X + series.ShadowStyleInner.Indent;
				pointFShadow[index].Y = areaPolygon[index].Y + series.ShadowStyleInner.Indent;	
			}
			
			GraphicsPath gp = new GraphicsPath();

			gp.AddPolygon(areaPolygon);
			gpShadow.AddPolygon(pointFShadow);

			return gp;
		}
	}
}
