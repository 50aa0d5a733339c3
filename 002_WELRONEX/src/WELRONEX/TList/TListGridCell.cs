/*
 * Represents one cell of a TList grid by its row and column indices and resolves everything else
 * through its parent sink, an IGridCellSinkMG. Two private adapters let TListValue and
 * TListCellDef objects created for the cell call back into it for redraws, item indices, value
 * deletion and cell-definition lookup. Most properties build a fresh wrapper on each read.
 * Selection goes through the native grid, and a checkbox in a tree grid's tree column is read from
 * and written to the matching tree item rather than the grid cell.
 */
using System;
using WELRONEX.TList;

using System.Windows.Forms;

namespace WELRONEX.TList
{
    public class TListGridCell : CSinkHolderMG
    {

        /// <summary>
        /// Adapter given to TListValue: it forwards redraw requests to the parent and maps the
        /// cell's row to a tree item index.
        /// </summary>
        private class XValueSinkMG : IValueSinkMG
        {
            public XValueSinkMG(TListGridCell pOwner)
            {
                m_pOwner = pOwner;
            }
            public void SetRedraw(int bRedraw)
            {
                if (m_pOwner.GetParentSink() != null)
                    (m_pOwner.GetParentSink() as IRedrawMG).SetRedraw(bRedraw);
            }
            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
            public int GetItemIndex()
            {
                // Stays -1 when the cell has no parent sink.
                int iItemIndex = -1;
                if (m_pOwner.GetParentSink() != null)
                    iItemIndex = m_pOwner.GetParentSink().GetGCellIndexInTree(m_pOwner.GetRowIndex());
                return iItemIndex;
            }
            unsafe public void DeleteValueAfterSet(CAttribute* pAttribute)
            {
                // Deletes the stored grid-cell value for rows from 0 up; detached cells keep it.
                // The attribute argument is not used.
                if (m_pOwner.m_lRowIndex >= 0 && m_pOwner.GetParentSink() != null)
                    m_pOwner.GetParentSink().DeleteGCellValue(m_pOwner.GetRowIndex(), m_pOwner.GetColIndex());
            }
            private TListGridCell m_pOwner;
        }

        /// <summary>
        /// Adapter given to TListCellDef: cell-definition requests are answered by this cell's row
        /// and column through the parent sink.
        /// </summary>
        private class XCellDefSinkMG : ICellDefSinkMG
        {
            public XCellDefSinkMG(TListGridCell pOwner)
            {
                m_pOwner = pOwner;
            }
            public void SetRedraw(int bRedraw)
            {
                if (m_pOwner.GetParentSink() != null)
                    (m_pOwner.GetParentSink() as IRedrawMG).SetRedraw(bRedraw);
            }
            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
            unsafe public CCellDef* GetOrCreateCellDef()
            {
                return m_pOwner.GetOrCreateCellDef();
            }
            unsafe public CCellDef* GetCellDef()
            {
                return m_pOwner.GetCellDef();
            }
            private TListGridCell m_pOwner;
        }

        private Int32 m_lRowIndex;
        private Int32 m_lColIndex;
        /// <summary>
        /// Adapters returned by GetValueSinkMG and GetCellDefSinkMG and handed to the wrappers
        /// created by Value, CellDef and CheckboxValue.
        /// </summary>
        private XValueSinkMG m_pValueSink;
        private XCellDefSinkMG m_pCellDefSink;

        unsafe override protected object GetThisAsCObject()
        {
            return this;
        }

        private void GenerateException(UInt16 errCode)
        {
            Utilites.TList_ThrowException(errCode);
        }

        /// <summary>
        /// Asks the parent to create the definition for this row and column if none exists. Returns
        /// null when the cell has no parent.
        /// </summary>
        unsafe internal CCellDef* GetOrCreateCellDef()
        {
            CCellDef* pResult = null;
            if (null != GetParentSink())
            {
                pResult = GetParentSink().GetOrCreateGCellCellDef(m_lRowIndex, m_lColIndex);
            }
            return pResult;
        }
        /// <summary>
        /// Lookup only, without creation; null when the cell has no parent or no definition is
        /// found.
        /// </summary>
        unsafe internal CCellDef* GetCellDef()
        {
            CCellDef* pResult = null;
            if (null != GetParentSink())
            {
                pResult = GetParentSink().GetGCellCellDef(m_lRowIndex, m_lColIndex);
            }
            return pResult;
        }
        /// <summary>
        /// Follows parent sink, then managed grid, then native grid; a missing link at any step
        /// gives null.
        /// </summary>
        unsafe internal CTListGrid* GetGrid()
        {
            CTListGrid* pResult = null;
            if (GetParentSink() != null)
            {
                TListGrid pTListGrid = GetParentSink().GetGCellTListGrid();
                if (pTListGrid != null)
                {
                    pResult = pTListGrid.GetGrid();
                }
            }
            return pResult;
        }
        internal TListWin GetTListWin()
        {
            TListWin pTListWin = null;
            if (GetParentSink() != null)
            {
                TListGrid pTListGrid = GetParentSink().GetGCellTListGrid();
                if (pTListGrid != null)
                {
                    pTListWin = pTListGrid.GetTListWin();
                }
            }
            return pTListWin;
        }

        /// <summary>
        /// True only when the grid is a tree grid, this column holds the record-tree attribute, and
        /// both the TList and the native grid are reachable. CheckboxValue uses it to choose the
        /// tree item's definition over the cell's own.
        /// </summary>
        unsafe private bool IsTreeColumnInTreeGrid()
        {
            if (GetParentSink() != null)
            {
                TListGrid pGrid = GetParentSink().GetGCellTListGrid();
                if ((pGrid != null) && (pGrid.IsTreeGrid() != 0) &&
                    (GetParentSink().GetGCellAttribute(m_lColIndex) == ListPropertyPars.pAttrRecordTree))
                {
                    CTListGrid* pTListGrid = pGrid.GetGrid();
                    if ((pGrid.GetTList() != null) && (pTListGrid != null))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        IValueSinkMG GetValueSinkMG()
        {
            return m_pValueSink as IValueSinkMG;
        }
        ICellDefSinkMG GetCellDefSinkMG()
        {
            return m_pCellDefSink;
        }
        IGridCellSinkMG GetParentSink()
        {
            return this.GetSinkMG() as IGridCellSinkMG;
        }

        /** OCX Standard Entries **/
        internal int GetColIndex()
        {
            return m_lColIndex;
        }

        internal int GetRowIndex()
        {
            return m_lRowIndex;
        }

        internal void SetColIndex(int Index)
        {
            m_lColIndex = Index;
        }

        internal void SetRowIndex(int Index)
        {
            m_lRowIndex = Index;
        }


        public TListCellDef CellDef
        {
            get
            {
                // Zero pointers are passed, so the wrapper reaches the definition through the
                // cell-definition sink rather than holding it.
                TListCellDef val = new TListCellDef(GetCellDefSinkMG(), 0 /*pCellDef*/, 0 /*pSharedInfo*/);
                return val;
            }
            set
            {
                // Assigning null removes every value stored on this cell's definition. Any other
                // assignment has no effect.
                if (value == null)
                {
                    TListCellDef pCellDef = new TListCellDef(GetCellDefSinkMG(), 0 /*pCellDef*/, 0 /*pSharedInfo*/);
                    if (pCellDef != null)
                    {
                        pCellDef.RemoveValues();
                    }
                }
            }
        }

        public TListGrid Grid
        {
            get
            {
                TListGrid grid = null;
                if (GetParentSink() != null)
                {
                    grid = GetParentSink().GetGCellTListGrid();
                }
                return grid;
            }
        }

        // Accessing to internal data

        public int Row
        {
            get
            {
                return m_lRowIndex;
            }
        }

        public int Col
        {
            get
            {
                return m_lColIndex;
            }
        }

        unsafe public TListValue Value
        {
            get
            {
                TListValue val = null;
                if (GetParentSink() != null)
                {
                    // The column's attribute identifies which value the cell holds; with no parent
                    // or no attribute for the column, Value is null.
                    CAttribute* pAttribute = GetParentSink().GetGCellAttribute(m_lColIndex);
                    if (pAttribute != null)
                    {
                        val = new TListValue(GetValueSinkMG(), pAttribute, 0 /*pSharedInfo*/);
                    }
                }
                return val;
            }
        }


        unsafe public bool Selected
        {
            get
            {
                bool IsSelected = false;
                // A cell with no reachable native grid reads as not selected.
                CTListGrid* pGrid = GetGrid();
                if (null != pGrid)
                {
                    return Utilites.CTListGrid_IsCellSelected(pGrid, m_lRowIndex, m_lColIndex) ? true : false;
                }
                return IsSelected;
            }
            set
            {
                UInt16 errCode = new UInt16();
                CTListGrid* pGrid = GetGrid();
                // Selecting or unselecting requires the native grid; without it,
                // TLCERR_NULL_INVALID is raised.
                if (null == pGrid)
                {
                    GenerateException((UInt16)TListError.TLCERR_NULL_INVALID);
                }
                if (value == true)
                {
                    errCode = Utilites.CTListGrid_SelectCell(pGrid, m_lRowIndex, m_lColIndex);
                }
                else
                {
                    errCode = Utilites.CTListGrid_UnselectCell(pGrid, m_lRowIndex, m_lColIndex);
                }

                // A nonzero code from the native select or unselect call is raised as a TList
                // error.
                if (0 != errCode)
                {
                    GenerateException(errCode);
                }
            }
        }

        unsafe public object CheckboxValue
        {
            get
            {
                TListCellDef pTListCellDef = null;
                object val = null;

                // In a tree grid's tree column, the checkbox belongs to the tree item: the row is
                // mapped to its tree index, and that item's cell definition is used.
                if (IsTreeColumnInTreeGrid())
                {
                    int nItemIndex = this.GetParentSink().GetGCellIndexInTree(m_lRowIndex);
                    pTListCellDef = GetTListWin().GetTreeItem_TListCellDef(nItemIndex, 1);
                }
                else
                {
                    pTListCellDef = new TListCellDef(GetCellDefSinkMG(), 0 /*pCellDef*/, 0 /*pSharedInfo*/);
                }

                if (pTListCellDef != null)
                {
                    val = pTListCellDef.GetCheckboxValue();
                }
                return val;
            }

            set
            {
                TListCellDef pTListCellDef;

                if (IsTreeColumnInTreeGrid())
                {
                    int nItemIndex = this.GetParentSink().GetGCellIndexInTree(m_lRowIndex);
                    pTListCellDef = GetTListWin().GetTreeItem_TListCellDef(nItemIndex, 1);
                }
                else
                {
                    pTListCellDef = new TListCellDef(GetCellDefSinkMG(), 0 /*pCellDef*/, 0 /*pSharedInfo*/);
                }

                if (pTListCellDef != null)
                {
                    pTListCellDef.SetCheckboxValue(value);
                }
                else
                {
                    // Only the tree-item path can produce a null definition, since the other path
                    // always constructs one; that case raises TLCERR_CHECKBOX_INVALID.
                    GenerateException((UInt16)TListError.TLCERR_CHECKBOX_INVALID);
                }

            }

        }
    }	// CTListGridCell class
}
