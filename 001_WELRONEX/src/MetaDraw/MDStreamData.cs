/*
 * Wraps one named value for custom serialization, storing the name under key N and the value under
 * key V.
 */
using System; 
using System.Runtime.Serialization; 
using System.Security.Permissions; 

namespace WELRONEX.MetaDraw
{
	[Serializable()]
	class MDStreamData: ISerializable
	{
		/// <summary>
		/// The formatter calls this private constructor on deserialization, so its keys must match
		/// the ones GetObjectData writes.
		/// </summary>
		private MDStreamData(SerializationInfo pInfo, StreamingContext Context) 
		{
			m_strName = pInfo.GetString("N");
			// The value is read as object, so its runtime type is whatever the stream recorded.
			m_objValue = pInfo.GetValue("V", typeof(object));
		}
		public MDStreamData (string strName, object objValue)
		{
			m_strName = strName;
			m_objValue = objValue;
		}
		public string Name()
		{
			return m_strName;
		}
		public object Value()
		{
			return m_objValue;
		}
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context) 
		{
			pInfo.AddValue("N", m_strName);
			pInfo.AddValue("V", m_objValue);
		}
		string m_strName;
		object m_objValue;
	}
}
