using System;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Base class of the chart axes (AxisX and AxisY): range, tick marks, grids, title and arrow.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public abstract class Axis
	{
		#region Definitions

		/// <summary>
		/// Length and half width of the arrow head, in widths of the axis line
		/// (WorkArea reserves 23 widths for it).
		/// </summary>
		private const float ARROW_LENGTH = 12;
		private const float ARROW_HALF_WIDTH = 4;

		/// <summary>
		/// Tolerance, in steps, when a value is rounded to a whole number of steps.
		/// </summary>
		private const double ROUND_EPSILON = 0.0001;

		/// <summary>
		/// The smallest part of the data range that a zoom can show.
		/// </summary>
		private const float MIN_ZOOM_PART = 0.0001f;

		/// <summary>
		/// Work area that owns this axis.
		/// </summary>
		protected WorkArea m_workArea;

		// value range shown (relative coordinates) and screen range of the axis (absolute coordinates)
		internal float m_autoMin;
		internal float m_autoMax;
		internal float m_startValue;
		internal float m_endValue;
		/// <summary>
		/// Value of the first major tick when the axis is zoomed.
		/// </summary>
		internal float m_startTickPos;

		/// <summary>
		/// NaN means no fixed limit is set.
		/// </summary>
		private float m_minValue = float.NaN;
		private float m_maxValue = float.NaN;
		private bool m_visible = true;
		private bool m_autoMinMax = true;
		private bool m_margin;
		private ArrowType m_arrowType = ArrowType.ForwardArrow;
		private StringAlignment m_titleAlignment = StringAlignment.Center;
		private PointF m_titleLocation;

		private Label m_title;
		private LineStyle m_borders;
		private MajorTickMark m_majorTick;
		private MinorTickMark m_minorTick;
		private Grid m_majorGrid;
		private Grid m_minorGrid;

		private bool m_isZoomed;
		private float m_zoomMin;
		private float m_zoomMax;
		private float m_dataMin;
		private float m_dataMax;

		#endregion Definitions

		#region Initialization

		/// <summary>
		/// Creates the axis of the given work area.
		/// </summary>
		/// <param name="workArea">Work area that owns this axis.</param>
		protected Axis(WorkArea workArea)
		{
			// The work area's Chart is read here, so workArea must not be null when the axis is
			// created.
			m_workArea = workArea;
			m_title = new Label(this);
			m_majorTick = new MajorTickMark(this);
			m_minorTick = new MinorTickMark(this);
			m_majorGrid = new Grid(this, true);
			m_minorGrid = new Grid(this, false);
			m_borders = new LineStyle();
			m_borders.Chart = workArea.Chart;
		}

		#endregion Initialization

		#region User properties

		/// <summary>
		/// Gets or sets whether the axis is visible.
		/// </summary>
		[Description("Is axis visible.")]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return m_visible; }
			set
			{
				// Setters re-layout only when the value actually changes, so assigning the same
				// value costs nothing.
				if (m_visible != value)
				{
					m_visible = value;
					RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the arrow drawn at the end of the axis.
		/// </summary>
		[Description("Arrow at the end of the axis.")]
		[DefaultValue(ArrowType.ForwardArrow)]
		public ArrowType ArrowType
		{
			get { return m_arrowType; }
			set
			{
				if (m_arrowType != value)
				{
					m_arrowType = value;
					RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets the line style of the axis (and of its arrow).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Axis line.")]
		public LineStyle Borders
		{
			get { return m_borders; }
		}

		/// <summary>
		/// Gets the major tick marks, which carry the value labels.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Major tick marks.")]
		public MajorTickMark MajorTick
		{
			get { return m_majorTick; }
		}

		/// <summary>
		/// Gets the minor tick marks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Minor tick marks.")]
		public MinorTickMark MinorTick
		{
			get { return m_minorTick; }
		}

		/// <summary>
		/// Gets the grid lines drawn at the major tick marks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Grid at the major tick marks.")]
		public Grid MajorGrid
		{
			get { return m_majorGrid; }
		}

		/// <summary>
		/// Gets the grid lines drawn at the minor tick marks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Grid at the minor tick marks.")]
		public Grid MinorGrid
		{
			get { return m_minorGrid; }
		}

		/// <summary>
		/// Gets or sets the alignment of the axis title along the axis.
		/// </summary>
		[Description("Alignment of the axis title.")]
		[DefaultValue(StringAlignment.Center)]
		public StringAlignment TitleAlignment
		{
			get { return m_titleAlignment; }
			set
			{
				if (m_titleAlignment != value)
				{
					m_titleAlignment = value;
					RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the range of the axis is computed from the data.
		/// </summary>
		[Description("Is the axis range computed from the data.")]
		[DefaultValue(true)]
		public bool AutoMinMax
		{
			get { return m_autoMinMax; }
			set
			{
				if (m_autoMinMax != value)
				{
					m_autoMinMax = value;
					RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether one major step is added at both ends of the data range.
		/// </summary>
		[Description("Add a major step of margin at both ends of the axis.")]
		[DefaultValue(false)]
		public bool Margin
		{
			get { return m_margin; }
			set
			{
				if (m_margin != value)
				{
					m_margin = value;
					RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets the fixed minimum of the axis; float.NaN when it is not set.
		/// </summary>
		[Browsable(false)]
		public float MinValue
		{
			get { return m_minValue; }
		}

		/// <summary>
		/// Gets the fixed maximum of the axis; float.NaN when it is not set.
		/// </summary>
		[Browsable(false)]
		public float MaxValue
		{
			get { return m_maxValue; }
		}

		/// <summary>
		/// Gets or sets the screen coordinate where the axis starts (left for X, top for Y).
		/// Set by the layout.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float StartValue
		{
			get { return m_startValue; }
			set { m_startValue = value; }
		}

		/// <summary>
		/// Gets or sets the screen coordinate where the axis ends (right for X, bottom for Y).
		/// Set by the layout.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float EndValue
		{
			get { return m_endValue; }
			set { m_endValue = value; }
		}

		#endregion User properties

		#region Library properties

		internal WorkArea WorkArea
		{
			get { return m_workArea; }
		}

		/// <summary>
		/// Smallest value shown on the axis.
		/// </summary>
		internal float AutoMin
		{
			get { return m_autoMin; }
			set { m_autoMin = value; }
		}

		/// <summary>
		/// Largest value shown on the axis.
		/// </summary>
		internal float AutoMax
		{
			get { return m_autoMax; }
			set { m_autoMax = value; }
		}

		internal Label TitleInner
		{
			get { return m_title; }
		}

		internal PointF TitleLocation
		{
			get { return m_titleLocation; }
			set { m_titleLocation = value; }
		}

		internal abstract bool IsHorizontal { get; }

		#endregion Library properties

		#region Coordinates

		internal abstract void Draw(Graphics3D g);

		/// <summary>
		/// Converts a value to a screen coordinate on the axis.
		/// </summary>
		/// <param name="relativePosition">Value to convert.</param>
		/// <returns>Screen coordinate.</returns>
		public abstract float ToAbsolutePosition(float relativePosition);

		/// <summary>
		/// Converts a length in values to a length in pixels along the axis.
		/// </summary>
		/// <param name="relativeLength">Length to convert.</param>
		/// <returns>Length in pixels.</returns>
		public abstract float ToAbsoluteLength(float relativeLength);

		internal abstract float ToRelativePosition(float absolutePosition);

		internal abstract float ToRelativeLength(float absoluteLength);

		#endregion Coordinates

		#region Zoom

		/// <summary>
		/// True while the axis shows a part of the data range set by Zoom.
		/// </summary>
		internal bool IsZoomed
		{
			get { return m_isZoomed; }
		}

		/// <summary>
		/// Smallest value of the (rounded) range computed from the data, whether zoomed or not.
		/// </summary>
		internal float DataMin
		{
			get { return m_dataMin; }
		}

		/// <summary>
		/// Largest value of the (rounded) range computed from the data, whether zoomed or not.
		/// </summary>
		internal float DataMax
		{
			get { return m_dataMax; }
		}

		/// <summary>
		/// Shows the range min..max of values (in either order) from the next layout on;
		/// the caller lays the chart out and repaints (RecalculatePositions, InvalidateInner).
		/// A range that covers the whole data range ends the zoom; a range narrower than
		/// 1/10000 of the data range (or NaN) is ignored.
		/// </summary>
		internal void Zoom(float min, float max)
		{
			// The order is swapped so that a drag in either direction gives the same range.
			if (min > max)
			{
				float temp = min;
				min = max;
				max = temp;
			}
			// Compared with the unzoomed rounded range saved in SetAxisRounds, not with the range
			// currently shown.
			if (min <= m_dataMin && max >= m_dataMax)
			{
				ResetZoom();
				return;
			}
			// The test is written as "not greater" so that a NaN bound fails and the call is
			// ignored. Example: data 0..100 allows ranges wider than 0.01.
			if (!(max - min > Math.Abs(m_dataMax - m_dataMin) * MIN_ZOOM_PART))
			{
				return;
			}
			m_zoomMin = min;
			m_zoomMax = max;
			m_isZoomed = true;
		}

		/// <summary>
		/// Shows the whole data range again from the next layout on (the caller lays out and repaints).
		/// </summary>
		internal void ResetZoom()
		{
			m_isZoomed = false;
		}

		#endregion Zoom

		#region Layout

		/// <summary>
		/// Rounds AutoMin down and AutoMax up to whole major steps, remembers the data range
		/// (DataMin, DataMax) and, when zoomed, replaces the range by the zoom range.
		/// Called by WorkArea after it has written AutoMin and AutoMax from the data.
		/// </summary>
		internal void SetAxisRounds()
		{
			// A NaN or infinite end gives the fixed range 0..1.
			if (!IsFinite(m_autoMin) || !IsFinite(m_autoMax))
			{ // nothing sensible to show
				m_autoMin = 0;
				m_autoMax = 1;
			}
			if (m_autoMin > m_autoMax)
			{
				float temp = m_autoMin;
				m_autoMin = m_autoMax;
				m_autoMax = temp;
			}
			// Example: a single value 5 with a step of 1 becomes 4..6.
			if (m_autoMin == m_autoMax)
			{ // a single value: widen by a step
				float step = MajorTick.AutoStep;
				m_autoMin -= step;
				m_autoMax += step;
				// When a large value swallows the step, the range becomes min..min + |min|
				// instead.
				if (m_autoMin == m_autoMax)
				{ // the step is lost in the float precision
					m_autoMax = m_autoMin + Math.Abs(m_autoMin);
				}
			}

			// the step depends on the range and the range on the step: repeat until both settle
			for (int i = 0; i < 8; i++)
			{
				// Rounds outward to whole steps. Example: 0.3..9.7 with a step of 1 becomes 0..10.
				// The epsilon keeps 10.00004 at 10 rather than 11.
				float step = MajorTick.AutoStep;
				float min = (float)(Math.Floor(m_autoMin / (double)step + ROUND_EPSILON) * step);
				float max = (float)(Math.Ceiling(m_autoMax / (double)step - ROUND_EPSILON) * step);
				if (min == m_autoMin && max == m_autoMax)
				{
					break;
				}
				m_autoMin = min;
				m_autoMax = max;
			}

			// The data range is saved before a zoom replaces it, and Zoom compares against it.
			m_dataMin = m_autoMin;
			m_dataMax = m_autoMax;
			m_startTickPos = m_autoMin;
			if (m_isZoomed)
			{
				m_autoMin = m_zoomMin;
				m_autoMax = m_zoomMax;
				float step = MajorTick.AutoStep;
				// A zoom range is not rounded. The first tick is the first multiple of the step at
				// or above the zoom minimum, e.g. 2.3 with a step of 1 gives 3.
				m_startTickPos = (float)(Math.Ceiling(m_autoMin / (double)step - ROUND_EPSILON) * step);
			}
			// Set after the step is final, so the labels use the precision of the step actually
			// drawn.
			MajorTick.m_precision = MajorTickMark.GetPrecision(MajorTick.AutoStep);
		}

		/// <summary>
		/// Finds the smallest major tick value below zero (the axis crosses zero) and widens
		/// labelSize to the largest label from that value to zero.
		/// </summary>
		internal void GetMinLabelPosition(ref float labelValue, ref SizeF labelSize)
		{
			float step = MajorTick.AutoStep;
			// The first multiple of the step at or above AutoMin, e.g. -7.5 with a step of 2 gives
			// -6.
			labelValue = (float)(Math.Ceiling(m_autoMin / (double)step - ROUND_EPSILON) * step);
			MeasureLabels(labelValue, 0, ref labelSize);
		}

		/// <summary>
		/// Finds the largest major tick value counted from zero and widens labelSize
		/// to the largest label from zero to that value.
		/// </summary>
		internal void GetMaxLabelPosition(ref float labelValue, ref SizeF labelSize)
		{
			GetMaxLabelPosition(0, ref labelValue, ref labelSize);
		}

		/// <summary>
		/// Finds the largest major tick value counted from startValue and widens labelSize
		/// to the largest label from startValue to that value.
		/// </summary>
		internal void GetMaxLabelPosition(float startValue, ref float labelValue, ref SizeF labelSize)
		{
			float step = MajorTick.AutoStep;
			// Example: startValue 0, AutoMax 9.5 and a step of 2 give 0 + floor(4.75)·2 = 8.
			labelValue = (float)(startValue + Math.Floor((m_autoMax - startValue) / (double)step + ROUND_EPSILON) * step);
			MeasureLabels(startValue, labelValue, ref labelSize);
		}

		/// <summary>
		/// Widens size to hold the major tick labels of the values from..to.
		/// </summary>
		private void MeasureLabels(float from, float to, ref SizeF size)
		{
			if (!MajorTick.Label.IsVisible)
			{
				return;
			}
			float step = MajorTick.AutoStep;
			// The cap keeps a tiny step from measuring an unbounded number of labels. If to is
			// below from, the count is negative and nothing is measured.
			int count = (int)Math.Min(Math.Floor((to - from) / (double)step + ROUND_EPSILON), MinorTickMark.MAX_TICKS);
			int precision = MajorTickMark.GetPrecision(step);
			// Labels are measured with a Graphics of the chart window, which is disposed after
			// measuring.
			using (Graphics g = Graphics.FromHwnd(m_workArea.DrawArea.Chart.Handle))
			{
				for (int i = 0; i <= count; i++)
				{
					// Rounding to the step's precision measures the text actually shown. For
					// example, 3 · 0.1 measures as "0.3".
					float value = (float)Math.Round(from + i * (double)step, precision);
					SizeF labelSize = g.MeasureString(Convert.ToString(value), MajorTick.Label.Font);
					size.Width = Math.Max(size.Width, labelSize.Width);
					size.Height = Math.Max(size.Height, labelSize.Height);
				}
			}
		}

		#endregion Layout

		#region Drawing

		/// <summary>
		/// Draws the arrow head at the end of the axis: pointing right from point for the X axis,
		/// up from point for the Y axis.
		/// </summary>
		internal void DrawAxisArrow(Graphics3D g, PointF point, bool isAxisX)
		{
			if (ArrowType != ArrowType.ForwardArrow)
			{
				return;
			}
			// A zero border width still gets an arrow. Example: a width of 2 gives length 24 and
			// half width 8.
			float width = Math.Max(Borders.Width, 1);
			float length = ARROW_LENGTH * width;
			float halfWidth = ARROW_HALF_WIDTH * width;
			// The Y axis arrow uses a negative offset because screen Y grows downward.
			PointF[] head = isAxisX
				? new PointF[] { new PointF(point.X + length, point.Y), new PointF(point.X, point.Y - halfWidth), new PointF(point.X, point.Y + halfWidth) }
				: new PointF[] { new PointF(point.X, point.Y - length), new PointF(point.X - halfWidth, point.Y), new PointF(point.X + halfWidth, point.Y) };

			// The brush takes the pen colour, so the arrow matches the axis line.
			using (Pen pen = Borders.GetPen())
			using (Brush brush = new SolidBrush(pen.Color))
			{
				g.FillPolygon(brush, head);
			}
		}

		#endregion Drawing

		/// <summary>
		/// Lays the chart out again and repaints it.
		/// </summary>
		internal void RecalculateAndUpdate()
		{
			// With no chart attached, nothing is laid out or repainted.
			ZALNETORChart chart = m_workArea.Chart;
			if (chart != null)
			{
				chart.RecalculatePositions();
				chart.InvalidateInner();
			}
		}

		/// <summary>
		/// Repaints the chart.
		/// </summary>
		internal void Update()
		{
			ZALNETORChart chart = m_workArea.Chart;
			if (chart != null)
			{
				chart.InvalidateInner();
			}
		}

		private static bool IsFinite(float value)
		{
			return !float.IsNaN(value) && !float.IsInfinity(value);
		}
	}
}
