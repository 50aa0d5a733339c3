/*
 * Wraps native TList state and services in managed types that the rest of the control uses.
 * TListInternalData holds pointers to the native tree item, mark list, grid, level definitions,
 * picture list and default item cell, plus a loaded flag, and exposes each through an internal
 * getter. GCStreamOnXStream adapts a native TStream to System.IO.Stream: reads and writes depend
 * on the stream's open mode, and Position and Length are both derived from Seek. TListTreeBuffer
 * carries a native tree buffer pointer together with an arbitrary Info object. DataObjectWrapper
 * moves such buffers, plain text and a hash code through a Windows Forms IDataObject under named
 * formats.
 */
using System;
using WELRONEX.TList;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace WELRONEX.TList
{
    #region Internal Classes

    [Serializable]
    public partial class TListInternalData : ISerializable
    {
        /// <summary>
        /// Native objects owned by the tree control; internal code reaches them only through the
        /// getters below, which return the stored pointers as they are.
        /// </summary>
        unsafe private CTLTreeItem* m_pTListTreeItem;
        unsafe private TMarkList* m_pMarkList;
        unsafe private CTListGrid* m_pTreeGrid;
        unsafe private CLevelDefs* m_pLevelDefs;
        unsafe private CPictureList* m_pPictureList;
        unsafe private CCellDef* m_pDefItemCell;
        /// <summary>
        /// Reported by IsLoaded.
        /// </summary>
        private bool m_bLoaded;

        unsafe internal CTLTreeItem* GetTListTreeItem()
        {
            return m_pTListTreeItem;
        }

        unsafe internal TMarkList* GetMarkList()
        {
            return m_pMarkList;
        }

        unsafe internal CTListGrid* GetTreeGrid()
        {
            return m_pTreeGrid;
        }

        unsafe internal CLevelDefs* GetLevelDefs()
        {
            return m_pLevelDefs;
        }

        unsafe internal CPictureList* GetPictureList()
        {
            return m_pPictureList;
        }

        unsafe internal CCellDef* GetDefItemCell()
        {
            return m_pDefItemCell;
        }

        internal bool IsLoaded()
        {
            return m_bLoaded;
        }
        
    }
}

// Internal API for TListDTA unserialization
internal partial class GCStreamOnXStream : System.IO.Stream
{
    /// <summary>
    /// Native stream whose open mode decides CanRead and CanWrite, and whose memory stream receives
    /// written bytes.
    /// </summary>
    unsafe private TStream* m_pStream;
    private int m_iSize;
    private int m_iPos;

    /// <summary>
    /// Writes one byte to the native memory stream. A stream not opened for writing raises
    /// NotSupportedException before anything is written. After the write, the native failure flag
    /// is checked, and a nonzero flag becomes an IOException.
    /// </summary>
    public unsafe override void WriteByte(byte value)
    {
        if (!this.CanWrite)
            throw new System.NotSupportedException();
        Utilites.XStream_WriteByte(m_pStream->pMemStream, value);
        if (0 != Utilites.XStream_GetWriteFailureFlag(m_pStream))
            throw new System.IO.IOException();
    }

    public override void Flush()
    {
    }

    /// <summary>
    /// Shrinking or keeping the length only moves the position. Growing appends zero bytes at the
    /// end. For example, with a length of 10 and a value of 16, Seek to End returns 10, six zero
    /// bytes are written, and the saved position is restored. Non-seekable or non-writable streams
    /// raise NotSupportedException.
    /// </summary>
    public override void SetLength(long value)
    {
        if (this.CanSeek && this.CanWrite)
        {
            if (value <= this.Length)
                this.Position = value; // Doesn't write anything (return 0)
            else
            {
                long lPosSave = this.Position;
                // Seeking to the end both yields the current length and places the write position
                // where the padding must go.
                int extention = (int)value - (int)this.Seek(0, System.IO.SeekOrigin.End);
                byte[] ext = new byte[extention];
                ext.Initialize();
                if (ext != null)
                    this.Write(ext /*buffer*/, 0 /*offset*/, extention /*count*/);
                // Restores the caller's position, so extending the stream does not move it.
                this.Position = lPosSave;
            }
        }
        else
            throw new System.NotSupportedException();
    }

    /// <summary>
    /// True only when a native stream is attached and it was opened in read mode; a null stream
    /// pointer yields false.
    /// </summary>
    public unsafe override bool CanRead
    {
        get
        {
            return (m_pStream != null && m_pStream->uOpenMode == (uint)OPENMODE.OM_READ) ? true : false;
        }
    }

    /// <summary>
    /// Seeking is reported as available in every open mode, since Position and Length both depend
    /// on Seek.
    /// </summary>
    public override bool CanSeek
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// True only when a native stream is attached and opened in write mode. WriteByte and SetLength
    /// both check this first.
    /// </summary>
    public unsafe override bool CanWrite
    {
        get
        {
            return (m_pStream != null && m_pStream->uOpenMode == (uint)OPENMODE.OM_WRITE) ? true : false;
        }
    }

    public override long Length
    {
        get
        {
            // Seeking to the end gives the length; the previous position is then restored.
            long lPosSave = this.Position;
            long lLength = this.Seek(0, System.IO.SeekOrigin.End);
            this.Position = lPosSave;
            return lLength;
        }
    }

    public override long Position
    {
        get
        {
            // Seeking zero bytes from the current location returns the position without moving it.
            return this.Seek(0, System.IO.SeekOrigin.Current);
        }
        set
        {
            this.Seek(value, System.IO.SeekOrigin.Begin);
        }
    }

}

namespace WELRONEX.TList
{
    [Serializable]
    public partial class TListTreeBuffer : ISerializable, IDisposable
    {
        /// <summary>
        /// Native tree buffer handed in at construction and returned by GetInternalBuffer.
        /// </summary>
        unsafe private TSafeTreeBuffer* m_pBuffer;
        /// <summary>
        /// Caller-defined data carried with the buffer. The constructor sets it to null, and
        /// nothing in this class reads it.
        /// </summary>
        private object m_pInfo;

        public object Info
        {
            get
            {
                return m_pInfo;
            }
            set
            {
                m_pInfo = value;
            }
        }

        unsafe internal TListTreeBuffer(TSafeTreeBuffer* pBuffer)
        {
            m_pBuffer = pBuffer;
            m_pInfo = null;
        }

        unsafe internal TSafeTreeBuffer* GetInternalBuffer()
        {
            return m_pBuffer;
        }
    }

    /// <summary>
    /// Reads and writes tree buffers, plain text and an integer hash code on a Windows Forms
    /// IDataObject. Each kind of data is kept under its own format name. Every method does nothing,
    /// or returns null or false, when the data object is missing.
    /// </summary>
    class DataObjectWrapper
    {
        IDataObject m_pDataObject;
        DataFormats.Format m_pDataObjectFormat;
        DataFormats.Format m_pHashCodeFormat;

        /// <summary>
        /// Returns null when there is no data object or no buffer format, or when the stored data
        /// is not a TListTreeBuffer; the as-cast makes a wrong type yield null rather than throw.
        /// </summary>
        public TListTreeBuffer GetBufferData()
        {
            TListTreeBuffer iTreeBufferData = null;
            if ((m_pDataObject != null) && (m_pDataObjectFormat != null))
            {
                Object pObj = m_pDataObject.GetData(m_pDataObjectFormat.Name);
                iTreeBufferData = pObj as TListTreeBuffer;
            }
            return iTreeBufferData;
        }

        /// <summary>
        /// A null buffer is not stored, so existing data under the buffer format stays in place.
        /// </summary>
        public void SetBufferData(TListTreeBuffer treeBuffer)
        {
            if ((m_pDataObject != null) && (m_pDataObjectFormat != null) && (treeBuffer != null))
            {
                m_pDataObject.SetData(m_pDataObjectFormat.Name, treeBuffer);
            }
        }

        /// <summary>
        /// Returns null when no text is present or the stored object is not a string.
        /// </summary>
        public string GetTextData()
        {
            string strData = null;
            if (m_pDataObject != null)
            {
                Object pObj = m_pDataObject.GetData(DataFormats.Text);
                strData = pObj as string;
            }
            return strData;
        }

        public void SetTextData(string strText)
        {
            if (m_pDataObject != null && strText != null)
            {
                m_pDataObject.SetData(DataFormats.Text, strText);
            }
        }

        /// <summary>
        /// A hash code of zero is not stored, so zero can't be told apart from having no hash code.
        /// </summary>
        public void SetHashCode(int iHashCode)
        {
            if ((m_pDataObject != null) && (iHashCode != 0))
            {
                m_pDataObject.SetData(m_pHashCodeFormat.Name, iHashCode);
            }
        }

        /// <summary>
        /// GetDataPresent is called with autoConvert false, so only data stored exactly under the
        /// text format counts. The same holds for the two checks below.
        /// </summary>
        public bool IsTextDataAvailable()
        {
            bool bData = false;
            if (m_pDataObject != null)
            {
                bData = m_pDataObject.GetDataPresent(DataFormats.Text, false);
            }
            return bData;
        }

        public bool IsBufferDataAvailable()
        {
            bool bData = false;
            if ((m_pDataObject != null) && (m_pDataObjectFormat != null))
            {
                bData = m_pDataObject.GetDataPresent(m_pDataObjectFormat.Name, false);
            }
            return bData;
        }

        public bool IsHashCodeAvailable()
        {
            bool bData = false;
            if ((m_pDataObject != null) && (m_pHashCodeFormat != null))
            {
                bData = m_pDataObject.GetDataPresent(m_pHashCodeFormat.Name, false);
            }
            return bData;
        }
    }

    #endregion// Internal Classes

}
