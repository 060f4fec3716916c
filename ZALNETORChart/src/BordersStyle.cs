using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Borders settings of chart elements.
	/// </summary>
	[Editor(typeof(BordersStyleEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(EmptyConverter))]
	public class BordersStyle
	{
		/// <summary>
		/// Opacity is a percentage, 0..100.
		/// </summary>
		private const double DEF_OPACITY = 100;
		private const int DEF_WIDTH = 1;

		private DrawArea m_drawingArea;
		private Color m_color = Color.Black;
		private bool m_isVisible = true;
		private DashStyle m_lineStyle = DashStyle.Solid;
		private double m_opacity = DEF_OPACITY;
		private int m_width = DEF_WIDTH;
		private bool m_isRounded;
		private Color m_paletteColor;

		/// <summary>
		/// Gets or sets the borders colour.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[Description("Borders color.")]
		public Color Color
		{
			get { return m_color; }
			set
			{
				m_color = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets whether the borders are visible.
		/// </summary>
		[DefaultValue(true)]
		[Description("Are borders visible.")]
		public bool IsVisible
		{
			get { return m_isVisible; }
			set
			{
				m_isVisible = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the dash style of the borders.
		/// </summary>
		[DefaultValue(DashStyle.Solid)]
		[Description("Dash style of borders.")]
		public DashStyle LineStyle
		{
			get { return m_lineStyle; }
			set
			{
				m_lineStyle = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the borders opacity (0..100).
		/// </summary>
		[TypeConverter(typeof(OpacityConverter))]
		[DefaultValue(DEF_OPACITY)]
		[Description("Opacity of borders.")]
		[Editor(typeof(OpacityEditor), typeof(UITypeEditor))]
		public double Opacity
		{
			get { return m_opacity; }
			set
			{
				// Checked before storing, so an out-of-range value leaves the old one in place.
				if ((value < 0) || (value > 100))
					throw new ArgumentOutOfRangeException("Opacity", "Expected values beetween 0 and 100");
				m_opacity = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the borders width.
		/// </summary>
		[DefaultValue(DEF_WIDTH)]
		[Description("Width of borders.")]
		public int Width
		{
			get { return m_width; }
			set
			{
				m_width = value;
				Update();
			}
		}

		/// <summary>
		/// Unlike the public properties, these setters do not invalidate the chart.
		/// </summary>
		internal bool IsRounded
		{
			get { return m_isRounded; }
			set { m_isRounded = value; }
		}

		internal Color PaletteColor
		{
			get { return m_paletteColor; }
			set { m_paletteColor = value; }
		}

		internal BordersStyle(DrawArea drawArea)
		{
			m_drawingArea = drawArea;
		}

		/// <summary>
		/// Draws the borders just inside the rectangle.
		/// </summary>
		internal void Draw(Graphics3D g, RectangleF rect)
		{
			// Nothing is drawn when hidden or when the rectangle has no area.
			if (!m_isVisible || rect.Width <= 0 || rect.Height <= 0)
				return;
			// keep the whole pen width inside rect, so clipping to rect does not cut the right and bottom edges
			int width = Math.Max(m_width, 1);
			// E.g. width 3 on (0, 0, 100, 50) gives (1, 1, 97, 47). Widths below 1 are treated as
			// 1 for the inset only; the pen still uses m_width.
			RectangleF borderRect = new RectangleF(rect.X + (width - 1) / 2f, rect.Y + (width - 1) / 2f,
				Math.Max(0, rect.Width - width), Math.Max(0, rect.Height - width));
			using (Pen pen = GraphicsGDIHelper.GetOpacityPen(m_color, m_opacity, m_width, m_lineStyle))
			{
				if (m_isRounded)
				{
					using (GraphicsPath path = DrawingUtils.GetRoundedGraphicsPath(borderRect))
						g.DrawPath(pen, path);
				}
				else
				{
					g.DrawRectangle(pen, borderRect);
				}
			}
		}

		/// <summary>
		/// Repaints only when attached to a chart; otherwise the new value is just stored.
		/// </summary>
		private void Update()
		{
			if (m_drawingArea != null && m_drawingArea.Chart != null)
				m_drawingArea.Chart.InvalidateInner();
		}
	}
}
