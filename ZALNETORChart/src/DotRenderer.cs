namespace ZALNETOR.Chart
{
	/// <summary>
	/// Renderer of the Point chart type. The points themselves are the series markers,
	/// drawn with every chart point by WorkArea (Series shows the marker for this type).
	/// </summary>
	internal class DotRenderer : BaseRenderer
	{
		internal static void Render(Series series, Graphics3D g)
		{
			RenderSeries(series, g);
		}
	}
}
