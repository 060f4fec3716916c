/*
 * Draws each series as a row of 3D boxes, one box per point, placed side by side in depth. Each
 * series gets the next depth slot, counted from serCounter. The updated count is written back
 * through serCounter, so a later call keeps stacking rows behind these. The gap and the scale
 * factor come from the first series only and are applied to every series. After each box, the
 * point's own 3D decoration is drawn at the same depth.
 */
namespace ZALNETOR.Chart
{
    using System.Collections;
    using System.Drawing;

    internal class ColumnRenderer3D : BaseRenderer
    {
        #region static methods
        internal static void Render(ArrayList series, Device3D device, ref int serCounter)
        {
            // z is the depth slot of the current series; it rises by one per series and seeds the
            // next call.
            int z = serCounter;
            float pointGapWidth = Utils3D.GetPointGapWidth3D((Series)series[0]);
            float k = Utils3D.GetKoefficient3D((Series)series[0]);
            // The box height is value * k, so its centre sits at half of that, value * kk.
            float kk = k / 2;
            // center and size are reused for every point; each of their fields is reassigned
            // before any drawing.
            Vector center = new Vector();
            Vector size = new Vector();

            foreach (Series serie in series)
            {
                foreach (ChartPoint p in serie.ChartPoints)
                {
                    Color cl = serie.Color;
                    float markerSize = p.MarkerInner.Size;
                    float offset = markerSize / 2;
                    bool sideBySide = serie.PropertiesHolder.GetBoolValue(ChartTypeProperties.SideBySideDrawing);
                
                    if (sideBySide)
                    {
                        center.X = p.XValue * k;
                        center.Y = p.yValuesEmpty[0] * kk;
                        // The depth is the slot times (gap + marker size) plus half a marker. For
                        // example, z = 2, gap 0.5 and size 4 give 2 * 4.5 + 2 = 11.
                        center.Z = z * (pointGapWidth + markerSize) + offset;
                        size.X = markerSize;
                        size.Y = markerSize;
                        size.Z = p.yValuesEmpty[0] * k;
                    }
                    else
                    {
                        center.X = p.XValue * k;
                        center.Y = p.yValuesEmpty[0] * kk;
                        center.Z = z * (pointGapWidth + markerSize) + offset;
                        size.X = markerSize;
                        size.Y = markerSize;
                        size.Z = p.yValuesEmpty[0] * k;
                    }

                    FillType ft = FillType.Fill;
                    
                    // Empty points are drawn as a wireframe in the empty-point style colour
                    // instead of the series colour.
                    if (p.Empty)
                    {
                        ft = FillType.Wire;
                        cl = serie.EmptyPointStyle.Color;
                    }

                    // A zero value draws no box, but the point decoration below is still drawn.
                    // Empty and non-empty boxes differ only in fill and in the -90 or 90 rotation
                    // about X.
                    if (p.yValuesEmpty[0] != 0 && p.Empty)
                    {
                        Utils3D.DrawFigure3D(center, size, cl, ft, Figure3DType.Box, device, new Vector(-90, 0, 0));
                    }
                    
                    if (p.yValuesEmpty[0] != 0 && !p.Empty)
                    {
                        Utils3D.DrawFigure3D(center, size, cl, ft, Figure3DType.Box, device, new Vector(90, 0, 0));
                    }

                    ChartPoint3D.Draw3D(device, p, z * (pointGapWidth + markerSize) + offset);
                }

                z++;
                serCounter = z;
            }
        }
        #endregion
    }
}
