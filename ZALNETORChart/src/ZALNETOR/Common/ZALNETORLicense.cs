/*
 * Holds a license key string and a trial day count given at construction; both are read-only
 * afterwards, and Dispose releases nothing.
 */
using System.ComponentModel;

namespace ZALNETOR.Common
{
	internal class ZALNETORLicense : License
	{
		private int m_trialDays;
		public int TrialDays
		{
			get { return m_trialDays; }
		}

		private string m_key = string.Empty;

		public ZALNETORLicense( string key, int trialDays )
		{
			m_key = key;
			m_trialDays = trialDays;
		}

		public override void Dispose()
		{
		}

		public override string LicenseKey
		{
			get { return m_key; }
		}
	}
}
