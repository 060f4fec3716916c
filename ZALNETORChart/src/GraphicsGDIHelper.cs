/*
 * Static helpers that build GDI+ pens from a colour, width and dash style. Pens can also get line
 * caps or a colour adjusted for opacity by DrawingUtils. A further helper maps dash styles to
 * hatch styles. Every call returns a new Pen, which the caller owns and must dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	internal sealed class GraphicsGDIHelper
	{
		internal static Pen GetPen(Color color, int width, DashStyle style)
		{
			Pen p = new Pen(color, width);
			p.DashStyle = style;
			return p;
		}
        
		internal static Pen GetPen(Color color, int width, DashStyle style, LineCap cap)
		{
			Pen p = new Pen(color, width);
			p.DashStyle = style;
			// The same cap is applied to both ends of the line.
			p.StartCap = cap;
			p.EndCap = cap;
			return p;
		}

		internal static Pen GetOpacityPen(Color shadowColor, double opacity, int width, DashStyle style)
		{
			Color c = DrawingUtils.GetOpacityColor(shadowColor, opacity);
			return GetPen(c, width, style);
		}
		
        internal static Pen GetOpacityPen(Color shadowColor, double opacity, int width)
		{
			Color c = DrawingUtils.GetOpacityColor(shadowColor, opacity);
			return new Pen(c, width);
		}

		/// <summary>
		/// Maps each dash pattern to a hatch pattern for brush fills; Solid and any unlisted style
		/// fall back to SolidDiamond.
		/// </summary>
		internal static HatchStyle Dash2Hatch(DashStyle style)
		{
			switch(style)
			{
				case (DashStyle.Dash):
					return HatchStyle.DashedVertical;
				case (DashStyle.DashDot):
					return HatchStyle.Cross;
				case (DashStyle.DashDotDot):
					return HatchStyle.HorizontalBrick;
				case (DashStyle.Dot):
					return HatchStyle.DottedDiamond;
				default:
					return HatchStyle.SolidDiamond;
			}
		}
	}
}
