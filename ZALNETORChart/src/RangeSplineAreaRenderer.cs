/*
 * Draws a range spline area series. It first runs the base RenderSeries, then reads the series'
 * spline tension. When the shadow is visible, a shadow path is filled in the shadow's opacity
 * colour before the series path is built, so the fill and black outline are painted over the
 * shadow. Each path is disposed after it is drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
    internal class RangeSplineAreaRenderer:  BaseRangedRenderer
    {

        /// <summary>
        /// Static, so every series drawn by this renderer shares it; each Render sets it again
        /// before use.
        /// </summary>
        static float m_splineTension;

        internal static void Render(Series series, Graphics3D g)
        {
            RenderSeries(series, g);
            m_splineTension = series.PropertiesHolder.GetFloatValue(ChartTypeProperties.SplineTension);
            GraphicsPath splPath = null;
            if (series.ShadowStyle.IsVisible)
            {
                splPath = GetRangedAreaGraphicPath(series, m_splineTension, true, true);
                using (SolidBrush shBrush = new SolidBrush(Color.FromArgb(DrawingUtils.ProcentToAlpha(series.ShadowStyle.Opacity), series.ShadowStyle.OpacityColor)))
                {
                    g.FillPath(shBrush, splPath);
                }
                splPath.Dispose();
            }
            splPath = GetRangedAreaGraphicPath(series, m_splineTension, true, false);
            using (SolidBrush fillBrush = new SolidBrush(series.Color))
            {
                g.FillPath(fillBrush, splPath);
            }
            g.DrawPath(Pens.Black, splPath);
            splPath.Dispose();
        }
    }
}
