/*
 * Draws a radar chart's grid for a series as two outlines sharing one pen. The first is a
 * full-size polygon with a spoke from the center to each vertex. The second is a smaller polygon
 * with the same vertex count and no spokes. Both helpers place one vertex per chart point at equal
 * angular steps, then repeat the first vertex to close the shape.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
    class RadarRenderer : BaseRoundRenderer
    {
        internal static void Render(Series series, Graphics3D g)
        {
            BaseRenderer.RenderSeries(series, g);

            // An empty series draws nothing; with zero points, 360.0 / 0 would make the angle step
            // infinite.
            if (series.ChartPoints.Count != 0)
            {
                GraphicsPath path = GetPathForRadarRenderer(series);
                using (Pen p = series.GetPen())
                {
                    g.DrawPath(p, path);
                    // Each path is disposed once drawn, before the variable is reused for the
                    // second path.
                    path.Dispose();
                    path = GetPathForAdditionalAxes(series);
                    g.DrawPath(p, path);
                    path.Dispose();
                }
            }
        }

        protected static GraphicsPath GetPathForAdditionalAxes(Series series)
        {
            float height = series.SeriesCollection.Chart.WorkArea.WorkRect.Height;
            float width = series.SeriesCollection.Chart.WorkArea.WorkRect.Width;
            // The inner polygon uses a third of the smaller work-area side. For a 300 by 600 rect,
            // maxsize is 100 and the radius is 50, against 150 for the outer polygon.
            float maxsize = Math.Min(height, width) / 3;
            Rectangle rect = GetRectangleForRoundCharts(series, maxsize);
            float angelsize = (float)(360.0 / series.ChartPoints.Count * radiansTransformer);
            // Rectangle fields are ints, so halving the width and height drops any odd pixel.
            PointF center = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            float angle = 270 * (float)radiansTransformer;
            GraphicsPath path = new GraphicsPath();

            PointF[] points = new PointF[series.ChartPoints.Count + 1];
            float radius = maxsize / 2;
            for (int i = 0; i < series.ChartPoints.Count; ++i)
            {
                PointF nextpoint = new PointF(center.X + (float)(Math.Cos(angle) * radius), center.Y + (float)(Math.Sin(angle) * radius));
                points[i] = nextpoint;
                // Index Count holds a copy of the first vertex, so AddLines closes the polygon.
                // With 4 points, the array has 5 entries.
                if (i == 0) points[series.ChartPoints.Count] = nextpoint;
                angle += angelsize;
            }
            path.AddLines(points);
            return path;
        }

        protected static GraphicsPath GetPathForRadarRenderer(Series series)
        {
            float height = series.SeriesCollection.Chart.WorkArea.WorkRect.Height;
            float width = series.SeriesCollection.Chart.WorkArea.WorkRect.Width;
            float maxsize = Math.Min(height, width);
            Rectangle rect = GetRectangleForRoundCharts(series, maxsize );
            float angelsize = (float)(360.0 / series.ChartPoints.Count * radiansTransformer);
            PointF center = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            float angle = 270 * (float)radiansTransformer;
            GraphicsPath path = new GraphicsPath();

            PointF[] points = new PointF[series.ChartPoints.Count + 1];
            float radius = maxsize / 2;
            for (int i = 0; i < series.ChartPoints.Count; ++i)
            {
                PointF nextpoint = new PointF(center.X + (float)(Math.Cos(angle) * radius), center.Y + (float)(Math.Sin(angle) * radius));
                // Adds one spoke per vertex before the outline, which is added after the loop.
                path.AddLine(center, nextpoint);
                points[i] = nextpoint;
                if (i == 0) points[series.ChartPoints.Count] = nextpoint;
                angle += angelsize;
            }
            path.AddLines(points);
            return path;
        }

    }
}
