namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for SplineRenderer3D.
	/// </summary>
	internal class SplineRenderer3D : BaseRenderer
	{
	}
}
