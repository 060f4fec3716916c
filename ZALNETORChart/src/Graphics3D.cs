namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents 3D canvas.
	/// </summary>
	internal class Graphics3D: Graphics2D
	{
		/// <summary>
		/// Adds nothing to Graphics2D; 3D renderers draw through the same GDI+ calls.
		/// </summary>
		internal Graphics3D(System.Drawing.Graphics g): base(g)
		{
		}
	}
}
