/*
 * Supplies license keys for the list control from serialized data. Manifest resources are looked
 * up by case-insensitive name, and a stream can be opened from a URI. Deserialize reads an object
 * array and keeps its Hashtable in m_savedLicenseKeys only when the first element equals the
 * expected key string.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;
using System.Globalization;
using System.Diagnostics;

namespace WELRONEX.TList
{
	internal class TListWinLicenseContext : LicenseContext 
	{
		private Hashtable	m_savedLicenseKeys;

		protected Stream CaseInsensitiveManifestResourceStreamLookup(Assembly satellite, string name)
		{
			// Get the exact name of the resource within the Assembly
			CompareInfo compareInfo = CultureInfo.InvariantCulture.CompareInfo;
			string[] resources = satellite.GetManifestResourceNames();
			for (int i = 0; i < resources.Length; ++i)
			{
				// Compares in the invariant culture ignoring case, so a name that differs only by
				// case matches. With no match the original name is passed on unchanged.
				if (compareInfo.Compare(resources[i], name, CompareOptions.IgnoreCase) == 0)
				{
					name = resources[i];
					break;
				}
			}
			return satellite.GetManifestResourceStream(name);
		}
		
		protected void Deserialize(Stream stream, string cryptoKey)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new LicenseKeysBinder();
			object obj = null;
			// Restricts permissions to, and asserts, only the serialization formatter permission
			// for the call; the finally block reverts both.
			new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).PermitOnly();
			new SecurityPermission(SecurityPermissionFlag.SerializationFormatter).Assert();
			try
			{
				obj = formatter.Deserialize(stream);
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
				CodeAccessPermission.RevertPermitOnly();
			}
			if (obj is object[])
			{
				object[] data = obj as object[];
				string key = data[0] as string;
				if (key!=null)
				{
					// CompareTo is a culture-sensitive comparison. A mismatch leaves the saved
					// keys untouched, and a second element that is not a Hashtable stores null.
					if (key.CompareTo(cryptoKey)==0)
					{
						// This license came from the same place
						m_savedLicenseKeys = data[1] as Hashtable;
					}
				}
			}
		}

		protected static Stream OpenRead(Uri resourceUri)
		{
			Stream istream = null;

			// Unrestricted permissions are asserted only for the download. A failure is reported
			// through Debug.Fail and the method returns null.
			new PermissionSet(PermissionState.Unrestricted).Assert();
			try
			{
				istream = (new WebClient()).OpenRead(resourceUri.ToString());
			}
			catch (Exception e)
			{
				Debug.Fail(e.ToString());
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
			}
			return istream;
		}

		private sealed class LicenseKeysBinder : SerializationBinder
		{
			/// <summary>
			/// Only Hashtable, string and object[] resolve, from the assembly that defines
			/// Hashtable. Any other type name throws SerializationException, which stops
			/// deserialization.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(Hashtable).FullName || typeName == typeof(string).FullName || typeName == typeof(object[]).FullName)
					return typeof(Hashtable).Assembly.GetType(typeName);

				throw new SerializationException(typeName);
			}
		}
	}
}
