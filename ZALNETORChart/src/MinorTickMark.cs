using System;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Tick marks drawn on an axis between the major tick marks.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class MinorTickMark
	{
		#region Definitions

		private const float DEF_LENGTH = 4;

		/// <summary>
		/// Number of minor steps in a major step when the step is automatic.
		/// </summary>
		private const int MINOR_PER_MAJOR = 5;

		/// <summary>
		/// A step giving more ticks than this on the axis is replaced by the automatic step.
		/// </summary>
		internal const int MAX_TICKS = 500;

		/// <summary>
		/// Axis that owns the tick marks.
		/// </summary>
		protected Axis m_axis;

		private float m_step;
		private float m_length;
		private float m_defaultLength;
		private TickMarkStyle m_style = TickMarkStyle.Outside;
		private LineStyle m_borders;

		#endregion Definitions

		#region Initialization

		/// <summary>
		/// Minor marks default to 4 pixels, half the major default of 8.
		/// </summary>
		internal MinorTickMark(Axis axis) : this(axis, DEF_LENGTH)
		{
		}

		internal MinorTickMark(Axis axis, float length)
		{
			m_axis = axis;
			m_length = length;
			m_defaultLength = length;
			m_borders = new LineStyle();
			// The axis must already have its WorkArea and chart when tick marks are built.
			m_borders.Chart = axis.WorkArea.Chart;
		}

		#endregion Initialization

		#region User properties

		/// <summary>
		/// Gets or sets the step between tick marks, in values; 0 computes it from the axis range.
		/// </summary>
		[Description("Step between tick marks (0 - automatic).")]
		[DefaultValue(0f)]
		public float Step
		{
			get { return m_step; }
			set
			{
				// NaN must be tested explicitly because NaN < 0 is false.
				if (value < 0 || float.IsNaN(value) || float.IsInfinity(value))
				{
					throw new ArgumentOutOfRangeException("Step", "Expected 0 (automatic) or a positive step");
				}
				if (m_step != value)
				{
					m_step = value;
					m_axis.RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets the step used: Step when it is set (and gives no more than 500 ticks), else a step
		/// computed from the axis range.
		/// </summary>
		[Browsable(false)]
		public float AutoStep
		{
			get
			{
				float range = Math.Abs(m_axis.AutoMax - m_axis.AutoMin);
				// Example: a range of 100 with Step 0.1 is 1000 ticks, more than 500, so the
				// automatic step is used. An infinite range also falls through to the automatic
				// step.
				if (m_step > 0 && !(range / m_step > MAX_TICKS))
				{
					return m_step;
				}
				// This call is virtual: the minor mark divides the major step, and the major mark
				// computes a rounded step from the range.
				return CalculateStep(range);
			}
		}

		/// <summary>
		/// Gets or sets the length of the tick mark in pixels: a Cross mark spans the whole length
		/// centred on the axis, an Outside or Inside mark the half on its side
		/// (the labels stand half the length of the major mark away from the axis).
		/// </summary>
		[Description("Length of tick mark.")]
		public float Length
		{
			get { return m_length; }
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("Length", "Length can't be negative");
				}
				if (m_length != value)
				{
					m_length = value;
					m_axis.RecalculateAndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets or sets on which side of the axis the tick marks are drawn.
		/// </summary>
		[Description("Style of tick mark.")]
		[DefaultValue(TickMarkStyle.Outside)]
		public TickMarkStyle Style
		{
			get { return m_style; }
			set
			{
				if (m_style != value)
				{
					m_style = value;
					m_axis.Update();
				}
			}
		}

		/// <summary>
		/// Gets the line style of the tick marks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Line of tick mark.")]
		public LineStyle Borders
		{
			get { return m_borders; }
		}

		#endregion User properties

		#region Drawing

		/// <summary>
		/// Draws a tick mark at point of the axis: Outside is below the X axis and left of the Y axis.
		/// </summary>
		internal void Draw(Graphics3D g, PointF point)
		{
			float half = m_length / 2;
			// Length 8 in Cross style gives 4 pixels each side. Outside gives 4 outward and 0
			// inward.
			float outside = (m_style == TickMarkStyle.Outside || m_style == TickMarkStyle.Cross) ? half : 0;
			float inside = (m_style == TickMarkStyle.Inside || m_style == TickMarkStyle.Cross) ? half : 0;

			// A zero length or an empty style skips creating the pen, but the label is still
			// drawn.
			if (outside + inside > 0)
			{
				using (Pen pen = m_borders.GetPen())
				{
					if (m_axis.IsHorizontal)
					{
						// On a horizontal axis "outside" is +Y, below the axis. On a vertical axis
						// it is -X, to the left.
						g.DrawLine(pen, new PointF(point.X, point.Y - inside), new PointF(point.X, point.Y + outside));
					}
					else
					{
						g.DrawLine(pen, new PointF(point.X - outside, point.Y), new PointF(point.X + inside, point.Y));
					}
				}
			}
			DrawLabel(g, point);
		}

		/// <summary>
		/// Draws the label of the tick mark at point (minor tick marks have none).
		/// </summary>
		internal virtual void DrawLabel(Graphics3D g, PointF point)
		{
		}

		#endregion Drawing

		/// <summary>
		/// Computes the automatic step for an axis range: a fifth of the major step.
		/// </summary>
		internal virtual float CalculateStep(float range)
		{
			// The range argument is ignored; a major step of 5 gives minor ticks every 1.
			return m_axis.MajorTick.AutoStep / MINOR_PER_MAJOR;
		}

		/// <summary>
		/// Major and minor marks have different defaults, so Length uses a per-instance default
		/// instead of a DefaultValue attribute.
		/// </summary>
		private bool ShouldSerializeLength()
		{
			return m_length != m_defaultLength;
		}

		private void ResetLength()
		{
			// This goes through the setter so the axis recalculates.
			Length = m_defaultLength;
		}
	}
}
