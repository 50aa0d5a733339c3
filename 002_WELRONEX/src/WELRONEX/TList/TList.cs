/*
 * Connects managed wrappers of a tree-list control to its native structures through sink objects.
 * TListLevelDef reads a level definition's sort settings and default cell definition, calling
 * CreateLevelDef before each sort read. Each TListWin_* sink keeps a TListWin owner and answers
 * callbacks by reaching into its native control, most through the TTList found 8 bytes into the
 * control. TListWin_CSinkHolderMG matches the chain of cell owners against known shapes (grid
 * cell, column, level, grid, node, default item) and feeds the matching cell definitions into a
 * data-provider chain. Its helper methods end each chain with the control's default item cell
 * definition as the fallback.
 */
using System;
using Object = System.Object;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.Versioning;
using System.Windows.Forms.Design;
namespace WELRONEX.TList
{
	#region TListLevelDef
	public partial class TListLevelDef : CSinkHolderMG
	{
		#region Overridden members of CSinkHolderMG
		/// <summary>
		/// Sink handed to TListCellDef wrappers so they reach this level's cell definition;
		/// GetDefaultCellSinkMG returns it cast to ICellDefSinkMG.
		/// </summary>
		private XDefaultCellDefSinkMG m_pCellDefSinkMG = null;
		/// <summary>
		/// Native level definition; the sort getters call CreateLevelDef before reading it and fall
		/// back to a default when it is still null.
		/// </summary>
		private unsafe CLevelDef* m_pLevelDef = null;
		private int m_lIndent = 0;
		private protected override Object GetThisAsCObject()
		{
			return (Object)this;
		}
		#endregion
		/// <summary>
		/// The base class's sink cast with as, so it is null both when no sink is set and when the
		/// sink is not an ILevelDefSinkMG.
		/// </summary>
		private unsafe ILevelDefSinkMG GetParentSink()
		{
			return GetSinkMG() as ILevelDefSinkMG;
		}
		private ICellDefSinkMG GetDefaultCellSinkMG()
		{
			return (ICellDefSinkMG) m_pCellDefSinkMG;
		}
		/// <summary>
		/// Precondition for native calls that need the list: raises error 20126 through
		/// GenerateException when the parent sink or its TTList is null, and otherwise returns that
		/// TTList.
		/// </summary>
		private unsafe TTList * GetValidTList()
		{
			if(null == GetParentSink())
			{
				GenerateException(20126);
			}
			TTList *pTList = GetParentSink().GetTList();
			if(null == pTList)
			{
				GenerateException(20126);
			}
			return pTList;
		}
		/// <summary>
		/// Every error code goes through Module.TList_ThrowException, so exceptions are raised in
		/// one place.
		/// </summary>
		private void GenerateException(ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}
		#region Properties
		/// <summary>
		/// The getter builds a fresh wrapper over the default cell sink on each access, so two
		/// reads give two different wrapper objects.
		/// </summary>
		public unsafe TListCellDef CellDef
		{
			get
			{
				return new TListCellDef(GetDefaultCellSinkMG(), 0, 6);
			}
			set
			{
				// Assigning null clears the level's cell data through a new wrapper; any other
				// value is copied into the level-definition destination through the default cell
				// sink.
				if(null == value)
				{
					TListCellDef pNewCellDef = 
						new TListCellDef(GetDefaultCellSinkMG(), 0, 6);
					if(null != pNewCellDef)
					{
						pNewCellDef.RemoveDataFromCellDef(0);
					}
				}
				else
				{
					value.CopyCellDefToDestination((int) CCellDef.Locations.CopyDestination_LevelDef, 0, 0, GetDefaultCellSinkMG(), 0, 0);
				}
			}
		}	
		public Int16 Indentation
		{
			get
			{
				return (Int16) m_lIndent;
			}
		}
		/// <summary>
		/// On only when Module.dwv is true for an existing level definition; with no level
		/// definition the result is Off.
		/// </summary>
		public unsafe SortState Sorted
		{
			get
			{
				CreateLevelDef();				
				if(null != m_pLevelDef)
				{
					return Module.dwv(m_pLevelDef) ? 
						SortState.On : SortState.Off;
				}
				return SortState.Off;
			}
		}
		/// <summary>
		/// Negative sort orders are clamped to 0, so -3 reads order 0. Returns null when there is
		/// no level definition, no attribute at that order, or Module.avl is null; otherwise the
		/// attribute's Guid1 converted by Module.csj.
		/// </summary>
		public unsafe String get_SortingKey(int iSortOrder)
		{
			CAttribute	*pAttr = null;
			String		strRetVal = null;
			
			if(iSortOrder < 0)
			{
				iSortOrder = 0;
			}
			CreateLevelDef();
			if(null != m_pLevelDef)
			{
				pAttr = Module.dwy(m_pLevelDef, iSortOrder);
				// The dereference is reached only when both pAttr and Module.avl are
				// non-null.
				if(pAttr != (CAttribute*) 0 && null != Module.avl)
				{
					strRetVal = Module.csj(  pAttr->Guid1);
				}
			}
			return strRetVal;
		}
		/// <summary>
		/// Same clamping as get_SortingKey; Ascending when no level definition exists, otherwise
		/// Module.dwz's value cast to SortMethod.
		/// </summary>
		public unsafe SortMethod get_SortingMethod(int iSortOrder)
		{
			if(iSortOrder < 0)
			{
				iSortOrder = 0;
			}
			CreateLevelDef();
			if(null != m_pLevelDef)
			{
				return (SortMethod)Module.dwz(m_pLevelDef, iSortOrder);
			}
			return SortMethod.Ascending;
		}
		/// <summary>
		/// IndexerName exposes the indexer as SortingStyle to languages that use named indexed
		/// properties. A missing level definition yields raw style 0, which still passes through
		/// Convert_TLSortS_To_BasSortS like any native value.
		/// </summary>
		[IndexerName("SortingStyle")]
		public unsafe SortingStyle this[int iSortOrder]
		{
			get
			{
				if(iSortOrder < 0)
				{
					iSortOrder = 0;
				}
				CreateLevelDef();
				int lSortingStyle = 0;
				if(null != m_pLevelDef)
				{
					lSortingStyle = Module.dwx(m_pLevelDef, iSortOrder);
				}
				return (SortingStyle)Module.Convert_TLSortS_To_BasSortS(lSortingStyle);
			}
		}
		#endregion
		#region CLevelDef CellDef sink implementation XDefaultCellDefSinkMG
		/// <summary>
		/// Cell-definition sink that points TListCellDef wrappers at this level definition's native
		/// CellDef and passes redraw requests up to the level's parent sink.
		/// </summary>
		private class XDefaultCellDefSinkMG : ICellDefSinkMG
		{
			private TListLevelDef m_pOwner = null;
			public XDefaultCellDefSinkMG(TListLevelDef pOwner)
			{
				m_pOwner = pOwner;
			}
			/// <summary>
			/// Does nothing without a parent sink; otherwise the parent sink must also implement
			/// IRedrawMG, or the cast throws InvalidCastException.
			/// </summary>
			public virtual void SetRedraw(int bRedraw)
			{
				// need to do redraw for the parent sink
				if(null != m_pOwner.GetParentSink())
				{
					((IRedrawMG) m_pOwner.GetParentSink()).SetRedraw(bRedraw);
				}
			}
			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner as CSinkHolderMG;
			}
			/// <summary>
			/// Null when the owner has no level definition, so callers must handle a missing cell
			/// definition.
			/// </summary>
			public virtual unsafe CCellDef * GetCellDef()
			{
				CLevelDef *pLevelDef = m_pOwner.GetLevelDef();

				return null != pLevelDef ? 
					pLevelDef->CellDef : null;
			}
			
		}
		#endregion
	}
	#endregion
	#region TListWin_ValuesSinkMG
	internal class TListWin_ValuesSinkMG : IValuesSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_ValuesSinkMG(TListWin pParent)
		{
			m_pOwner =  pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		// CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of IValuesSinkMG
		// IValuesSinkMG
		public virtual unsafe int GetItemIndex(CTreeItem * pTreeItem)
		{
			// -1 for a null tree item without calling native code; otherwise Module.ghf computes
			// the index on the TTList 8 bytes into the control.
			int lItemIndex = -1;
			if(null != pTreeItem)
			{
				lItemIndex = Module.ghf((TTList *) ((byte *) m_pOwner.GetControl() + 8), pTreeItem);
			}
			return lItemIndex;
		}
		#endregion
	}
	#endregion
	#region TListWin_LevelDefsSinkMG
	internal class TListWin_LevelDefsSinkMG : ILevelDefsSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_LevelDefsSinkMG(TListWin pParent)
		{
			m_pOwner = pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of ILevelDefsSinkMG
		public virtual unsafe CLevelDefs * GetLevelDefs()
		{
			return m_pOwner.GetControl()->LevelDefs;
		}
		public virtual unsafe TTList * GetTList()
		{
			CTListCtrl *pTListCtrl = (CTListCtrl *) m_pOwner.GetControl();
			// A null control gives a null TTList; otherwise the control address plus 8 bytes, e.g.
			// a control at 0x1000 gives 0x1008, the same offset the other sinks use.
			return (TTList *) ((UInt32) pTListCtrl == (UInt32)0 ? (UInt32)0 : (UInt32) pTListCtrl + (UInt32) 8);
		}
		#endregion
	}
	#endregion
	#region TListWin_GridSinkMG
	internal class TListWin_GridSinkMG : IGridSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_GridSinkMG(TListWin pParent)
		{
			m_pOwner = pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of IGridSinkMG
		/// <summary>
		/// A given tree item answers with its own ItemGrid; a null item answers with the control's
		/// Grid.
		/// </summary>
		public virtual unsafe CTListGrid * GetGrid(CTreeItem * pGridItem)
		{
			return null != pGridItem ? pGridItem->ItemGrid : 
				m_pOwner.GetControl()->Grid;
		}
		public virtual TListWin GetTListWin()
		{
			return m_pOwner;
		}
		#endregion
	}
	#endregion
	#region TListWin_ActiveGridSinkMG
	/// <summary>
	/// Both lookups ignore the item passed in and return Module.dzg's grid for the TTList, so
	/// GetGrid and GetOrCreateGrid give the same pointer.
	/// </summary>
	internal class TListWin_ActiveGridSinkMG : IGridSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_ActiveGridSinkMG(TListWin pParent)
		{
			m_pOwner = pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		// CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of IGridSinkMG
		// IGridSinkMG
		public virtual unsafe CTListGrid * GetGrid(CTreeItem * pGridItem)
		{
			return Module.dzg((TTList *) ((byte *) m_pOwner.GetControl() + 8));
		}
		public virtual unsafe CTListGrid * GetOrCreateGrid(CTreeItem * pGridItem)
		{
			return Module.dzg((TTList *) ((byte *) m_pOwner.GetControl() + 8));
		}
		public virtual TListWin GetTListWin()
		{
			return m_pOwner;
		}
		#endregion
	}
	#endregion
	#region TListWin_TListNodeSinkMG
	internal class TListWin_TListNodeSinkMG : ITListNodeSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_TListNodeSinkMG(TListWin pParent)
		{
			m_pOwner = pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		// CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of ITListNodeSinkMG
		public virtual TListWin GetTListWin()
		{
			return m_pOwner;
		}
		#endregion
	}
	#endregion
	#region TListWin_DefItemCellDefSinkMG
	/// <summary>
	/// Both lookups return the control's DefItemCellDef; GetOrCreateCellDef creates nothing here.
	/// </summary>
	internal class TListWin_DefItemCellDefSinkMG : ICellDefSinkMG
	{
		private TListWin m_pOwner;
		#region Constructor
		public TListWin_DefItemCellDefSinkMG(TListWin pParent)
		{
			m_pOwner = pParent;
		}
		#endregion
		#region Overridden members of CSinkHolderMG
		// CSinkHolderMG
		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner.GetTListWin_CSinkHolderMG();
		}
		#endregion
		#region Overridden members of ICellDefSinkMG
		// ICellDefSinkMG
		public virtual unsafe CCellDef * GetOrCreateCellDef()
		{
			return m_pOwner.GetControl()->DefItemCellDef;
		}
		public virtual unsafe CCellDef * GetCellDef()
		{
			return m_pOwner.GetControl()->DefItemCellDef;
		}
		#endregion
	}
	#endregion
	#region TListWin_CSinkHolderMG : CSinkHolderMG
	internal class TListWin_CSinkHolderMG : CSinkHolderMG
	{
		private TListWin m_pOwner;
		#region Overridden members of CSinkHolderMG
		/// <summary>
		/// Inserts pObject into the owner chain, then tests shapes where index 0 is the cell
		/// definition, index 1 its nearest owner, and the last tested index must hold an object of
		/// pObject's type. E.g. TListGridCell, TListGrid, then a pObject-typed owner select the
		/// grid-cell branch. The first match wins, so branch order matters. Returns 1 when a branch
		/// fed dpChain, and 0 when InsertCellOwner returned 0 or no shape matched.
		/// </summary>
		internal override unsafe int InsertAndGetData(object pObject, ref CCellOwnersChain cellChain, CDataProvidersChain *dpChain)
		{
			int lAction = 0;
			if(0 != cellChain.InsertCellOwner(pObject))
			{
				if(typeof(TListGridCell) == cellChain.GetCellOwner(1).GetType() && typeof(TListGrid) == cellChain.GetCellOwner(2).GetType() && pObject.GetType() == cellChain.GetCellOwner(3).GetType())
				{
					TListGrid pGrid = cellChain.GetCellOwner(2) as TListGrid;
					TListGridCell pListGridCell = cellChain.GetCellOwner(1) as TListGridCell;					
					Module.fym((TTList *) ((byte *) m_pOwner.GetControl() + 8), 
					pGrid.GetGrid(),
					pListGridCell.GetRowIndex(),
					pListGridCell.GetColIndex(),
					dpChain);
					lAction = 1;
				}
				else if(typeof(TListColDef) == cellChain.GetCellOwner(1).GetType() && typeof(TListColDefs) == cellChain.GetCellOwner(2).GetType() && 
					typeof(TListGrid) == cellChain.GetCellOwner(3).GetType() && pObject.GetType() == cellChain.GetCellOwner(4).GetType())
				{
					BuildCellDefChainForColDef(ref cellChain, dpChain);
					lAction = 1;
				}
				else if( typeof(TListLevelDef) == cellChain.GetCellOwner(1).GetType() && typeof(TListLevelDefs) == cellChain.GetCellOwner(2).GetType() &&
					typeof(TListLevelDefs) == cellChain.GetCellOwner(2).GetType() && pObject.GetType() == cellChain.GetCellOwner(3).GetType())
				{
					BuildCellDefChainForLevelDef(ref cellChain, dpChain);
					lAction = 1;
				}
				else if(typeof(TListGrid) == cellChain.GetCellOwner(1).GetType() && pObject.GetType() == cellChain.GetCellOwner(2).GetType())
				{
					BuildCellDefChainForGrid(ref cellChain, dpChain);
					lAction = 1;
				}
				else if(typeof(TListNode) == cellChain.GetCellOwner(1).GetType() && pObject.GetType() == cellChain.GetCellOwner(2).GetType())
				{
					TListNode pTListNode = cellChain.GetCellOwner(1) as TListNode;
					if(null != pTListNode)
					{
						// A cell-definition type of 5 is passed as flag 1, any other type as 0.
						Module.fyl((TTList *) ((byte *) m_pOwner.GetControl() + 8),
							pTListNode.GetTreeItem(),
							dpChain,
							pTListNode.GetCellDefType() == 5 ? 1 : 0);		
						lAction = 1;
					}
					
				}
				else if(pObject.GetType() == cellChain.GetCellOwner(1).GetType())
				{
					// When the nearest owner already has pObject's type, only the default item
					// cell definition goes into the chain.
					BuildCellDefChainForDefItemCellDef(dpChain);
					lAction = 1;
				}
				else if(typeof(TListNode) == cellChain.GetCellOwner(1).GetType() && typeof(TListGrid) == cellChain.GetCellOwner(2).GetType() && pObject.GetType() == cellChain.GetCellOwner(3).GetType())
				{
					TListGrid pGrid = cellChain.GetCellOwner(2) as TListGrid;
					TListNode pTListNode = cellChain.GetCellOwner(1) as TListNode;
					if(null != pTListNode)
					{
						Module.fyk((TTList *) ((byte *) m_pOwner.GetControl() + 8), 
							pGrid.GetGrid(),
							pTListNode.GetTreeItem(),
							dpChain);
						lAction = 1;
					}
				}
			}			
			return lAction;
		}
		/// <summary>
		/// Reports the owning TListWin, not this holder, as the object the base class works with.
		/// </summary>
		private protected override Object GetThisAsCObject()
		{
			return m_pOwner;
		}
		#endregion
		#region Helper functions
		// 
		// build the ChainBuilders's chain and set it to the 
		// sink. Chains built in the form
		// PrimaryCellDef<-TListGrid<-TListWin
		//
		private protected unsafe void BuildCellDefChainForGrid(ref CCellOwnersChain cellChain, CDataProvidersChain *dpChain)
		{
			// The grid-specific element goes in first, chosen by the cell definition's type: 2
			// uses the element from Module.gej, 3 the grid's RowDef, 1 its DefaultCellDef, and any
			// other type adds nothing. The DefItemCellDef fallback after the if is added even when
			// pGrid is null.
			CTListGrid * pGrid = (cellChain.GetCellOwner(1) as TListGrid).GetGrid();
			if(null != pGrid)
			{
				// first priority
				switch ((cellChain.GetCellOwner(0) as TListCellDef).GetCellDefType())
				{
					case 2: // column data
							Module.csz(
								dpChain,
								Module.gej(pGrid) + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
								false);
							break; 
					case 3: // Row data
							Module.csz(
								dpChain,
								pGrid->RowDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
								false);
							break;
					case 1: // GridData
							Module.csz(
								dpChain,
								pGrid->DefaultCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
								false);
							break;
				}
			}		
			// last default priority 
			Module.csz(
				dpChain,
				m_pOwner.GetControl()->DefItemCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
				false);
		}
		//
		// build the ChainBuilders's chain and set it to the 
		// sink. Chains built in the form
		// PrimaryCellDef<-TListColDef<-TListWin
		//
		private protected unsafe void BuildCellDefChainForColDef(ref CCellOwnersChain cellChain, CDataProvidersChain *dpChain)
		{
			// Adds the column's cell definition only when the native column exists; the default
			// item cell definition follows at lower priority.
			CColDef * pColDef = (cellChain.GetCellOwner(1) as TListColDef).GetColDef();
			if(null != pColDef)
			{
				Module.csz(
					dpChain,
					pColDef->CellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
					false);
			}
			// last default priority 
			Module.csz(
				dpChain,
				m_pOwner.GetControl()->DefItemCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
				false);
		}
		//
		// build the ChainBuilders's chain and set it to the 
		// sink. Chains built in the form
		// PrimaryCellDef<-TListLevelDef<-TListWin
		//
		private protected unsafe void BuildCellDefChainForLevelDef(ref CCellOwnersChain cellChain, CDataProvidersChain *dpChain)
		{
			CLevelDef * pLevelDef = (cellChain.GetCellOwner(1) as TListLevelDef).GetLevelDef();
			if(null != pLevelDef)
			{
				Module.csz(
					dpChain,
					pLevelDef->CellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
					false);
			}
			// last default priority 
			Module.csz(
				dpChain,
				m_pOwner.GetControl()->DefItemCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
				false);
		}
		//
		// build the ChainBuilders's chain and set it to the 
		// sink. Chains built in the form
		// PrimaryCellDef<-DefItemCellDef<-TListWin
		//
		private protected unsafe void BuildCellDefChainForDefItemCellDef(CDataProvidersChain *dpChain)
		{
			// The inner csz call's result serves as the chain for the outer call, and both calls
			// add the DefItemCellDef primary element.
			Module.csz(
				Module.csz(
				dpChain,
				m_pOwner.GetControl()->DefItemCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
				false),
				m_pOwner.GetControl()->DefItemCellDef + (int) CVariant.OffsetOfChainElement.PrimaryCellDef, 
				false);
		}
		#endregion
	}
	#endregion
}
