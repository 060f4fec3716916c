namespace ZALNETOR.Chart
{
	/// <summary>
	/// Default value and allowed values of a registered series property.
	/// </summary>
	internal abstract class BasePropertyLimitation
	{
		/// <summary>
		/// This is a bit set of holder types.
		/// </summary>
		private PropertyHolderType m_type;
		private object m_defaultValue;
		private int m_supportedTypes;

		protected BasePropertyLimitation(PropertyHolderType type, object defaultValue, int supportedTypes)
		{
			m_type = type;
			m_defaultValue = defaultValue;
			m_supportedTypes = supportedTypes;
		}

		/// <summary>
		/// The value of the property when none has been set.
		/// </summary>
		internal object DefaultValue
		{
			get { return m_defaultValue; }
		}

		/// <summary>
		/// Throws when the property cannot be set on the given holder; derived classes check the value too.
		/// </summary>
		internal virtual void CheckBoundary(string property, string value, PropertyHolderType holder)
		{
			// The check is a flags test: a holder is rejected only when none of its bits is among
			// the supported types.
			if (((int)m_type & (int)holder) == 0)
				throw new UnsupportedPropertyException(property + " property is not supported by " + holder);
		}
	}
}
