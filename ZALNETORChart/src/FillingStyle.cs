using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Kind of filling.
	/// </summary>
	public enum FillStyle
	{
		/// <summary>One colour (<see cref="FillingStyle.SolidColor"/>).</summary>
		Solid,
		/// <summary>A gradient between two colours, shaped by <see cref="FillingStyle.GradientStyle"/>.</summary>
		Gradient
	}

	/// <summary>
	/// Shape of a gradient filling. The values are contiguous from 0 (combo boxes cast indexes).
	/// </summary>
	public enum GradientStyle
	{
		/// <summary>First colour at the left, second at the right.</summary>
		Horizontal,
		/// <summary>First colour at the top, second at the bottom.</summary>
		Vertical,
		/// <summary>First colour at the top left corner, second at the bottom right.</summary>
		FromTopLeft,
		/// <summary>First colour at the bottom left corner, second at the top right.</summary>
		FromBottomLeft,
		/// <summary>First colour at the centre, second at the edges.</summary>
		FromCenter,
		/// <summary>First colour in the middle, second at the left and right edges.</summary>
		HorizontalCenter
	}

	/// <summary>
	/// Filling settings of chart elements.
	/// </summary>
	[Editor(typeof(FillingStyleEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(EmptyConverter))]
	public class FillingStyle
	{
		private const double DEF_OPACITY = 100;

		private DrawArea m_drawingArea;
		private FillStyle m_style = FillStyle.Gradient;
		private Color m_solidColor = Color.White;
		private Color m_firstGradientColor = Color.White;
		private Color m_secondGradientColor = Color.LightSteelBlue;
		private GradientStyle m_gradientStyle = GradientStyle.Horizontal;
		private double m_opacity = DEF_OPACITY;
		private bool m_isRounded;
		private FillingColors m_paletteColors;

		/// <summary>
		/// Gets or sets the kind of filling.
		/// </summary>
		[DefaultValue(FillStyle.Gradient)]
		[Description("Filling style.")]
		public FillStyle Style
		{
			get { return m_style; }
			set
			{
				m_style = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the colour of the solid filling.
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		[Description("Color of solid filling.")]
		public Color SolidColor
		{
			get { return m_solidColor; }
			set
			{
				m_solidColor = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the first colour of the gradient filling.
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		[Description("First color of gradient filling.")]
		public Color FirstGradientColor
		{
			get { return m_firstGradientColor; }
			set
			{
				m_firstGradientColor = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the second colour of the gradient filling.
		/// </summary>
		[DefaultValue(typeof(Color), "LightSteelBlue")]
		[Description("Second color of gradient filling.")]
		public Color SecondGradientColor
		{
			get { return m_secondGradientColor; }
			set
			{
				m_secondGradientColor = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the shape of the gradient filling.
		/// </summary>
		[DefaultValue(GradientStyle.Horizontal)]
		[Description("Style of gradient filling.")]
		public GradientStyle GradientStyle
		{
			get { return m_gradientStyle; }
			set
			{
				m_gradientStyle = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the filling opacity (0..100).
		/// </summary>
		[TypeConverter(typeof(OpacityConverter))]
		[DefaultValue(DEF_OPACITY)]
		[Description("Opacity of filling.")]
		[Editor(typeof(OpacityEditor), typeof(UITypeEditor))]
		public double Opacity
		{
			get { return m_opacity; }
			set
			{
				if ((value < 0) || (value > 100))
					throw new ArgumentOutOfRangeException("Opacity", "Expected values beetween 0 and 100");
				m_opacity = value;
				Update();
			}
		}

		internal bool IsRounded
		{
			get { return m_isRounded; }
			set { m_isRounded = value; }
		}

		internal FillingColors PaletteColors
		{
			get { return m_paletteColors; }
			set { m_paletteColors = value; }
		}

		internal FillingStyle(DrawArea drawArea)
		{
			m_drawingArea = drawArea;
		}

		/// <summary>
		/// Fills the rectangle (or its rounded outline when IsRounded).
		/// </summary>
		internal void Draw(Graphics3D g, RectangleF rect)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return;
			using (GraphicsPath path = m_isRounded ? DrawingUtils.GetRoundedGraphicsPath(rect) : new GraphicsPath())
			{
				if (!m_isRounded)
					path.AddRectangle(rect);
				using (Brush brush = GetBrush(rect, path))
					g.FillPath(brush, path);
			}
		}

		private Brush GetBrush(RectangleF rect, GraphicsPath path)
		{
			if (m_style == FillStyle.Solid)
				return new SolidBrush(DrawingUtils.GetOpacityColor(m_solidColor, m_opacity));

			Color first = DrawingUtils.GetOpacityColor(m_firstGradientColor, m_opacity);
			Color second = DrawingUtils.GetOpacityColor(m_secondGradientColor, m_opacity);
			if (m_gradientStyle == GradientStyle.FromCenter)
			{
				PathGradientBrush pathBrush = new PathGradientBrush(path);
				pathBrush.CenterColor = first;
				pathBrush.SurroundColors = new Color[] { second };
				return pathBrush;
			}

			// one pixel larger than rect: a linear brush tiles, and would show the opposite colour on the far edge
			RectangleF brushRect = RectangleF.Inflate(rect, 1, 1);
			switch (m_gradientStyle)
			{
				case GradientStyle.Vertical:
					return new LinearGradientBrush(brushRect, first, second, LinearGradientMode.Vertical);
				case GradientStyle.FromTopLeft:
					return new LinearGradientBrush(brushRect, first, second, LinearGradientMode.ForwardDiagonal);
				case GradientStyle.FromBottomLeft:
					// BackwardDiagonal runs from the top right to the bottom left
					return new LinearGradientBrush(brushRect, second, first, LinearGradientMode.BackwardDiagonal);
				case GradientStyle.HorizontalCenter:
					LinearGradientBrush centerBrush = new LinearGradientBrush(brushRect, second, first, LinearGradientMode.Horizontal);
					centerBrush.SetBlendTriangularShape(0.5f);
					return centerBrush;
				default:
					return new LinearGradientBrush(brushRect, first, second, LinearGradientMode.Horizontal);
			}
		}

		private void Update()
		{
			if (m_drawingArea != null && m_drawingArea.Chart != null)
				m_drawingArea.Chart.InvalidateInner();
		}
	}
}
