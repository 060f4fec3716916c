using System;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// A property whose value is a name (or number) of an enumeration.
	/// </summary>
	internal class EnumPropertyLimitation : BasePropertyLimitation
	{
		private Type m_enumType;

		internal EnumPropertyLimitation(Type enumType, int defaultValue, PropertyHolderType type, int supportedTypes)
			: base(type, Enum.ToObject(enumType, defaultValue), supportedTypes)
		{
			m_enumType = enumType;
		}

		internal override void CheckBoundary(string property, string value, PropertyHolderType holder)
		{
			base.CheckBoundary(property, value, holder);

			if (!StringParser.IsEnum(m_enumType, value)
				|| !Enum.IsDefined(m_enumType, Enum.Parse(m_enumType, value)))
				throw new PropertyOutOfBoundaryException("Property " + property + " expects one of: "
					+ string.Join(", ", Enum.GetNames(m_enumType)) + ".");
		}
	}
}
