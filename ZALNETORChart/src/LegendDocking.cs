namespace ZALNETOR.Chart
{
	/// <summary>
	/// Legend docking; the first four values are in the order of <see cref="TitleDocking"/>.
	/// </summary>
	public enum LegendDocking
	{
		/// <summary>
		/// Keep these four in the same order as TitleDocking; None comes after them.
		/// </summary>
		Left,
		Right,
		Top,
		Bottom,
		/// <summary>
		/// The legend is not shown.
		/// </summary>
		None
	}
}
