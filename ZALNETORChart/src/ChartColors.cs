using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Palette colours of the chart background: filling and border colour.
	/// </summary>
	public class ChartColors
	{
		private FillingColors m_fillingColors;
		private Color m_borderColor;

		internal FillingColors FillingColors
		{
			get { return m_fillingColors; }
		}

		internal Color BorderColor
		{
			get { return m_borderColor; }
		}

		/// <summary>
		/// Both values are stored as given, with no null check.
		/// </summary>
		public ChartColors(FillingColors fillingColors, Color borderColor)
		{
			m_fillingColors = fillingColors;
			m_borderColor = borderColor;
		}
	}
}
