using System.ComponentModel;
using System.Drawing.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Custom editor for <see cref="FillingStyle"/> object.
	/// </summary>
	internal class FillingStyleEditor : UITypeEditor
	{
		/// <summary>
		/// Overide method GetPaintValueSupported() to indicate that we draw a swatch
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// Overide method PaintValue() to draw our present filling style value
		/// </summary>
		/// <param name="e"></param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			Graphics3D g = new Graphics3D( e.Graphics );

			(e.Value as FillingStyle).Draw( g, e.Bounds );
		}
	}
}
