using System;
using System.ComponentModel;
using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The <see cref="TypeConverter"/> for <see cref="ZALNETOR.Chart.WorkAreaStyle3D"/> object.
	/// </summary>
	internal class WorkAreaStyle3DConverter : TypeConverter
	{
		/// <summary>
		/// Overrides the <see cref="TypeConverter.CanConvertTo"/> method of <see cref="TypeConverter"/>.
		/// <i>This is a free version - method from base class without any changes.</i>
		/// </summary>
		/// <param name="context">The <see cref="ITypeDescriptorContext"/> that provides the format context.</param>
		/// <param name="destinationType">The <see cref="Type"/>to convert to.</param>
		/// <returns>If <paramref name="destinationType"/> is a <see cref="String"/> type; <b>true</b>; otherwise <b>false</b>.</returns>
		/// <remarks>
		/// Read the Microsoft .NET documentation for the <see cref="TypeConverter.CanConvertTo"/> method of the base class.
		/// </remarks>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{ 
			// Callers that check CanConvertTo before converting need this to reach the fixed text
			// in ConvertTo.
			if (destinationType == typeof(string)) 
				return true; 

			return base.CanConvertTo (context, destinationType); 
		}

		/// <summary>
		/// Overrides the <see cref="TypeConverter.ConvertTo"/> method of <see cref="TypeConverter"/>.
		/// <i>This is a free version - method return "Free version - 3D Disabled".</i>
		/// </summary>
		/// <param name="context">The <see cref="ITypeDescriptorContext"/> that provides the format context.</param>
		/// <param name="culture">A <see cref="CultureInfo"/>.</param>
		/// <param name="value">The <see cref="Object"/> to convert.</param>
		/// <param name="destinationType">The <see cref="Type"/> to convert the <i>value</i> parameter to.</param>
		/// <returns>The <see cref="Object"/> converted to a <see cref="String"/>.</returns>
		/// <remarks>
		/// Read the Microsoft .NET documentation for the <see cref="TypeConverter.ConvertTo"/> method of the base class.
		/// </remarks>
		public override object ConvertTo (ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{ 
			// Every value, whatever its settings, shows this same fixed text.
			if (destinationType == typeof(string)) 
				return "Free version - 3D Disabled"; 	  

			// Other target types fall back to the base conversion, which gets the caller's context
			// and culture unchanged.
			return base.ConvertTo (context, culture, value, destinationType); 
		}
	}
}
