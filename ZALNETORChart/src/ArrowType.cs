namespace ZALNETOR.Chart
{
	/// <summary>
	/// Kind of the arrow drawn at the end of an axis.
	/// </summary>
	public enum ArrowType
	{
		/// <summary>
		/// No arrow.
		/// </summary>
		None,
		/// <summary>
		/// A filled arrow head pointing in the direction of the axis.
		/// </summary>
		ForwardArrow
	}
}
