using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents the style of a line: colour, opacity, dash style and width.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class LineStyle
	{
		private const double DEF_OPACITY = 100;
		private const int DEF_WIDTH = 1;

		private Series m_series;
		private ZALNETORChart m_chart;
		private Color m_color = Color.Black;
		private double m_opacity = DEF_OPACITY;
		private DashStyle m_style = DashStyle.Solid;
		private int m_width = DEF_WIDTH;
		private Color m_paletteColor;

		/// <summary>
		/// Gets or sets the line colour.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[Description("Line color.")]
		public Color Color
		{
			get { return m_color; }
			set
			{
				// Only a real change triggers Update, so setting the same value never repaints.
				if (m_color != value)
				{
					m_color = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Gets or sets the line opacity (0..100).
		/// </summary>
		[TypeConverter(typeof(OpacityConverter))]
		[DefaultValue(DEF_OPACITY)]
		[Description("Opacity of line.")]
		[Editor(typeof(OpacityEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public double Opacity
		{
			get { return m_opacity; }
			set
			{
				if (m_opacity != value)
				{
					// The range is inclusive and checked only when the value changes, so setting
					// the current value never throws.
					if ((value < 0) || (value > 100))
						throw new ArgumentOutOfRangeException("Opacity", "Expected values beetween 0 and 100");
					m_opacity = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Gets or sets the dash style of the line.
		/// </summary>
		[DefaultValue(DashStyle.Solid)]
		[Description("Dash style of line.")]
		public DashStyle Style
		{
			get { return m_style; }
			set
			{
				if (m_style != value)
				{
					m_style = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Gets or sets the line width.
		/// </summary>
		[DefaultValue(DEF_WIDTH)]
		[Description("Width of line.")]
		public int Width
		{
			get { return m_width; }
			set
			{
				if (m_width != value)
				{
					m_width = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Setting PaletteColor does not call Update, so it causes no repaint.
		/// </summary>
		internal Color PaletteColor
		{
			get { return m_paletteColor; }
			set { m_paletteColor = value; }
		}

		/// <summary>
		/// Gets or sets the chart repainted when a property changes.
		/// </summary>
		internal ZALNETORChart Chart
		{
			get { return m_chart; }
			set { m_chart = value; }
		}

		/// <summary>
		/// Creates a line style with default settings.
		/// </summary>
		public LineStyle()
		{
		}

		/// <summary>
		/// A style owned by a series finds its chart through the series collection; before the
		/// series is in a collection with a chart, changes do not repaint.
		/// </summary>
		internal LineStyle(Series series)
		{
			m_series = series;
		}

		internal Pen GetPen()
		{
			// Returns a new Pen on each call; callers dispose it, as Grid and LineRenderer do with
			// using.
			return GraphicsGDIHelper.GetOpacityPen(m_color, m_opacity, m_width, m_style);
		}

		private void Update()
		{
			// An explicitly set Chart takes precedence over the path through the series.
			if (m_chart != null)
			{
				m_chart.InvalidateInner();
			}
			else if (m_series != null && m_series.SeriesCollection != null && m_series.SeriesCollection.Chart != null)
			{
				m_series.SeriesCollection.Chart.InvalidateInner();
			}
		}
	}
}
