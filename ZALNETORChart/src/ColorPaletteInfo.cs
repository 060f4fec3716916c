/*
 * Groups the five colour sets a palette gives to the work area, title, legend, chart background
 * and series. ColorPalettes builds one instance per palette; every field is set once in the
 * constructor and only read through getters afterwards.
 */
namespace ZALNETOR.Chart
{
	/// <summary>
	/// The colours a palette gives to each element of the chart.
	/// </summary>
	internal class ColorPaletteInfo
	{
		private WorkAreaColors m_workAreaColors;
		/// <summary>
		/// Title and legend reuse the WorkAreaColors type and receive their own instances, built
		/// with the same arguments as the work area's in most palettes.
		/// </summary>
		private WorkAreaColors m_titleColors;
		private WorkAreaColors m_legendColors;
		private ChartColors m_chartColors;
		private SeriesColors m_seriesColors;

		internal WorkAreaColors WorkAreaColors
		{
			get { return m_workAreaColors; }
		}

		internal WorkAreaColors TitleColors
		{
			get { return m_titleColors; }
		}

		internal WorkAreaColors LegendColors
		{
			get { return m_legendColors; }
		}

		internal ChartColors ChartColors
		{
			get { return m_chartColors; }
		}

		internal SeriesColors SeriesColors
		{
			get { return m_seriesColors; }
		}

		internal ColorPaletteInfo(WorkAreaColors workAreaColors, WorkAreaColors titleColors, WorkAreaColors legendColors,
			ChartColors chartColors, SeriesColors seriesColors)
		{
			m_workAreaColors = workAreaColors;
			m_titleColors = titleColors;
			m_legendColors = legendColors;
			m_chartColors = chartColors;
			m_seriesColors = seriesColors;
		}
	}
}
