using System;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// A chart type with the greatest Z-order of its series; sorts chart types in drawing order.
	/// </summary>
	internal class ComparableZOrder : IComparable
	{
		internal ChartType chartType;
		private int m_zOrder;

		internal ComparableZOrder(ChartType chartType, int zOrder)
		{
			this.chartType = chartType;
			m_zOrder = zOrder;
		}

		public int CompareTo(object obj)
		{
			return m_zOrder.CompareTo(((ComparableZOrder)obj).m_zOrder);
		}
	}
}
