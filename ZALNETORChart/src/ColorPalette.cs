namespace ZALNETOR.Chart
{
	/// <summary>
	/// Predefined colour palettes of the chart.
	/// </summary>
	public enum ColorPalette
	{
		/// <summary>
		/// Members take numeric values by position, so inserting one shifts the values of all that
		/// follow.
		/// </summary>
		BlackWhite,
		Autumn,
		Berries,
		Cascade,
		Confetti,
		Greens,
		Iceberg,
		Murphy,
		Springtime,
		Office2003
	}
}
