namespace ZALNETOR.Chart
{
	/// <summary>
	/// The drawing surface of a chart: links the chart elements to their chart and gives its size.
	/// </summary>
	internal class DrawArea
	{
		private ZALNETORChart m_chart;

		internal DrawArea(ZALNETORChart chart)
		{
			m_chart = chart;
		}

		internal ZALNETORChart Chart
		{
			get { return m_chart; }
		}

		internal float Width
		{
			get { return m_chart.ClientSize.Width; }
		}

		internal float Height
		{
			get { return m_chart.ClientSize.Height; }
		}
	}
}
