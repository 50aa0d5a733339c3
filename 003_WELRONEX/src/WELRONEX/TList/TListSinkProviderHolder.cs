/*
 * Sink objects through which managed wrapper objects reach native list structures and their data
 * providers. TListLevelDef finds its native list through its parent sink and creates its native
 * level definition through CreateLevelDef before each sorting query. A nested sink hands out the
 * cell definition that sits 24 bytes into that level definition. Each TListWin_* sink keeps the
 * owning TListWin, maps an integer redraw flag onto its Redraw property, and derives native
 * pointers from GetControl() plus fixed offsets, with the list structure 8 bytes in.
 * TListWin_CSinkHolderMG takes a chain of owner objects, matches the types at each chain position,
 * and fills a data-provider chain from the most specific cell definition down to the control's
 * default one at offset 1992.
 */
using System;

namespace WELRONEX.TList
{
    public partial class TListLevelDef : CSinkHolderMG
    {
        /// <summary>
        /// The sink that every TListCellDef made by CellDef is bound to; it resolves this level's
        /// cell definition through the owner.
        /// </summary>
        private XDefaultCellDefSinkMG m_pCellDefSinkMG;
        private unsafe CLevelDef* m_pLevelDef;
        /// <summary>
        /// Stored as int but exposed as short, so Indentation truncates it.
        /// </summary>
        private int m_lIndent;

        protected override object GetThisAsCObject()
        {
            return this;
        }

        /// <summary>
        /// Yields null when the holder's sink does not implement ILevelDefSinkMG; callers below
        /// check for that.
        /// </summary>
        private ILevelDefSinkMG GetParentSink()
        {
            return GetSinkMG() as ILevelDefSinkMG;
        }

        private ICellDefSinkMG GetDefaultCellSinkMG()
        {
            return m_pCellDefSinkMG;
        }

        /// <summary>
        /// Raises error 20126 through the native thrower if there is no parent sink, and again if
        /// that sink reports no native list.
        /// </summary>
        private unsafe TTList* GetValidTList()
        {
            if (GetParentSink() == null)
            {
                TListNative.TList_ThrowException(20126);
            }
            TTList* pTList = GetParentSink().GetTList();
            if (pTList == null)
            {
                TListNative.TList_ThrowException(20126);
            }
            return pTList;
        }

        /// <summary>
        /// Raises whatever code it gets, even 0; GenerateExceptionIf below skips 0.
        /// </summary>
        private void GenerateException(ushort errCode)
        {
            TListNative.TList_ThrowException(errCode);
        }

        private void GenerateExceptionIf(ushort errCode)
        {
            if (errCode != 0)
            {
                TListNative.TList_ThrowException(errCode);
            }
        }

        private void Release()
        {
            GC.SuppressFinalize(this);
            ReleaseNative();
        }

        private class XDefaultCellDefSinkMG : ICellDefSinkMG
        {
            private TListLevelDef m_pOwner;

            public XDefaultCellDefSinkMG(TListLevelDef pOwner)
            {
                m_pOwner = pOwner;
            }

            /// <summary>
            /// With no parent sink the redraw request is ignored rather than raising an error.
            /// </summary>
            public virtual void SetRedraw(int bRedraw)
            {
                if (m_pOwner.GetParentSink() != null)
                {
                    m_pOwner.GetParentSink().SetRedraw(bRedraw);
                }
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }

            /// <summary>
            /// Only reads. If the level definition does not exist yet this returns null and creates
            /// nothing.
            /// </summary>
            public virtual unsafe CCellDef* GetCellDef()
            {
                CLevelDef* pLevelDef = m_pOwner.GetLevelDef();
                CCellDef* pCellDef = null;
                if (pLevelDef != null)
                {
                    pCellDef = *(CCellDef**)((byte*)pLevelDef + 24);
                }
                return pCellDef;
            }

            /// <summary>
            /// Creates the level definition first, then hands it to Module1.gmh. If creation yields
            /// null, the result is null.
            /// </summary>
            public virtual unsafe CCellDef* GetOrCreateCellDef()
            {
                CLevelDef* pLevelDef = m_pOwner.CreateLevelDef();
                return pLevelDef != null ? Module1.gmh(pLevelDef) : null;
            }
        } // End of XDefaultCellDefSinkMG

        // End of Private Interface.

        #region Public Methods

        public unsafe string get_SortingKey(int iSortOrder)
        {
            // A negative sort order is clamped to 0, so requesting key -3 returns the key of the
            // first sort order.
            string strKey = null;
            if (iSortOrder < 0)
            {
                iSortOrder = 0;
            }
            // Called only for its effect; the method then reads m_pLevelDef instead of the
            // returned pointer.
            CreateLevelDef();
            CLevelDef* pLevelDef = m_pLevelDef;
            if (pLevelDef != null)
            {
                CAttribute* pAttribute = TListNative.LevelDef_GetSortingKey(pLevelDef, iSortOrder);
                if (pAttribute != null)
                {
                    // The attribute's first int is its id, turned into a string. The result stays
                    // null when the native call finds no attribute.
                    strKey = TListNative.AttributeIdToString(*(int*)pAttribute);
                }
            }
            return strKey;
        }

        public unsafe SortMethod get_SortingMethod(int iSortOrder)
        {
            if (iSortOrder < 0)
            {
                iSortOrder = 0;
            }
            CreateLevelDef();
            CLevelDef* pLevelDef = m_pLevelDef;
            if (pLevelDef != null)
            {
                return (SortMethod)TListNative.LevelDef_GetSortingMethod(pLevelDef, iSortOrder);
            }
            // Reports Ascending when no level definition is available.
            return SortMethod.Ascending;
        }

        #endregion // Public Methods

        // End of Public Methods.

        #region Public Properties

        public unsafe TListCellDef CellDef
        {
            get
            {
                // Each read builds a new wrapper over the same sink, so two reads give distinct
                // objects that reach the same native data.
                return new TListCellDef(m_pCellDefSinkMG, 0, 6);
            }
            set
            {
                // Assigning null clears the data in this level's cell definition through a
                // temporary wrapper.
                if (value == null)
                {
                    TListCellDef cellDef = new TListCellDef(m_pCellDefSinkMG, 0, 6);
                    cellDef.RemoveDataFromCellDef(null);
                }
            }
        }

        public short Indentation
        {
            get
            {
                return (short)m_lIndent;
            }
        }

        public unsafe SortState Sorted
        {
            get
            {
                CreateLevelDef();
                CLevelDef* pLevelDef = m_pLevelDef;
                if (pLevelDef != null)
                {
                    // The native flag maps to On or Off; with no level definition the answer is
                    // Off.
                    return TListNative.LevelDef_IsSorted(pLevelDef) ? SortState.On : SortState.Off;
                }
                return SortState.Off;
            }
        }

        /// <summary>
        /// IndexerName exposes this indexer under the name SortingStyle to languages that call
        /// indexers by name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("SortingStyle")]
        public unsafe SortingStyle this[int iSortOrder]
        {
            get
            {
                if (iSortOrder < 0)
                {
                    iSortOrder = 0;
                }
                CreateLevelDef();
                CLevelDef* pLevelDef = m_pLevelDef;
                // With no level definition, style 0 still goes through the converter, so the
                // result is whatever 0 converts to rather than a fixed default.
                int iStyle = 0;
                if (pLevelDef != null)
                {
                    iStyle = TListNative.LevelDef_GetSortingStyle(pLevelDef, iSortOrder);
                }
                return (SortingStyle)TListNative.Convert_TLSortS_To_BasSortS(iStyle);
            }
        }

        #endregion // Public Properties

        // End of Public Properties.

    } // End of class TListLevelDef

    /// <summary>
    /// Provider of TList Values interface 
    /// </summary>
    internal class TListWin_ValuesSinkMG : IValuesSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_ValuesSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            // Any nonzero value turns redraw on and 0 turns it off; for example, 2 sets Redraw to
            // true.
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        /// <summary>
        /// The values the item holds under the standard values attribute; null when it has none.
        /// </summary>
        public virtual unsafe CValues* GetValues(CTreeItem* pTreeItem)
        {
            return Module1.GetTreeItemValues(pTreeItem);
        }

        public virtual unsafe CValues* GetOrCreateValues(CTreeItem* pTreeItem)
        {
            // The native list lives 8 bytes into the control; the native helper creates the item's
            // values if they are missing.
            return TListWin.ListWin_GetOrCreateValues((TTList*)((byte*)m_pOwner.GetControl() + 8), pTreeItem);
        }

        public virtual unsafe int GetItemIndex(CTreeItem* pTreeItem)
        {
            // A null item gets -1 without a native call.
            int iIndex = -1;
            if (pTreeItem != null)
            {
                iIndex = TListNative.TList_GetItemIndex((TTList*)((byte*)m_pOwner.GetControl() + 8), pTreeItem);
            }
            return iIndex;
        }

    } // End of Interface IValuesSinkMG

    /// <summary>
    /// Provider of 'ILevelDefsSink' 
    /// </summary>
    internal class TListWin_LevelDefsSinkMG : ILevelDefsSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_LevelDefsSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        public virtual unsafe CLevelDefs* GetLevelDefs()
        {
            // Reads the pointer stored at offset 1980 of the control without creating anything, so
            // it can be null.
            return *(CLevelDefs**)((byte*)m_pOwner.GetControl() + 1980);
        }

        public virtual unsafe CLevelDefs* GetOrCreateLevelDefs()
        {
            return TListWin.ListWin_GetOrCreateLevelDefs((TTList*)((byte*)m_pOwner.GetControl() + 8));
        }

        /// <summary>
        /// Unlike the other members, this one checks the control pointer and returns null instead
        /// of offsetting from null.
        /// </summary>
        public virtual unsafe TTList* GetTList()
        {
            CTListCtrl* pControl = m_pOwner.GetControl();
            TTList* pTList = null;
            if (pControl != null)
            {
                pTList = (TTList*)((byte*)pControl + 8);
            }
            return pTList;
        }

    } // End of ILevelDefsSinkMG

    /// <summary>
    /// Provider of Grid Sink Mg
    /// </summary>
    internal class TListWin_GridSinkMG : IGridSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_GridSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        /// <summary>
        /// With an item, its grid pointer sits 64 bytes into the item; without one, the
        /// control-wide grid at offset 1952 is returned. Either can be null.
        /// </summary>
        public virtual unsafe CTListGrid* GetGrid(CTreeItem* pGridItem)
        {
            CTListGrid* pGrid;
            if (pGridItem != null)
            {
                pGrid = *(CTListGrid**)((byte*)pGridItem + 64);
            }
            else
            {
                pGrid = *(CTListGrid**)((byte*)m_pOwner.GetControl() + 1952);
            }
            return pGrid;
        }

        /// <summary>
        /// Like GetGrid, but the native list makes the grid when the item or control has none.
        /// </summary>
        public virtual unsafe CTListGrid* GetOrCreateGrid(CTreeItem* pGridItem)
        {
            return TListWin.ListWin_GetOrCreateGrid((TTList*)((byte*)m_pOwner.GetControl() + 8), pGridItem);
        }

        public virtual TListWin GetTListWin()
        {
            return m_pOwner;
        }

    } // End of IGridSinkMG

    /// <summary>
    /// Provider of Active Grid Sink Mg
    /// </summary>
    internal class TListWin_ActiveGridSinkMG : IGridSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_ActiveGridSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        /// <summary>
        /// The item argument is ignored; both lookups return the list's active grid.
        /// </summary>
        public virtual unsafe CTListGrid* GetGrid(CTreeItem* pGridItem)
        {
            return TListNative.TList_GetActiveGrid((TTList*)((byte*)m_pOwner.GetControl() + 8));
        }

        /// <summary>
        /// Creates nothing: it returns the same active grid as GetGrid, which can be null.
        /// </summary>
        public virtual unsafe CTListGrid* GetOrCreateGrid(CTreeItem* pGridItem)
        {
            return TListNative.TList_GetActiveGrid((TTList*)((byte*)m_pOwner.GetControl() + 8));
        }

        public virtual TListWin GetTListWin()
        {
            return m_pOwner;
        }

    } // End of IGridSinkMG

    /// <summary>
    /// Provider of TList Node Sink Mg
    /// </summary>
    internal class TListWin_TListNodeSinkMG : ITListNodeSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_TListNodeSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        public virtual TListWin GetTListWin()
        {
            return m_pOwner;
        }

    } // End of ITListNodeSinkMG

    /// <summary>
    /// Provider of Default Item Cell Def Sink Mg
    /// </summary>
    internal class TListWin_DefItemCellDefSinkMG : ICellDefSinkMG
    {
        private TListWin m_pOwner;

        public TListWin_DefItemCellDefSinkMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        public virtual void SetRedraw(int bRedraw)
        {
            m_pOwner.Redraw = bRedraw != 0;
        }

        public virtual CSinkHolderMG GetSinkHolderMG()
        {
            return m_pOwner.GetTListWin_CSinkHolderMG();
        }

        /// <summary>
        /// Returns the same pointer as GetCellDef, offset 72 of the control, without creating one.
        /// </summary>
        public virtual unsafe CCellDef* GetOrCreateCellDef()
        {
            return *(CCellDef**)((byte*)m_pOwner.GetControl() + 72);
        }

        public virtual unsafe CCellDef* GetCellDef()
        {
            return *(CCellDef**)((byte*)m_pOwner.GetControl() + 72);
        }

    } // End of ICellDefSinkMG

    /// <summary>
    /// Provider of TList Sink Holder
    /// </summary>
    internal class TListWin_CSinkHolderMG : CSinkHolderMG
    {
        private TListWin m_pOwner;

        public TListWin_CSinkHolderMG(TListWin pParent)
        {
            m_pOwner = pParent;
        }

        /// <summary>
        /// Fails with 0 when the object cannot be added to the chain. Otherwise position 0 holds
        /// the cell definition and each higher position an outer owner. The first branch whose
        /// types match, tested in order, fills dpChain and returns 1. For example, [cell def,
        /// TListGridCell, TListGrid, owner type] takes the grid-cell branch, while [cell def, owner
        /// type] takes the default item branch.
        /// </summary>
        internal override unsafe int InsertAndGetData(object pObject, ref CCellOwnersChain cellChain, CDataProvidersChain* dpChain)
        {
            int bResult = 0;
            if (cellChain.InsertCellOwner(pObject) != 0)
            {
                if (cellChain.GetCellOwner(1).GetType() == typeof(TListGridCell) &&
                    cellChain.GetCellOwner(2).GetType() == typeof(TListGrid) &&
                    cellChain.GetCellOwner(3).GetType() == pObject.GetType())
                {
                    TListGrid pGrid = cellChain.GetCellOwner(2) as TListGrid;
                    TListGridCell pGridCell = cellChain.GetCellOwner(1) as TListGridCell;
                    TListNative.TList_GetGridCellDataProviders((TTList*)((byte*)m_pOwner.GetControl() + 8), pGrid.GetGrid(), pGridCell.GetRowIndex(), pGridCell.GetColIndex(), dpChain);
                    // The native call gets the grid cell's row and column indices together with
                    // the grid pointer.
                    bResult = 1;
                }
                else if (cellChain.GetCellOwner(1).GetType() == typeof(TListColDef) &&
                         cellChain.GetCellOwner(2).GetType() == typeof(TListColDefs) &&
                         cellChain.GetCellOwner(3).GetType() == typeof(TListGrid) &&
                         cellChain.GetCellOwner(4).GetType() == pObject.GetType())
                {
                    BuildCellDefChainForColDef(ref cellChain, dpChain);
                    bResult = 1;
                }
                else if (cellChain.GetCellOwner(1).GetType() == typeof(TListLevelDef) &&
                         cellChain.GetCellOwner(2).GetType() == typeof(TListLevelDefs) &&
                         cellChain.GetCellOwner(3).GetType() == pObject.GetType())
                {
                    BuildCellDefChainForLevelDef(ref cellChain, dpChain);
                    bResult = 1;
                }
                else if (cellChain.GetCellOwner(1).GetType() == typeof(TListGrid) &&
                         cellChain.GetCellOwner(2).GetType() == pObject.GetType())
                {
                    BuildCellDefChainForGrid(ref cellChain, dpChain);
                    bResult = 1;
                }
                else if (cellChain.GetCellOwner(1).GetType() == typeof(TListNode) &&
                         cellChain.GetCellOwner(2).GetType() == pObject.GetType())
                {
                    TListNode pNode = cellChain.GetCellOwner(1) as TListNode;
                    if (pNode != null)
                    {
                        // The flag passed to the native call is 1 only when the node's cell
                        // definition type is 5, and 0 otherwise.
                        int bNodeCellDef = pNode.GetCellDefType() == 5 ? 1 : 0;
                        TListNative.TList_GetItemDataProviders((TTList*)((byte*)m_pOwner.GetControl() + 8), pNode.GetTreeItem(), dpChain, bNodeCellDef);
                        // A null node leaves bResult at 0 even though the chain shape matched.
                        bResult = 1;
                    }
                }
                else if (cellChain.GetCellOwner(1).GetType() == pObject.GetType())
                {
                    // Only the owner itself sits above the cell definition, so the default item
                    // cell definition applies.
                    BuildCellDefChainForDefItemCellDef(dpChain);
                    bResult = 1;
                }
                else if (cellChain.GetCellOwner(1).GetType() == typeof(TListNode) &&
                         cellChain.GetCellOwner(2).GetType() == typeof(TListGrid) &&
                         cellChain.GetCellOwner(3).GetType() == pObject.GetType())
                {
                    TListGrid pGrid = cellChain.GetCellOwner(2) as TListGrid;
                    TListNode pNode = cellChain.GetCellOwner(1) as TListNode;
                    if (pNode != null)
                    {
                        // Grid nodes use a separate native lookup that also takes the grid
                        // pointer.
                        TListNative.TList_GetGridItemDataProviders((TTList*)((byte*)m_pOwner.GetControl() + 8), pGrid.GetGrid(), pNode.GetTreeItem(), dpChain);
                        bResult = 1;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Reports the owning TListWin as this holder's object, not the holder instance.
        /// </summary>
        protected override object GetThisAsCObject()
        {
            return m_pOwner;
        }

        private static unsafe CDataProvider* GetDataProvider(CCellDef* pCellDef)
        {
            if (pCellDef != null)
            {
                // The provider is embedded 44 bytes into the cell definition. A null cell
                // definition gives null, which callers still pass to DataProvidersChain_Add.
                return (CDataProvider*)((byte*)pCellDef + 44);
            }
            return null;
        }

        private protected unsafe void BuildCellDefChainForGrid(ref CCellOwnersChain cellChain, CDataProvidersChain* dpChain)
        {
            CTListGrid* pGrid = (cellChain.GetCellOwner(1) as TListGrid).GetGrid();
            if (pGrid != null)
            {
                // Cell definition types 1, 2 and 3 pick one of the grid's cell definitions; any
                // other type adds nothing from the grid.
                switch ((cellChain.GetCellOwner(0) as TListCellDef).GetCellDefType())
                {
                    case 1:
                        TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)pGrid + 16)), false);
                        break;
                    case 2:
                        TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(TListNative.Grid_GetDefaultCellDef(pGrid)), false);
                        break;
                    case 3:
                        TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)pGrid + 20)), false);
                        break;
                }
            }
            // The control's default cell definition at offset 1992 is always added last, after any
            // grid-specific one.
            TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)m_pOwner.GetControl() + 1992)), false);
        }

        private protected unsafe void BuildCellDefChainForColDef(ref CCellOwnersChain cellChain, CDataProvidersChain* dpChain)
        {
            CColDef* pColDef = (cellChain.GetCellOwner(1) as TListColDef).GetColDef();
            if (pColDef != null)
            {
                // The column's cell definition sits at offset 12; the control default follows it.
                TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)pColDef + 12)), false);
            }
            TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)m_pOwner.GetControl() + 1992)), false);
        }

        private protected unsafe void BuildCellDefChainForLevelDef(ref CCellOwnersChain cellChain, CDataProvidersChain* dpChain)
        {
            CLevelDef* pLevelDef = (cellChain.GetCellOwner(1) as TListLevelDef).GetLevelDef();
            if (pLevelDef != null)
            {
                // Offset 24 is the same slot the level definition's nested cell-def sink reads.
                TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)pLevelDef + 24)), false);
            }
            TListNative.DataProvidersChain_Add(dpChain, GetDataProvider(*(CCellDef**)((byte*)m_pOwner.GetControl() + 1992)), false);
        }

        private protected unsafe void BuildCellDefChainForDefItemCellDef(CDataProvidersChain* dpChain)
        {
            TListWin pOwner = m_pOwner;
            CDataProvider* pDefaultProvider = GetDataProvider(*(CCellDef**)((byte*)pOwner.GetControl() + 1992));
            CDataProvider* pItemProvider = GetDataProvider(*(CCellDef**)((byte*)pOwner.GetControl() + 72));
            // The inner Add returns the chain that the outer Add extends, so the item provider
            // comes first and the control default second.
            TListNative.DataProvidersChain_Add(TListNative.DataProvidersChain_Add(dpChain, pItemProvider, false), pDefaultProvider, false);
        }
    }

}
