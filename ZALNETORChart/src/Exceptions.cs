namespace ZALNETOR.Chart
{
	/// <summary>
	/// The exception that is thrown when all the points of a series are empty.
	/// </summary>
	public class AllChartPointsIsEmptyException : BaseChartsException
	{
		/// <summary>
		/// Creates new instance of exception
		/// </summary>
		/// <param name="message">Message to be shown</param>
        public AllChartPointsIsEmptyException( string message )
            : base( message )
		{
		}
	}

	/// <summary>
	/// The exception that is thrown when an image file has an unsupported extension.
	/// </summary>
	public class InvalidImageFileExtensionException : BaseChartsException
	{
		/// <summary>
		/// Creates new instance of exception
		/// </summary>
		/// <param name="message">Message to be shown</param>
        public InvalidImageFileExtensionException( string message )
            : base( message )
		{
		}
	}
}
