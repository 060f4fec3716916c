namespace ZALNETOR.Chart
{
	/// <summary>
	/// Types of chart a series can be drawn as.
	/// </summary>
	public enum ChartType
	{
		/// <summary>
		/// Markers only.
		/// </summary>
		Point,
		/// <summary>
		/// Straight lines between the points.
		/// </summary>
		Line,
		/// <summary>
		/// Vertical bars.
		/// </summary>
		Column,
		/// <summary>
		/// Horizontal bars.
		/// </summary>
		Bar,
		/// <summary>
		/// Filled area under straight lines.
		/// </summary>
		Area,
		/// <summary>
		/// Smooth curve through the points.
		/// </summary>
		Spline,
		/// <summary>
		/// Filled area under a smooth curve.
		/// </summary>
		SplineArea,
		/// <summary>
		/// Horizontal then vertical steps between the points.
		/// </summary>
		StepLine
	}
}
