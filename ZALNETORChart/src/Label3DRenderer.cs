/*
 * Renders a label's text into a bitmap sized to the text's rotated bounding box, then hands that
 * bitmap to the 3D device as a billboard at the given center.
 */
using System;
using System.Drawing;
namespace ZALNETOR.Chart
{
    public class Label3DRenderer
    {
        public static void DrawLabel(Device3D device, Label label, Vector center)
        {
            System.Drawing.Image image = new Bitmap(1000, 1000);
            System.Drawing.Graphics g = Graphics.FromImage(image);
            // Measures the text on a scratch bitmap, wrapping at 1000 pixels, only to learn its
            // unrotated size.
            SizeF stringSize = g.MeasureString(label.Text, label.Font, 1000, StringFormat.GenericDefault);
            g.Dispose();
            image.Dispose();
            // Bounding box of the rotated text: at 30 degrees a 100x20 string is
            // 100·0.866+20·0.5≈96.6 wide and 100·0.5+20·0.866≈67.3 high.
            float width = stringSize.Width * Math.Abs((float)Math.Cos(label.TextAngle / 180.0 * Math.PI)) + stringSize.Height * Math.Abs((float)Math.Sin(label.TextAngle / 180.0 * Math.PI));
            float height = stringSize.Width * Math.Abs((float)Math.Sin(label.TextAngle / 180.0 * Math.PI)) + stringSize.Height * Math.Abs((float)Math.Cos(label.TextAngle / 180.0 * Math.PI));
            // Empty text measures zero, so no billboard is added.
            if (width != 0f && height != 0f)
            {
                Image bitmap = new Bitmap((int)width, (int)height);
                Graphics g2 = Graphics.FromImage(bitmap);
                Graphics3D g3 = new Graphics3D(g2);
                label.DrawCentreRotatedString(g3, 0f, 0f);
                g2.Dispose();
                device.AddBillboard(center, bitmap);
            }
        }
    }
}
