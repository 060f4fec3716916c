using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Renderer of the Line chart type: straight lines through the points.
	/// </summary>
	internal class LineRenderer : BaseRenderer
	{
		internal static void Render(Series series, Graphics3D g)
		{
			// A polyline needs two points; with fewer nothing is drawn, not even the shadow.
			if (series.ChartPoints.Count < 2)
				return;

			RenderSeries(series, g);

			PointF[] points = new PointF[series.ChartPoints.Count];
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = GetAbsoluteCoordinates(series.ChartPoints[i], series);
			}

			if (series.ShadowStyle.IsVisible)
			{
				PointF[] shadow = new PointF[points.Length];
				for (int i = 0; i < points.Length; i++)
				{
					shadow[i] = GetPointForShadow(points[i], series.ShadowStyle.Indent);
				}
				using (Pen pen = series.GetShadowPen())
				{
					// The shadow is one polyline with the shadow pen and takes no account of empty
					// points.
					g.DrawLines(pen, shadow);
				}
			}

			// Runs of segments of the same kind (touching an empty point or not) are drawn as one polyline.
			using (Pen pen = series.GetPen())
			using (Pen emptyPen = series.GetEmptyPen())
			{
				int start = 0;
				for (int i = 1; i < points.Length; i++)
				{
					bool empty = IsEmptySegment(series, i - 1);
					// A run ends at the last segment or where the next segment differs. For points
					// 0 to 4 with point 2 empty, the runs are 0..1 with the normal pen, 1..3 with
					// the empty pen, and 3..4 with the normal pen.
					if (i == points.Length - 1 || IsEmptySegment(series, i) != empty)
					{
						PointF[] run = new PointF[i - start + 1];
						System.Array.Copy(points, start, run, 0, run.Length);
						g.DrawLines(empty ? emptyPen : pen, run);
						// The next run starts at this run's last point, so the runs join.
						start = i;
					}
				}
			}
		}

		/// <summary>
		/// Whether the segment from point index to point index + 1 touches an empty point.
		/// </summary>
		private static bool IsEmptySegment(Series series, int index)
		{
			return series.ChartPoints[index].Empty || series.ChartPoints[index + 1].Empty;
		}
	}
}
