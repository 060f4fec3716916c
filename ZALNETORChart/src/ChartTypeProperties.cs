/*
 * Holds key names for chart-type settings as public static strings, each equal to its own field
 * name.
 */
namespace ZALNETOR.Chart
{
	public sealed class ChartTypeProperties
	{
		public static string RelativePointWidth = "RelativePointWidth";
		public static string SplineTension = "SplineTension";
		public static string MaxPixelPointWidth = "MaxPixelPointWidth";
		public static string MinPixelPointWidth = "MinPixelPointWidth";
		public static string SideBySideDrawing = "SideBySideDrawing";
	}
}
