/*
 * Draws horizontal stacked bars. It first runs the shared series rendering, then turns each point
 * of each series into a filled and outlined rectangle. The rectangle runs along the X axis from
 * zero to the point's first Y value and sits at the point's X value on the Y axis. Each bar is
 * pushed along X by the sum of same-sign values at that X in earlier series, so positive and
 * negative stacks grow away from zero separately. Bar thickness is one Y axis unit times the
 * relative point width, optionally split between series for side-by-side drawing and clamped to
 * the pixel minimum and maximum.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class StackedBarRenderer : BaseRenderer
    {
        internal static void Render( ArrayList seriesCollection, Graphics3D g )
        {
            RenderSeries( seriesCollection, g );

            // Counts series in list order; it picks both the side-by-side slot and how many
            // earlier series GetOffset sums.
            int absoluteSeriesNumber = 0;
            foreach ( Series series in seriesCollection )
            {
                int minWidth = series.PropertiesHolder.GetIntValue( ChartTypeProperties.MinPixelPointWidth );
                int maxWidth = series.PropertiesHolder.GetIntValue( ChartTypeProperties.MaxPixelPointWidth );

                float relativePointWidth = series.PropertiesHolder.GetFloatValue( ChartTypeProperties.RelativePointWidth );

                float barWidth = 0;
                // The full slot taken by all series at one category; half of it is subtracted
                // later to centre the slot on the category position.
                float zeroYHeightWithWidth = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength( 1 ) * relativePointWidth;

                bool isSideBySideDrawing = series.PropertiesHolder.GetBoolValue( ChartTypeProperties.SideBySideDrawing );
                float beginPoint = 0;

                if ( isSideBySideDrawing )
                {
                    // Example: a one-unit length of 40 px, relative width 0.8 and 4 series give 8
                    // px bars, and the series at index 2 starts 16 px into the slot.
                    barWidth = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength( 1 ) * relativePointWidth / seriesCollection.Count;
                    beginPoint = absoluteSeriesNumber * barWidth;
                }
                else
                {
                    barWidth = series.SeriesCollection.Chart.WorkArea.AxisY.ToAbsoluteLength( 1 ) * relativePointWidth;
                }

                // Here we check - if we had min or max width than we have to correct our width 
                if ( minWidth > 0 || maxWidth > 0 )
                {
                    barWidth = ColumnRenderer.GetCorrectWidth( barWidth, minWidth, maxWidth );
                    // After clamping, the full slot is rebuilt from the clamped width so the
                    // centring matches the bars actually drawn.
                    zeroYHeightWithWidth = isSideBySideDrawing ? barWidth * seriesCollection.Count : barWidth;
                    beginPoint = isSideBySideDrawing ? absoluteSeriesNumber * barWidth : 0;
                }

                for ( int i = 0; i < series.ChartPoints.Count; i++ )
                {
                    ChartPoint cp = series.ChartPoints[i];

                    float offset = GetOffset( seriesCollection, cp, absoluteSeriesNumber );

                    PointF cpBeginPoint = PointF.Empty;
                    cpBeginPoint.X = GetAbsoluteXCoordinate( 0, series );
                    cpBeginPoint.Y = GetAbsoluteYCoordinate( cp.XValue, series );

                    PointF cpEndPoint = PointF.Empty;
                    cpEndPoint.X = GetAbsoluteXCoordinate( cp.YValues[0], series );
                    cpEndPoint.Y = GetAbsoluteYCoordinate( cp.XValue, series );

                    // The offset is in data units and is converted by the X axis, so each bar
                    // starts where the stack beneath it ends.
                    float xOffset = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength( offset );
                    float correct = -zeroYHeightWithWidth / 2;

                    RectangleF rect;
                    // For a negative value the rectangle is moved left by its own length so that
                    // it ends at zero; the width stays non-negative.
                    if ( cp.YValues[0] >= 0 )
                    {
                        rect = new RectangleF( cpBeginPoint.X + xOffset,
                            cpBeginPoint.Y + correct + beginPoint, Math.Abs( cpEndPoint.X - cpBeginPoint.X ),
                            barWidth );
                    }
                    else
                    {
                        rect = new RectangleF( cpBeginPoint.X - Math.Abs( cpEndPoint.X - cpBeginPoint.X ) + xOffset,
                            cpBeginPoint.Y + correct + beginPoint, Math.Abs( cpEndPoint.X - cpBeginPoint.X ),
                            barWidth );
                    }
                    // Fill comes before outline so the border is drawn on top.
                    using ( SolidBrush brush = new SolidBrush( series.Color ) )
                    {
                        g.FillRectangle( brush, rect );
                    }
                    using ( Pen pen = series.GetPen() )
                    {
                        g.DrawRectangle( pen, rect );
                    }
                }

                absoluteSeriesNumber++;
            }
        }
        /// <summary>
        /// Sums the first Y values of points in series before serieNumber that share cp's X value
        /// and the sign of its value. Math.Sign of zero is 0, so zeros only match zeros. Example:
        /// earlier values 3, -2 and 5 at the same X give 8 for a positive point and -2 for a
        /// negative one.
        /// </summary>
        private static float GetOffset( ArrayList seriesCollection, ChartPoint cp, int serieNumber )
        {
            int currentSerie = 0;
            float offset = 0;

            foreach ( Series series in seriesCollection )
            {
                // Stops at the target series, so neither it nor the series after it contribute.
                if ( currentSerie == serieNumber )
                {
                    break;
                }

                for ( int i = 0; i < series.ChartPoints.Count; i++ )
                {
                    ChartPoint currCp = series.ChartPoints[i];
                    if ( currCp.XValue == cp.XValue && Math.Sign( currCp.YValues[0] ) == Math.Sign( cp.YValues[0] ) )
                    {
                        offset += currCp.YValues[0];
                    }

                }

                currentSerie++;
            }
            return offset;
        }
    }
}
