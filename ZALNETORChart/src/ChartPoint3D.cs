/*
 * Draws one chart point in 3D at depth Z: Draw3D calls DrawMarker3D and then DrawLabel3D with the
 * same point and Z. The label anchor is the point's values scaled by the series coefficient,
 * shifted by half the marker size on every axis.
 */
namespace ZALNETOR.Chart
{
	/// <summary>
	/// Marker in 3D space
	/// </summary>
	internal partial class ChartPoint3D
	{
		#region Constructors

		internal ChartPoint3D()
		{
		}
		#endregion



		internal static void Draw3D(Device3D device, ChartPoint chartPoint, float Z)
		{
			DrawMarker3D(device, chartPoint, Z);
			DrawLabel3D(device, chartPoint, Z);
		}



		/// <summary>
		/// Draw a label template
		/// </summary>
		/// <param name="device"></param>
		/// <param name="chartPoint"></param>
		/// <param name="Z"></param>
		private static void DrawLabel3D(Device3D device, ChartPoint chartPoint, float Z)
		{
			float Koefficient = Utils3D.GetKoefficient3D(chartPoint.Points.Series);

			// For Bar charts the axes are swapped, so the first Y value goes to X and the X value
			// goes to Y.
			float X = chartPoint.Points.Series.ChartType == ChartType.Bar ? chartPoint.yValuesEmpty[0] * Koefficient : chartPoint.xValue * Koefficient;
			float Y = chartPoint.Points.Series.ChartType == ChartType.Bar ? chartPoint.xValue * Koefficient : chartPoint.yValuesEmpty[0] * Koefficient;

			Vector MarkerPoint = new Vector(X + chartPoint.Marker.Size / 2, Y + chartPoint.Marker.Size / 2, Z + chartPoint.Marker.Size / 2);

			Label3DRenderer.DrawLabel(device, chartPoint.LabelInner, MarkerPoint);
		}

	}
}
