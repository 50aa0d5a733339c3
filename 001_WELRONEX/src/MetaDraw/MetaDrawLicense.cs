using System;

namespace WELRONEX.MetaDraw
{
	public partial class MetaDrawLicense
	{
		/// <summary>
		/// A licence checked by the engine's licence checker with no saved key (design time).
		/// </summary>
		public MetaDrawLicense()
			: this(null)
		{
		}

		/// <summary>
		/// A licence checked by the engine's licence checker from the key saved in the license
		/// context; null when none was saved.
		/// </summary>
		unsafe public MetaDrawLicense(string savedKey)
		{
			fixed (char* pszKey = savedKey)
			{
				m_pLic = Module.CreateLicenseChecker(pszKey);
			}
		}

		/// <see cref="System.ComponentModel.License.LicenseKey"/>
		unsafe public override string LicenseKey
		{
			get
			{
				if (m_pLic != null)
				{
					return Module.GetString(Module.GetLicenseKey(m_pLic));
				}
				return String.Empty;
			}
		}
	}
}
