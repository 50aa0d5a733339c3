using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Net;

namespace WELRONEX {
namespace TList {
//////////////////////////////////////////////////////////////////////////
/////////////////////////////  New Licensing Script  /////////////////////////////
//////////////////////////////////////////////////////////////////////////

/// <summary>
/// Create a licensing Provider class.
/// </summary>
public class TListWinLicenseProvider : LicenseProvider
{
	public TListWinLicenseProvider()
	{
	}
		
	public override License GetLicense(
		LicenseContext pContext,
		Type pObjType,
		object pObjInstance,
		bool bAllowExceptions)
	{

		Module1.LIC_WriteTimeMark(0); 


		TListWinLicense license = null;

		// A null context yields a null licence; at design time a new key is saved into the
		// context, at run time the saved key is read back.
		if (pContext != null)
		{
			if (pContext.UsageMode == LicenseUsageMode.Designtime)
			{
				license = new TListWinLicense();
				pContext.SetSavedLicenseKey(pObjType, license.LicenseKey);
			}
			else
			{
				license = new TListWinLicense( pContext.GetSavedLicenseKey (pObjType, null) );
			}
		}

		return license;
			
	}

} 

/// <summary>
/// Create the license class that TListWin will use.
/// </summary>
public partial class TListWinLicense : License
{
	private unsafe TDemoAndLicense* m_pLicenseObj;

	internal unsafe TDemoAndLicense* GetLicenseObject() { return m_pLicenseObj; }

	/// <summary>
	/// A licence checked by the native licence object with no saved key (design time).
	/// </summary>
	public TListWinLicense() : this(null)
	{
	}

	/// <summary>
	/// A licence checked by the native licence object from the key saved in the license
	/// context; null when none was saved.
	/// </summary>
	public unsafe TListWinLicense(string savedKey)
	{
		fixed (char* pszKey = savedKey)
		{
			m_pLicenseObj = Module1.LIC_CreateLicense(pszKey);
		}
	}

	public unsafe override string LicenseKey
	{
		get
		{
			char* pszKey = null;
			if (m_pLicenseObj != null)
			{
				pszKey = Module1.LIC_GetLicenseKey(m_pLicenseObj);
			}
			return (pszKey != null) ? new string(pszKey) : String.Empty;
		}
	}

	public unsafe override void Dispose()
	{
		if (m_pLicenseObj != null)
		{
			Module1.LIC_ReleaseLicense(m_pLicenseObj);
			m_pLicenseObj = null;
		}
	}
}

// The license context creates a license based on the context.
internal partial class TListWinLicenseContext : LicenseContext
{
	private Hashtable m_savedLicenseKeys;
	private string m_keyType;

	public TListWinLicenseContext()
	{
	}

	/// <summary>
	/// The key saved for the type in the licences resource (file name + ".licenses") of the resource
	/// assembly, the entry assembly when none is given; the key table read first is kept for later calls.
	/// </summary>
	public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
	{
		m_keyType = type.AssemblyQualifiedName;
		if (m_savedLicenseKeys != null)
		{
			return GetAssemblyLicenseKey(m_savedLicenseKeys);
		}
		if (resourceAssembly == null)
		{
			resourceAssembly = Assembly.GetEntryAssembly();
		}
		if (resourceAssembly == null)
		{
			return null;
		}
		string fileName = Path.GetFileName(resourceAssembly.Location);
		Stream stream = CaseInsensitiveManifestResourceStreamLookup(resourceAssembly, fileName + ".licenses");
		return (stream != null) ? Deserialize(stream, fileName.ToUpper(CultureInfo.InvariantCulture)) : null;
	}

	protected string GetAssemblyLicenseKey(Hashtable keyTable)
	{
		// Keys are matched by type name with the version field stripped, so a key saved under
		// another version of the type still matches.
		string strippedKeyType = StripVersionField(m_keyType);
		foreach (DictionaryEntry o in keyTable)
		{
			string assemblyType = o.Key as string;
			if (assemblyType != null && strippedKeyType.Equals(StripVersionField(assemblyType)))
			{
				m_savedLicenseKeys = keyTable;
				m_keyType = assemblyType;
				return keyTable[assemblyType] as string;
			}
		}
		return null;
	}

	/// <summary>
	/// Removes the ", Version=..." field from an assembly-qualified type name, so that
	/// "T, A, Version=2.0.0.17, Culture=neutral" becomes "T, A, Culture=neutral".
	/// </summary>
	protected static string StripVersionField(string assemblyType)
	{
		int iStart = assemblyType.IndexOf(", Version=", StringComparison.Ordinal);
		if (iStart < 0)
		{
			return assemblyType;
		}
		int iEnd = assemblyType.IndexOf(',', iStart + 1);
		return (iEnd < 0) ? assemblyType.Substring(0, iStart) : assemblyType.Remove(iStart, iEnd - iStart);
	}

	protected Stream CaseInsensitiveManifestResourceStreamLookup(Assembly satellite, string name) 
	{
		CompareInfo comparer = CultureInfo.InvariantCulture.CompareInfo;
		if (comparer == null)
		{
			return null;
		}

		String [] resNames = satellite.GetManifestResourceNames();

		for (int i = 0; i < resNames.Length; i++)
		{
			String existingResourceName = resNames[i];

			// The first name that matches without regard to case is used; with no match the
			// original name is passed on unchanged.
			if (comparer.Compare(existingResourceName, name, CompareOptions.IgnoreCase) == 0) 
			{
				name = existingResourceName;
				break;
			}
		}

		return satellite.GetManifestResourceStream( name );
	}

	protected string Deserialize(Stream stream, string cryptoKey) 
	{
		IFormatter formatter = new BinaryFormatter();
		formatter.Binder = new LicenseKeyTableBinder();
		object o = null;

		// The formatter permission is both the only one permitted and asserted during
		// deserialization, and both are reverted in finally even if it throws.
		new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).PermitOnly();
		new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).Assert();
		try 
		{
			o = formatter.Deserialize(stream);
		}
		finally 
		{
			CodeAccessPermission.RevertAssert();
			CodeAccessPermission.RevertPermitOnly();
		}


		// A licence resource is an object array holding the crypto key string first and the key
		// table second; any other shape or a key mismatch yields null.
		if (o is Object[]) 
		{
			Object[] licenseCulture = (Object[])o;
			string stored = licenseCulture[0] as String;
			if (stored != null && stored.CompareTo(cryptoKey) == 0) 
			{
				return GetAssemblyLicenseKey(licenseCulture[1] as Hashtable);
			}				
		}
		return null;			
	}

	protected static Stream OpenRead(Uri resourceUri) 
	{
		Stream stream = null;

		new PermissionSet(PermissionState.Unrestricted).Assert();

		try 
		{
			stream = new WebClient().OpenRead(resourceUri.ToString());
		}
		catch (Exception e) 
		{
			// A failed download is reported to the debugger and yields a null stream.
			Debug.Fail(e.ToString());
		}
		finally 
		{
			CodeAccessPermission.RevertAssert();                    
		}
		return stream;
	}

	// Only the key table of a license resource may be materialized.
	private sealed class LicenseKeyTableBinder : SerializationBinder
	{
		/// <summary>
		/// Any type other than Hashtable aborts deserialization, so only the key table can be built
		/// from the resource.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(Hashtable).FullName)
			{
				return typeof(Hashtable);
			}
			throw new SerializationException("Unexpected type in license resource: " + typeName);
		}
	}
}

} // end namespace TList
} // end namespace WELRONEX
