using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
namespace WELRONEX.TList
{
	[Serializable]
	internal class GCPropertiesHeader
	{
		private int m_lMajorVersion;
		private int m_lMinorVersion;
		private int m_lBuildVersion;
		private int m_lRevisionsVersion;
		private int m_lPropCount;
		/// <summary>
		/// SerializationInfo.GetValue throws when the HeaderSignature key is absent, so a stream
		/// without it fails here. When the key is present, the bytes are read and discarded without
		/// being compared to anything.
		/// </summary>
		protected GCPropertiesHeader(SerializationInfo pInfo, StreamingContext Context)
		{
			pInfo.GetValue("HeaderSignature", typeof(byte[]));
			this.m_lMajorVersion = pInfo.GetInt32("MajorVersion");
			this.m_lMinorVersion = pInfo.GetInt32("MinorVersion");
			this.m_lBuildVersion = pInfo.GetInt32("BuildVersion");
			this.m_lRevisionsVersion = pInfo.GetInt32("RevisionsVersion");
			this.m_lPropCount = pInfo.GetInt32("PropertiesCount");
		}
		/// <summary>
		/// Only the property count comes from the caller; the four version parts are constants.
		/// </summary>
		public GCPropertiesHeader(int lPropCount)
		{
			this.m_lMajorVersion = 2;
			this.m_lMinorVersion = 0;
			this.m_lBuildVersion = 0;
			this.m_lRevisionsVersion = 17;
			this.m_lPropCount = lPropCount;
		}
		public int PropCount
		{
			get
			{
				return this.m_lPropCount;
			}
		}
		public int MajorVersion
		{
			get
			{
				return this.m_lMajorVersion;
			}
		}
		public int MinorVersion
		{
			get
			{
				return this.m_lMinorVersion;
			}
		}
		public int BuildVersion
		{
			get
			{
				return this.m_lBuildVersion;
			}
		}
		public int RevisionVersion
		{
			get
			{
				return this.m_lRevisionsVersion;
			}
		}
		protected virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
		{
			// A fixed 16-byte signature, stored under HeaderSignature ahead of the numeric fields.
			byte[] value = new byte[]
			{
				84,
				76,
				105,
				115,
				116,
				87,
				105,
				110,
				32,
				50,
				48,
				48,
				50,
				32,
				32,
				32
			};
			pInfo.AddValue("HeaderSignature", value);
			pInfo.AddValue("MajorVersion", this.m_lMajorVersion);
			pInfo.AddValue("MinorVersion", this.m_lMinorVersion);
			pInfo.AddValue("BuildVersion", this.m_lBuildVersion);
			pInfo.AddValue("RevisionsVersion", this.m_lRevisionsVersion);
			pInfo.AddValue("PropertiesCount", this.m_lPropCount);
		}
	}
}
