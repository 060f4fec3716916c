namespace ZALNETOR.Chart
{
	/// <summary>
	/// How the value of an empty chart point is computed.
	/// </summary>
	public enum EmptyChartPointType
	{
		/// <summary>
		/// The empty point is treated as 0.
		/// </summary>
		Zero,
		/// <summary>
		/// The empty point is interpolated between its non-empty neighbours.
		/// </summary>
		Average
	}
}
