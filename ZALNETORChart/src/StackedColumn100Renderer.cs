/*
 * Draws 100% stacked columns, where each X value's column always fills the same height whatever
 * its totals. After the shared series rendering, each point's pixel height is scaled by a factor.
 * The factor is the height between the zero line and axisY.StartValue divided by the pixel size of
 * the absolute total of all series at that X. The stack offset from earlier same-sign points is
 * scaled by the same factor. Column width is one X axis unit times the relative point width, split
 * between series for side-by-side drawing and clamped to the pixel minimum and maximum.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class StackedColumn100Renderer : BaseRenderer
    {
        internal static void Render( ArrayList seriesCollection, Graphics3D g )
        {
            RenderSeries( seriesCollection, g );

            int absoluteSeriesNumber = 0;
            foreach ( Series series in seriesCollection )
            {
                int minWidth = series.PropertiesHolder.GetIntValue( ChartTypeProperties.MinPixelPointWidth );
                int maxWidth = series.PropertiesHolder.GetIntValue( ChartTypeProperties.MaxPixelPointWidth );

                float relativePointWidth = series.PropertiesHolder.GetFloatValue( ChartTypeProperties.RelativePointWidth );

                float columnWidth = 0;
                float zeroXWidthWithRelativeWidth = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength( 1 ) * relativePointWidth;

                bool isSideBySideDrawing = series.PropertiesHolder.GetBoolValue( ChartTypeProperties.SideBySideDrawing );
                float beginPoint = 0;

                if ( isSideBySideDrawing )
                {
                    columnWidth = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength( 1 ) * relativePointWidth / seriesCollection.Count;
                    beginPoint = absoluteSeriesNumber * columnWidth;
                }
                else
                {
                    columnWidth = series.SeriesCollection.Chart.WorkArea.AxisX.ToAbsoluteLength( 1 ) * relativePointWidth;
                }

                // Here we check - if we had min or max width than we have to correct our width 
                if ( minWidth > 0 || maxWidth > 0 )
                {
                    columnWidth = ColumnRenderer.GetCorrectWidth( columnWidth, minWidth, maxWidth );
                    zeroXWidthWithRelativeWidth = isSideBySideDrawing ? columnWidth * seriesCollection.Count : columnWidth;
                    beginPoint = isSideBySideDrawing ? absoluteSeriesNumber * columnWidth : 0;
                }

                for ( int i = 0; i < series.ChartPoints.Count; i++ )
                {
                    ChartPoint cp = series.ChartPoints[i];

                    // The total adds absolute values, so negative points take up space in the 100%
                    // height too.
                    float totalYValue = GetTotalYValue( seriesCollection, cp.XValue );
                    AxisY axisY = series.SeriesCollection.Chart.WorkArea.AxisY;
                    totalYValue = axisY.ToAbsoluteLength( totalYValue );
                    PointF coordinates = BaseRenderer.GetAbsoluteCoordinates( cp.XValue, 0, series );
                    // Example: zero line at 300, StartValue 50 and a total of 500 px give a factor
                    // of 0.5. A total of 0 yields factor 0, which avoids dividing by zero and
                    // collapses the columns at that X.
                    float zeroYShift = totalYValue == 0 ? 0 : ( coordinates.Y - axisY.StartValue ) / totalYValue;

                    // Unscaled offset in data units: the sum of same-sign values at this X from
                    // earlier series.
                    float offset = GetOffset( seriesCollection, cp, absoluteSeriesNumber );
                    offset *= zeroYShift;

                    PointF pointCoordinates = BaseRenderer.GetAbsoluteCoordinates( cp, series );
                    // The point's raw pixel height above zero is scaled by the factor, and the
                    // point is then placed that scaled distance from the zero line.
                    float yShift = ( coordinates.Y - pointCoordinates.Y ) * zeroYShift;
                    pointCoordinates.Y = coordinates.Y - yShift;

                    // The scaled offset is converted to pixels and subtracted, lifting this
                    // segment onto the stack beneath it.
                    float yOffset = axisY.ToAbsoluteLength( offset );
                    pointCoordinates.Y = pointCoordinates.Y - yOffset;

                    // Half the full slot centres the slot on the point's X; beginPoint then moves
                    // each series into its own side-by-side position.
                    float correct = zeroXWidthWithRelativeWidth / 2;
                    RectangleF rect;
                    if ( cp.YValues[0] >= 0 )
                    {
                        // Adding yOffset back removes the stack base from the height, leaving only
                        // this point's scaled value, i.e. the absolute value of yShift.
                        rect = new RectangleF( pointCoordinates.X - correct + beginPoint,
                            pointCoordinates.Y, columnWidth,
                            Math.Abs( coordinates.Y - pointCoordinates.Y - yOffset ) );
                    }
                    else
                    {
                        // For a negative value the computed Y is the far end of the segment, so
                        // the top is moved up by the segment height.
                        rect = new RectangleF( pointCoordinates.X - correct + beginPoint,
                            pointCoordinates.Y - Math.Abs( coordinates.Y - pointCoordinates.Y - yOffset ), columnWidth,
                            Math.Abs( coordinates.Y - pointCoordinates.Y - yOffset ) );
                    }
                    using ( Brush brush = new SolidBrush( series.Color ) )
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
        /// Same-sign sum of the first Y values at cp's X value over the series before serieNumber;
        /// zero values only match other zeros.
        /// </summary>
        private static float GetOffset( ArrayList seriesCollection, ChartPoint cp, int serieNumber )
        {
            int currentSerie = 0;
            float offset = 0;

            foreach ( Series series in seriesCollection )
            {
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
        /// <summary>
        /// Looks up each series' point through the collection's indexer using the X value. A series
        /// returning null adds nothing. For example, values 30, -10 and 20 give 60.
        /// </summary>
        private static float GetTotalYValue( ArrayList seriesColl, float xValue )
        {
            float total = 0;
            ChartPoint cp;
            foreach ( Series series in seriesColl )
            {
                cp = series.ChartPoints[xValue];
                if ( cp != null )
                {
                    total += Math.Abs( cp.YValues[0] );
                }
            }

            return total;
        }
    }
}
