using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Palette colours of a filling: the solid colour and the two gradient colours.
	/// </summary>
	public class FillingColors
	{
		private Color m_solidColor;
		private Color m_firstGradientColor;
		private Color m_secondGradientColor;

		internal Color SolidColor
		{
			get { return m_solidColor; }
		}

		internal Color FirstGradientColor
		{
			get { return m_firstGradientColor; }
		}

		internal Color SecondGradientColor
		{
			get { return m_secondGradientColor; }
		}

		public FillingColors(Color solidColor, Color firstGradientColor, Color secondGradientColor)
		{
			m_solidColor = solidColor;
			m_firstGradientColor = firstGradientColor;
			m_secondGradientColor = secondGradientColor;
		}
	}
}
