/*
 * Holds one fixed set of colours for a series: a filling, a line colour, a shadow colour, the
 * series colour and the line colour for empty points. All five are set once by the constructor and
 * only read afterwards.
 */
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class SeriesColors
    {

        FillingColors m_fillingColors;
        Color m_shadowColor;
        Color m_seriesColor;
        Color m_lineColor;
        Color m_emptyPointLineColor;

        internal FillingColors FillingColors
        {
            get
            {
                return m_fillingColors;
            }
        }

        internal Color ShadowColor
        {
            get
            {
                return m_shadowColor;
            }
        }

        internal Color LineColor
        {
            get
            {
                return m_lineColor;
            }
        }

        internal Color SeriesColor
        {
            get
            {
                return m_seriesColor;
            }
        }

        internal Color EmptyPointLineColor
        {
            get
            {
                return m_emptyPointLineColor;
            }
        }

        /// <summary>
        /// The parameters take the line colour before the shadow colour, which differs from the
        /// field order, so callers must pass them in this order.
        /// </summary>
        internal SeriesColors(FillingColors fillingColors, Color lineColor, Color shadowColor, Color seriesColor, Color emptyPointLineColor)
        {
            m_fillingColors = fillingColors;
            m_lineColor = lineColor;
            m_shadowColor = shadowColor;
            m_seriesColor = seriesColor;
            m_emptyPointLineColor = emptyPointLineColor;  
        }
    }
}
