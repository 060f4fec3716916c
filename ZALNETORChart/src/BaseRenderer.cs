/*
 * Static helpers shared by the chart renderers. They copy the chart's smoothing mode onto the 3D
 * graphics. They also map a point's relative X and Y values to absolute drawing positions through
 * the work area's X and Y axes. Points flagged empty take a separate path, which in Average mode
 * places them midway between their nearest neighbours in the series.
 */
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart {
    /// <summary>
    /// Base 3D class designed for common functions of all 3D types
    /// </summary>
    internal class BaseRenderer {

        internal static void RenderSeries ( Series series, Graphics3D g ) {

            g.SmoothingMode = series.SeriesCollection.Chart.GraphicsSmoothingMode;
        }
        internal static void RenderSeries(ArrayList seriesCollection, Graphics3D g)
        {
            // Reads the chart settings from the first series only, so the list must hold at least
            // one Series or the index and cast fail.
            Series first = (Series)seriesCollection[0];
            g.SmoothingMode = first.SeriesCollection.Chart.GraphicsSmoothingMode;
        }

        internal static PointF GetAbsoluteCoordinatesIncludingEmptyFactor(ChartPoint point, Series series)
        {
            // Non-empty points are mapped from their stored values; empty points go through the
            // neighbour-based placement below.
            if ( !point.Empty )
                return BaseRenderer.GetAbsoluteCoordinates(point, series);
            return GetEmptyPointCoordinates(point, series);
        }

        internal static float GetAbsoluteXCoordinate ( float relativeX,  Series series ) {
            Axis axis =  series.SeriesCollection.Chart.WorkArea.AxisX;
            return axis.ToAbsolutePosition(relativeX);
        }

        internal static float GetAbsoluteYCoordinate(float relativeY, Series series)
        {
            Axis axis = series.SeriesCollection.Chart.WorkArea.AxisY;
            return axis.ToAbsolutePosition(relativeY);
        }

        internal static PointF GetAbsoluteCoordinates(ChartPoint point, Series series)
        {
            float x = point.XValue;
            float y = point.yValuesEmpty[0];
            return BaseRenderer.GetAbsoluteCoordinates(x, y, series);
        }


        protected static PointF GetEmptyPointCoordinates(ChartPoint point, Series series)
        {

            float x = point.XValue;
            float y = point.YValues[0];
            // A point at (0,0) has nothing to place it from and yields PointF.Empty rather than a
            // mapped origin.
            if (point.XValue == 0 && point.YValues[0] == 0)
                return PointF.Empty;
            if ( series.EmptyPointType == EmptyChartPointType.Average ) {
                float min = float.MaxValue;
                // min tracks the smallest positive distance and minPositive the negative distance
                // closest to zero, so together they pick the nearest neighbour on each side.
                float minPositive = float.MinValue;
                if (point.XValue == 0) {
                    // With X zero, X is estimated from the points whose Y is nearest below and
                    // above; a Y on the top or bottom edge of the series bounds is mapped with X
                    // left at zero.
                    if ( point.YValues[0] == series.BoundedRect.Y ||
                        point.YValues[0] == series.BoundedRect.Bottom )
                        return BaseRenderer.GetAbsoluteCoordinates(0,y,series);
                    float x1 = point.XValue;
                    float x2 = point.XValue;
                    foreach (ChartPoint rightPoint in series.ChartPoints) {
                        float diff = rightPoint.YValues[0] - point.YValues[0];
                        if (diff != 0) {
                            if (diff < 0 && diff > minPositive) {
                                x1 = rightPoint.XValue;
                                minPositive = diff;
                            }
                            if (diff > 0 && diff < min) {
                                x2 = rightPoint.XValue;
                                min = diff;
                            }
                        }
                    }
                    // Example: Y=5 with neighbours at Y=3 (X=2) and Y=8 (X=6) gives X=(2+6)/2=4; a
                    // side with no neighbour keeps the point's own X, zero, in the average.
                    return BaseRenderer.GetAbsoluteCoordinates((x1 + x2) / 2, y, series);
                }
                else if (point.YValues[0] == 0) {
                    if ( point.XValue == series.BoundedRect.X ||
                        point.XValue == series.BoundedRect.Right)
                        return BaseRenderer.GetAbsoluteCoordinates(x, 0, series);

                    float y1 = point.YValues[0];
                    float y2 = point.YValues[0];
                    foreach (ChartPoint rightPoint in series.ChartPoints) {
                        float diff = rightPoint.XValue - point.XValue;
                        if (diff != 0) {
                            if (diff < 0 && diff > minPositive) {
                                y1 = rightPoint.YValues[0];
                                minPositive = diff;
                            }
                            if (diff > 0 && diff < min) {
                                y2 = rightPoint.YValues[0];
                                min = diff;
                            }
                        }
                    }
                    // Mirror case: with Y zero, Y becomes the mean of the Y values of the nearest
                    // points left and right by X, so neighbours at Y=10 and Y=20 give 15.
                    return BaseRenderer.GetAbsoluteCoordinates(x, (y1 + y2) / 2, series);
                }
            }
            // Any other empty point, and every empty point outside Average mode, is mapped at its
            // own values.
            return BaseRenderer.GetAbsoluteCoordinates(x, y, series);
        }

        /// <summary>
        /// relativeX, relativeY from ChartPoints
        /// </summary>
        internal static PointF GetAbsoluteCoordinates(float relativeX, float relativeY, Series series)
        {
            // Each axis converts on its own, so X and Y can use different scales.
            float x = BaseRenderer.GetAbsoluteXCoordinate(relativeX,series);
            float y = BaseRenderer.GetAbsoluteYCoordinate(relativeY,series);

            return new PointF(x, y);
        }

        protected static PointF GetPointForShadow( PointF pt, float offset )
        {
            // PointF is a struct, so only this local copy moves; the caller's point is unchanged
            // and the shifted copy is returned.
            pt.X += offset;
            pt.Y += offset;
            return pt;
        }
    }
}
