/*
 * Draws 3D line series as chains of boxes, one box for each pair of neighbouring points, with a
 * point figure at each point. Each series gets its own depth lane, counted on from serCounter. The
 * counter is written back, so a later call places its series in the lanes after these. The gap and
 * the scale come from the first series, so the list must hold at least one series.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
         internal class LineRenderer3D : BaseRenderer
    {
        internal static void Render(ArrayList series, Device3D device, ref int serCounter)
        {
            int i = serCounter;
            float pointGap = Utils3D.GetPointGapWidth3D((Series)series[0]);
            float koeff = Utils3D.GetKoefficient3D((Series)series[0]);
            // Coordinates are midpoints scaled by koeff: (a + b) * koeff / 2.
            float shift = koeff / 2;
            ChartPoint point, point2;
            float yValue, yValue2;
            Color lineColor;
            Vector centerCoordinates = new Vector();
            Vector rotation;
            Vector defSize = new Vector();
            foreach (Series ser in series)
            {
                for (int point_index = 0; point_index < (ser.ChartPoints.Count - 1); point_index++)
                {
                    point = ser.ChartPoints[point_index];
                    point2 = ser.ChartPoints[(point_index + 1)];
                    using (Pen opacityPen = ser.GetOpacityPen())
                        lineColor = opacityPen.Color;
                    FillType lineFillType = FillType.Fill;
                    float lineSize = ser.BordersInner.Width;
                    float lineHalfSize = (lineSize / 2);
                    // A segment touching an empty point becomes a wire box in the empty-point
                    // colour.
                    if ((point.Empty || point2.Empty))
                    {
                        lineColor = ser.EmptyPointStyle.Color;
                        lineFillType = FillType.Wire;
                    }
                    yValue = point.yValuesEmpty[0];
                    yValue2 = point2.yValuesEmpty[0];
                    centerCoordinates.X = (point.XValue + point2.XValue) * shift;
                    centerCoordinates.Y = (point.yValuesEmpty[0] + point2.yValuesEmpty[0]) * shift;
                    // Series 0 is centred at lineHalfSize, and each further series lies one gap
                    // plus one line width deeper.
                    centerCoordinates.Z = i * (pointGap + lineSize) + lineHalfSize;
                    float dy = (yValue2 - yValue);
                    float dx = (point2.XValue - point.XValue);
                    float length = (float)Math.Sqrt(dy * dy + dx * dx);
                    defSize.X = lineSize;
                    defSize.Y = lineSize;
                    defSize.Z = length * koeff;
                    // Example: dx = 3 and dy = 4 give a box 5 * koeff long, turned acos(3 / 5) ≈
                    // 53.13 degrees; a falling segment gets -53.13.
                    float angle = (float)(Math.Acos(dx / length) / Math.PI * 180);
                    if (yValue2 < yValue)
                        angle = -angle;
                    rotation = new Vector(angle, 90, 0);
                    Utils3D.DrawFigure3D(centerCoordinates, defSize, lineColor, lineFillType, Figure3DType.Box, device, rotation);
                    // Only the first point of each segment is drawn here, so a shared point is
                    // drawn once.
                    ChartPoint3D.Draw3D(device, point, (i * (pointGap + lineSize) + lineHalfSize));
                }
                // The last point is drawn here; a series with one point gets just this figure.
                if (ser.ChartPoints.Count > 0)
                    ChartPoint3D.Draw3D(device, ser.ChartPoints[ser.ChartPoints.Count - 1], i * (pointGap + ser.BordersInner.Width) + ser.BordersInner.Width / 2);
                i = (i + 1);
                serCounter = i;
            }
        }
    }
}
