using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents 2D canvas: wraps a <see cref="System.Drawing.Graphics"/> object.
	/// </summary>
	internal class Graphics2D
	{
		/// <summary>
		/// The wrapper never disposes this Graphics; whoever created it disposes it.
		/// </summary>
		private Graphics m_graphics;

		internal Graphics2D(Graphics g)
		{
			m_graphics = g;
		}

		/// <summary>
		/// Gets the wrapped GDI+ surface.
		/// </summary>
		internal Graphics Graphics
		{
			get { return m_graphics; }
		}

		/// <summary>
		/// Goes straight to the wrapped surface, so the mode holds for all later drawing on it.
		/// </summary>
		public SmoothingMode SmoothingMode
		{
			get { return m_graphics.SmoothingMode; }
			set { m_graphics.SmoothingMode = value; }
		}

		public void DrawLine(Pen pen, PointF p1, PointF p2)
		{
			m_graphics.DrawLine(pen, p1, p2);
		}

		public void DrawLines(Pen pen, PointF[] points)
		{
			m_graphics.DrawLines(pen, points);
		}

		public void DrawPath(Pen pen, GraphicsPath path)
		{
			m_graphics.DrawPath(pen, path);
		}

		public void DrawRectangle(Pen pen, RectangleF rect)
		{
			// Graphics.DrawRectangle has no RectangleF overload, so the four floats are passed.
			m_graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
		}

		public void DrawEllipse(Pen pen, RectangleF rect)
		{
			m_graphics.DrawEllipse(pen, rect);
		}

		public void DrawPolygon(Pen pen, PointF[] points)
		{
			m_graphics.DrawPolygon(pen, points);
		}

		public void DrawString(string s, Font font, Brush brush, float x, float y)
		{
			m_graphics.DrawString(s, font, brush, x, y);
		}

		public void DrawString(string s, Font font, Brush brush, RectangleF rect, StringFormat format)
		{
			m_graphics.DrawString(s, font, brush, rect, format);
		}

		public void DrawImage(Image image, RectangleF rect)
		{
			m_graphics.DrawImage(image, rect);
		}

		public void FillPath(Brush brush, GraphicsPath path)
		{
			m_graphics.FillPath(brush, path);
		}

		public void FillRectangle(Brush brush, RectangleF rect)
		{
			m_graphics.FillRectangle(brush, rect);
		}

		public void FillEllipse(Brush brush, RectangleF rect)
		{
			m_graphics.FillEllipse(brush, rect);
		}

		public void FillPolygon(Brush brush, PointF[] points)
		{
			m_graphics.FillPolygon(brush, points);
		}

		public SizeF MeasureString(string s, Font font)
		{
			return m_graphics.MeasureString(s, font);
		}

		public void SetClip(RectangleF rect)
		{
			// Replaces any earlier clip instead of intersecting with it.
			m_graphics.SetClip(rect);
		}

		public void ResetClip()
		{
			m_graphics.ResetClip();
		}

		public void TranslateTransform(float dx, float dy)
		{
			// Transforms accumulate on the wrapped surface until ResetTransform.
			m_graphics.TranslateTransform(dx, dy);
		}

		public void RotateTransform(float angle)
		{
			m_graphics.RotateTransform(angle);
		}

		public void ResetTransform()
		{
			m_graphics.ResetTransform();
		}
	}
}
