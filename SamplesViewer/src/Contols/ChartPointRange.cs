namespace SamplesViewer.Contols
{
	/// <summary>
	/// Where the user is to be allowed to select a point
	/// </summary>
	public enum ChartPointRange
	{
		/// <summary>
		/// Neither type of point may be selected
		/// </summary>
		None = 0,
		/// <summary>
		/// Only single points are to be selected
		/// </summary>
		SinglePoints,
		/// <summary>
		/// Only points on a global series are to be selected
		/// </summary>
		GlobalSeries,
		/// <summary>
		/// All points are allowed to be selected.
		/// </summary>
		All
	}
}
