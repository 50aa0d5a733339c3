using System;
using System.Security;
using System.Collections;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Policy;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.ComponentModel;

/// <summary>
/// helper classes used for licensing
/// </summary>
namespace WELRONEX.MetaDraw
{
	#region License classes

	/// <summary>
	/// The license provider for MetaDraw components
	/// </summary>
	public class MetaDrawLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// get a MetaDrawLicense instance
		/// </summary>
		/// <param name="context">The context in which the license is used.</param>
		/// <param name="type">The <see cref="Type"/> of the object requesting the license.</param>
		/// <param name="instance">An instance of the object requesting the license. This may be null if a <see cref="Type"/> is specified in the type parameter. </param>
		/// <param name="excp">if true, a <see cref="LicenseException"/> is thrown if this component does not have a valid license; otherwise false. </param>
		public override License GetLicense(LicenseContext context, Type type, object instance, [MarshalAs(UnmanagedType.U1)] bool excp)
		{
			// Without a context no license is made and null is returned.
			MetaDrawLicense		pLicense = null;

			if (context != null)
			{

				// At design time a new key is stored in the context; at run time the license is
				// built from the stored key instead.
				if (context.UsageMode == LicenseUsageMode.Designtime)
				{
					pLicense = new MetaDrawLicense();
					context.SetSavedLicenseKey(type, pLicense.LicenseKey);
				}
				else
				{
					pLicense = new MetaDrawLicense(context.GetSavedLicenseKey(type, null));
				}
			}
			return pLicense;
		}
	}

	/// <summary>
	/// This class stores the license object against the component it is
	/// licensing so that the license can be released on dispose
	/// </summary>
	public partial class MetaDrawLicense : License
	{
		/// <summary>
		/// MetaDraw license object
		/// </summary>
		unsafe private CLicenseChecker	*m_pLic;

		/// <see cref="System.ComponentModel.License"/>
		unsafe public override void Dispose()
		{
			// The native reference is released once and the pointer is cleared, so a second
			// Dispose does nothing.
			if (m_pLic != null)
			{
				Module.ReleaseReference(m_pLic);
				m_pLic = null;
			}

		}

		/// <summary>
		/// Return the MetaDrawLicense object
		/// </summary>
		/// <returns>License object</returns>
		unsafe internal CLicenseChecker *GetLicenseObject()
		{
			return m_pLic;
		}

	}

	/// <summary>
	/// A license context that does not write to the registry.
	/// </summary>
	internal class MetaDrawLicenseContext : LicenseContext
	{

		/// <summary>
		/// The set of saved license keys contained in this LicenseContext.
		/// </summary>
		private Hashtable m_savedLicenseKeys;

		/// <summary>
		/// Performs a case-insensitive search for the given resource name in the given assembly
		/// </summary>
		/// <param name="satellite">The assembly to search in.</param>
		/// <param name="name">The name of the resource to find.</param>
		/// <returns>The stream that references the data in the resource, if found; otherwise, null.</returns>
		protected Stream CaseInsensitiveManifestResourceStreamLookup(Assembly satellite, string name)
		{
			// Returns the first resource whose name matches ignoring case; with no match the name
			// is passed on as given.
			CompareInfo comparer = CultureInfo.InvariantCulture.CompareInfo;
			if (comparer == null)
			{
				return null;
			}
			string[] resourceNames = satellite.GetManifestResourceNames();
			for (int i = 0; i < resourceNames.Length; i++)
			{
				if (comparer.Compare(resourceNames[i], name, CompareOptions.IgnoreCase) == 0)
				{
					name = resourceNames[i];
					break;
				}
			}
			return satellite.GetManifestResourceStream(name);
		}

		/// <summary>
		/// Deserialize the stream into a new instance of the MetaDrawLIcenseContext
		/// class. This does not add actual design time license keys to the
		/// saved license key table.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="cryptoKey"></param>
		protected void Deserialize(Stream stream, string cryptoKey)
		{
			IFormatter formatter = new BinaryFormatter();
			object formatterData;

			// The binder rejects every type except Hashtable, string and object array.
			formatter.Binder = new LicenseDataBinder();
			formatterData = null;
			// Only the serialization formatter permission is in force while reading, and both
			// stack modifiers are reverted afterwards.
			new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).PermitOnly();
			new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).Assert();
			try
			{
				formatterData = formatter.Deserialize(stream);
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
				CodeAccessPermission.RevertPermitOnly();
			}
			if (formatterData is object[])
			{
				Array dataList;
				string key;

				dataList = formatterData as Array;
				key = dataList.GetValue(0) as string;
				if (key != null)
				{
					// The saved keys are accepted only when the stored key matches cryptoKey
					// exactly, using culture-sensitive comparison.
					if (key.CompareTo(cryptoKey) == 0)
					{
						m_savedLicenseKeys = dataList.GetValue(1) as Hashtable;
					}
				}
			}
		}

		/// <summary>
		/// Wrapper for the OpenRead method so we can assert the security policy
		/// </summary>
		/// <param name="resourceUri"></param>
		protected static Stream OpenRead(Uri resourceUri)
		{
			Stream s = null;

			// Any failure while opening is swallowed after a debug report, so callers have to
			// expect a null stream.
			new PermissionSet(PermissionState.Unrestricted).Assert();
			try
			{
				s = new WebClient().OpenRead(resourceUri.ToString());
			}
			catch (Exception exception)
			{
				Debug.Fail(exception.ToString());
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
			}
			return s;
		}

		/// <summary>
		/// Limits the types that may be read from serialized license data.
		/// </summary>
		private sealed class LicenseDataBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Names that cannot be resolved give null, which fails the check and throws.
				Type		pType = Type.GetType(typeName + ", " + assemblyName, false);

				if ((pType == typeof(Hashtable)) ||
					(pType == typeof(string)) ||
					(pType == typeof(object[])) )
				{
					return pType;
				}
				throw new SerializationException("Unexpected type in license data: " + typeName);
			}
		}
	}
	#endregion
}
