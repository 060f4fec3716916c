/*
 * Adds the meshes for a list of 3D area series to a device, one depth slot per series. Each pair
 * of neighbouring points becomes one LineArea mesh, and each point gets a marker through
 * ChartPoint3D.Draw3D. The counter passed by reference gives the first free slot and is left at
 * the next one for the caller.
 */
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class AreaRenderer3D : BaseRenderer
    {
        internal static void Render(ArrayList series, Device3D device, ref int serCounter)
        {
            int i = serCounter;
            // Gap and scale come from the first series and apply to all of them, so the list must
            // not be empty. In slot i the area lies at depth i*(gap+width)+width/2 and the markers
            // at i*(gap+width)+width; e.g. gap 10, width 20 and i 2 give 70 and 80.
            float pointGap = Utils3D.GetPointGapWidth3D((Series)series[0]);
            ChartPoint point, point2;
            Vector[] areaVectors = new Vector[2];
            areaVectors[0] = new Vector();
            areaVectors[1] = new Vector();
            byte PlaneCoordinates = 0;
            float koeff = Utils3D.GetKoefficient3D((Series)series[0]);
            foreach (Series ser in series)
            {
                float pointWidth = Utils3D.GetPointWidth3D(ser);
                float shift = pointWidth / 2;
                Color areaColor = ser.Color;
                for (int point_index = 0; point_index < (ser.ChartPoints.Count - 1); point_index++)
                {
                    point = ser.ChartPoints[point_index];
                    point2 = ser.ChartPoints[(point_index + 1)];
                    areaVectors[0].X = point.XValue * koeff;
                    areaVectors[0].Y = point.yValuesEmpty[0] * koeff;
                    areaVectors[0].Z = i * (pointGap + pointWidth) + shift;
                    areaVectors[1].X = point2.XValue * koeff;
                    areaVectors[1].Y = point2.yValuesEmpty[0] * koeff;
                    areaVectors[1].Z = i * (pointGap + pointWidth) + shift;
                    // This tells LineArea where the segment lies: 1 for the first, 2 for the last,
                    // 3 when it is both (exactly two points), and 0 otherwise.
                    PlaneCoordinates = 0;
                    if (point_index == 0)
                    {
                        PlaneCoordinates = 1;
                    }
                    if (point_index == ser.ChartPoints.Count - 2)
                    {
                        PlaneCoordinates = 2;
                    }
                    if ((point_index == 0) && (point_index == ser.ChartPoints.Count - 2))
                    {
                        PlaneCoordinates = 3;
                    }
                    // A segment touching an empty point is drawn as wire in the empty pen's color.
                    // The pen is disposed at once, and only its Color value is kept.
                    if (point.Empty || point2.Empty)
                    {
                        using (Pen emptyPen = ser.GetEmptyPen())
                            areaColor = emptyPen.Color;
                        Mesh tempLine = Mesh.LineArea(areaVectors, areaColor, FillType.Wire, Math3D.IdentityMatrix3D(), pointWidth, ser.BoundedRect.Bottom, PlaneCoordinates);
                        device.GetMeshChain().AddMesh(tempLine);
                    }
                    else
                    {
                        areaColor = ser.Color;
                        Mesh tempLine = Mesh.LineArea(areaVectors, areaColor, FillType.Fill, Math3D.IdentityMatrix3D(), pointWidth, ser.BoundedRect.Bottom, PlaneCoordinates);
                        device.GetMeshChain().AddMesh(tempLine);
                    }
                    ChartPoint3D.Draw3D(device, point, (i * (pointGap + pointWidth) + pointWidth));
                }
                // The loop marks only each segment's first point, so the last point's marker is
                // added here. A lone point gets just its marker.
                if (ser.ChartPoints.Count > 0)
                    ChartPoint3D.Draw3D(device, ser.ChartPoints[ser.ChartPoints.Count - 1], (i * (pointGap + pointWidth) + pointWidth));
                i = (i + 1);
                serCounter = i;
            }
        }
    }
}
