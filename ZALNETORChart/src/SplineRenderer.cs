/*
 * Draws a spline series one segment at a time. Render gets screen points from GetWorkingPoints and
 * picks a pen for each pair of neighbouring points. It then asks GetSplinePath for that pair's
 * curve and for a shadow copy of it, and draws both. GetRelativeWorkingPoints filters the raw
 * point values in the same way.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Implement drawing of Spline shart
	/// </summary>
	internal class SplineRenderer : BaseRenderer
	{
		/// <summary>
		/// Command to 3D render
		/// </summary>
		/// <param name="series"></param>
		/// <param name="g"></param>
		internal static void Render(Series series, Graphics3D g)
		{
			// With fewer than two points the method returns before RenderSeries, so nothing at all
			// is drawn.
			if (series.ChartPoints.Count < 2)
				return;

			RenderSeries(series, g);


			Pen p = null;

			// One shadow pen serves every segment and is disposed after the loop, while each
			// segment's own pen is disposed in its iteration.
			Pen s = series.GetShadowPen();

			PointF[] pp = GetWorkingPoints(series);

			for (int i = 0; i < pp.Length - 1; i++)
			{
				GraphicsPath gpShadow = new GraphicsPath();

				if (series.ChartPoints[i].Empty || series.ChartPoints[i + 1].Empty)
					p = series.GetEmptyPen();
				else
					p = series.GetPen();

				// Only the curve from index i to i + 1 is built, and gpShadow is filled through
				// the ref parameter.
				GraphicsPath gp = GetSplinePath(series, pp, ref gpShadow, true, i, i + 1);

				g.DrawPath(s, gpShadow);
				g.DrawPath(p, gp);
				gpShadow.Dispose();
				gp.Dispose();
				p.Dispose();
			}
			s.Dispose();

		}


		/// <summary>
		/// get GraphicsPath that represent a spline
		/// </summary>
		/// <param name="series"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		protected static GraphicsPath GetSplinePath(Series series, PointF[] points, ref GraphicsPath gpShadow, bool shadow, int Start, int End)
		{

			int Tens = Convert.ToInt32(series[ChartTypeProperties.SplineTension]);
			PointF[] pSpline = Mesh.Spline2D(points, Tens, Start, End);


			//gpShadow
			PointF[] Shadows = new PointF[pSpline.Length];
			// The shadow is the curve shifted by Indent on both axes, so an indent of 3 moves (10,
			// 20) to (13, 23).
			for (int i = 0; i < pSpline.Length; ++i)
			{
				Shadows[i].X = pSpline[i].X + series.ShadowStyleInner.Indent;
				Shadows[i].Y = pSpline[i].Y + series.ShadowStyleInner.Indent;
			}


			GraphicsPath gpRegular = new GraphicsPath();
			gpRegular.AddLines(pSpline);

			gpShadow.AddLines(Shadows);

			return gpRegular;
		}

		/// <summary>
		/// Points before and after empty point. Useful for Spline rendering
		/// </summary>
		/// <param name="series"></param>
		/// <returns></returns>
		internal static PointF[] GetWorkingPoints(Series series)
		{
			PointF[] pp = new PointF[series.ChartPoints.Count];

			for (int i = 0; i < series.ChartPoints.Count; ++i)
			{
				ChartPoint cp = series.ChartPoints[i];
				PointF pAbs = GetAbsoluteCoordinates(cp, series);
				pp[i].X = pAbs.X;
				pp[i].Y = pAbs.Y;

			}


			ArrayList aPoints = new ArrayList();

			// A point is kept only if the next point has a different X, and the last point is
			// always appended. For X values 1, 1, 2 the first point is dropped, leaving 1 and 2.
			// With a single point the loop never runs and the result is empty.
			for (int i = 0; i < pp.Length - 1; i++)
			{
				if (pp[i].X != pp[i + 1].X)
					aPoints.Add(pp[i]);

				if (i == series.ChartPoints.Count - 2)
					aPoints.Add(pp[i + 1]);
			}
			pp = (PointF[])aPoints.ToArray(typeof(PointF));

			return pp;
		}


		/// <summary>
		/// Points before and after empty point. Useful for Spline rendering
		/// </summary>
		/// <param name="series"></param>
		/// <returns></returns>
		internal static PointF[] GetRelativeWorkingPoints(Series series)
		{
			PointF[] pp = new PointF[series.ChartPoints.Count];

			for (int i = 0; i < series.ChartPoints.Count; ++i)
			{
				ChartPoint cp = series.ChartPoints[i];
				// This uses the raw X value and the first Y value, not screen coordinates.
				pp[i].X = cp.XValue;
				pp[i].Y = cp.yValues[0];
			}


			ArrayList aPoints = new ArrayList();

			for (int i = 0; i < pp.Length - 1; i++)
			{
				if (pp[i].X != pp[i + 1].X)
					aPoints.Add(pp[i]);

				if (i == series.ChartPoints.Count - 2)
					aPoints.Add(pp[i + 1]);
			}
			pp = (PointF[])aPoints.ToArray(typeof(PointF));

			return pp;
		}



	}
}
