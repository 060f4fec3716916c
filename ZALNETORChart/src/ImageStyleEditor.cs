/*
 * Lets a property grid show a preview of an ImageStyle value by wrapping the given Graphics in a
 * Graphics3D and having the style draw itself in the given bounds.
 */
using System.Drawing;
using System.ComponentModel;

using System.Drawing.Design;

namespace ZALNETOR.Chart
{
    internal class ImageStyleEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            Graphics3D tmpGraphics = new Graphics3D(e.Graphics);
            (e.Value as ImageStyle).Draw(tmpGraphics, e.Bounds);
        }
    }
}
