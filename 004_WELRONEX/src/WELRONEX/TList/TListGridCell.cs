/*
 * Represents one grid cell, addressed by row and column indexes, on top of a parent
 * IGridCellSinkMG that owns the real grid data. Every native lookup passes the current indexes to
 * that parent, and each one returns null or throws when no parent is connected. Two inner sinks
 * connect the value and cell-def wrappers back to this cell, forwarding redraws and cell-def
 * lookups to the parent. When the cell lies in the tree column of a tree grid, CheckboxValue works
 * on the tree item's cell def instead of the grid cell's.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public class TListGridCell :CSinkHolderMG
	{
		/// <summary>
		/// Row and column indexes are mutable through SetRowIndex and SetColIndex, so a later
		/// lookup targets whatever cell they then name.
		/// </summary>
		private Int32 m_lRowIndex;
		private Int32 m_lColIndex;
		private XValueSinkMG m_pValueSink;
		private XCellDefSinkMG m_pCellDefSink;

		internal TListGridCell(IGridCellSinkMG pOleGridCellSink, Int32 lRowIndex, Int32 lColIndex){
			// Connects to the parent sink before anything else, because every lookup goes through
			// GetParentSink.
			ConnectSink(pOleGridCellSink);
			m_lRowIndex = lRowIndex;
			m_lColIndex = lColIndex;
			m_pValueSink = new XValueSinkMG(this);
			m_pCellDefSink = new XCellDefSinkMG(this);
		}

		protected override Object GetThisAsCObject(){return this;}

    #region Implementation of private names
		private void GenerateException(UInt16 errCode){
			Module1.TList_ThrowException(errCode);
		}

		/// <summary>
		/// Returns null without a parent. Otherwise the parent finds or creates the native def for
		/// this row and column, while GetCellDef below only finds.
		/// </summary>
		unsafe internal CCellDef* GetOrCreateCellDef(){
			if(GetParentSink() != null){
				return GetParentSink().GetOrCreateGCellCellDef(m_lRowIndex, m_lColIndex);
			}
			return null;
		}

		unsafe internal CCellDef* GetCellDef(){
			if(GetParentSink() != null){
				return GetParentSink().GetGCellCellDef(m_lRowIndex, m_lColIndex);
			}
			return null;
		}

		/// <summary>
		/// Walks from the parent to its TListGrid and then to the native grid, giving null if
		/// either step is missing.
		/// </summary>
		unsafe internal CTListGrid* GetGrid(){
			if(GetParentSink() == null){
				return null;
			}
			TListGrid pgrid = GetParentSink().GetGCellTListGrid();
			if(pgrid == null){
				return null;
			}
			return pgrid.GetGrid();
		}
		/// <summary>
		/// Variant for callers that need a grid: a missing grid throws 20143 instead of returning
		/// null.
		/// </summary>
		unsafe internal CTListGrid* GetGridEx(){
			CTListGrid* pGrid = GetGrid();
			if( 0 == (nint)pGrid ){
				Module1.TList_ThrowException(20143);
			}
			return pGrid;
		}

        /// <summary>
        /// Same walk as GetGrid, but ends at the TListWin, or null.
        /// </summary>
        internal TListWin GetTListWin()
        {
            if (GetParentSink() == null)
            {
                return null;
            }
            TListGrid pGrid = GetParentSink().GetGCellTListGrid();
            return pGrid == null ? null : pGrid.GetTListWin();
        }

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe private bool IsTreeColumnInTreeGrid()
		{
			IGridCellSinkMG pColSink = GetParentSink();
			if (pColSink != null){
				TListGrid pTListGrid = pColSink.GetGCellTListGrid();
				// True only when every condition holds: a parent exists, the grid is a tree grid,
				// this column's attribute is TreeColumnAttribute, and both the TList window and
				// the native grid exist.
				if ( pTListGrid != null && pTListGrid.IsTreeGrid() != 0 && 
                        (nint)pColSink.GetGCellAttribute( m_lColIndex) == (nint)Module1.TreeColumnAttribute){
					TListWin pTListWin = pTListGrid.GetTList();
					CTListGrid* pGrid = pTListGrid.GetGrid();
					return (pTListWin != null && 0 != (nint)pGrid);
				}
			}
			return false;
		}

		private IValueSinkMG GetValueSinkMG() { return m_pValueSink as IValueSinkMG; }
		private ICellDefSinkMG GetCellDefSinkMG(){return m_pCellDefSink;}
		private IGridCellSinkMG GetParentSink(){return GetSinkMG() as IGridCellSinkMG;}
    #endregion Implementation of private names

    #region Internal access functions
		internal Int32 GetColIndex() { return m_lColIndex; }
		internal Int32 GetRowIndex() { return m_lRowIndex; }
		/// <summary>
		/// Changing an index retargets this wrapper; the sinks read the indexes at call time.
		/// </summary>
		internal void SetColIndex( Int32 Index ) { m_lColIndex = Index; }
		internal void SetRowIndex( Int32 Index ) { m_lRowIndex = Index; }
    #endregion Internal access functions

    #region Implementation of Public Properties
		public unsafe TListCellDef CellDef{
				// Each read creates a new TListCellDef over the cell-def sink, so changes go
				// straight to the parent's data.
				get{return new TListCellDef(m_pCellDefSink, 0, 0);}
                set
                {
                    // Only assigning null has an effect: it clears the stored values through a
                    // temporary wrapper.
                    if (value == null)
                    {
                        TListCellDef pDef = new TListCellDef(m_pCellDefSink, 0, 0);
                        if (pDef != null)
                        {
                            pDef.RemoveValues();
                        }
                    }
                }
		}

		public TListGrid Grid{
			get{
				TListGrid ref_rtn = null;
				if(GetParentSink() != null){
					ref_rtn = GetParentSink().GetGCellTListGrid();
				}
				return ref_rtn;
			}
		}

		public Int32 Row{get{return m_lRowIndex;}}
		public Int32 Col{get{return m_lColIndex;}}

		public unsafe TListValue Value{
			get{
				CAttribute* pAttribute;
				TListValue pTListValue = null;
				if(GetParentSink() != null){
					pAttribute = GetParentSink().GetGCellAttribute(m_lColIndex);
					// Null is returned when there is no parent or the column has no attribute.
					if(pAttribute != null){
						pTListValue = new TListValue(m_pValueSink as IValueSinkMG, pAttribute, 0);
					}
				}
			return pTListValue;
			}
		}

		public Boolean Selected
		{
            [ return : MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1) ]
			get{
                unsafe
                {
                    CTListGrid *pGrid = GetGrid();
                    // Without a native grid the cell reports itself as not selected instead of
                    // throwing.
                    return (0==(nint)pGrid) ? false : Module1.IsGridCellSelected(pGrid, m_lRowIndex,m_lColIndex);
                }
            }
            [ param : MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1) ]
			set{
                unsafe
                {
                    UInt16 uErrCode;
                    CTListGrid *pGrid = GetGrid();
                    // With no grid the setter throws 20143. Any non-zero code from select or
                    // unselect is rethrown as is.
                    if (0 == (nint)pGrid)
                    {
                        Module1.TList_ThrowException(20143);
                    }
                    if (value)
                    {
                        uErrCode = Module1.SelectGridCell(pGrid, m_lRowIndex, m_lColIndex);
                    }
                    else
                    {
                        uErrCode = Module1.UnselectGridCell(pGrid, m_lRowIndex, m_lColIndex);
                    }
                    if (0 != uErrCode)
                    {
                        Module1.TList_ThrowException(uErrCode);
                    }
                }
			}
		}

		public unsafe Object CheckboxValue
		{
			get
			{
                TListCellDef pDef;
				Object returnValue = null;

                //for inner grid in tree it operate with tree item defs not grid defs
                if (IsTreeColumnInTreeGrid())
                {
                    // The row is mapped to the tree item index, and the tree item's cell def
                    // (second argument 1) supplies the checkbox value.
                    Int32 index = GetParentSink().GetGCellIndexInTree(m_lRowIndex);
                    pDef = GetTListWin().GetTreeItem_TListCellDef(index, 1);
                }
                else
				{
					pDef = new TListCellDef(m_pCellDefSink, 0, 0);
				}
				// pDef can be null only on the tree path, and then the getter returns null.
				if(pDef !=null)
				{
					returnValue = pDef.GetCheckboxValue();
				}
				return returnValue;
			}
			set
			{
                TListCellDef pDef;

                //for inner grid in tree it operate with tree item defs not grid defs
                if (IsTreeColumnInTreeGrid())
                {
                    Int32 index = GetParentSink().GetGCellIndexInTree(m_lRowIndex);
                    pDef = GetTListWin().GetTreeItem_TListCellDef(index, 1);
                }
                else
				{
					pDef = new TListCellDef(m_pCellDefSink, 0, 0);
				}

				if(pDef != null){
					pDef.SetCheckboxValue(value);
				}
	      else{
		  		// Only the tree path can reach this branch, and it throws 20126 there.
		  		Module1.TList_ThrowException(20126);
				}
			}
		}
    #endregion Implementation of Public Properties
#region Value and CharDef (DefData) Sink
		private class XValueSinkMG: IValueSinkMG
		{
			private TListGridCell m_pOwner = null;

			public XValueSinkMG(TListGridCell pOwner){
				m_pOwner = pOwner;
			}

			/// <summary>
			/// Redraw requests are passed up to the parent when one is connected and dropped
			/// otherwise.
			/// </summary>
			virtual public void SetRedraw(Int32 bRedraw){
				if(m_pOwner.GetParentSink()!= null){
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}
			virtual public CSinkHolderMG GetSinkHolderMG(){return m_pOwner;}
			virtual public Int32 GetItemIndex(){
				// Stays -1 without a parent; otherwise it is the row's index in the tree.
				Int32 lIndex = -1;
				if(m_pOwner.GetParentSink() != null){
					//Only for grid in Tree
					lIndex = m_pOwner.GetParentSink().GetGCellIndexInTree(m_pOwner.GetRowIndex());
				}
				return lIndex;
			}
			virtual unsafe public void DeleteValueAfterSet(CAttribute *pAttribute){
				// Rows from 0 up have their stored value deleted after a set.
				if(m_pOwner.m_lRowIndex >= 0 && m_pOwner.GetParentSink()!= null){
					// For example, row 3 deletes the parent's value at (3, column), while a
					// negative row keeps it.
					m_pOwner.GetParentSink().DeleteGCellValue(m_pOwner.GetRowIndex(), m_pOwner.GetColIndex());
				}
			}
		}
		private class XCellDefSinkMG: ICellDefSinkMG
		{
			private TListGridCell m_pOwner = null;

			public XCellDefSinkMG(TListGridCell pOwner){
				m_pOwner = pOwner;
			}
			virtual public void SetRedraw(Int32 bRedraw){
				if(m_pOwner.GetParentSink() != null){
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}
			virtual public CSinkHolderMG GetSinkHolderMG(){return m_pOwner;}
			/// <summary>
			/// Cell-def requests go back to the owning cell, which adds its current row and column.
			/// </summary>
			virtual unsafe public CCellDef* GetOrCreateCellDef(){return m_pOwner.GetOrCreateCellDef();}
			virtual unsafe public CCellDef* GetCellDef(){return m_pOwner.GetCellDef();}
		}
#endregion Value and CharDef (DefData) Sink
	}
}
