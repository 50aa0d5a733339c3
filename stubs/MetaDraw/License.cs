// Stand-in for MetaDraw's native licence checker (CLicenseChecker, native code not in the first
// commit). It always answers "not licensed": it holds no key and makes none.
using System.Runtime.InteropServices;

/// <summary>Stands in for the native licence checker; it has no state.</summary>
internal struct CLicenseChecker
{
}

internal static unsafe partial class Module
{
	/// <summary>Stands in for the checker's creation from a saved key (or none): zeroed memory.</summary>
	internal static CLicenseChecker* CreateLicenseChecker(char* pszKey)
	{
		return (CLicenseChecker*)AllocZeroed(sizeof(CLicenseChecker));
	}

	/// <summary>Not licensed: there is no key to give.</summary>
	internal static char* GetLicenseKey(CLicenseChecker* pLic)
	{
		return null;
	}

	internal static void ReleaseReference(CLicenseChecker* pLic)
	{
		Marshal.FreeHGlobal((System.IntPtr)pLic);
	}
}
