/*
 * Holds a fixed set of colours for a work area: its filling, border colour and shadow colour, each
 * set once by the constructor.
 */
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class WorkAreaColors
    {

        FillingColors m_fillingColors;
        Color m_shadowColor;
        Color m_borderColor;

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

        internal Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
        }

        /// <summary>
        /// The border colour comes before the shadow colour here, while the field declarations list
        /// shadow first.
        /// </summary>
        internal WorkAreaColors(FillingColors fillingColors, Color borderColor, Color shadowColor)
        {
            m_fillingColors = fillingColors;
            m_borderColor = borderColor;
            m_shadowColor = shadowColor;
        }
    }
}
