using System;
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The points of a series.
	/// </summary>
	public class ChartPointsCollection : ICollection
	{
		private Series m_series;
		private ArrayList m_points = new ArrayList();

		internal ChartPointsCollection(Series series)
		{
			m_series = series;
		}

		/// <summary>
		/// Number of points
		/// </summary>
		public int Count
		{
			get { return m_points.Count; }
		}

		/// <summary>
		/// The point at the given index
		/// </summary>
		public ChartPoint this[int index]
		{
			get { return (ChartPoint)m_points[index]; }
		}

		/// <summary>
		/// The first point with the given X value, or null
		/// </summary>
		public ChartPoint this[float xValue]
		{
			get
			{
				foreach (ChartPoint point in m_points)
				{
					// Uses exact float equality, so a computed X may not match a stored one.
					if (point.XValue == xValue)
						return point;
				}
				return null;
			}
		}

		/// <summary>
		/// The first point whose first Y value is the given one, or null
		/// </summary>
		public ChartPoint GetByYValue(float yValue)
		{
			foreach (ChartPoint point in m_points)
			{
				if (point.YValues[0] == yValue)
					return point;
			}
			return null;
		}

		/// <summary>
		/// Adds a point; returns its index.
		/// </summary>
		public int Add(ChartPoint point)
		{
			int index = AddInner(point);
			// Add repaints once per point, while AddRange repaints once after all points.
			m_series.Update();
			return index;
		}

		/// <summary>
		/// Adds points.
		/// </summary>
		public void AddRange(ChartPoint[] points)
		{
			// A null entry throws part way through; points added before it stay in the collection,
			// but no repaint happens.
			foreach (ChartPoint point in points)
			{
				AddInner(point);
			}
			m_series.Update();
		}

		/// <summary>
		/// Adds a point with the given X value and Y value(s).
		/// </summary>
		public void AddXYValues(float x, params float[] y)
		{
			ChartPoint point = new ChartPoint();
			point.xValue = x;
			// The Y array is copied, so later changes by the caller do not reach the point. No Y
			// values gives a single 0.
			point.SetYValues((y == null || y.Length == 0) ? new float[1] : (float[])y.Clone());
			Add(point);
		}

		/// <summary>
		/// Removes all points.
		/// </summary>
		public void Clear()
		{
			// Detaches the points so their setters stop updating this series; the bounds are reset
			// to empty.
			foreach (ChartPoint point in m_points)
			{
				point.Points = null;
			}
			m_points.Clear();
			m_series.BoundedRect = RelativeRectangle.Empty;
			m_series.Update();
		}

		public IEnumerator GetEnumerator()
		{
			return m_points.GetEnumerator();
		}

		public bool IsSynchronized
		{
			get { return m_points.IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return m_points.SyncRoot; }
		}

		public void CopyTo(Array array, int index)
		{
			m_points.CopyTo(array, index);
		}

		internal Series Series
		{
			get { return m_series; }
		}

		/// <summary>
		/// Adds a point and includes it in the bounds of the series, without repainting.
		/// </summary>
		private int AddInner(ChartPoint point)
		{
			// A point is not removed from another collection it may be in, and adding it twice
			// lists it twice.
			point.Points = this;
			// Refreshes the copies in yValuesEmpty and yValuesInner from the current YValues.
			point.SetYValues(point.yValues);
			int index = m_points.Add(point);
			// as the ChartType setter does: bounds of all points, 0 included for the column, bar and area types
			m_series.BoundedRect = RelativeRectangle.ReIncludePoint(m_series.BoundedRect, PointF.Empty, new PointF(point.xValue, point.yValues[0]), m_series);
			return index;
		}
	}
}
