using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// A float property limited to [start, end].
	/// </summary>
	internal class FloatPropertyLimitation : BasePropertyLimitation
	{
		private float m_start;
		private float m_end;

		internal FloatPropertyLimitation(float start, float end, float defaultValue, PropertyHolderType type, int supportedTypes)
			: base(type, defaultValue, supportedTypes)
		{
			m_start = start;
			m_end = end;
		}

		internal override void CheckBoundary(string property, string value, PropertyHolderType holder)
		{
			base.CheckBoundary(property, value, holder);

			float result;
			if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
				|| !(result >= m_start && result <= m_end))
				throw new PropertyOutOfBoundaryException("Property " + property + " expects a number from "
					+ m_start.ToString(CultureInfo.InvariantCulture) + " to " + m_end.ToString(CultureInfo.InvariantCulture) + ".");
		}
	}
}
