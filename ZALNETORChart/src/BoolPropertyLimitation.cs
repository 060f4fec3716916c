/*
 * Validates boolean property values. After the base class's own checks, any value that
 * StringParser.IsBool rejects raises PropertyOutOfBoundaryException, naming the property and the
 * TRUE/FALSE choices.
 */
namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for BoolPropertyLimitation.
	/// </summary>
	internal class BoolPropertyLimitation : BasePropertyLimitation
	{		
		internal BoolPropertyLimitation(bool defaultValue, PropertyHolderType type, int supportedTypes) 
			: base(type, defaultValue, supportedTypes)
		{
		}

		internal override void CheckBoundary(string property, string value, PropertyHolderType holder)
		{
			base.CheckBoundary (property, value,holder);

			if( !StringParser.IsBool(value) )
				throw new PropertyOutOfBoundaryException("Property " + property + " expects values: TRUE or FALSE( case not sensitive ). ");
		}
	}
}
