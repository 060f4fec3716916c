using System;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Shape of a marker.
	/// </summary>
	public enum MarkerType
	{
		/// <summary>Filled square.</summary>
		Point,
		/// <summary>Ellipse.</summary>
		Circle,
		/// <summary>Triangle pointing up.</summary>
		Triangle,
		/// <summary>Five-point star.</summary>
		Star,
		/// <summary>The marker's <see cref="Marker.Image"/>.</summary>
		Image
	}

	/// <summary>
	/// Represents the marker drawn at chart points. The marker of a chart point uses the
	/// settings of its series' marker for every property it has not been given.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class Marker
	{
		private const int DEF_SIZE = 10;

		/// <summary>
		/// Inner radius of the star relative to its outer radius (regular five-point star).
		/// </summary>
		private const double STAR_INNER_RATIO = 0.382;

		private Series m_series;
		private ChartPoint m_chartPoint;

		// properties of a chart point's marker stay unset (null / false) until given
		private MarkerType? m_type;
		private bool? m_visible;
		private Color? m_color;
		private Image m_image;
		/// <summary>
		/// A separate flag is kept because null is a valid explicit image. Setting null on a chart
		/// point's marker hides the series image instead of inheriting it.
		/// </summary>
		private bool m_isImageSet;
		private Color? m_borderColor;
		private int? m_borderWidth;

		private Region m_bounds = new Region(RectangleF.Empty);

		/// <summary>
		/// Gets or sets the marker shape.
		/// </summary>
		[DefaultValue(MarkerType.Point)]
		[Description("Type of marker.")]
		public MarkerType Type
		{
			get
			{
				// A series marker has no SeriesMarker, so its unset properties fall back to the
				// same defaults as the DefaultValue attributes.
				if (m_type.HasValue) return m_type.Value;
				Marker owner = SeriesMarker;
				return owner != null ? owner.Type : MarkerType.Point;
			}
			set
			{
				m_type = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets whether the marker is visible.
		/// </summary>
		[DefaultValue(false)]
		[Description("Is marker visible.")]
		public bool Visible
		{
			get
			{
				if (m_visible.HasValue) return m_visible.Value;
				Marker owner = SeriesMarker;
				return owner != null && owner.Visible;
			}
			set
			{
				m_visible = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the filling colour of the marker.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[Description("Color of marker.")]
		public Color Color
		{
			get
			{
				if (m_color.HasValue) return m_color.Value;
				Marker owner = SeriesMarker;
				return owner != null ? owner.Color : Color.Black;
			}
			set
			{
				m_color = value;
				Update();
			}
		}

		/// <summary>
		/// Gets the marker size in pixels.
		/// </summary>
		[Description("Size of marker.")]
		public int Size
		{
			// There is no setter; every marker is DEF_SIZE pixels.
			get { return DEF_SIZE; }
		}

		/// <summary>
		/// Gets or sets the image drawn by markers of type Image.
		/// </summary>
		[DefaultValue(null)]
		[Description("Image of marker.")]
		public Image Image
		{
			get
			{
				if (m_isImageSet) return m_image;
				Marker owner = SeriesMarker;
				return owner != null ? owner.Image : null;
			}
			set
			{
				m_image = value;
				m_isImageSet = true;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the colour of the marker outline.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[Description("Color of marker border.")]
		public Color BorderColor
		{
			get
			{
				if (m_borderColor.HasValue) return m_borderColor.Value;
				Marker owner = SeriesMarker;
				return owner != null ? owner.BorderColor : Color.Black;
			}
			set
			{
				m_borderColor = value;
				Update();
			}
		}

		/// <summary>
		/// Gets or sets the width of the marker outline (0: no outline).
		/// </summary>
		[DefaultValue(0)]
		[Description("Width of marker border.")]
		public int BorderWidth
		{
			get
			{
				if (m_borderWidth.HasValue) return m_borderWidth.Value;
				Marker owner = SeriesMarker;
				return owner != null ? owner.BorderWidth : 0;
			}
			set
			{
				m_borderWidth = value;
				Update();
			}
		}

		/// <summary>
		/// Gets the area the marker was last drawn on.
		/// </summary>
		internal Region Bounds
		{
			get { return m_bounds; }
		}

		internal Marker(Series series)
		{
			m_series = series;
		}

		internal Marker(ChartPoint chartPoint)
		{
			m_chartPoint = chartPoint;
		}

		/// <summary>
		/// Gets the series the marker belongs to (directly, or through its chart point); null if none.
		/// </summary>
		private Series Series
		{
			get
			{
				if (m_series != null) return m_series;
				// Points is null while the chart point is in no collection, and then nothing is
				// inherited.
				if (m_chartPoint != null && m_chartPoint.Points != null) return m_chartPoint.Points.Series;
				return null;
			}
		}

		/// <summary>
		/// Gets the series marker a chart point's marker inherits from; null for a series marker.
		/// </summary>
		private Marker SeriesMarker
		{
			get
			{
				if (m_chartPoint == null) return null;
				Series series = Series;
				return series != null ? series.Marker : null;
			}
		}

		/// <summary>
		/// Remembers the marker's area at (x, y) in <see cref="Bounds"/> and draws it there when visible.
		/// </summary>
		internal void Draw(Graphics3D g, float x, float y)
		{
			int size = Size;
			// The square is centred on (x, y): with size 10 it runs from x - 5 to x + 5.
			RectangleF rect = new RectangleF(x - size / 2f, y - size / 2f, size, size);
			// kept as one object: the chart's tool tips hold this region
			m_bounds.MakeEmpty();
			m_bounds.Union(rect);
			if (!Visible)
				return;

			MarkerType type = Type;
			if (type == MarkerType.Image)
			{
				Image image = Image;
				// An Image marker without an image draws nothing, but keeps its bounds.
				if (image != null)
					g.DrawImage(image, rect);
				return;
			}

			int borderWidth = BorderWidth;
			using (Brush brush = new SolidBrush(Color))
			using (Pen pen = new Pen(BorderColor, borderWidth))
			{
				switch (type)
				{
					case MarkerType.Circle:
						g.FillEllipse(brush, rect);
						// GDI+ draws a zero-width pen as one pixel, so the outline is drawn only
						// for a positive width.
						if (borderWidth > 0) g.DrawEllipse(pen, rect);
						break;
					case MarkerType.Triangle:
					case MarkerType.Star:
						PointF[] points = type == MarkerType.Triangle ? GetTrianglePoints(rect) : GetStarPoints(x, y, size / 2f);
						g.FillPolygon(brush, points);
						if (borderWidth > 0) g.DrawPolygon(pen, points);
						break;
					// Point, and any value not listed, is drawn as a filled square.
					default:
						g.FillRectangle(brush, rect);
						if (borderWidth > 0) g.DrawRectangle(pen, rect);
						break;
				}
			}
		}

		private static PointF[] GetTrianglePoints(RectangleF rect)
		{
			// The apex is at the top centre and the base lies along the bottom edge.
			return new PointF[]
			{
				new PointF(rect.X + rect.Width / 2, rect.Top),
				new PointF(rect.Right, rect.Bottom),
				new PointF(rect.Left, rect.Bottom)
			};
		}

		private static PointF[] GetStarPoints(float x, float y, float radius)
		{
			// There are ten vertices, alternating outer (even i) and inner (odd i), 36 degrees
			// apart. The angle -PI/2 puts the first tip straight above the centre because screen Y
			// grows downward. With radius 5 the inner radius is 1.91.
			PointF[] points = new PointF[10];
			for (int i = 0; i < points.Length; i++)
			{
				double r = (i % 2 == 0) ? radius : radius * STAR_INNER_RATIO;
				double angle = -Math.PI / 2 + i * Math.PI / 5;
				points[i] = new PointF((float)(x + r * Math.Cos(angle)), (float)(y + r * Math.Sin(angle)));
			}
			return points;
		}

		private void Update()
		{
			Series series = Series;
			// A marker not yet attached to a chart only stores the value; nothing is redrawn.
			if (series != null && series.SeriesCollection != null && series.SeriesCollection.Chart != null)
				series.SeriesCollection.Chart.InvalidateInner();
		}
	}
}
