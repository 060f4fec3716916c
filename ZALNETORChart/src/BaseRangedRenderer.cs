/*
 * Builds the outline of a band between each point's own coordinates and the coordinates of its
 * second Y value, for filling ranged areas. With shadow on, every corner is shifted by the series
 * shadow indent. Both overloads return a new GraphicsPath that the caller then owns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;



namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for BaseRangedRenderer.
	/// </summary>
	internal class BaseRangedRenderer : BaseRenderer
	{
		/// <summary>
		/// Needs at least one point, because both ends of the outline index element Count-1.
		/// </summary>
		protected static GraphicsPath GetRangedAreaGraphicPath(Series series, float tension, bool spline, bool shadow)
		{
			PointF[] upper = new PointF[series.ChartPoints.Count];
			PointF[] lower = new PointF[series.ChartPoints.Count];
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			
			float indent = 0;
			if (shadow)
			{
				indent += series.ShadowStyle.Indent;
			}
			for (int i = 0; i<series.ChartPoints.Count; ++i)
			{
				ChartPoint current = series.ChartPoints[i];
				PointF upperRangeValue = GetAbsoluteCoordinates(current, series);
				PointF lowerRangeValue = GetAbsoluteCoordinates(current.XValue, current.YValues[1], series);
				if (shadow)
				{
					upperRangeValue = GetPointForShadow(upperRangeValue, indent);
					lowerRangeValue = GetPointForShadow(lowerRangeValue, indent);
				}
				// The lower edge is stored in reverse order. With 3 points, i=0 lands in lower[2],
				// so after the joining line the path runs right to left along the lower edge back
				// toward upper[0].
				lower[series.ChartPoints.Count - 1 - i] = lowerRangeValue;
				upper[i] = upperRangeValue;
			}
			if (spline)
			{
				path.AddCurve(upper, tension);
			}
			else
			{
				path.AddLines(upper);
			}
			path.AddLine(upper[series.ChartPoints.Count-1], lower[0]);
			if (spline)
			{
				path.AddCurve(lower, tension);
			}
			else
			{
				path.AddLines(lower);
			}
			path.AddLine(lower[series.ChartPoints.Count-1], upper[0]);
			return path;
		}

		/// <summary>
		/// This is the straight-segment form: tension 0 with spline turned off.
		/// </summary>
		protected static GraphicsPath GetRangedAreaGraphicPath(Series series, bool shadow)
		{
			return GetRangedAreaGraphicPath(series, 0, false, shadow);
		}
	}
}
