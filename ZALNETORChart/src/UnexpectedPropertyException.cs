/*
 * Concrete chart exception for an unexpected property, holding only the message given to it.
 */
namespace ZALNETOR.Chart
{
    /// <summary>
    /// Unexpected Property Exception
    /// </summary>
    public class UnexpectedPropertyException : BaseChartsException
    {
        public UnexpectedPropertyException(string message)
            : base(message)
        {
        }
    }
}
