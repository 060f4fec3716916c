using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents a data point of a series: an X value and one or more Y values.
	/// </summary>
	public class ChartPoint : ParentComponent
	{
		private ChartPointsCollection m_points;
		private Marker m_marker;
		private Label m_label;
		private bool m_empty;

		/// <summary>
		/// AddXYValues writes this field directly, which skips OnValueChanged.
		/// </summary>
		internal float xValue;
		/// <summary>
		/// The Y values (YValues is the same array).
		/// </summary>
		internal float[] yValues;
		/// <summary>
		/// The Y values the series bounds were last computed with.
		/// </summary>
		internal float[] yValuesInner;
		/// <summary>
		/// The Y values after the empty point rule of the series (filled by WorkArea).
		/// </summary>
		internal float[] yValuesEmpty;

		/// <summary>
		/// Creates a point at (0, 0).
		/// </summary>
		public ChartPoint()
		{
			// A new point has one Y value, 0.
			SetYValues(new float[1]);
			m_marker = new Marker(this);
			m_label = new Label(this);
		}

		/// <summary>
		/// X value of point
		/// </summary>
		[
		System.ComponentModel.Category("Data"),
		Description("X value of point")
		]
		public float XValue
		{
			get { return xValue; }
			set
			{
				// An equal value causes no bounds update or repaint.
				if (xValue != value)
				{
					xValue = value;
					OnValueChanged();
				}
			}
		}

		/// <summary>
		/// Y values of point
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public float[] YValues
		{
			get { return yValues; }
		}

		/// <summary>
		/// Y values of point as text: "1" or "1;2"
		/// </summary>
		[
		System.ComponentModel.Category("Data"),
		Description("Y values of point separated by ';'")
		]
		public string YArray
		{
			get
			{
				string[] values = new string[yValues.Length];
				for (int i = 0; i < yValues.Length; i++)
				{
					values[i] = yValues[i].ToString(CultureInfo.InvariantCulture);
				}
				return string.Join(";", values);
			}
			set
			{
				// Null or blank text gives a single 0. Parsing uses the invariant culture, so
				// "1.5;2" gives {1.5, 2}. A bad part throws before any value is replaced.
				string[] values = (value == null || value.Trim().Length == 0) ? new string[] {"0"} : value.Split(';');
				float[] y = new float[values.Length];
				for (int i = 0; i < values.Length; i++)
				{
					y[i] = float.Parse(values[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
				}
				SetYValues(y);
				OnValueChanged();
			}
		}

		/// <summary>
		/// Indicates whether the point is empty (its value is given by the empty point rule of the series)
		/// </summary>
		[
		DefaultValue(false),
		System.ComponentModel.Category("Data"),
		Description("Is point empty")
		]
		public bool Empty
		{
			get { return m_empty; }
			set
			{
				// Repaints the series but does not recompute its bounds, unlike a change of X or
				// Y.
				if (m_empty != value)
				{
					m_empty = value;
					if (m_points != null)
						m_points.Series.Update();
				}
			}
		}

		/// <summary>
		/// Marker of point
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Chart"),
		Description("Marker of point")
		]
		public Marker Marker
		{
			get { return m_marker; }
		}

		/// <summary>
		/// Label of point
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Chart"),
		Description("Label of point")
		]
		public Label Label
		{
			get { return m_label; }
		}

		internal Marker MarkerInner
		{
			get { return m_marker; }
		}

		internal Label LabelInner
		{
			get { return m_label; }
		}

		/// <summary>
		/// The collection the point belongs to (null before it is added).
		/// </summary>
		internal ChartPointsCollection Points
		{
			get { return m_points; }
			set { m_points = value; }
		}

		/// <summary>
		/// Draws the marker, then the label of the point (or else of its series) at the screen position.
		/// </summary>
		internal void Draw(Graphics3D g, float x, float y)
		{
			m_marker.Draw(g, x, y);

			Label label = m_label;
			// Falls back to the series label when this point's text is empty and it belongs to a
			// series.
			if (string.IsNullOrEmpty(label.Text) && m_points != null)
			{
				label = m_points.Series.Label;
			}
			if (string.IsNullOrEmpty(label.Text))
				return;
			// The label sits up and right of the marker. E.g. size 10 and font height 12 at (100,
			// 50) give (105, 33).
			float offset = m_marker.Size / 2f;
			label.Draw(g, x + offset, y - offset - label.Font.Height);
		}

		internal Pen GetEmptyPen()
		{
			// Needs the point to be in a collection; otherwise m_points is null and this throws.
			return m_points.Series.GetEmptyPen();
		}

		internal Brush GetEmptyBrush()
		{
			return m_points.Series.GetEmptyBrush();
		}

		/// <summary>
		/// Gives the point new Y values; the bounds are computed from them.
		/// </summary>
		internal void SetYValues(float[] values)
		{
			// yValues keeps the caller's array, while the other two are copies. Writing into
			// YValues does not change them.
			yValues = values;
			yValuesEmpty = (float[])values.Clone();
			yValuesInner = (float[])values.Clone();
		}

		/// <summary>
		/// Recomputes the bounds of the series after a value of a point in it has changed, and repaints.
		/// </summary>
		private void OnValueChanged()
		{
			// A point not in a series has no bounds to update.
			if (m_points == null)
				return;
			Series series = m_points.Series;
			series.BoundedRect = RelativeRectangle.ReIncludePoint(series.BoundedRect, PointF.Empty, new PointF(xValue, yValuesEmpty[0]), series);
			// Synced after the bounds, so it holds the value the bounds were computed with.
			yValuesInner[0] = yValuesEmpty[0];
			m_points.Series.Update();
		}
	}
}
