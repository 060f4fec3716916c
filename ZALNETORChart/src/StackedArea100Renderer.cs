/*
 * Passes the list of series straight to the base RenderSeries and adds no drawing of its own.
 */
using System.Collections;

namespace ZALNETOR.Chart
{
    internal class StackedArea100Renderer : BaseRenderer
    {
        internal static void Render(ArrayList seriesCollection, Graphics3D g)
        {
            RenderSeries(seriesCollection, g);
        }
    }
}
