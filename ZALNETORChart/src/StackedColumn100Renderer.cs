using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class StackedColumn100Renderer : BaseRenderer
    {
        internal new static void Render( ArrayList seriesCollection, Graphics3D g )
        {
            RenderSeries( seriesCollection, g );

            int absoluteSeriesNumber = 0;
            foreach ( Series series in seriesCollection )
            {
                int serieNumber = absoluteSeriesNumber;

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
                    beginPoint = serieNumber * columnWidth;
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
                    beginPoint = isSideBySideDrawing ? serieNumber * columnWidth : 0;
                }

                for ( int i = 0; i < series.ChartPoints.Count; i++ )
                {
                    ChartPoint cp = series.ChartPoints[i];

                    float temp3 = GetTotalYValue( seriesCollection, cp.XValue );
                    AxisY AxisY = series.SeriesCollection.Chart.WorkArea.AxisY;
                    temp3 = AxisY.ToAbsoluteLength( temp3 );
                    PointF coordinates = BaseRenderer.GetAbsoluteCoordinates( cp.XValue, 0, series );
                    float zeroYShift = temp3 == 0 ? 0 : ( coordinates.Y - AxisY.StartValue ) / temp3;

                    float temp = GetOffset( seriesCollection, cp, absoluteSeriesNumber );
                    temp *= zeroYShift;

                    PointF picoordinates = BaseRenderer.GetAbsoluteCoordinates( cp, series ); ;
                    float yShift = ( coordinates.Y - picoordinates.Y ) * zeroYShift;
                    picoordinates.Y = coordinates.Y - yShift;

                    float yOffset = AxisY.ToAbsoluteLength( temp );
                    picoordinates.Y = picoordinates.Y - yOffset;

                    float correct = zeroXWidthWithRelativeWidth / 2;
                    RectangleF rect;
                    if ( cp.YValues[0] >= 0 )
                    {
                        rect = new RectangleF( picoordinates.X - correct + beginPoint,
                            picoordinates.Y, columnWidth,
                            Math.Abs( coordinates.Y - picoordinates.Y - yOffset ) );
                    }
                    else
                    {
                        rect = new RectangleF( picoordinates.X - correct + beginPoint,
                            picoordinates.Y - Math.Abs( coordinates.Y - picoordinates.Y - yOffset ), columnWidth,
                            Math.Abs( coordinates.Y - picoordinates.Y - yOffset ) );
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

        private static float GetOffset( ArrayList seriesCollection, ChartPoint cp, int serieNumber )
        {
            int currentSerie = 0;
            float temp = 0;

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
                        temp += currCp.YValues[0];
                    }

                }

                currentSerie++;
            }
            return temp;
        }
        private static float GetTotalYValue( ArrayList seriesColl, float xValue )
        {
            float temp = 0;
            ChartPoint cp;
            foreach ( Series series in seriesColl )
            {
                cp = series.ChartPoints[xValue];
                if ( cp != null )
                {
                    temp += Math.Abs( cp.YValues[0] );
                }
            }

            return temp;
        }
    }
}
