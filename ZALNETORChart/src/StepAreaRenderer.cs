namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for StepAreaRenderer.
	/// </summary>
	internal class StepAreaRenderer : BaseRenderer
	{
		internal static void Render(Series series, Graphics3D g)
		{
			// Only the shared series rendering is done; no step shape is drawn here.
			RenderSeries(series,g);
		}
	}
}
