/*
 * Builds 3D figure meshes for chart points and reads 3D layout settings from the chart that owns a
 * series. DrawFigure3D turns a figure type into a mesh rotated by the Turn angles about its center
 * and appends it to a named mesh chain on the device. The getters walk from Series through
 * SeriesCollection and Chart to the WorkArea.
 */
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class Utils3D
    {
        internal static void DrawFigure3D(Vector center, Vector dims, Color color, FillType filltype, Figure3DType ftype, Device3D device, Vector Turn)
        {
            Matrix3D frame = null;
            // Each case builds the rotation frame around the center before making the mesh, which
            // is built with that frame. A type with no case adds nothing. Pyramid and Star share
            // the chain "New3".
            switch (ftype)
            {
                case Figure3DType.Box:
                    frame = Math3D.Rotate(Turn.X, Turn.Y, Turn.Z, center);
                    Mesh meshbox= Mesh.Box(center, dims, color, filltype, frame);
                    device.GetMeshChain("New").AddMesh(meshbox);
                    break;
                case Figure3DType.Conus:
                    frame = Math3D.Rotate(Turn.X, Turn.Y, Turn.Z, center);
                    Mesh meshcone = Mesh.Cone(center, dims, color, filltype, frame, 10);
                    device.GetMeshChain("New1").AddMesh(meshcone);
                    break;
                case Figure3DType.Cylinder:
                    frame = Math3D.Rotate(Turn.X, Turn.Y, Turn.Z, center);
                    Mesh meshcil = Mesh.Cylinder(center, dims, color, filltype, frame, 10);
                    device.GetMeshChain("New2").AddMesh(meshcil);
                    break;
                case Figure3DType.Pyramid:
                    frame = Math3D.Rotate(Turn.X, Turn.Y, Turn.Z, center);
                    Mesh meshpyara = Mesh.Pypamid(center, dims, color, filltype, frame, 4);
                    device.GetMeshChain("New3").AddMesh(meshpyara);
                    break;
                case Figure3DType.Star:
                    frame = Math3D.Rotate(Turn.X, Turn.Y, Turn.Z, center);
                    Mesh meshstar = Mesh.Star(center, dims, color, filltype, frame);
                    device.GetMeshChain("New3").AddMesh(meshstar);
                    break;
            }
        }

        /// <summary>
        /// Returns the scale factor held by the inner 3D axis of the chart that owns the series.
        /// </summary>
        internal static float GetKoefficient3D(Series series)
        {
            return series.SeriesCollection.Chart.WorkArea.WorkArea3DInner.Axis3DInner.Koef;
        }

        internal static float GetPointWidth3D(Series series)
        {
            return series.SeriesCollection.Chart.WorkArea.Style3D.PointWidth;
        }

        internal static float GetPointGapWidth3D(Series series)
        {
            return series.SeriesCollection.Chart.WorkArea.Style3D.PointGapWidth;
        }

        /// <summary>
        /// The color comes from the owning series, not from the point itself.
        /// </summary>
        internal static System.Drawing.Color GetPointColor3D(ChartPoint curPoint)
        {
            return curPoint.Points.Series.Color;
        }
    }



}
