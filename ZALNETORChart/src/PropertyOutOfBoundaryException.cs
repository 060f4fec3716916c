namespace ZALNETOR.Chart
{
	/// <summary>
	/// The exception that is thrown when a series property is given a value outside its allowed range.
	/// </summary>
	public class PropertyOutOfBoundaryException : BaseChartsException
	{
		/// <summary>
		/// Creates new instance of exception
		/// </summary>
		/// <param name="message">Message to be shown</param>
		public PropertyOutOfBoundaryException(string message)
			: base(message)
		{
		}
	}
}
