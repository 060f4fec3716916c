/*
 * Draws stacked 2D columns. Each series is stacked on the values of the series before it that
 * share the same X value and sign. Render first hands the series to the base renderer, then works
 * out a column width and horizontal offset for each series from the X axis unit length. Next it
 * asks GetOffset for the running total below each point. It fills each rectangle and then outlines
 * it. The order of seriesCollection decides the stacking order.
 */
namespace ZALNETOR.Chart
{
    using System;
    using System.Collections;
    using System.Drawing;

    internal class StackedColumnRenderer : BaseRenderer
    {
        #region static methods
        internal static void Render(ArrayList seriesCollection, Graphics3D g)
        {
            BaseRenderer.RenderSeries(seriesCollection, g);
            int k = 0;
            foreach (Series series in seriesCollection)
            {
                int minPix = series.PropertiesHolder.GetIntValue(ChartTypeProperties.MinPixelPointWidth);
                int maxPix = series.PropertiesHolder.GetIntValue(ChartTypeProperties.MaxPixelPointWidth);
                float relativePointWidth = series.PropertiesHolder.GetFloatValue(ChartTypeProperties.RelativePointWidth);
                float widthSerie = 0;
                // realWidth is the full width of one category; every column is placed from its
                // left edge, which lies at the point's X minus half of it.
                float realWidth = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativePointWidth;
                bool sideBySide = series.PropertiesHolder.GetBoolValue(ChartTypeProperties.SideBySideDrawing);
                float offset = 0;

                // In side-by-side mode the category width is split evenly and series k is shifted
                // by k slices. For example, unit 60 * 0.8 = 48 across 3 series gives 16 each;
                // series 2 spans from x+8 to x+24.
                if (sideBySide)
                {
                    widthSerie = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativePointWidth / seriesCollection.Count;
                    offset = k * widthSerie;
                }
                else
                {
                    widthSerie = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength(1) * relativePointWidth;
                }

                // When a pixel limit is set, the clamped per-series width decides the category
                // width again, so the columns still share one centred block.
                if (minPix > 0 || maxPix > 0)
                {
                    widthSerie = ColumnRenderer.GetCorrectWidth(widthSerie, minPix, maxPix);
                    realWidth = sideBySide ? widthSerie * seriesCollection.Count : widthSerie;
                    offset = sideBySide ? k * widthSerie : 0;
                }

                for (int i = 0; i < series.ChartPoints.Count; i++)
                {
                    ChartPoint p = series.ChartPoints[i];
                    // lastHeight is the sum of the values from the earlier series that this column
                    // sits on.
                    float lastHeight = GetOffset(seriesCollection, p, k);
                    PointF p1 = BaseRenderer.GetAbsoluteCoordinates(p.XValue, 0, series);
                    PointF p2 = BaseRenderer.GetAbsoluteCoordinates(p, series);
                    // The top point is raised by the stacked height. Subtracting the same length
                    // again in the height leaves only this point's own extent.
                    p2.Y -= series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength(lastHeight);
                    float localHeight = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength(lastHeight);
                    float halfWidth = realWidth / 2;
                    RectangleF r;

                    // A non-negative column hangs down from p2.Y. A negative one is placed with
                    // its bottom edge at p2.Y.
                    if (p.YValues[0] >= 0)
                    {
                        r = new RectangleF(p2.X - halfWidth + offset, p2.Y, widthSerie, Math.Abs(p1.Y - p2.Y - localHeight));
                    }
                    else
                    {
                        r = new RectangleF(p2.X - halfWidth + offset, p2.Y - Math.Abs(p1.Y - p2.Y - localHeight), widthSerie, Math.Abs(p1.Y - p2.Y - localHeight));
                    }

                    using (Brush b = new SolidBrush(series.Color))
                    {
                        g.FillRectangle(b, r);
                    }
                    // The pen from GetPen is disposed here after the outline is drawn.
                    using (Pen pen = series.GetPen())
                    {
                        g.DrawRectangle(pen, r);
                    }
                }

                k++;
            }
        }

        /// <summary>
        /// Sums YValues[0] over every point in the series that come before serieNumber. Only points
        /// with the same X and the same sign as cp count, so positive and negative values stack
        /// apart. Zero values only match other zeros and add nothing. Each earlier series is
        /// scanned in full, so duplicate X values in one series are all added.
        /// </summary>
        private static float GetOffset(ArrayList seriesCollection, ChartPoint cp, int serieNumber)
        {
            int k = 0;
            float lastHeight = 0;

            foreach (Series serie in seriesCollection)
            {
                // The scan stops at the series being drawn, so only the series before it add to
                // the base.
                if (k == serieNumber)
                {
                    break;
                }

                for (int i = 0; i < serie.ChartPoints.Count; i++)
                {
                    ChartPoint p = serie.ChartPoints[i];
                    if (p.XValue == cp.XValue && Math.Sign(p.YValues[0]) == Math.Sign(cp.YValues[0]))
                    {
                        lastHeight += p.YValues[0];
                    }
                }

                k++;
            }

            return lastHeight;
        }
        #endregion
    }
}
