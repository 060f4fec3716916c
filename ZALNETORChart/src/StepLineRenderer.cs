/*
 * Draws a series as a stepped line. It first draws the shadow copy, shifted by the shadow indent,
 * and then the line in the series pen over it. Both use the same path builder, so the two shapes
 * always match.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	internal class StepLineRenderer : BaseRenderer
	{
		internal static void Render (Series series, Graphics3D g)
		{
			BaseRenderer.RenderSeries (series, g);

			if (series.ShadowStyle.IsVisible) {
				using (Pen pen = series.GetShadowPen ()) {
					pen.StartCap = LineCap.Triangle;
					pen.EndCap = LineCap.Triangle;

					GraphicsPath gp = GetStepLinePath (series, true);
					g.DrawPath (pen, gp);
					gp.Dispose ();
				}
			}

			using (Pen pen = series.GetPen ()) {
				pen.StartCap = LineCap.Triangle;
				pen.EndCap = LineCap.Triangle;
							
				GraphicsPath gp = GetStepLinePath (series, false);
			    	g.DrawPath (pen, gp);
				gp.Dispose ();
			}
		}
		
		/// <summary>
		/// For each pair of neighbouring points, the path adds a horizontal segment at the first
		/// point's height and then a vertical drop to the second. For example, (0,10) to (5,20)
		/// gives (0,10)-(5,10) and then (5,10)-(5,20). A series with fewer than two points gives an
		/// empty path.
		/// </summary>
		protected static GraphicsPath GetStepLinePath (Series series, bool shadow)
		{
			GraphicsPath stepLinePath = new GraphicsPath ();
			
			float indent = 0f;
			if (shadow) {
				indent = series.ShadowStyle.Indent;
			}
						
			for (int i = 0; i < series.ChartPoints.Count - 1; i ++) {
	   			ChartPoint chartPoint = series.ChartPoints[i];
                ChartPoint nextChartPoint = series.ChartPoints[i + 1];

                PointF point = GetAbsoluteCoordinates (chartPoint, series);
                PointF nextPoint = GetAbsoluteCoordinates (nextChartPoint, series);
				
                if (shadow) {
	   				// Both ends are shifted the same way, so the shadow keeps the step shape.
	   				point = GetPointForShadow (point, indent);
	   				nextPoint = GetPointForShadow (nextPoint, indent);
	   			}
				
				stepLinePath.AddLine (point.X, point.Y, nextPoint.X, point.Y);
				stepLinePath.AddLine (nextPoint.X, point.Y, nextPoint.X, nextPoint.Y);
			}
			
			return stepLinePath;
		}
	}
}
