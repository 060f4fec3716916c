/*
 * Lets the property grid paint a preview swatch of a BordersStyle value by wrapping the grid's
 * Graphics in a Graphics3D and drawing the value into the given bounds.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for BordersStyleEditor.
	/// </summary>
	internal class BordersStyleEditor : UITypeEditor
	{
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			Graphics3D gr = new Graphics3D(e.Graphics);
			(e.Value as BordersStyle).Draw(gr, e.Bounds);
		}
	}
}
