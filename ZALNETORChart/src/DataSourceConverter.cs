using System;
using System.ComponentModel;
using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Shows the data source in a property grid as a fixed label instead of a value.
	/// </summary>
	internal class DataSourceConverter : TypeConverter
	{
		/// <summary>
		/// <para>Indicates whether this converter can convert an object to a string.</para>
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the given object to a string.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == typeof(string) )
			{
				// Every value, including null, gets the same label.
				return "Data source...";
			}
			return base.ConvertTo(value, destinationType);
		}
	}
}
