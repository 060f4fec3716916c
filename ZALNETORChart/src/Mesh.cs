using System;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Curve helpers. (The 3D mesh factories are not part of the free version.)
	/// </summary>
	internal class Mesh
	{
		/// <summary>
		/// Number of curve points computed between two points.
		/// </summary>
		private const int SEGMENT_STEPS = 20;

		/// <summary>
		/// The tension (0..40, series property SplineTension) that gives the usual cardinal spline (GDI+ tension 0.5).
		/// </summary>
		private const float DEF_TENSION = 16;

		private Mesh() {}

		/// <summary>
		/// Cardinal spline through points[start..end]: the sampled curve, from points[start] to points[end].
		/// The neighbours points[start - 1] and points[end + 1], when present, shape the ends of the curve,
		/// so curves computed segment by segment join smoothly.
		/// </summary>
		/// <param name="points">Points to pass through.</param>
		/// <param name="tension">0 gives straight lines; 16 the usual curve; up to 40.</param>
		/// <param name="start">Index of the first point.</param>
		/// <param name="end">Index of the last point.</param>
		/// <returns>The curve points, or null when there is no point in the range.</returns>
		internal static PointF[] Spline2D(PointF[] points, int tension, int start, int end)
		{
			if (points == null)
				return null;
			start = Math.Max(start, 0);
			end = Math.Min(end, points.Length - 1);
			if (end < start)
				return null;

			// Tension 16 gives k = 1/6, which is GDI+ tension 0.5 divided by 3 as Bezier handles
			// need. Tension 0 gives k = 0, so the handles sit on the points and the segments are
			// straight.
			float k = tension * 0.5f / DEF_TENSION / 3f;
			// This is 20 samples per segment plus the first point: three points give 41. When
			// start equals end, only that one point is returned.
			PointF[] result = new PointF[(end - start) * SEGMENT_STEPS + 1];
			result[0] = points[start];
			for (int i = start; i < end; i++)
			{
				PointF p0 = points[i];
				PointF p1 = points[i + 1];
				// At the ends of the array the missing neighbour is the point itself.
				PointF before = points[Math.Max(i - 1, 0)];
				PointF after = points[Math.Min(i + 2, points.Length - 1)];
				// Bezier control points from the cardinal tangents.
				PointF c0 = new PointF(p0.X + k * (p1.X - before.X), p0.Y + k * (p1.Y - before.Y));
				PointF c1 = new PointF(p1.X - k * (after.X - p0.X), p1.Y - k * (after.Y - p0.Y));
				int offset = (i - start) * SEGMENT_STEPS;
				// Sampling starts at 1 because t = 0 is the previous segment's last point, which
				// is already stored.
				for (int step = 1; step <= SEGMENT_STEPS; step++)
				{
					float t = (float)step / SEGMENT_STEPS;
					float u = 1 - t;
					float b0 = u * u * u, b1 = 3 * u * u * t, b2 = 3 * u * t * t, b3 = t * t * t;
					result[offset + step] = new PointF(
						b0 * p0.X + b1 * c0.X + b2 * c1.X + b3 * p1.X,
						b0 * p0.Y + b1 * c0.Y + b2 * c1.Y + b3 * p1.Y);
				}
			}
			return result;
		}
	}
}
