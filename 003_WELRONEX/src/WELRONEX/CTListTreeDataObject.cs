/*
 * Carries list items between controls. TListTreeBuffer owns a native tree buffer and a free-form
 * Info object, and serializes the buffer as bytes. DataObjectWrapper stores that buffer, plain
 * text and a list hash code in an IDataObject, under formats named after the types. When the data
 * object or format is missing, each wrapper method does nothing or returns null, false or 0.
 * CTListException turns a 16-bit error code into an HRESULT.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace WELRONEX {
namespace TList {
#region TListTreeBuffer
///////////////////////////////////////
//  TListTreeBuffer object
/////////////////////////////////////// 

[Serializable]
public partial class TListTreeBuffer : ISerializable, IDisposable
{
	private unsafe TSafeTreeBuffer* m_pBuffer;
	private object m_pInfo;

	public object Info 
	{
		get { return m_pInfo; }
		set { m_pInfo = value; }
	}

	//////////////////////////////////
	// package internal use only

	internal unsafe TListTreeBuffer(TSafeTreeBuffer* pBuffer)
	{
		m_pBuffer = pBuffer;
		m_pInfo = null;
	}

	/// <summary>
	/// Returns null once Dispose has run.
	/// </summary>
	internal unsafe TSafeTreeBuffer* GetInternalBuffer()
	{
		return m_pBuffer;
	}

	// The native buffer travels as its bytes, with Info beside it.
	protected unsafe TListTreeBuffer(SerializationInfo pInfo, StreamingContext Context)
	{
		m_pBuffer = Module1.TreeBuffer_FromBytes((byte[])pInfo.GetValue("Buffer", typeof(byte[])));
		m_pInfo = pInfo.GetValue("Info", typeof(object));
	}

	public unsafe virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
	{
		pInfo.AddValue("Buffer", Module1.TreeBuffer_ToBytes(m_pBuffer));
		pInfo.AddValue("Info", m_pInfo);
	}

	public unsafe void Dispose()
	{
		// Nulling the pointer after release makes a second Dispose call do nothing.
		if (m_pBuffer != null)
		{
			Module1.TreeBuffer_Release(m_pBuffer);
			m_pBuffer = null;
		}
	}
}
#endregion


#region DataObjectWrapper
///////////////////////////////////////
//  DataObjectWrapper object
/////////////////////////////////////// 

internal partial class DataObjectWrapper
{
	private IDataObject		      m_pDataObject;
	private DataFormats.Format	m_pDataObjectFormat;
	private DataFormats.Format	m_pHashCodeFormat;

	// The buffer and the list's hash code go under formats named after their types, which are
	// registered on first use.
	public DataObjectWrapper(IDataObject pDataObject)
	{
		m_pDataObject = pDataObject;
		m_pDataObjectFormat = DataFormats.GetFormat(typeof(TListTreeBuffer).FullName);
		m_pHashCodeFormat = DataFormats.GetFormat(typeof(TListWin).FullName + ".HashCode");
	}

	/// <summary>
	/// The hash code SetHashCode stored; 0 when there is none.
	/// </summary>
	public new int GetHashCode()
	{
		// Declared with new, this only hides object.GetHashCode, so a call through an object
		// reference returns the ordinary hash, not the stored value.
		int iHashCode = 0;

		if ( (m_pDataObject != null) && (m_pHashCodeFormat != null) )
		{
			object hashCode = m_pDataObject.GetData(m_pHashCodeFormat.Name);
			// Data of any other type under this format is ignored and gives 0.
			if (hashCode is int)
			{
				iHashCode = (int)hashCode;
			}
		}

		return iHashCode;
	}
	
	public TListTreeBuffer GetBufferData()
	{
		TListTreeBuffer treeBuffer = null;

		if ( (m_pDataObject != null) && (m_pDataObjectFormat != null) )
		{
			// The as cast yields null when the stored data is not a TListTreeBuffer.
			treeBuffer = m_pDataObject.GetData(m_pDataObjectFormat.Name) as TListTreeBuffer ;
		}

		return treeBuffer;
	}

	public void SetBufferData(TListTreeBuffer treeBuffer)
	{
		if ( (m_pDataObject != null) && (m_pDataObjectFormat != null) && (treeBuffer != null) )
		{
			m_pDataObject.SetData( m_pDataObjectFormat.Name, treeBuffer);
		}
	}

	public string GetTextData()
	{
		string strText = null;

		if (m_pDataObject != null)
		{
			strText = m_pDataObject.GetData(DataFormats.Text) as string;
		}

		return strText;
	}

	public void SetTextData(string strText)
	{
		if ( (m_pDataObject != null) && (strText != null) )
		{
			m_pDataObject.SetData(DataFormats.Text, strText);
		}
	}
	
	public void SetHashCode(int iHashCode)
	{
		ValueType hashCode = (ValueType) iHashCode ;
		// Zero is never stored, which is why GetHashCode can treat 0 as no hash code.
		if ( (m_pDataObject != null) && (iHashCode != 0) )
		{
			m_pDataObject.SetData(m_pHashCodeFormat.Name, hashCode);
		}
	}

	public bool IsTextDataAvailable()
	{
		bool bIsAvailable = false;

		if (m_pDataObject != null)
		{
			// With autoConvert false, only data stored in exactly this format counts, not data
			// that could be converted to it.
			bIsAvailable = m_pDataObject.GetDataPresent(DataFormats.Text, false);
		}

		return bIsAvailable;
	}
	
	public bool IsBufferDataAvailable()
	{
		bool bIsAvailable = false;

		if ( (m_pDataObject != null) && (m_pDataObjectFormat != null) )
		{
			bIsAvailable = m_pDataObject.GetDataPresent(m_pDataObjectFormat.Name, false);
		}

		return bIsAvailable;
	}

	public bool IsHashCodeAvailable()
	{
		bool bIsAvailable = false;

		if ( (m_pDataObject != null) && (m_pHashCodeFormat != null) )
		{
			bIsAvailable = m_pDataObject.GetDataPresent(m_pHashCodeFormat.Name, false);
		}

		return bIsAvailable;
	}
}
#endregion


}	// end of namespace TList
}	// end of namespace WELRONEX


#region Error

internal class CTListException : System.ApplicationException 
{ 

	private ushort m_errCode = 0;

	public CTListException(ushort errCode, string strMessage) : base(strMessage)
	{ 
		
		// The code fills the low 16 bits, and 0x80040000 sets the failure bit and facility 4 of an
		// HRESULT, so error 20128 (0x4EA0) gives 0x80044EA0.
		this.HResult = (errCode | (unchecked((int)0x80040000)));
		
		m_errCode = errCode;
		
	}

	public override string Message 
	{ 
		get { return base.Message; } 
	} 

}
#endregion
