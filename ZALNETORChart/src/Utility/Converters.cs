/*
 * Empty internal sealed class in the Utility namespace; it declares no members.
 */
namespace ZALNETOR.Chart.Utility
{
    internal sealed class Converters
    {
        
    }
}
