/*
 * Wraps one native column definition of the tree list grid, reached through the m_pColDef pointer,
 * together with the column's index. Two nested sink objects let cell-definition and value wrappers
 * reach the column's default cell definition and caption value in native memory, and both forward
 * redraw requests to the parent sink. Width and Visible read fields of the native structure at
 * fixed byte offsets. Width writes either auto-size the column through the grid or pass a
 * truncated width to native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    public class TListColDef : CSinkHolderMG
    {
        #region Internal

        private unsafe ICellDefSinkMG GetDefaultCellSinkMG()
        {
            return m_pDefaultCellDefSink as ICellDefSinkMG;
        }

        private unsafe IValueSinkMG GetCaptionSinkMG()
        {
            return m_pCaptionSink as IValueSinkMG;
        }

        private IColDefSinkMG GetParentSink()
        {
            return GetSinkMG() as IColDefSinkMG;
        }

        #region XDefaultCellDefSinkMG
        /// <summary>
        /// Sink handed to TListCellDef by CellDef; it exposes the column's default cell definition
        /// and reports this column as its holder.
        /// </summary>
        private class XDefaultCellDefSinkMG : ICellDefSinkMG
        {
            TListColDef m_pOwner;

            public XDefaultCellDefSinkMG(TListColDef pOwner)
            {
                m_pOwner = pOwner;
            }

            /// <summary>
            /// Forwards to the parent sink as IRedrawMG, and does nothing when there is no parent.
            /// </summary>
            public virtual void SetRedraw(int bRedraw)
            {
                if (null != m_pOwner.GetParentSink())
                    ((IRedrawMG)m_pOwner.GetParentSink()).SetRedraw(bRedraw);
            }

            // Overriding ICellDefSinkMG 
            public virtual unsafe CCellDef* GetOrCreateCellDef()
            {
                return Module.cps(m_pOwner.GetColDef());
            }

            // Overriding ICellDefSinkMG 
            public virtual unsafe CCellDef* GetCellDef()
            {
                // Reads the cell-definition pointer stored 12 bytes into the native column
                // definition without creating one, unlike GetOrCreateCellDef.
                return *(CCellDef**)((byte*)m_pOwner.GetColDef() + 12);
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }
        #endregion

        #region XCaptionSinkMG
        /// <summary>
        /// Sink for the column caption value; every member ignores the pAttribute argument.
        /// </summary>
        private class XCaptionSinkMG : IValueSinkMG
        {
            TListColDef m_pOwner;

            public XCaptionSinkMG(TListColDef pOwner)
            {
                m_pOwner = pOwner;
            }

            public virtual void SetRedraw(int bRedraw)
            {
                if (null != m_pOwner.GetParentSink())
                    ((IRedrawMG)m_pOwner.GetParentSink()).SetRedraw(bRedraw);
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }

            public virtual unsafe CValue* GetOrCreateValue(CAttribute* pAttribute)
            {
                return Module.cpt(m_pOwner.GetColDef());
            }

            public virtual unsafe CValue* GetValue(CAttribute* pAttribute)
            {
                // Reads the value pointer stored 16 bytes into the native column definition.
                return *(CValue**)((byte*)m_pOwner.GetColDef() + 16);
            }

            public virtual unsafe void DeleteValueAfterSet(CAttribute* pAttribute)
            {
                // Leaves the value in place after a set.
                return;
            }

            public virtual unsafe int GetItemIndex()
            {
                return Module.cpx(m_pOwner.GetColDef());
            }
        }
        #endregion

        private XDefaultCellDefSinkMG m_pDefaultCellDefSink;
        private XCaptionSinkMG m_pCaptionSink;

        protected override Object GetThisAsCObject()
        {
            return this;
        }

        private unsafe CColDef* m_pColDef;
        private int m_lColIndex;

        internal unsafe CColDef* GetColDef()
        {
            return m_pColDef;
        }

        #endregion

        #region Public

        /// <summary>
        /// Each get builds a new wrapper over the default cell sink. Setting null clears the values
        /// of the default cell definition.
        /// </summary>
        public unsafe TListCellDef CellDef
        {
            get
            {
                return new TListCellDef(GetDefaultCellSinkMG(), null, null);
            }
            set
            {
                if (null == value)
                {
                    TListCellDef cellDef = new TListCellDef(GetDefaultCellSinkMG(), null, null);
                    if (null != cellDef)
                    {
                        cellDef.RemoveValues();
                    }
                }
            }
        }

        public unsafe bool Visible
        {
            [return :MarshalAs(UnmanagedType.U1)]
            get
            {
                if (null == m_pColDef)
                    Module.TList_ThrowException((UInt16)TListError.W32_ILLEGAL_METHOD_CALL);

                // Any nonzero int at byte offset 28 counts as visible.
                return (0 != *(int*)((byte*)m_pColDef + 28)) ? true : false;
            }
        }

        public TListGrid Grid
        {
            get
            {
                TListGrid grid = null;
                if (null != GetParentSink())
                    grid = GetParentSink().GetOleGrid();

                return grid;
            }
        }

        /// <summary>
        /// Zero-based index of this column within the list.
        /// </summary>
        public int Index
        {
            get { return m_lColIndex; }
        }

        /// <summary>
        /// Read as the int at byte offset 24, so fractional widths never come back. Setting -1
        /// auto-sizes the column through the grid and raises OUT_OF_MEMORY when no grid is
        /// reachable. Other negatives, such as -2 or -0.5, raise INVALID_MEMBER_VALUE. Non-negative
        /// values are truncated to int, so 12.7 becomes 12. Column 0 is set through Module.cpy and
        /// Module.idl, and other columns through Module.cqa.
        /// </summary>
        public unsafe Single Width
        {
            get
            {
                if (null == m_pColDef)
                    Module.TList_ThrowException((UInt16)TListError.W32_ILLEGAL_METHOD_CALL);

                return *(int*)((byte*)m_pColDef + 24);
            }
            set
            {
                if (null == m_pColDef)
                    Module.TList_ThrowException((UInt16)TListError.W32_ILLEGAL_METHOD_CALL);
                if (-1.0f > value)
                    Module.TList_ThrowException((UInt16)TListError.INVALID_MEMBER_VALUE);
                if (-1.0f == value)
                {
                    TListGrid pGrid;

                    IColDefSinkMG pParentSink = GetParentSink();

                    if (null != pParentSink)
                    {
                        pGrid = pParentSink.GetOleGrid();

                        if (null != pGrid)
                        {
                            pGrid.AutoSizeColumn(m_lColIndex, GridAutoSizeOptions.None);
                            return;
                        }
                    }
                    Module.TList_ThrowException((UInt16)TListError.OUT_OF_MEMORY);
                }

                if (0.0f > value)
                    Module.TList_ThrowException((UInt16)TListError.INVALID_MEMBER_VALUE);

                if (0 == m_lColIndex)
                {
                    CGrid* pGrid = Module.cpy(m_pColDef);
                    if (null == pGrid)
                    {
                        Module.TList_ThrowException((UInt16)TListError.OUT_OF_MEMORY);
                    }
                    else
                    {
                        Module.idl(pGrid, (Int32)value);
                    }
                }
                else
                {
                    Module.cqa(m_pColDef, (int)value);
                }
            }
        }

        #endregion Public
    }
}
