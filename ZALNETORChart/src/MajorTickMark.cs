using System;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Tick marks drawn on an axis at whole steps, with the value labels.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class MajorTickMark : MinorTickMark
	{
		#region Definitions

		private const float DEF_LENGTH = 8;

		/// <summary>
		/// The automatic step gives at most this many intervals on the axis.
		/// </summary>
		private const int MAX_INTERVALS = 8;

		/// <summary>
		/// Most decimals shown in a label.
		/// </summary>
		private const int MAX_PRECISION = 7;

		private Label m_label;

		/// <summary>
		/// Decimals of the labels, set from AutoStep by Axis.SetAxisRounds.
		/// </summary>
		internal int m_precision;

		#endregion Definitions

		internal MajorTickMark(Axis axis) : base(axis, DEF_LENGTH)
		{
			m_label = new Label(axis);
		}

		#region Properties

		/// <summary>
		/// Gets the label drawn at each major tick mark (its text is the tick value).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Labels of tick marks.")]
		public Label Label
		{
			get { return m_label; }
		}

		/// <summary>
		/// Gets the number of decimals shown in the labels: the decimals of AutoStep.
		/// </summary>
		[Browsable(false)]
		public int Precision
		{
			get { return m_precision; }
		}

		#endregion Properties

		/// <summary>
		/// Draws the label below the X axis or left of the Y axis, half the length of the mark away.
		/// </summary>
		internal override void DrawLabel(Graphics3D g, PointF point)
		{
			if (!m_label.IsVisible)
			{
				return;
			}
			SizeF size = g.MeasureString(m_label.TextInner, m_label.Font);
			float indent = Length / 2;
			if (m_axis.IsHorizontal)
			{
				m_label.Draw(g, point.X - size.Width / 2, point.Y + indent);
			}
			else
			{
				m_label.Draw(g, point.X - indent - size.Width, point.Y - size.Height / 2);
			}
		}

		/// <summary>
		/// Computes the automatic step for an axis range: 1, 2 or 5 times a power of ten,
		/// giving 4 to 8 intervals.
		/// </summary>
		internal override float CalculateStep(float range)
		{
			// The negated test also sends NaN here, as well as zero or negative ranges. An axis
			// with a single value takes its step from the size of that value, and 10 is the last
			// fallback.
			if (!(range > 0) || float.IsInfinity(range))
			{ // a single value: take the step from its size
				range = Math.Abs(m_axis.AutoMax);
				if (!(range > 0) || float.IsInfinity(range))
				{
					range = 10;
				}
			}
			// Example: a range of 37 gives raw 4.625, magnitude 1 and norm 4.625. That rounds up
			// to 5, so the step is 5 and the axis gets about 7.4 intervals.
			double raw = range / (double)MAX_INTERVALS;
			double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double norm = raw / magnitude;
			// The 0.001 slack keeps float noise such as norm 2.0000001 at 2 instead of jumping to
			// 5.
			double nice = (norm <= 1.001) ? 1 : (norm <= 2.001) ? 2 : (norm <= 5.001) ? 5 : 10;
			float step = (float)(nice * magnitude);
			// A step that underflows to 0 would give endless ticks, so 1 is used instead.
			return (step > 0) ? step : 1;
		}

		/// <summary>
		/// Gets the number of decimals needed to write multiples of step (0.2 - 1, 0.25 - 2, 5 - 0).
		/// </summary>
		internal static int GetPrecision(float step)
		{
			for (int digits = 0; digits < MAX_PRECISION; digits++)
			{
				double scaled = step * Math.Pow(10, digits);
				// Float steps are not exact after scaling: 0.2f * 10 is 2.0000000298. A tolerance
				// is needed, or the loop would run to MAX_PRECISION.
				if (Math.Abs(scaled - Math.Round(scaled)) < 0.001)
				{
					return digits;
				}
			}
			return MAX_PRECISION;
		}
	}
}
