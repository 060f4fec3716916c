/*
 * Exception type carrying only a message, passed to BaseChartsException.
 */
namespace ZALNETOR.Chart
{
	public class InvalidDataSourceException : BaseChartsException
	{
		public InvalidDataSourceException(string message) : base(message)
		{
		}
	}
}
