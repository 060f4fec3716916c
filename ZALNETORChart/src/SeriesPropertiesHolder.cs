using System;
using System.Collections;
using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Holds the chart-type specific properties of a series (see <see cref="ChartTypeProperties"/>) as strings,
	/// checked against the limitations registered in <see cref="PropertiesRegistrator"/>.
	/// </summary>
	internal class SeriesPropertiesHolder
	{
		private Series m_series;
		private Hashtable m_values = new Hashtable();

		internal SeriesPropertiesHolder(Series series)
		{
			m_series = series;
		}

		/// <summary>
		/// Gets or sets a property; an unset property returns its registered default.
		/// </summary>
		internal string this[string property]
		{
			get
			{
				// Every access validates the name first, so an unregistered name fails before the
				// table is read.
				PropertiesRegistrator.Instance.CheckName(property);
				string value = (string)m_values[property];
				if (value != null)
					return value;
				// Defaults are never cached. They are formatted with the invariant culture so the
				// Get*Value parsers below read them back the same way.
				return Convert.ToString(PropertiesRegistrator.Instance[property].DefaultValue, CultureInfo.InvariantCulture);
			}
			set
			{
				PropertiesRegistrator.Instance.CheckName(property);
				PropertiesRegistrator.Instance.CheckBoundary(property, value, PropertyHolderType.Series);
				// The boundary check runs before this comparison, so even an unchanged value must
				// pass it. Update fires only on a real change.
				if (value == (string)m_values[property])
					return;
				m_values[property] = value;
				m_series.Update();
			}
		}

		/// <summary>
		/// Names of all the registered properties.
		/// </summary>
		internal string[] SupportedProperties
		{
			get { return PropertiesRegistrator.Instance.SupportedProperties; }
		}

		/// <summary>
		/// bool.Parse accepts only "true" or "false" in any case, with surrounding whitespace.
		/// Other text throws FormatException.
		/// </summary>
		internal bool GetBoolValue(string property)
		{
			return bool.Parse(this[property]);
		}

		internal int GetIntValue(string property)
		{
			return int.Parse(this[property], NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		internal float GetFloatValue(string property)
		{
			return float.Parse(this[property], NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
