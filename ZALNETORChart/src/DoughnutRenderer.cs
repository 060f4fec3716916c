namespace ZALNETOR.Chart {
    /// <summary>
    /// Renderer for Doughnut Chart
    /// </summary>
    // Class with STATIC methods only!!!!!!!!
    internal class DoughnutRenderer : BaseRenderer {
        /// <summary>
        /// Prepares the graphics for the series.
        /// </summary>
        internal static void Render(Series series, Graphics3D g)
        {
            RenderSeries(series, g);
        }
    }
}
