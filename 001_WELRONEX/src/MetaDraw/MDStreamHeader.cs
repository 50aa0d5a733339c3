/*
 * Serializes a header made of a four-part version stamp, a property count, a reserved word and a
 * serial-number string. The public constructor fills these fields for writing, the private one
 * restores them from a stream, and GetCount returns the stored count.
 */
using System; 
using System.Runtime.Serialization; 
using System.Security.Permissions; 

namespace WELRONEX.MetaDraw
{
	[Serializable()]
	class MDStreamHeader: ISerializable
	{
		// the constructor deserializes the header from stream
		private MDStreamHeader(SerializationInfo pInfo, StreamingContext Context) 
		{
			// Each key here mirrors one in GetObjectData; renaming a key on one side only breaks
			// reading.
			m_ubVerMajor = pInfo.GetByte("VerMajor");
			m_ubVerMinor = pInfo.GetByte("VerMinor");
			m_ubVerBuild = pInfo.GetByte("VerBuild");
			m_ubRevision = pInfo.GetByte("Revision");
			m_ulCount = pInfo.GetUInt32("PropCount");
			m_ulReserved = pInfo.GetUInt32("Reserved");
			m_strSerNum = pInfo.GetString("SerNumber");
		}
		public MDStreamHeader (int lPropCount, string strSerNum)
		{
			m_ubVerMajor = 1;
			m_ubVerMinor = 2;
			m_ubVerBuild = 12;
			m_ubRevision = 2;
			m_ulCount = (UInt32)lPropCount;
			m_ulReserved = 0;
			m_strSerNum = strSerNum;
		}
		public uint GetCount() 
		{
			return m_ulCount;
		}
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context) 
		{
			pInfo.AddValue("VerMajor", m_ubVerMajor);
			pInfo.AddValue("VerMinor", m_ubVerMinor);
			pInfo.AddValue("VerBuild", m_ubVerBuild);
			pInfo.AddValue("Revision", m_ubRevision);
			pInfo.AddValue("PropCount", m_ulCount);
			pInfo.AddValue("Reserved", m_ulReserved);
			pInfo.AddValue("SerNumber", m_strSerNum);
		}
		byte m_ubVerMajor;
		byte m_ubVerMinor;
		byte m_ubVerBuild;
		byte m_ubRevision;
		UInt32 m_ulCount;
		UInt32 m_ulReserved;
		string m_strSerNum;
	}
}
