// Stand-in for the C runtime start-up and the native string helpers of the MetaDraw module (native
// code, not in the first commit). The CRT needs no start-up under .NET; a native string becomes a
// .NET string as .NET does it, and no string comes back null.

internal static unsafe partial class Module
{
	internal static void __crt_dll_initialize() { }

	internal static string GetString(char* psz)
	{
		return (psz == null) ? string.Empty : new string(psz);
	}

	/// <summary>The native tag type is unknown; no tag gives an empty string.</summary>
	internal static string GetTagString(void* tag)
	{
		return string.Empty;
	}
}
