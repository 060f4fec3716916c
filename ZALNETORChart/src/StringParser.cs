/*
 * Turns setting strings into numbers and booleans and tests whether strings are valid. Commas are
 * read as decimal points, and number text that cannot be parsed becomes 0.
 */
using System;
using System.Globalization;

namespace ZALNETOR.Chart
{
	internal sealed class StringParser
	{
		internal static float StrToFloat(string value) 
		{
			return (float)StrToDouble(value);
		}
		
		internal static int StrToInt(string value)
		{
			// The cast truncates toward zero, so "2.9" gives 2 and "-2.9" gives -2.
			return (int)StrToDouble(value);
		}
		
		internal static double StrToDouble(string value)
		{
			// "1,5" becomes "1.5". Text that already has both separators, such as "1,000.5",
			// becomes "1.000.5", fails to parse and yields 0.
			value = value.Replace(",",".");
			
			double strToDouble;
			double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out strToDouble);
			return strToDouble;

		}
		
		internal static bool StrToBool(string value)
		{
			return bool.Parse(value);
		}
		
		/// <summary>
		/// The test works by catching the exception from bool.Parse. Only text that parses as true
		/// or false passes.
		/// </summary>
		internal static bool IsBool(string value)
		{
			bool isBool = true;
			
			try {
				bool.Parse(value);
			} catch {
				isBool = false;
			}
			return isBool;
		}
		
		internal static bool IsEnum(Type enumType, string value)
		{
			bool isEnum = true;
			
			try {
				Enum.Parse(enumType, value);
			} catch {
				isEnum = false;
			}
			return isEnum;
		}
	}
}
