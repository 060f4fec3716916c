/*
 * Draws a 2D area series as filled polygons down to a baseline. Render cuts the points into runs:
 * points that are empty or next to an empty point form runs drawn with the series' empty pen and
 * brush, and the rest are drawn in the series color. Neighbouring runs share their boundary point,
 * so the polygons join. GetAreaPath builds each run's closed outline, once offset for the shadow
 * and once for the area itself.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
    internal class AreaRenderer : BaseRenderer
    {

        internal static void Render(Series series, Graphics3D g)
        {
            // With fewer than two points there is no area, and nothing is drawn at all, not even
            // RenderSeries.
            if (series.ChartPoints.Count < 2)
            {
                return;
            }
            RenderSeries(series, g);
            ArrayList areaPoints = new ArrayList();
            ArrayList emptyPointsIndexes = new ArrayList();
            // Flags are 0 for a normal point and 1 for an empty one. The next two loops mark the
            // neighbours of each 1 with 2 and then turn 2 into 1, so a point counts as empty when
            // it or a neighbour is; e.g. 0,0,1,0,0 becomes 0,2,1,2,0 and then 0,1,1,1,0. Setting
            // neighbours straight to 1 would let the first loop keep spreading the mark to the
            // right.
            int[] emptyPoints = new int[series.ChartPoints.Count];
            for (int j = 0; j < emptyPoints.Length; j++)
            {
                if (series.ChartPoints[j].Empty)
                {
                    emptyPoints[j] = 1;
                }
            }
            for (int n = 0; n < emptyPoints.Length; n++)
            {
                if (emptyPoints[n] == 1)
                {
                    if (n != 0)
                    {
                        if (emptyPoints[n - 1] != 1)
                        {
                            emptyPoints[n - 1] = 2;
                        }
                    }
                    if (n != (emptyPoints.Length - 1))
                    {
                        if (emptyPoints[n + 1] != 1)
                        {
                            emptyPoints[n + 1] = 2;
                        }
                    }
                }
            }
            for (int i = 0; i < emptyPoints.Length; i++)
            {
                if (emptyPoints[i] == 2)
                {
                    emptyPoints[i] = 1;
                }
            }
            // This cuts the flags into runs of equal value, one ArrayList per run in areaPoints,
            // with a parallel flag in emptyPointsIndexes that is true for empty runs. At each
            // change, a normal run starts with the previous point, and an empty run's first point
            // is also appended to the run before it. For example, flags 0,1,1,1,0 give p0,p1 /
            // p1,p2,p3 / p3,p4.
            int emptyPointsState = -1;
            int stateIndex = -1;
            for (int i = 0; i < emptyPoints.Length; i++)
            {
                if (emptyPointsState != emptyPoints[i])
                {
                    stateIndex = (stateIndex + 1);
                    emptyPointsState = emptyPoints[i];
                    areaPoints.Add(new ArrayList());
                    if (i != 0)
                    {
                        if (emptyPointsState == 0)
                        {
                            ((ArrayList)areaPoints[stateIndex]).Add(series.ChartPoints[(i - 1)]);
                        }
                    }
                    if (i != 0)
                    {
                        if (emptyPointsState == 1)
                        {
                            ((ArrayList)areaPoints[(stateIndex - 1)]).Add(series.ChartPoints[i]);
                        }
                    }
                    if (emptyPointsState == 0)
                    {
                        emptyPointsIndexes.Add(false);
                    }
                    else
                    {
                        emptyPointsIndexes.Add(true);
                    }
                }
                ((ArrayList)areaPoints[stateIndex]).Add(series.ChartPoints[i]);
            }
            foreach (ArrayList list in areaPoints)
            {
                // The shadow is filled first, offset by its indent, so the area drawn next covers
                // it where they overlap.
                if (series.ShadowStyle.IsVisible)
                {
                    SolidBrush shBrush = new SolidBrush(series.ShadowStyle.OpacityColor);
                    try
                    {
                        GraphicsPath pathShadow = AreaRenderer.GetAreaPath(list, true, series);
                        g.FillPath(shBrush, pathShadow);
                        pathShadow.Dispose();
                    }
                    finally
                    {
                        if (shBrush != null)
                            shBrush.Dispose();
                    }
                }
                GraphicsPath path = AreaRenderer.GetAreaPath(list, false, series);
                Pen pen = series.GetPen();
                Brush fillBrush = new SolidBrush(series.Color);
                {
                    // Only runs flagged empty that hold a point which is itself empty switch to
                    // the empty pen and brush. The pair made above is disposed before being
                    // replaced, so each run disposes only what it draws with.
                    if ((bool)emptyPointsIndexes[areaPoints.IndexOf(list)] == true)
                    {
                        foreach (ChartPoint point in list)
                        {
                            if (point.Empty)
                            {
                                pen.Dispose();
                                fillBrush.Dispose();
                                pen = series.GetEmptyPen();
                                fillBrush = series.GetEmptyBrush();
                                break;
                            }
                        }
                    }
                }
                g.FillPath(fillBrush, path);
                g.DrawPath(pen, path);
                fillBrush.Dispose();
                pen.Dispose();
                path.Dispose();
            }
        }

        /// <summary>
        /// The outline rises from the baseline under the first point, runs along every point, drops
        /// to the baseline under the last point, and returns along the baseline. When drawing a
        /// shadow, every corner is first moved by GetPointForShadow using the indent.
        /// </summary>
        private static GraphicsPath GetAreaPath(ArrayList list, bool shadow, Series series)
        {
            PointF[] pts = new PointF[list.Count];
            System.Drawing.Drawing2D.GraphicsPath areaPath = new System.Drawing.Drawing2D.GraphicsPath();
            float indent = 0;
            if (shadow)
            {
                indent = series.ShadowStyle.Indent;
            }
            for (int j = 0; j < list.Count; j++)
            {
                ChartPoint point = (ChartPoint)list[j];
                PointF coordinate = GetAbsoluteCoordinates(point, series);
                if (!(coordinate.IsEmpty))
                {
                    if (shadow)
                    {
                        coordinate = GetPointForShadow(coordinate, indent);
                    }
                    pts[j].X = coordinate.X;
                    pts[j].Y = coordinate.Y;
                }
            }
            PointF firstShadowPoint = GetAbsoluteCoordinates((ChartPoint)list[0], series);
            PointF lastShadowPoint = GetAbsoluteCoordinates((ChartPoint)list[(list.Count - 1)], series);
            AxisY yAxis = series.SeriesCollection.Chart.WorkArea.AxisY;
            PointF firstPoint = new PointF();
            PointF lastPoint = new PointF();
            // The baseline follows the shown Y range, which is the zoom range while zoomed. It is
            // zero when the range crosses zero, the top when all values are negative, and the
            // bottom otherwise. For example, -10..20 gives 0, -50..-10 gives -10, 5..40 gives 5,
            // and 0..40 gives 0 through the last branch, since the product is 0.
            if ((yAxis.AutoMin * yAxis.AutoMax) < 0)
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, 0f, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, 0f, series);
            }
            else if (yAxis.AutoMax < 0)
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, yAxis.AutoMax, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, yAxis.AutoMax, series);
            }
            else
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, yAxis.AutoMin, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, yAxis.AutoMin, series);
            }
            if (shadow)
            {
                firstShadowPoint = GetPointForShadow(firstShadowPoint, indent);
                lastShadowPoint = GetPointForShadow(lastShadowPoint, indent);
                firstPoint = GetPointForShadow(firstPoint, indent);
                lastPoint = GetPointForShadow(lastPoint, indent);
            }
            areaPath.AddLine(firstPoint, firstShadowPoint);
            areaPath.AddLines(pts);
            areaPath.AddLine(lastShadowPoint, lastPoint);
            areaPath.AddLine(lastPoint, firstPoint);
            return areaPath;
        }
    }
}
