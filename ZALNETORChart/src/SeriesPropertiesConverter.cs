/*
 * Lets a property grid show and edit a Series' property holder as a single string. ConvertTo joins
 * the holder's supported properties into name=value pairs separated by semicolons. GetProperties
 * expands the holder into one string descriptor per supported property. CreateInstance writes
 * edited values back into the holder. Each of these methods reads the holder from
 * context.Instance, which is expected to be a Series.
 */
using System;
using System.Globalization;
using System.Collections;
using System.ComponentModel;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// This is the base converter for ZALNETOR properties holders.
	/// </summary>
	internal class SeriesPropertiesConverter : EmptyConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destinationType)
		{
			// Without a context there is no Series to read, so a null context falls through to the
			// base converter.
			if( context != null && destinationType == typeof(string) )
			{
				Series series = context.Instance as Series;

				SeriesPropertiesHolder properties = series.PropertiesHolder;
				
				string outStr = String.Empty;

				bool FirstTime = true;
				// Pairs keep the order of SupportedProperties, and properties whose value is null
				// or empty are skipped. With A=1, B empty and C=3, the result is "A=1;C=3".
				for( int index = 0; index < properties.SupportedProperties.Length; index++ )
				{
					string property = properties.SupportedProperties[index];
					if( properties[property] != String.Empty && properties[property] != null )
					{
						// Only the first pair is written without a leading semicolon.
						if( FirstTime )
						{
							outStr += ( property + "=" + properties[property] );
							FirstTime = false;
						}
						else
						{
							outStr += ( ";" + property + "=" + properties[property] );
						}
					}
				}
				return outStr;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// Instead of building a new object, this stores each non-null value's ToString() in the
		/// Series holder as a side effect and returns the joined name=value string.
		/// </summary>
		public override object CreateInstance(
			ITypeDescriptorContext context,
			IDictionary propertyValues)
		{
			Series series = context.Instance as Series;
			SeriesPropertiesHolder properties = series.PropertiesHolder;
			
			string strValue = String.Empty;

			bool FirstTime = true;
			foreach(string property in propertyValues.Keys)
			{
				if( propertyValues[property] != (object)String.Empty && propertyValues[property] != null)
				{
					if( FirstTime )
					{
						strValue += (property + "=" + propertyValues[property]);
						FirstTime = false;
						properties[property] = propertyValues[property].ToString();
					}
					else
					{
						strValue += (";" + property + "=" + propertyValues[property]);
						properties[property] = propertyValues[property].ToString();
					}
				}
			}


			return strValue;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{			
			Series series = context.Instance as Series;
			SeriesPropertiesHolder properties = series.PropertiesHolder;
			
			// The attributes argument does no filtering: every supported property gets a
			// descriptor, in the holder's order.
			TypeConverter.SimplePropertyDescriptor[] descriptors = new TypeConverter.SimplePropertyDescriptor[properties.SupportedProperties.Length];
			for( int index = 0; index < properties.SupportedProperties.Length; index ++ )
			{
				descriptors[index] = new SeriesAttributeDescriptor(properties.SupportedProperties[index], properties);
			}

			return new PropertyDescriptorCollection(descriptors);
		}

		/// <summary>
		/// Reads and writes go straight to the shared holder by property name; the component
		/// argument is ignored.
		/// </summary>
		protected class SeriesAttributeDescriptor : System.ComponentModel.TypeConverter.SimplePropertyDescriptor
		{
			SeriesPropertiesHolder m_holder;
			public SeriesAttributeDescriptor(string name, SeriesPropertiesHolder holder) : base(typeof(string), name, typeof(string)) 
			{
				m_holder = holder;
			}
			public override object GetValue(object component)
			{
				return m_holder[this.Name];
			}
			public override void SetValue(object component, object value)
			{
				// Because of the as cast, a value that is not a string is stored as null.
				m_holder[this.Name] = value as string;
			}
		}
	}
}
