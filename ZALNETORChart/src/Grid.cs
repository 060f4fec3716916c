using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Grid lines drawn across the work area at the tick marks of an axis.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class Grid
	{
		private Axis m_axis;
		private bool m_visible;
		private bool m_defaultVisible;
		private LineStyle m_borders;

		internal Grid(Axis axis, bool visible)
		{
			m_axis = axis;
			m_visible = visible;
			// Kept so Visible is serialized only when it differs from the default the owning axis
			// gave.
			m_defaultVisible = visible;
			m_borders = new LineStyle();
			m_borders.Color = Color.LightGray;
			// Without Chart set, LineStyle has neither a chart nor a series to invalidate, so
			// edits to Borders would not repaint.
			m_borders.Chart = axis.WorkArea.Chart;
		}

		/// <summary>
		/// Gets or sets whether the grid is drawn.
		/// </summary>
		[Description("Is grid visible.")]
		public bool Visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible != value)
				{
					m_visible = value;
					m_axis.Update();
				}
			}
		}

		/// <summary>
		/// Gets the line style of the grid lines.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Line of grid.")]
		public LineStyle Borders
		{
			get { return m_borders; }
		}

		/// <summary>
		/// Draws a grid line at the screen position: vertical across the Y axis range for the X axis,
		/// horizontal across the X axis range for the Y axis.
		/// </summary>
		internal void Draw(Graphics3D g, float position)
		{
			WorkArea workArea = m_axis.WorkArea;
			using (Pen pen = m_borders.GetPen())
			{
				if (m_axis.IsHorizontal)
				{
					// StartValue and EndValue of the other axis are used directly as pixel
					// coordinates here.
					g.DrawLine(pen, new PointF(position, workArea.AxisY.StartValue), new PointF(position, workArea.AxisY.EndValue));
				}
				else
				{
					g.DrawLine(pen, new PointF(workArea.AxisX.StartValue, position), new PointF(workArea.AxisX.EndValue, position));
				}
			}
		}

		private bool ShouldSerializeVisible()
		{
			return m_visible != m_defaultVisible;
		}

		private void ResetVisible()
		{
			Visible = m_defaultVisible;
		}
	}
}
