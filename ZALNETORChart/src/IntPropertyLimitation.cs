using System.Globalization;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// An integer property limited to [start, end].
	/// </summary>
	internal class IntPropertyLimitation : BasePropertyLimitation
	{
		private int m_start;
		private int m_end;

		internal IntPropertyLimitation(int start, int end, int defaultValue, PropertyHolderType type, int supportedTypes)
			: base(type, defaultValue, supportedTypes)
		{
			m_start = start;
			m_end = end;
		}

		internal override void CheckBoundary(string property, string value, PropertyHolderType holder)
		{
			base.CheckBoundary(property, value, holder);

			int result;
			// Parsed with the invariant culture, so the check ignores the current locale; both
			// bounds are inclusive: for 1..10, "10" passes, "11" or "abc" throws.
			if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result)
				|| result < m_start || result > m_end)
				throw new PropertyOutOfBoundaryException("Property " + property + " expects an integer from "
					+ m_start.ToString(CultureInfo.InvariantCulture) + " to " + m_end.ToString(CultureInfo.InvariantCulture) + ".");
		}
	}
}
