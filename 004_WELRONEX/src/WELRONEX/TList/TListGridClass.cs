/*
 * Exposes a grid held as an unmanaged CTListGrid pointer as a managed component: its properties
 * and indexed accessors read or write fields of that structure, or call ProjLGrid, ProjLTListGrid,
 * ProjLTList and ProjLTreeItem functions on it. Helper objects such as TListGridCell,
 * TListCellDef, TListColDefs and TListNode are each handed one of the nested sink objects. Each
 * sink keeps a back-reference to this grid, so later it can fetch the native grid, cell values or
 * cell definitions, and it forwards redraw requests up to the parent sink. Most getters use
 * GetGrid and return a fixed default when there is no grid. Many setters and lookups go through
 * GetGridEx, GetTListEx or GetGridItemEx instead, which pass gridNotAvailable to GenerateException
 * when the pointer is missing. Row index 0 addresses the column-definition (title) row, positive
 * indexes address data rows, and status codes from native calls are routed through
 * GenerateException, which ignores zero.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Runtime.CompilerServices;

namespace WELRONEX.TList
{
    // TList Grid

    [TypeConverter(typeof(TListGridConverter))]
    public partial class TListGrid : CSinkHolderMG
    {
        #region private XSinks
        /// <summary>
        /// Routes the cell reads, creations and deletions made through TListGridCell to the owner's
        /// native grid. Rows above 0 go to the per-row cell functions of ProjLTListGrid; row 0 and
        /// any negative row fall into the else branches and use the column definition at lColIndex
        /// in m_pColDefs instead. The Get and Delete methods start from GetGrid, while
        /// GetOrCreateGCellValue starts from CreateGrid.
        /// </summary>
        private class XGridCellSinkMG : IGridCellSinkMG
        {
            /// <summary>
            /// Back-reference to the grid that built this sink; every member of this sink works
            /// through it.
            /// </summary>
            private TListGrid m_pOwner;

            public XGridCellSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            /// <summary>
            /// Forwards to the owner, which passes the flag on only when it has a parent
            /// IGridSinkMG.
            /// </summary>
            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }

            /// <summary>
            /// Returns the cell definition behind one cell, or null when there is no grid or, for
            /// row 0, no column definition at lColIndex. Example: (3, 2) asks Grid_GetNCol for row
            /// 3, column 2, while (0, 2) returns the cell definition held by column definition 2.
            /// </summary>
            unsafe public CCellDef* GetGCellCellDef(int lRowIndex, int lColIndex)
            {
                CCellDef* pColDef = (CCellDef*)0;
                CTListGrid* pGrid;
                pGrid = m_pOwner.GetGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    if (lRowIndex > 0)
                    {
                        pColDef = ProjLTListGrid.Grid_GetNCol(pGrid, lRowIndex, lColIndex);
                    }
                    else
                    {
                        // A title row has no per-row cell, so the column definition stands in for
                        // it; the pointer is checked before use, so a missing definition yields
                        // null rather than a dereference.
                        CColDef* pColDefHeader = (CColDef*)(ProjLCollect.GetAt(((CGrid*)pGrid)->m_pColDefs, lColIndex));
                        if (pColDefHeader != (CColDef*)0)
                        {
                            pColDef = ProjLColDef.GetColDefCellDef(pColDefHeader);
                        }
                    }
                }
                return pColDef;
            }


            /// <summary>
            /// Same routing as GetGCellValue but built on CreateGrid and the GetOrCreate functions,
            /// so storage for the value is allocated when it is missing; this is the path a write
            /// takes.
            /// </summary>
            unsafe public CValue* GetOrCreateGCellValue(int lRowIndex, int lColIndex)
            {
                CTListGrid* pGrid;
                CValue* pValue = (CValue*)0;
                pGrid = m_pOwner.CreateGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    if (lRowIndex > 0)
                    {
                        pValue = ProjLTListGrid.Grid_GetOrCreateCellValue(pGrid, lRowIndex, lColIndex);
                    }
                    else
                    {
                        CColDef* pColDef = (CColDef*)(ProjLCollect.GetAt(((CGrid*)pGrid)->m_pColDefs, lColIndex));
                        if (pColDef != (CColDef*)0)
                        {
                            pValue = ProjLColDef.GetOrCreateColDefValue(pColDef);
                        }
                    }
                }
                return pValue;
            }
            /// <summary>
            /// Read-only lookup built on GetGrid rather than CreateGrid; for row 0 it returns the
            /// column definition's m_pValue field directly, which get_HasCell uses to decide
            /// whether a title cell holds a value.
            /// </summary>
            unsafe public CValue* GetGCellValue(int lRowIndex, int lColIndex)
            {
                CTListGrid* pGrid;
                CValue* pValue = (CValue*)0;
                pGrid = m_pOwner.GetGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    if (lRowIndex > 0)
                    {
                        pValue = ProjLTListGrid.Grid_GetCellValue(pGrid, lRowIndex, lColIndex);
                    }
                    else
                    {
                        CColDef* pColDef = (CColDef*)(ProjLCollect.GetAt(((CGrid*)pGrid)->m_pColDefs, lColIndex));
                        if (pColDef != (CColDef*)0)
                        {
                            pValue = ((CColDef*)pColDef)->m_pValue;
                        }
                    }
                }
                return pValue;
            }

            /// <summary>
            /// Removes the stored value of one cell; for row 0 the title value of the column
            /// definition is deleted instead. With no grid, or no column definition at lColIndex
            /// for row 0, nothing happens.
            /// </summary>
            unsafe public void DeleteGCellValue(int lRowIndex, int lColIndex)
            {
                CTListGrid* pGrid = m_pOwner.GetGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    if (lRowIndex > 0)
                    {
                        ProjLTListGrid.Grid_DeleteCellValue(pGrid, lRowIndex, lColIndex);
                    }
                    else
                    {
                        CColDef* pColDef = (CColDef*)(ProjLCollect.GetAt(((CGrid*)pGrid)->m_pColDefs, lColIndex));
                        if (pColDef != (CColDef*)0)
                        {
                            ProjLColDef.DeleteColDefValue(pColDef);
                        }
                    }
                }
            }

            /// <summary>
            /// Lets a cell wrapper reach the grid object it belongs to.
            /// </summary>
            public TListGrid GetGCellTListGrid()
            {
                return m_pOwner;
            }

            /// <summary>
            /// Delegates to the owner's RowToItemIndex, which gives -1 when there is no grid.
            /// </summary>
            unsafe public int GetGCellIndexInTree(int lRowIndex)
            {
                return m_pOwner.RowToItemIndex(lRowIndex);
            }

            /// <summary>
            /// Returns the owner as the holder, the same object the other sinks hand out.
            /// </summary>
            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }

        /// <summary>
        /// Cell-definition sink for the grid-wide default cell format used by GridCellDef;
        /// GetCellDef hands out the native grid's m_pDefCellDef, or null when there is no grid.
        /// </summary>
        private class XDefaultCellSinkMG : ICellDefSinkMG
        {
            private TListGrid m_pOwner;

            public XDefaultCellSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }

            /// <summary>
            /// Reads through GetGrid, so a grid that does not exist yet yields null here.
            /// </summary>
            unsafe public CCellDef* GetCellDef()
            {
                CTListGrid* pGrid = m_pOwner.GetGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    return (CCellDef*)(((CGrid*)pGrid)->m_pDefCellDef);
                }
                return (CCellDef*)0;
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }

        /// <summary>
        /// Same shape as XDefaultCellSinkMG but exposes m_pColTitleCellDef, the format behind
        /// ColTitleCellDef and behind the row indexer for item index 0 or below.
        /// </summary>
        private class XDefaultColTitleCellSinkMG : ICellDefSinkMG
        {
            private TListGrid m_pOwner;

            public XDefaultColTitleCellSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }

            /// <summary>
            /// Null without a grid; otherwise the column-title default definition stored in the
            /// native grid.
            /// </summary>
            unsafe public CCellDef* GetCellDef()
            {
                CTListGrid* pGrid = m_pOwner.GetGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    return (CCellDef*)(((CGrid*)pGrid)->m_pColTitleCellDef);
                }
                return (CCellDef*)0;
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }

        /// <summary>
        /// Sink behind RowTitleCellDef; of the members shown, it carries only the redraw and holder
        /// methods.
        /// </summary>
        private class XDefaultRowTitleCellSinkMG : ICellDefSinkMG
        {
            private TListGrid m_pOwner;

            public XDefaultRowTitleCellSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }
            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }

        /// <summary>
        /// Gives TListColDefs access to the native column-definition collection. GetOrCreateColDefs
        /// goes through CreateGrid, whereas GetColDefs goes through GetGrid and returns null when
        /// there is no grid.
        /// </summary>
        private class XColDefsSinkMG : IColDefsSinkMG
        {
            private TListGrid m_pOwner;

            public XColDefsSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }

            /// <summary>
            /// Used when the caller needs the collection to exist; the collection pointer is read
            /// from the grid that CreateGrid returns.
            /// </summary>
            unsafe public CColDefs* GetOrCreateColDefs()
            {
                CColDefs* pColDefs = (CColDefs*)0;
                CTListGrid* pGrid;
                if ((pGrid = m_pOwner.CreateGrid()) != (CTListGrid*)0)
                {
                    pColDefs = (CColDefs*)(((CGrid*)pGrid)->m_pColDefs);
                }
                return pColDefs;
            }

            /// <summary>
            /// Read-only counterpart: returns null rather than creating anything when GetGrid
            /// yields no grid.
            /// </summary>
            unsafe public CColDefs* GetColDefs()
            {
                CColDefs* pColDefs = (CColDefs*)0;
                CTListGrid* pGrid;
                if ((pGrid = m_pOwner.GetGrid()) != (CTListGrid*)0)
                {
                    pColDefs = (CColDefs*)(((CGrid*)pGrid)->m_pColDefs);
                }
                return pColDefs;
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }

            /// <summary>
            /// Returns the owning grid object itself, the same reference GetSinkHolderMG returns.
            /// </summary>
            public TListGrid GetOleGrid()
            {
                return m_pOwner;
            }
        }

        /// <summary>
        /// Sink handed to the TListNode objects built in GetRowTListCellDef, giving a row node a
        /// way back to the owning TListWin through this grid's parent sink.
        /// </summary>
        private class XTListNodeSinkMG : ITListNodeSinkMG
        {
            private TListGrid m_pOwner;

            public XTListNodeSinkMG(TListGrid pOwner)
        	{
                m_pOwner = pOwner;
            }

            unsafe public void SetRedraw(int bRedraw)
            {
                m_pOwner.SetRedraw(bRedraw);
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }

            /// <summary>
            /// Null when this grid has no IGridSinkMG parent, because the owner's GetTListWin asks
            /// that parent.
            /// </summary>
            public TListWin GetTListWin()
            {
                return m_pOwner.GetTListWin();
            }
        }

        #endregion

        /// <summary>
        /// Error codes passed to GenerateException; every nonzero code is forwarded to
        /// ProjLProps.TList_ThrowException.
        /// </summary>
        private const UInt16 gridNotAvailable = 20122;
        private const UInt16 invalidPropertyValue = 20244;
        private const UInt16 invalidIndex = 20245;

        /// <summary>
        /// Selectors passed as the last constructor argument of TListCellDef, and to TListNode,
        /// alongside the matching sink.
        /// </summary>
        private const int cellDefGrid = 1;
        private const int cellDefRowTitles = 2;
        private const int cellDefColTitles = 3;
        /// <summary>
        /// GetRowTListCellDef picks 7 when m_pGridItem is set and 8 when it is null.
        /// </summary>
        private const int cellDefTreeGridRow = 7;
        private const int cellDefGridRow = 8;

        /// <summary>
        /// One sink per helper role, each wrapping this grid; the internal Get...SinkMG accessors
        /// hand them out.
        /// </summary>
        private TListGrid.XGridCellSinkMG m_pGridCellSinkMG;
        private TListGrid.XDefaultCellSinkMG m_pDefaultCellSinkMG;
        private TListGrid.XDefaultColTitleCellSinkMG m_pDefColTitlesCellSinkMG;
        private TListGrid.XDefaultRowTitleCellSinkMG m_pDefRowTitlesCellSinkMG;
        private TListGrid.XColDefsSinkMG m_pColDefsSinkMG;
        private TListGrid.XTListNodeSinkMG m_pTListNodeSinkMG;

        unsafe private CTListGrid* m_pGrid;

        /// <summary>
        /// Whether this pointer is null or set changes the kind chosen in GetRowTListCellDef, the
        /// handling of rows 0 and -1 in get_RowHeight, and the result of IsTreeGrid.
        /// </summary>
        unsafe private CTreeItem* m_pGridItem;	// The treeitem which this grid occurs in...

        unsafe private int* m_pReleaseFlag;

        /// <summary>
        /// Hands the base holder this managed object as its object.
        /// </summary>
        override protected object GetThisAsCObject()
        {
            return this;
        }

        // private implementation
        unsafe private void AddRowValueByIndexes(CVariant* varRowData, int lRowIndex, int lColIndex)
        {
            // Grows the column count so lColIndex lies inside it: with Cols 3 and lColIndex 5,
            // Cols becomes 6; a smaller index leaves Cols as it is.
            if (lColIndex >= Cols)
                Cols = lColIndex + 1;
            // The target value is fetched or created first; if that yields null (no grid, or no
            // column definition for a title row), the variant is not stored anywhere.
            CValue* pValue = FastGetOrCreateGCellValue(lRowIndex, lColIndex);
            if (pValue != (CValue*)0)
            {
                // The variant is copied into the cell value before the column type is checked, so
                // condensing works on the stored value.
                ProjLVar.Assign(pValue, varRowData);
                CAttribute* pAttr;
                CTListGrid* pGrid;
                pGrid = CreateGrid();
                if (pGrid != (CTListGrid*)0)
                {
                    // Condensing applies only to data rows of columns whose attribute is the
                    // string-index or string-display attribute; title-row values and other column
                    // types are kept exactly as assigned.
                    pAttr = ProjLVar.GetAtCol(pGrid, lColIndex);
                    if (pAttr == ProjLVar.m_pAttrStringIndex || pAttr == ProjLVar.m_pAttrStringDisp)
                    {
                        if (lRowIndex > 0)
                            ProjLVar.CondenseStr(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// Same routing as XGridCellSinkMG.GetOrCreateGCellValue, kept on the grid so
        /// AddRowValueByIndexes can call it directly. Returns null when CreateGrid yields no grid,
        /// or when row 0 has no column definition at lColIndex.
        /// </summary>
        unsafe private CValue* FastGetOrCreateGCellValue(int lRowIndex, int lColIndex)
        {
            CTListGrid* pGrid;
            CValue* pRet = (CValue*)0;
            pGrid = CreateGrid();
            if (pGrid != (CTListGrid*)0)
            {
                // Data rows go to the grid lookup with both the row and the column; row 0 is the
                // title row and goes to the column definition.
                if (lRowIndex > 0)
                {
                    pRet = ProjLTListGrid.Grid_GetOrCreateCellValue(pGrid, lRowIndex, lColIndex);
                }
                else
                {
                    CColDef* pColDef = (CColDef*)(ProjLCollect.GetAt(((CGrid*)pGrid)->m_pColDefs, lColIndex));
                    if (pColDef != (CColDef*)0)
                    {
                        pRet = ProjLColDef.GetOrCreateColDefValue(pColDef);
                    }
                }
            }
            return pRet;
        }

        /// <summary>
        /// Grid accessor for callers that need a grid to exist: a null grid is reported as
        /// gridNotAvailable through GenerateException before the pointer is returned.
        /// </summary>
        unsafe internal CTListGrid* GetGridEx()
        {
            CTListGrid* pGrid = GetGrid();
            if (pGrid == (CTListGrid*)0)
                GenerateException(gridNotAvailable);
            return pGrid;
        }

        /// <summary>
        /// Resolves the TTList that holds this grid; returns null when there is no grid, so getters
        /// such as Col, Row and ActiveCell can fall back to -1 or null.
        /// </summary>
        unsafe internal TTList* GetTList()
        {
            CTListGrid* pGrid = GetGrid();
            if (pGrid == (CTListGrid*)0)
                return (TTList*)0;
            return ProjLTList.GrGetTList(pGrid);
        }

        /// <summary>
        /// Checks both links, grid first and then TTList, and reports gridNotAvailable for
        /// whichever is missing; the sorting setters and AutoSizeOptions use it before changing
        /// anything.
        /// </summary>
        unsafe internal TTList* GetTListEx()
        {
            CTListGrid* pGrid = GetGrid();
            if (pGrid == (CTListGrid*)0)
                GenerateException(gridNotAvailable);
            TTList* pTList = ProjLTList.GrGetTList(pGrid);
            if (pTList == (TTList*)0)
                GenerateException(gridNotAvailable);
            return pTList;
        }

        /// <summary>
        /// Asks the parent sink for the window; returns null when there is no IGridSinkMG parent.
        /// </summary>
        unsafe internal TListWin GetTListWin()
        {
            IGridSinkMG pParent = GetParentSink();
            if (pParent != null)
                return pParent.GetTListWin();
            return null;
        }

        unsafe internal int IsTreeGrid()
        {
            return (m_pGridItem == (CTreeItem*)0) ? 1 : 0;
        }

        unsafe internal CTreeItem* GetGridItem()
        {
            return m_pGridItem;
        }

        /// <summary>
        /// Unlike GetGridItem, this goes through GetGridItem2 and reports gridNotAvailable when
        /// that yields null; the sorting members depend on it.
        /// </summary>
        unsafe internal CTreeItem* GetGridItemEx()
        {
            CTreeItem* pItem = GetGridItem2();
            if (pItem == (CTreeItem*)0)
                GenerateException(gridNotAvailable);
            return pItem;
        }

        internal IGridCellSinkMG GetGridCellSinkMG()
        {
            return m_pGridCellSinkMG;
        }

        internal ICellDefSinkMG GetDefaultCellSinkMG()
        {
            return m_pDefaultCellSinkMG;
        }

        internal ICellDefSinkMG GetDefaultColTitleCellSinkMG()
        {
            return m_pDefColTitlesCellSinkMG;
        }

        internal ICellDefSinkMG GetDefaultRowTitleCellSinkMG()
        {
            return m_pDefRowTitlesCellSinkMG;
        }

        /// <summary>
        /// The holder's sink, cast to IGridSinkMG; null when there is none or when it is another
        /// kind, which SetRedraw and GetTListWin treat as having no parent.
        /// </summary>
        internal IGridSinkMG GetParentSink()
        {
            return GetSinkMG() as IGridSinkMG;
        }

        internal IColDefsSinkMG GetColDefsSinkMG()
        {
            return m_pColDefsSinkMG;
        }

        internal ITListNodeSinkMG GetTListNodeSinkMG()
        {
            return m_pTListNodeSinkMG;
        }

        /// <summary>
        /// Builds a fresh TListGridCell bound to the cell sink. No range check happens here;
        /// get_Cells and ActiveCell decide which indexes reach it.
        /// </summary>
        internal TListGridCell GetCellData(int RowIndex, int ColIndex)
        {
            return new TListGridCell(m_pGridCellSinkMG, RowIndex, ColIndex);
        }

        /// <summary>
        /// Maps a column attribute name to its index by scanning the column definitions and
        /// comparing attribute pointers. A column matches only when its m_pAttrCol is the very
        /// object GetAttributeFromStringMG returns for the name. The first match wins; no match, or
        /// no collection, reports invalidIndex, and -1 is returned if that report does not end the
        /// call.
        /// </summary>
        unsafe private int GetColIndex(string pstrColAttr)
        {
            int lRet = -1;
            // GetGridEx reports gridNotAvailable first when there is no grid.
            CColDefs* pColDefs = GetGridEx()->m_pColDefs;
            if (pColDefs != (CColDefs*)0)        // better not be!
            {
                CAttribute* pAttr = ProjLVar.GetAttributeFromStringMG(pstrColAttr);
                for (int lIndex = 0; lIndex < ((CFlexCollection*)pColDefs)->m_nCnt; lIndex++)
                {
                    if (((CColDef*)(ProjLCollect.GetAt((CFlexCollection*)pColDefs, lIndex)))->m_pAttrCol == pAttr)
                    {
                        lRet = lIndex;
                        break;
                    }
                }
                if (lRet == -1)
                    GenerateException(invalidIndex);
            }
            else
                GenerateException(invalidIndex);
            return lRet;
        }

        /// <summary>
        /// Builds a cell definition for one grid row: the row's tree item comes from
        /// Grid_GetRowItem, is wrapped in a TListNode, and that node's cell-definition sink is
        /// passed to TListCellDef. Returns null when there is no grid or no item for the row; the
        /// RowCellDef indexer turns that null into invalidIndex.
        /// </summary>
        unsafe private TListCellDef GetRowTListCellDef(int RowIndex)
        {
            TListCellDef pDef = null;
            CTreeItem* pItem;
            int lItemIndex;
            if (GetGrid() != (CTListGrid*)0)
                pItem = ProjLTListGrid.Grid_GetRowItem(GetGrid(), RowIndex);
            else
                pItem = (CTreeItem*)0;
            if (pItem != (CTreeItem*)0)
            {
                TListNode pNode;
                // The kind depends on whether this grid sits in a tree item: a set m_pGridItem
                // gives cellDefTreeGridRow (7), a null one gives cellDefGridRow (8).
                lItemIndex = (m_pGridItem != (CTreeItem*)0) ? cellDefTreeGridRow : cellDefGridRow;
                pNode = new TListNode(m_pTListNodeSinkMG, (CTLTreeItem*)pItem, lItemIndex);
                if (pNode != null)
                {
                    pDef = new TListCellDef(pNode.GetCellDefSinkMG(), 0, lItemIndex);
                }
            }
            return pDef;
        }

        // called by sinks
        private void SetRedraw(int bRedraw)
        {
            // Every sink's SetRedraw ends here; without a parent sink the request is dropped.
            if (GetParentSink() != null)
                GetParentSink().SetRedraw(bRedraw);
        }

        /// <summary>
        /// Shared body of set_SortingKey. Negative sort orders are clamped to 0, then the list and
        /// grid item are resolved through their Ex accessors. GrdKeySort's return code goes to
        /// GenerateException, where 0 counts as success.
        /// </summary>
        unsafe private void Do_SetSortingKey(int iSortOrder, CAttribute* pSortKeyAttr)
        {
            if (iSortOrder < 0)
                iSortOrder = 0;
            TTList* pTList = GetTListEx();
            CTreeItem* pGridItem = GetGridItemEx();
            GenerateException(ProjLTreeItem.GrdKeySort(pTList, pGridItem, pSortKeyAttr, iSortOrder));
        }
        [Category("TList Grid")]
        [Description("Returns or sets a value that determines whether the user should be allowed to resize rows and columns in the TList control")]
        [DefaultValue(typeof(GridAllowResizing), "Columns")]
        unsafe public GridAllowResizing AllowResizing
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return (GridAllowResizing)(pGrid->m_iAllowResizing);
                else
                    return GridAllowResizing.Columns;
            }
            set
            {
                // Rejects any value with a bit set outside the low four: 16 & ~15 is 16, which is
                // nonzero, so 16 is refused, while 0 to 15 pass.
                if ((0 != (((int)value) & ~15)))
                    GenerateException(invalidPropertyValue);
                // Uses CreateGrid, so setting the property before the grid exists allocates it and
                // then stores the value.
                CTListGrid* pGrid = CreateGrid();
                TTList* pTList = GetTList();
                if (pGrid != (CTListGrid*)0)
                {
                    pGrid->m_iAllowResizing = (int)value;
                }
            }
        }

        [Category("TList Grid")]
        [Description("Return the coordinates of column of the current cell in a Grid")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public Int32 Col
        {
            get
            {
                // The current column is asked of the TTList for this grid; -1 when no list is
                // reachable.
                TTList* pTList = GetTList();
                if (pTList != (TTList*)0)
                    return ProjLTList.TListGridGetCol(pTList, GetGrid());
                return -1;
            }
            set
            {
                // Moves the active cell through Activate, keeping the current Row and taking the
                // new column.
                Activate(Row, value);
            }
        }

        [Category("TList Grid")]
        [Description("Return the coordinates of row of the current cell in a Grid")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public Int32 Row
        {
            get
            {
                // The current row is asked of the TTList; -1 when no list is reachable.
                TTList* pTList = GetTList();
                if (pTList != (TTList*)0)
                    return ProjLTList.TListGridGetRow(pTList, GetGrid());
                return -1;
            }
            set
            {
                // Moves the active cell through Activate, keeping the current Col and taking the
                // new row.
                Activate(value, Col);
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the TListColDefs object that holds a series of TListColDef objects")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public TListColDefs ColDefs
        {
            get
            {
                // A new wrapper is built on every read; it reaches the columns through
                // m_pColDefsSinkMG.
                return new TListColDefs(m_pColDefsSinkMG, 0);
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to a TListCellDef object")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public TListCellDef GridCellDef
        {
            get
            {
                // Every read builds a fresh TListCellDef over the grid-wide default through
                // m_pDefaultCellSinkMG.
                return new TListCellDef(m_pDefaultCellSinkMG, 0, cellDefGrid);
            }
            set
            {
                // Only null is acted on, and it clears the stored values of the default cell
                // definition; a non-null assignment changes nothing.
                if (value == null)
                {
                    TListCellDef pDef = new TListCellDef(m_pDefaultCellSinkMG, 0, cellDefGrid);
                    if (pDef != null)
                        pDef.RemoveValues();
                }
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to a TListCellDef which determine the default formatting for grid column titles")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public TListCellDef ColTitleCellDef
        {
            get
            {
                return new TListCellDef(m_pDefColTitlesCellSinkMG, 0, cellDefColTitles);
            }
            set
            {
                // As with GridCellDef, assigning null clears the column-title default values, and
                // other values are ignored.
                if (value == null)
                {
                    TListCellDef pDef = new TListCellDef(m_pDefColTitlesCellSinkMG, 0, cellDefColTitles);
                    if (pDef != null)
                        pDef.RemoveValues();
                }
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to a TListCellDef which determine the default formatting for grid row titles")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public TListCellDef RowTitleCellDef
        {
            get
            {
                return new TListCellDef(m_pDefRowTitlesCellSinkMG, 0, cellDefRowTitles);
            }
            set
            {
                // Assigning null clears the row-title default values through
                // m_pDefRowTitlesCellSinkMG; other values are ignored.
                if (value == null)
                {
                    TListCellDef pDef = new TListCellDef(m_pDefRowTitlesCellSinkMG, 0, cellDefRowTitles);
                    if (pDef != null)
                        pDef.RemoveValues();
                }
            }
        }

        [Category("TList Grid")]
        [Description("Determines whether column titles are displayed in a grid")]
        [DefaultValue(typeof(Boolean), "true")]
        unsafe public Boolean ShowColTitles
        {
            get
            {
                // Any nonzero native flag counts as shown; without a grid the answer is false.
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return pGrid->m_iShowColTitles != 0;
                return false;
            }
        }

        [Category("TList Grid")]
        [Description("Determines whether row titles are displayed in a grid")]
        [DefaultValue(typeof(Boolean), "true")]
        unsafe public Boolean ShowRowTitles
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return pGrid->m_iShowRowTitles != 0;
                return false;
            }
        }

        [Category("TList Grid")]
        [Description("returns or sets a value that determines what type of lines should be drawn between cells")]
        [DefaultValue(typeof(GridLinesStyle), "Both")]
        unsafe public GridLinesStyle GridLinesStyle
        {
            get
            {
                // Casts the stored int straight to the enum; Both is the answer only when there is
                // no grid.
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return (GridLinesStyle)pGrid->m_iGridLinesStyle;
                return GridLinesStyle.Both;
            }
        }

        [Category("TList Grid")]
        [Description("Return the current mouse position, in column coordinate")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        unsafe public Int32 MouseCol
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid == (CTListGrid*)0)
                    return -1;
                // The second argument selects the axis: 1 here for columns, 0 in MouseRow; -1 when
                // there is no grid.
                return ProjLTList.GetMousePos(pGrid, 1);
            }
        }

        [Category("TList Grid")]
        [Description("Return the current mouse position, in row coordinate")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public Int32 MouseRow
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid == (CTListGrid*)0)
                    return -1;
                return ProjLTList.GetMousePos(pGrid, 0);
            }
        }

        [Category("TList Grid")]
        [Description("Returns an index of the item, which owns the grid")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public Int32 ParentItemIndex
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // Index of the owning item as reported by the native grid; -1 when there is no
                // grid.
                if (pGrid != (CTListGrid*)0)
                    return ProjLTListGrid.Grid_GetParentIndex(pGrid);
                return -1;
            }
        }

        [Category("TList Grid")]
        [Description("Determines whether the grid is visible or hidden")]
        [DefaultValue(typeof(Boolean), "true")]
        unsafe public Boolean Visible
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return pGrid->m_iVisible != 0;
                return false;
            }
        }

        [Category("TList Grid")]
        [Description("Determines what default text will be shown in Grid column titles")]
        [DefaultValue(typeof(GridAutoFillColTitles), "Characters")]
        unsafe public GridAutoFillColTitles AutoFillColTitles
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // The stored int is cast straight to the enum; Characters when there is no grid.
                if (pGrid != (CTListGrid*)0)
                    return (GridAutoFillColTitles)(pGrid->m_enmColTitle);
                return GridAutoFillColTitles.Characters;
            }
        }

        [Category("TList Grid")]
        [Description("Determines what default text will be shown in Grid rows titles")]
        [DefaultValue(typeof(GridAutoFillRowTitles), "Numbers")]
        unsafe public GridAutoFillColTitles AutoFillRowTitles
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // Row titles are returned as GridAutoFillColTitles, the same enum as column
                // titles; Numbers when there is no grid.
                if (pGrid != (CTListGrid*)0)
                    return (GridAutoFillColTitles)(pGrid->m_enmRowTitle);
                return GridAutoFillColTitles.Numbers;
            }
        }

        // indexer property
        public TListGridCell get_Cells(int RowIndex, string pstrColAttr)
        {
            TListGridCell pCellData = null;
            // Only the row is range-checked here; the column comes from GetColIndex, which reports
            // invalidIndex for an unknown name. Row 0 is allowed and reaches the title row.
            if (RowIndex >= 0 && RowIndex < Rows)
            {
                pCellData = GetCellData(RowIndex, GetColIndex(pstrColAttr));
            }
            else
                GenerateException(invalidIndex);
            return pCellData;
        }

        public TListGridCell get_Cells(int RowIndex, int ColIndex)
        {
            TListGridCell pCellData = null;
            // Both indexes must lie in [0, Rows) and [0, Cols). Example: with Rows 5 and Cols 3,
            // (4, 2) is accepted and (5, 0) reports invalidIndex, with null returned if that
            // report does not end the call.
            if (0 <= RowIndex && RowIndex < Rows && 0 <= ColIndex && ColIndex < Cols)
            {
                pCellData = GetCellData(RowIndex, ColIndex);
            }
            else
                GenerateException(invalidIndex);
            return pCellData;
        }
        
        /// <summary>
        /// Indexer-named alias that forwards unchanged to the matching get_Cells overload.
        /// </summary>
        public TListGridCell get_CellsIndexer(int RowIndex, string pstrColAttr)
        {
            return get_Cells(RowIndex, pstrColAttr);
        }

        public TListGridCell get_CellsIndexer(int RowIndex, int ColIndex)
        {
            return get_Cells(RowIndex, ColIndex);
        }

        [Category("TList Grid")]
        [Description("Returns or sets the height of the grid row containing column titles expressed in pixels")]
        [DefaultValue(typeof(float), "525")]
        unsafe public float ColTitlesHeight
        {
            get
            {
                // Reads through Grid_GetColTitlesHeight; 0 when there is no grid.
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return ProjLGrid.Grid_GetColTitlesHeight((CGrid*)pGrid);
                else
                    return 0;
            }
            set
            {
                // Needs an existing grid, since GetGridEx reports gridNotAvailable first;
                // set_RowHeight with row 0 also ends up here.
                ProjLGrid.Grid_SetColTitlesHeight((CGrid*)GetGridEx(), value);
            }
        }

        [Category("TList Grid")]
        [Description("returns or sets the width of the row titles area of a grid. Measured in pixels")]
        [DefaultValue(typeof(float), "375")]
        unsafe public float RowTitlesWidth
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // Reads through Grid_GetRowTitlesWidth; 0 when there is no grid.
                if (pGrid != (CTListGrid*)0)
                    return ProjLGrid.Grid_GetRowTitlesWidth((CGrid*)pGrid);
                else
                    return 0;
            }
        }

        unsafe public Boolean get_HasCell(int RowIndex, int ColIndex)
        {
            Boolean bRet = false;
            // Same bounds as get_Cells(int, int); inside them the answer comes from the read-only
            // GetGCellValue path, which does not create a value.
            if (RowIndex >= 0 && RowIndex < Rows && ColIndex >= 0 && ColIndex < Cols)
            {
                bRet = (m_pGridCellSinkMG.GetGCellValue(RowIndex, ColIndex) != null);
            }
            else
                GenerateException(invalidIndex);
            return bRet;
        }

        [Category("TList Grid")]
        [Description("Determines the background color of the control area not occupied with Tree Grid")]
        [DefaultValue(typeof(System.Drawing.Color), "80, 80, 80")]
        unsafe public System.Drawing.Color BackColorBkg
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // The stored colour is converted from its OLE form; when there is no grid the
                // fixed fallback literal is converted instead.
                if (pGrid != (CTListGrid*)0)
                    return ProjLProps.OleColorToColor((uint)pGrid->m_color);
                return ProjLProps.OleColorToColor(0x808080);
            }
        }

        [Category("TList Grid")]
        [Description("Allows you to specify a sorting method for a grid")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public SortState Sorted
        {
            get
            {
                // On only when the grid item has a key sort; a missing grid item gives Off without
                // any error.
                CTreeItem* pGridItem = GetGridItem2();
                if (pGridItem == (CTreeItem*)0)
                    return SortState.Off;
                else
                    return (ProjLTreeItem.hasKeySort(pGridItem)) ? SortState.On : SortState.Off;
            }
            set
            {
                // The enum value goes to GrSetDefSorts, and its nonzero return is raised through
                // GenerateException.
                GenerateException(ProjLTreeItem.GrSetDefSorts(GetTList(), GetGridItemEx(), (int)value));
            }
        }

        unsafe public void set_SortingKey(int lSortOrder, string pstrColAttr)
        {
            // The column is named by attribute string; a null attribute reports invalidIndex
            // before the sort key is set.
            CAttribute* pAttr = ProjLVar.GetAttributeFromStringMG(pstrColAttr);
            if (pAttr == (CAttribute*)0)
                GenerateException(invalidIndex);
            Do_SetSortingKey(lSortOrder, pAttr);
        }

        unsafe public SortMethod get_SortingMethod(int lSortOrder)
        {
            // Negative sort orders are clamped to 0, as in the other sorting members, so -3 reads
            // sort order 0.
            if (lSortOrder < 0)
                lSortOrder = 0;
            return (SortMethod)ProjLTreeItem.GetKeySortMethod(GetGridItemEx(), lSortOrder);
        }

        unsafe public void set_SortingMethod(int lSortOrder, SortMethod iSortMethod)
        {
            if (lSortOrder < 0)
                lSortOrder = 0;
            // Resolving the list and grid item before the call means a missing one is reported as
            // gridNotAvailable rather than reaching GrdKeyMethod.
            TTList* pTList = GetTListEx();
            CTreeItem* pGridItem = GetGridItemEx();
            GenerateException(ProjLTreeItem.GrdKeyMethod(pTList, pGridItem, lSortOrder, (int)iSortMethod));
        }

        unsafe public SortingStyle get_SortingStyle(int lSortOrder)
        {
            if (lSortOrder < 0)
                lSortOrder = 0;
            // The style read from the item is translated into the public SortingStyle numbering by
            // Convert_TLSortS_To_BasSortS before the cast.
            return (SortingStyle)ProjLTList.Convert_TLSortS_To_BasSortS(ProjLTreeItem.GetKeySortStyle(GetGridItemEx(), lSortOrder));
        }

        unsafe public void set_SortingStyle(int lSortOrder, SortingStyle SortingStyle)
        {
            if (lSortOrder < 0)
                lSortOrder = 0;
            GenerateException(ProjLTreeItem.GrdKeyStyle(GetTListEx(), GetGridItemEx(), lSortOrder, (int)SortingStyle));
        }

        /// <summary>
        /// Returns a row height, using -1 as a sentinel: indexes below -1 and a missing TTList give
        /// -1, index -1 asks for the default row height, and 0 or above asks for one row. Example:
        /// in a grid whose m_pGridItem is null, row 0 returns the column-title height; with
        /// m_pGridItem set, row 0 goes through Grid_GetRowItem like any other row.
        /// </summary>
        unsafe public float get_RowHeight(int lRowIndex)
        {
            if (lRowIndex < -1)
                return -1f;
            CTListGrid* pGrid = GetGrid();
            TTList* pTList = GetTList();

            if (pTList == (TTList*)0)
                return -1f;

            CTreeItem* pItem;
            if (lRowIndex > -1)
            {
                if (lRowIndex == 0 && m_pGridItem == (CTreeItem*)0)
                {
                    return ProjLGrid.Grid_GetColTitlesHeight((CGrid*)pGrid);
                }
                pItem = ProjLTListGrid.Grid_GetRowItem(pGrid, lRowIndex);
                if (pItem != (CTreeItem*)0)
                {
                    return ProjLTList.TListGetRowHeight(pTList, pItem);
                }
                // A row without a tree item is reported as invalidIndex, and -1 is returned if
                // that report does not end the call.
                GenerateException(invalidIndex);
                return -1f;
            }
            else  // -1
            {
                // The list answers for index -1 only when this grid sits in a tree item and the
                // list uses variable row heights; otherwise the default is the grid's own
                // m_lExpRowHeight.
                if (m_pGridItem != (CTreeItem*)0 && pTList->m_bVarRowHeight != 0)
                {
                    return ProjLTList.TListGetRowHeight(pTList, lRowIndex);
                }
                else
                {
                    return ((CGrid*)pGrid)->m_lExpRowHeight;
                }
            }
        }

        /// <summary>
        /// Uses the same index scheme as get_RowHeight, except that row 0 always sets
        /// ColTitlesHeight and -1 sets the grid default through Grid_SetDefRowHeight. Heights down
        /// to -1 pass the check: -1 is accepted, while -1.5 reports invalidPropertyValue.
        /// </summary>
        unsafe public void set_RowHeight(int lRowIndex, float fHeight)
        {
            if (lRowIndex < -1)
                GenerateException(invalidIndex);
            if (fHeight < -1)
                GenerateException(invalidPropertyValue);
            CTListGrid* pGrid = GetGrid();
            TTList* pTList = GetTList();
            if (pTList == (TTList*)0)
                GenerateException(gridNotAvailable);
            if (lRowIndex == 0)
            {
                ColTitlesHeight = fHeight;
                return;
            }
            if (lRowIndex > -1)
            {
                CTreeItem* pItem;
                pItem = ProjLTListGrid.Grid_GetRowItem(pGrid, lRowIndex);
                // A positive row must map to a tree item; otherwise invalidIndex is reported
                // before TListSetRowHeight is called.
                if (pItem == (CTreeItem*)0)
                    GenerateException(invalidIndex);
                ProjLTList.TListSetRowHeight(pTList, pItem, fHeight);
            }
            else
                ProjLGrid.Grid_SetDefRowHeight((CGrid*)pGrid, fHeight);
        }

        /// <summary>
        /// An item index above 0 gives that row's cell definition and reports invalidIndex when the
        /// row has no tree item; 0 or below gives ColTitleCellDef.
        /// </summary>
        [Category("TList Grid")]
        [Description("Returns a reference to a TListCellDef object, which collects all default settings for a specified row in a grid")]
        [Browsable(false)]
        [IndexerName("RowCellDef")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TListCellDef this[Int32 ItemIndex]
        {
            get
            {
                TListCellDef pDef;
                if (ItemIndex > 0)
                {
                    pDef = GetRowTListCellDef(ItemIndex);
                    if (pDef == null)
                        GenerateException(invalidIndex);
                }
                else
                    pDef = this.ColTitleCellDef;
                return pDef;
            }
            set
            {
                // Only null is handled. A positive index clears that row's stored values; any
                // other index clears the column-title defaults through the ColTitleCellDef setter.
                // Non-null assignments are ignored.
                if (value == null)
                {
                    if (ItemIndex > 0)
                    {
                        TListCellDef pDef = GetRowTListCellDef(ItemIndex);
                        if (pDef != null)
                            pDef.RemoveValues();
                        else
                            GenerateException(invalidIndex);
                    }
                    else
                    {
                        ColTitleCellDef = value;
                    }
                }
            }
        }


        [Category("TList Grid")]
        [Description("Allows to change the border style of grid objects")]
        [DefaultValue(typeof(GridBorderStyle), "None")]
        unsafe public GridBorderStyle BorderStyle
        {
            get
            {
                // Reads through CreateGrid rather than GetGrid, as ActivationMode does; None when
                // no grid is returned.
                CTListGrid* pGrid = CreateGrid();
                if (pGrid != (CTListGrid*)0)
                    return (GridBorderStyle)(pGrid->m_enmBorderStyle);
                return GridBorderStyle.None;
            }
        }

        [Category("TList Grid")]
        [Description("Determines the mode of navigation between grid cells")]
        [DefaultValue(typeof(GridActivationMode), "Item")]
        unsafe public GridActivationMode ActivationMode
        {
            get
            {
                CTListGrid* pGrid = CreateGrid();
                if (pGrid != (CTListGrid*)0)
                    return (GridActivationMode)pGrid->m_iActivationMode;
                return GridActivationMode.Item;
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the TListRowDefs object that holds a series of TListColRow objects")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TListRowDefs RowDefs
        {
            get
            {
                // A new RowDefs wrapper over this grid on every read.
                return new TListRowDefs(this);
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the active TListGridCell object.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public TListGridCell ActiveCell
        {
            get
            {
                // The column is checked first: a negative column means there is no active cell and
                // gives null. The row is passed to GetCellData without a separate check.
                TTList* pTList = GetTList();
                if (pTList != (TTList*)0)
                {
                    int nCol;
                    CTListGrid* pGrid;
                    pGrid = GetGrid();
                    nCol = ProjLTList.TListGridGetCol(pTList, pGrid);
                    if (0 > nCol)
                        return null;

                    int nRow = ProjLTList.TListGridGetRow(pTList, pGrid);
                    return GetCellData(nRow, nCol);
                }
                return null;
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the active TListGridRow object.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        unsafe public TListRowDef ActiveRow
        {
            get
            {
                TTList* pTList = GetTList();
                if (pTList != (TTList*)0)
                {
                    int nRow = ProjLTList.TListGridGetRow(pTList, GetGrid());
                    // Only a non-negative row is wrapped, with its tree item taken from
                    // Grid_GetRowItem; otherwise null.
                    if (0 <= nRow)
                        return new TListRowDef((CTLTreeItem*)ProjLTListGrid.Grid_GetRowItem(GetGrid(), nRow), this);
                }
                return null;
            }
        }

        [Category("TList Grid")]
        [Description("This property returns a reference to a collection of TListGridCell objects that are currently selected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TListSelectedGridCells SelectedCells
        {
            get
            {
                // Each of the selection properties builds a new collection wrapper over this grid
                // on every read.
                return new TListSelectedGridCells(this);
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the TListSelectedGridColumns object that holds a series of selected columnss.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TListSelectedGridColumns SelectedCols
        {
            get
            {
                return new TListSelectedGridColumns(this);
            }
        }

        [Category("TList Grid")]
        [Description("Returns a reference to the TListSelectedGridRows object that holds a series of selected rows.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TListSelectedGridRows SelectedRows
        {
            get
            {
                return new TListSelectedGridRows(this);
            }
        }

        [Category("TList Grid")]
        [Description("Specifies the selection mode for a grid")]
        [DefaultValue(typeof(GridSelectionMode), "Item")]
        unsafe public GridSelectionMode SelectionMode
        {
            get
            {
                // Requires a grid; the stored int is cast straight to the enum.
                return (GridSelectionMode)GetGridEx()->m_enmSelectionMode;
            }
            set
            {
                // Accepts only -1, 0 and 1: -2 fails the first test, 2 fails the second, and both
                // report invalidPropertyValue.
                if (-1 > ((int)value) || 2 <= ((int)value))
                    GenerateException(invalidPropertyValue);
                ProjLGrid.Grid_SetSelectionMode(GetGridEx(), (int)value);
            }
        }

        [Category("TList Grid")]
        [Description("Allow to specify additional options for the selection in a grid")]
        [DefaultValue(typeof(GridSelectionOptions), "RowCaption")]
        unsafe public GridSelectionOptions SelectionOptions
        {
            get
            {
                // The native option bits are converted to the public flag layout when read.
                return (GridSelectionOptions)ProjLTList.Convert_InerSelOpts_To_ExtSelOpts(ProjLRect.Grid_GetRectSelOpts(GetGridEx()));
            }
            set
            {
                // The public value must fit in the low three bits, 0 to 7; 8 & ~7 is 8, so 8 is
                // refused.
                if ((((int)value) & ~7) != 0)
                    GenerateException(invalidPropertyValue);
                CTListGrid* pGrid = GetGridEx();
                int nNewVal, nOldVal;
                nOldVal = ProjLRect.Grid_GetRectSelOpts(pGrid);
                nNewVal = (int)ProjLTList.Convert_ExtSelOpts_To_InerSelOpts((int)((int)value));
                // Clears the bits 0xB0000 covers in the old value and ORs in the converted new
                // bits, so every other stored option survives. Example: an old value of 0x30001
                // loses 0x30000 and becomes 0x1, and then the new bits are added.
                ProjLRect.Grid_SetRectSelOpts(pGrid, ((nOldVal & ~0xB0000) | nNewVal));
            }
        }

        [Category("TList Grid")]
        [Description("Determines that the drag of columns in the grid enabled or not")]
        [DefaultValue(typeof(Boolean), "false")]
        unsafe public Boolean DragColumnsEnabled
        {
            get
            {
                // Only a stored byte of exactly 1 counts as enabled; the setter writes 1 or 0.
                return (GetGridEx()->m_bAllowUserDragColumns == (byte)1);
            }
            set
            {
                GetGridEx()->m_bAllowUserDragColumns = (byte)(value ? 1 : 0);
            }
        }

        [Category("TList Grid")]
        [Description("Provide additional options for the grid cells auto size")]
        [DefaultValue(typeof(GridAutoSizeOptions), "SeparatorDoubleClick")]
        unsafe public GridAutoSizeOptions AutoSizeOptions
        {
            get
            {
                CTListGrid* pGrid = GetGridEx();
                if (pGrid == (CTListGrid*)0)
                    return GridAutoSizeOptions.SeparatorRowDoubleClick | GridAutoSizeOptions.SeparatorDoubleClick;
                else
                    return (GridAutoSizeOptions)(pGrid->m_iAutoSizeOptions);
            }
            set
            {
                // Only bits present in 0x7B are allowed. For example, 0x04 & ~0x7B is 0x04, which
                // is nonzero, so a value carrying that bit is refused.
                if ((((int)value) & ~0x7B) != 0)
                    GenerateException(invalidPropertyValue);

                // The TTList check runs before the store, so a missing list is reported before
                // m_iAutoSizeOptions changes.
                if ((value & GridAutoSizeOptions.SeparatorRowDoubleClick) == GridAutoSizeOptions.SeparatorRowDoubleClick)
                    GetTListEx();  // Raise appropriate error if we cannot respond to this splitter autosize

                GetGridEx()->m_iAutoSizeOptions = (int)(value);
            }
        }


        [Category("TList Grid")]
        [Description("Return or set the number of column on the left of Tree Grid that are frozen ( can not be scrolled )")]
        [DefaultValue(1)]
        unsafe public int NonScrollableColumns
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // Gives 1 when there is no grid, matching DefaultValue; otherwise the stored
                // count.
                if (pGrid == (CTListGrid*)0)
                    return 1;
                return pGrid->m_iNonScrollableColumns;
            }
        }

        [Category("TList Grid")]
        [Description("Returns or sets a value that determines what type of 3D lines should be drawn between cells")]
        [DefaultValue(typeof(GridLines3DStyle), "None")]
        unsafe public GridLines3DStyle GridLines3DStyle
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                // The stored int is cast straight to the enum; 0 when there is no grid.
                if (pGrid != (CTListGrid*)0)
                    return (GridLines3DStyle)pGrid->m_iGridLines3DStyle;
                return (GridLines3DStyle)0;
            }
        }

        [Category("TList Grid")]
        [Description("Returns or sets a value that determines what color should be used to draw light part of 3D grid lines")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        unsafe public System.Drawing.Color GridLines3DLightColor
        {
            get
            {
                // Both 3D line colours are converted from OLE form, with fixed fallback literals
                // used when there is no grid.
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return ProjLProps.OleColorToColor((uint)pGrid->m_colorGridLines3DLight);
                return ProjLProps.OleColorToColor(0xFFFFFF);
            }
        }

        [Category("TList Grid")]
        [Description("Returns or sets a value that determines what color should be used to draw shadow part of 3D grid lines")]
        [DefaultValue(typeof(System.Drawing.Color), "Grey")]
        unsafe public System.Drawing.Color GridLines3DShadowColor
        {
            get
            {
                CTListGrid* pGrid = GetGrid();
                if (pGrid != (CTListGrid*)0)
                    return ProjLProps.OleColorToColor((uint)pGrid->m_colorGridLines3DShadow);
                return ProjLProps.OleColorToColor(0x808080);
            }
        }

        [Category("TList Grid")]
        [Description("Returns TListTooltip object for the grid")]
        unsafe public TListTooltip ToolTip
        {
            set
            {
                // Write-only property: null restores the default tooltip on a grid that must
                // exist, and any other value reports invalidPropertyValue.
                if (null == value)
                    GridExtFuncs.Grid_SetDefToolTip((CGrid*)GetGridEx());
                else
                    GenerateException(invalidPropertyValue);
            }
        }


        [Category("TList Grid")]
        [Description("Return a delimited string containing the data from each column of a row concatenated using the ColDelimiter character to separate column values")]
        public string FullRowString(Int32 lRowIndex)
        {
            // -1 stands for the last row: with Rows 10 it becomes 9, and the index must then lie
            // in 0 to 9. When Rows is negative, both the mapping and the range check are skipped.
            Int32 nMax = Rows;
            if (nMax >= 0)
            {
                if (lRowIndex == -1)
                    lRowIndex = nMax - 1;
                if (lRowIndex < 0 || lRowIndex >= nMax)
                    GenerateException(invalidIndex);
            }
            return _GetFullRowString(lRowIndex, 1, -1);
        }


        [Category("TList Grid")]
        [Description("Converts from a row number within a TList Grid object to an index value for TList")]
        unsafe public Int32 RowToItemIndex(int lRow)
        {
            // Both conversions return -1 when there is no grid; otherwise they return the native
            // function's result.
            CTListGrid* pGrid = GetGrid();
            if (pGrid != (CTListGrid*)0)
                return ProjLTListGrid.Grid_RowToItemIndex(pGrid, lRow);
            return -1;
        }

        [Category("TList Grid")]
        [Description("Converts the item index of an item into a corresponding Grid row index")]
        unsafe public Int32 ItemIndexToRow(int lIndex)
        {
            CTListGrid* pGrid = GetGrid();
            if (pGrid != (CTListGrid*)0)
                return ProjLTListGrid.Grid_ItemIndexToRow(pGrid, lIndex);
            return -1;
        }

        [Category("TList Grid")]
        [Description("Set automatically calculated width for specified column of grid")]
        public int AutoSizeColumn(string pstrColAttr, GridAutoSizeOptions lFlags)
        {
            // Resolves the attribute name to a column index first, so an unknown name reports
            // invalidIndex before any sizing happens, then calls the index overload.
            return AutoSizeColumn(GetColIndex(pstrColAttr), lFlags);
        }

        private int CheckAndThrowVersionError(UInt32 dwVersionPattern, int bThrowError)
        {
            return 1;
        }

        /// <summary>
        /// Zero means no error and is ignored, so wrapping a native call that returns a status code
        /// raises only its failures.
        /// </summary>
        void GenerateException(UInt16 errCode)
        {
            if (errCode != 0)
                ProjLProps.TList_ThrowException(errCode);
        }

        void DestroyGrid()
        {
            System.GC.SuppressFinalize(this);
            Finalize();
        }
    }
}
