/*
 * Holds one named property value as a serializable name and object pair: GetObjectData writes the
 * pair under the keys "Name" and "Value", and the private constructor reads it back under the same
 * keys.
 */
using System;
using System.Runtime.Serialization;
namespace WELRONEX.TList
{
	#region Control's properties data holders
	#region GCPropertyData
	[Serializable()]
	internal class GCPropertyData : System.Runtime.Serialization.ISerializable
	{
		#region GCPropertyData member variables
			private string m_pName;
			private Object m_pValue;
		#endregion		
		#region Constructors
		/// <summary>
		/// The runtime calls this constructor on deserialization, so its key names must match those
		/// in GetObjectData.
		/// </summary>
		private GCPropertyData(SerializationInfo pInfo, StreamingContext Context)
		{
			m_pName = pInfo.GetString("Name");
			m_pValue = pInfo.GetValue("Value", typeof(Object));
		}
		public GCPropertyData(string pName, Object pValue)
		{
			m_pName = pName;
			m_pValue = pValue;
		}
		#endregion
		#region GCPropertyData Properties
		public string Name
		{
			get{return m_pName;}
		}
		public Object Value
		{
			get{return m_pValue;}
		}
		#endregion
		#region ISerializable Members
		public virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
		{
			pInfo.AddValue("Name", m_pName);
			pInfo.AddValue("Value", m_pValue);
		}

		#endregion
	}
	#endregion
	#endregion
}
