/*
 * Holds the state of one automatic drag and drop in the tree list and moves tree items into and
 * out of it. AutoDDDataMediator.CreateSourceInfo builds an AutoDragSourceInfo from the control's
 * selection or from the item under the drag start point, and registers it with the control.
 * CopyDataToSource then fills its data object with an item buffer, text and the control's hash
 * code. On the receiving side an AutoDropTargetInfo wraps the dropped data object,
 * CopyDataToTarget pastes its buffer at the target, and ClearDataFromSource removes the dragged
 * items after a move. Failures are recorded as AutoDDError codes in the source info's ErrorCode
 * instead of being thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace WELRONEX.TList
{
    //================================================================
    //AutoDragSourceInfo类
    //================================================================
    public class AutoDragSourceInfo
    {
        /// <summary>
        /// Which items the drag carries: None, a single item (Auto_Index), the selection
        /// (Auto_Selection) or data set through DataBuffer (UserDefined). ClearDataFromSource
        /// removes items only for Auto_Index and Auto_Selection.
        /// </summary>
        private AutoDragSourceType m_eSourceType;
        /// <summary>
        /// For Auto_Index this is the list index of the dragged item. For Auto_Selection,
        /// CreateSourceInfo stores the selected item count here instead. It is -1 after Clear.
        /// </summary>
        private int m_lSourceIndex;
        /// <summary>
        /// Data object handed to DoDragDrop; every data property reads and writes it through a
        /// fresh DataObjectWrapper.
        /// </summary>
        private IDataObject m_pDataObject;
        /// <summary>
        /// An AutoDDError value cast to UInt16. ClearDataFromSource does nothing unless it equals
        /// NoError, so any earlier error also keeps the source items from being removed.
        /// </summary>
        private UInt16 m_errCode;

        internal AutoDragSourceInfo()
        {
            // Clear resets type, index and error but leaves the data object alone, so the data
            // object is created separately here.
            Clear();
            m_pDataObject = new DataObject();//System.Windows.Forms.DataObject
        }

        internal void Clear()
        {
            m_eSourceType = AutoDragSourceType.None;
            m_lSourceIndex = -1;
            m_errCode = 0;
        }

        internal void SetSourceType(AutoDragSourceType sourceType)
        {
            m_eSourceType = sourceType;
        }

        internal void SetSourceIndex(int sourceIndex)
        {
            m_lSourceIndex = sourceIndex;
        }

        internal UInt16 ErrorCode
        {
            get
            {
                return m_errCode;
            }
            set
            {
                m_errCode = value;
            }
        }

        /// <summary>
        /// Write-only path used by CopyDataToSource. Unlike the public DataBuffer setter it leaves
        /// SourceType unchanged, so an Auto_Index or Auto_Selection drag can still be removed by
        /// ClearDataFromSource.
        /// </summary>
        internal TListTreeBuffer DataBufferInternally
        {
            set
            {
                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data)
                        data.SetBufferData(value);
                }
            }
        }

        public AutoDragSourceType SourceType { get { return m_eSourceType; } }
        public int SourceIndex { get { return m_lSourceIndex; } }
        public TListTreeBuffer DataBuffer
        {
             get
             {
                // Returns null when there is no data object or it holds no buffer data, for
                // example a drop that carries only text.
                TListTreeBuffer pTreeBuffer = null;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data && data.IsBufferDataAvailable())
                        pTreeBuffer = data.GetBufferData();
                }
                return pTreeBuffer;
             }

             set
             {
                DataBufferInternally = value;
                // A buffer supplied from outside marks the drag as UserDefined, which
                // ClearDataFromSource's switch ignores, so no items are removed after a move.
                m_eSourceType = AutoDragSourceType.UserDefined;
             }
        }

        public string DataText
        {
            get
            {
                // Stays null when no text format is present.
                string str = null;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);
                    
                    if (null != data && data.IsTextDataAvailable())
                        str = data.GetTextData();
                }
                return str;
            }

            set
            {
                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);
                    
                    if (null != data)
                        data.SetTextData(value);
                }
            }
        }

        public int TListHashCode
        {
            get
            {
                // Stays zero when the data object carries no hash code entry.
                int hashCode = 0;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);
                    
                    if (null != data && data.IsHashCodeAvailable())
                        hashCode = data.GetHashCode();
                }
                return hashCode;
            }
            set
            {
                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);
                    
                    if (null != data)
                        data.SetHashCode(value);
                }
            }
        }

        /// <summary>
        /// PerformDrag passes this object straight to DoDragDrop.
        /// </summary>
        public IDataObject DataObject { get { return m_pDataObject; } }
    }

    //================================================================
    //AutoDropTargetInfo类
    //================================================================
    public class AutoDropTargetInfo
    {
        /// <summary>
        /// Holds -1 until RequestDrop stores the index found under the drop point;
        /// ClearSourceIfMove may rewrite it after removing source items.
        /// </summary>
        private Int32 m_lTargetIndex;
        /// <summary>
        /// Copied from the control's AutoDropMode in RequestDrop; CopyDataToTarget maps it to a
        /// paste method.
        /// </summary>
        private AutoDropMode m_eDropMode;
        private IDataObject m_pDataObject;

        /// <summary>
        /// Wraps the data object received with the drop, so every read accessor below looks at
        /// whatever the drag source put there.
        /// </summary>
        internal AutoDropTargetInfo(IDataObject pDataObject)
        {
            m_pDataObject = pDataObject;
            m_lTargetIndex = -1;
            m_eDropMode = AutoDropMode.None;
        }

        public Int32 TargetIndex
        {
            get
            {
                return m_lTargetIndex;
            }
            set
            {
                m_lTargetIndex = value;
            }
        }

        public AutoDropMode TargetDropMode
        {
            get
            {
                return m_eDropMode;
            }
            set
            {
                m_eDropMode = value;
            }
        }

        public TListTreeBuffer DataBuffer
        {
             get
             {
                TListTreeBuffer pTreeBuffer = null;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data && data.IsBufferDataAvailable())
                        pTreeBuffer = data.GetBufferData();
                }
                return pTreeBuffer;
             }
        }

        public String DataText
        {
            get
            {
                string str = null;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data && data.IsTextDataAvailable())
                        str = data.GetTextData();
                }
                return str;
            }
        }

        public IDataObject DataObject
        {
            get
            {
                return m_pDataObject;
            }
        }

        public int TListHashCode
        {
            get
            {
                int hashCode = 0;

                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data && data.IsHashCodeAvailable())
                        hashCode = data.GetHashCode();
                }
                return hashCode;
            }
            set
            {
                if (null != m_pDataObject)
                {
                    DataObjectWrapper data = new DataObjectWrapper(m_pDataObject);

                    if (null != data)
                        data.SetHashCode(value);
                }
            }
        }
    }

    //================================================================
    //AutoDDDataMediator内部类
    //================================================================
    internal class AutoDDDataMediator
    {
        #region Internal
        /// <summary>
        /// Control whose items are read, pasted and removed; every method does nothing when it is
        /// null.
        /// </summary>
        TListWin m_pTListMG;
        #endregion

        public AutoDDDataMediator(TListWin pTListMG)
        {
            m_pTListMG = pTListMG;
        }

        /// <summary>
        /// Builds and registers the source info for a new drag. With multi-select on, the whole
        /// selection is dragged and SourceIndex gets SelItemCount, for example 3 for three selected
        /// items. Otherwise the item under the drag start point is hit-tested, and a miss (negative
        /// index) gives type None. The result is also stored on the control through
        /// AutoDD_SetSourceInfo, which is where PerformDrag and the drop side fetch it later.
        /// </summary>
        public AutoDragSourceInfo CreateSourceInfo()
        {
            AutoDragSourceInfo pDragSourceInfo = null;

            if (null != m_pTListMG)
            {
                pDragSourceInfo = new AutoDragSourceInfo();
                if (null != pDragSourceInfo)
                {
                    Int32 index;
                    AutoDragSourceType sourceType;

                    if (MultiSelectType.None != m_pTListMG.MultiSelect)
                    {
                        sourceType = AutoDragSourceType.Auto_Selection;
                        index = m_pTListMG.SelItemCount;
                    }
                    else
                    {
                        Point ptDrag = m_pTListMG.GetDDStartPoint();
                        Point ptTemp;
                        do
                        {
                            ptTemp = ptDrag;
                        } while (false);

                        // Coordinates are narrowed to Int16; values outside -32768..32767 wrap in
                        // the default unchecked context.
                        index = m_pTListMG.GetItemByXY((Int16)ptTemp.X, (Int16)ptTemp.Y, FindByXYOptions.Item);

                        if (index < 0)
                        {
                            sourceType = AutoDragSourceType.None;
                        }
                        else
                        {
                            sourceType = AutoDragSourceType.Auto_Index;
                        }
                    }

                    pDragSourceInfo.SetSourceType(sourceType);
                    pDragSourceInfo.SetSourceIndex(index);

                    m_pTListMG.AutoDD_SetSourceInfo(pDragSourceInfo);
                }
            }
            return pDragSourceInfo;
        }

        /// <summary>
        /// Fills the source info's data object. Auto_Selection copies the selection by passing
        /// TV_SELECTION in place of an index, and Auto_Index copies SourceIndex; both include child
        /// items. For type None the buffer and text stay null and are written as null. Returns
        /// false, with ErrorCode set to DragError, only when something throws; RequestDrag then
        /// stops before firing DragRequest.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CopyDataToSource(AutoDragSourceInfo pDragSourceInfo)
        {
            bool isSucc = true;

            try
            {
                if (null != m_pTListMG && null != pDragSourceInfo)
                {
                    TListTreeBuffer pBuffer = null;
                    string text = null;

                    if (AutoDragSourceType.Auto_Selection == pDragSourceInfo.SourceType)
                    {
                        pBuffer = m_pTListMG.ItemsToBuffer((Int32)TListContants.TV_SELECTION, ItemsCopyStyle.ItemWithChildren);
                        text = m_pTListMG.ItemsToString((Int32)TListContants.TV_SELECTION, ItemsCopyStyle.ItemWithChildren);
                    }

                    if (AutoDragSourceType.Auto_Index == pDragSourceInfo.SourceType)
                    {
                        pBuffer = m_pTListMG.ItemsToBuffer(pDragSourceInfo.SourceIndex, ItemsCopyStyle.ItemWithChildren);
                        text = m_pTListMG.ItemsToString(pDragSourceInfo.SourceIndex, ItemsCopyStyle.ItemWithChildren);
                    }

                    pDragSourceInfo.DataBufferInternally = pBuffer;
                    pDragSourceInfo.DataText = text;

                    // Stores the source control's hash code in the data object;
                    // CheckIfSourceAndTargetValid compares against this value on drop.
                    pDragSourceInfo.TListHashCode = m_pTListMG.GetHashCode();
                }

            }
            catch (Exception)
            {
                if (null != pDragSourceInfo)
                    pDragSourceInfo.ErrorCode = (UInt16)AutoDDError.DragError;

                isSucc = false;
            }

            return isSucc;
        }

        /// <summary>
        /// Pastes the dropped buffer at TargetIndex and then selects that index through ListIndex.
        /// AsChildItem and any unlisted mode, None included, add the items as children; BeforeItem
        /// and AfterItem insert beside the target. When the data object holds no buffer nothing
        /// happens. An exception is recorded as DropError on the source info only when one is
        /// passed.
        /// </summary>
        public void CopyDataToTarget(AutoDragSourceInfo pDragSourceInfo, AutoDropTargetInfo pDropTargetInfo)
        {
            try
            {
                if (null != m_pTListMG && null != pDropTargetInfo)
                {
                    ItemsPasteMethod method;
                    TListTreeBuffer buffer = pDropTargetInfo.DataBuffer;

                    // One-pass block: the break skips the paste when the data carries no buffer.
                    do
                    {
                        if (null == buffer)
                            break;

                        switch (pDropTargetInfo.TargetDropMode)
                        {
                            case AutoDropMode.AsChildItem:
                                method = ItemsPasteMethod.AddAsChildren;
                                break;

                            case AutoDropMode.BeforeItem:
                                method = ItemsPasteMethod.InsertBefore;
                                break;

                            case AutoDropMode.AfterItem:
                                method = ItemsPasteMethod.InsertAfter;
                                break;

                            default:
                                method = ItemsPasteMethod.AddAsChildren;
                                break;
                        }

                        m_pTListMG.ItemsFromBuffer(pDropTargetInfo.TargetIndex, method, buffer);

                        m_pTListMG.ListIndex = pDropTargetInfo.TargetIndex;
                    } while (false);
                }
            }
            catch (Exception)
            {
                if (null != pDragSourceInfo)
                    pDragSourceInfo.ErrorCode = (UInt16)AutoDDError.DropError;
            }
        }

        /// <summary>
        /// Removes the dragged items after a move, but only while ErrorCode is still NoError.
        /// Afterwards SourceType is set to None, so a second call with the same info removes
        /// nothing. This matters because both ClearSourceIfMove on the drop side and PerformDrag on
        /// the drag side can call it for one drag. Exceptions are swallowed.
        /// </summary>
        public void ClearDataFromSource(AutoDragSourceInfo pDragSourceInfo)
        {
            try
            {
                if (null != m_pTListMG && null != pDragSourceInfo && (UInt16)AutoDDError.NoError == pDragSourceInfo.ErrorCode)
                {
                    switch (pDragSourceInfo.SourceType)
                    {
                        case AutoDragSourceType.Auto_Index:
                            m_pTListMG.RemoveItem(pDragSourceInfo.SourceIndex);
                            pDragSourceInfo.SetSourceType(AutoDragSourceType.None);
                            break;

                        case AutoDragSourceType.Auto_Selection:
                            int selCount = m_pTListMG.SelItemCount;
                            // Walks selection positions from last to first and asks for each
                            // item's index just before removing it. With three selected items,
                            // positions 2, 1 and 0 are queried in that order; a position returning
                            // -1 is skipped.
                            while (selCount > 0)
                            {
                                int idx = selCount - 1;
                                int j = m_pTListMG.get_SelItemIndex(idx);
                                if (j != -1)
                                {
                                    m_pTListMG.RemoveItem(j);
                                }
                                selCount = idx;
                            }
                            pDragSourceInfo.SetSourceType(AutoDragSourceType.None);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
