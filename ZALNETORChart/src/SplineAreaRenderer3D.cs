namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for SplineAreaRenderer3D.
	/// </summary>
	internal class SplineAreaRenderer3D : BaseRenderer
	{
	}
}
