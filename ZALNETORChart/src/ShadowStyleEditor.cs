using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Custom editor for <see cref="ShadowStyle"/> object: paints a swatch of the shadow.
	/// </summary>
	internal class ShadowStyleEditor : UITypeEditor
	{
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			Graphics3D g = new Graphics3D(e.Graphics);
			ShadowStyle shadow = e.Value as ShadowStyle;
			// The swatch is shrunk by Indent so the offset shadow stays inside the cell. The white
			// rectangle painted afterwards covers all but the shadow's offset edge.
			RectangleF rect = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - shadow.Indent, e.Bounds.Height - shadow.Indent);
			shadow.Draw(g, rect);
			g.FillRectangle(Brushes.White, rect);
		}
	}
}
