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
			if( context != null && destinationType == typeof(string) )
			{
				Series series = context.Instance as Series;

				SeriesPropertiesHolder strValue = series.PropertiesHolder;
				
				string outStr = String.Empty;

				bool FirstTime = true;
				for( int index = 0; index < strValue.SupportedProperties.Length; index++ )
				{
					string strIndex = strValue.SupportedProperties[index];
					if( strValue[strIndex] != String.Empty && strValue[strIndex] != null )
					{
						if( FirstTime )
						{
							outStr += ( strIndex + "=" + strValue[strIndex] );
							FirstTime = false;
						}
						else
						{
							outStr += ( ";" + strIndex + "=" + strValue[strIndex] );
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
		public override object CreateInstance(
			ITypeDescriptorContext context,
			IDictionary propertyValues)
		{
			Series series = context.Instance as Series;
			SeriesPropertiesHolder properties = series.PropertiesHolder;
			
			string strValue = String.Empty;

			bool FirstTime = true;
			foreach(string listValue in propertyValues.Keys)
			{
				if( propertyValues[listValue] != (object)String.Empty && propertyValues[listValue] != null)
				{
					if( FirstTime )
					{
						strValue += (listValue + "=" + propertyValues[listValue]);
						FirstTime = false;
						properties[listValue] = propertyValues[listValue].ToString();
					}
					else
					{
						strValue += (";" + listValue + "=" + propertyValues[listValue]);
						properties[listValue] = propertyValues[listValue].ToString();
					}
				}
			}


			return strValue;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{			
			Series series = context.Instance as Series;
			SeriesPropertiesHolder properties = series.PropertiesHolder;
			
			TypeConverter.SimplePropertyDescriptor[] descriptors = new TypeConverter.SimplePropertyDescriptor[properties.SupportedProperties.Length];
			for( int index = 0; index < properties.SupportedProperties.Length; index ++ )
			{
				descriptors[index] = new SeriesAttributeDescriptor(properties.SupportedProperties[index], properties);
			}

			PropertyDescriptorCollection collection = new PropertyDescriptorCollection(descriptors);
			return collection;
		}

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
				m_holder[this.Name] = value as string;
			}
		}
	}
}
