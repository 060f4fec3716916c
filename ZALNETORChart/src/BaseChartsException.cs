/*
 * Abstract root for chart-specific exceptions, carrying only a message passed up to
 * ApplicationException.
 */
namespace ZALNETOR.Chart
{
    /// <summary>
    /// Base chart exception
    /// </summary>
    public abstract class BaseChartsException : System.ApplicationException
    {
        public BaseChartsException(string message)
            : base(message)
        {
        }
    }
}
