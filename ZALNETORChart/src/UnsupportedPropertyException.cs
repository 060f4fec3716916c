/*
 * Exception that CheckName throws when a property name is not registered.
 */
namespace ZALNETOR.Chart
{
    public class UnsupportedPropertyException : BaseChartsException
    {

        public UnsupportedPropertyException(string message) : base(message)
        {

        }

    }
}
