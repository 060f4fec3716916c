/*
 * Shows and reads opacity values. Designer contexts display them with a percent sign. A null
 * context gives the bare value and parses it back only with the invariant culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ZALNETOR.Chart
{
	internal class OpacityConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;
			
			return base.CanConvertTo (context, destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Without a context, the plain text is returned, which ConvertFrom can read back.
			if ((destinationType == typeof(string)) && (context == null))
				return value.ToString();

			if (destinationType == typeof(string))
				return value.ToString() + " %";

			return base.ConvertTo (value, destinationType);
		}

		public bool CanConvertFrom (Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;
			
			return false;
		}
		
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (context == null) {
				if (sourceType == typeof(string))
					return true;
				
				return false;
			}
			
			return base.CanConvertFrom (context, sourceType);
		}
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Only this combination is parsed here; the text must be a bare number, because a
			// trailing " %" makes double.Parse throw.
			if (context == null && culture == CultureInfo.InvariantCulture)
				return double.Parse(value.ToString());
			
			return base.ConvertFrom (context, culture, value);
		}
	}
}
