/*
 * Expandable type converter whose text form is always empty, so property grids show an object only
 * as its editable sub-properties.
 */
using System;
using System.ComponentModel;

namespace ZALNETOR.Chart
{
    internal class EmptyConverter : ExpandableObjectConverter 
    {     
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        { 
            return string.Empty;  
        }
  
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }	   
}
