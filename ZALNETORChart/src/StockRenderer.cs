namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for StockRenderer.
	/// </summary>
	internal class StockRenderer : BaseRenderer
	{
		internal static void Render(Series series, Graphics3D g)
		{
			// Only the shared series rendering is done here.
			RenderSeries(series,g);
		}
	}
}
