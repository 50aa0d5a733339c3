/*
 * Issues licenses for the TList window control. At design time, a new license is created and its
 * key is saved into the license context. At run time, the saved key is read back and a license is
 * built from it.
 */
using System;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    public class TListWinLicenseProvider : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// Writes a time mark first, on every call. A null context returns null whether or not
        /// exceptions are allowed.
        /// </summary>
        override public System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext pContext, System.Type pObjType, Object pObjInstance, bool bAllowExceptions)
        {
            Utilites.LIC_WriteTimeMark();
            TListWinLicense pResult = null;
            if (pContext != null)
            {
                if (pContext.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                {
                    pResult = new TListWinLicense();
                    pContext.SetSavedLicenseKey(pObjType, pResult.LicenseKey);
                }
                else
                {
                    // Null is passed as the resource assembly, so the key is looked up only in the
                    // context's own storage.
                    String strLicKey = pContext.GetSavedLicenseKey(pObjType, null);
                    pResult = new TListWinLicense(strLicKey);
                }
            }
            return pResult;
        }
    }

    public partial class TListWinLicense : System.ComponentModel.License
    {
        /// <summary>
        /// Native license object; it is excluded from serialization because the pointer would mean
        /// nothing in another process.
        /// </summary>
        [NonSerialized]
        unsafe private TDemoAndLicense* m_pLicenseObj;

        unsafe internal TDemoAndLicense* GetLicenseObject()
        {
            return m_pLicenseObj;
        }
    }

}
