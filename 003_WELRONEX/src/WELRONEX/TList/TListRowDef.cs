/*
 * A managed view of one grid row. It pairs a native tree item with the TListGrid it belongs to.
 * Row index, item bookmark, cell definition and selection are all computed from the grid on each
 * access, so they follow the row if it moves. A missing grid is reported as TLERR_INVALID_ITEM,
 * and a grid without a list as TLERR_INVALID_OBJECT_TYPE.
 */
using System.ComponentModel;

namespace WELRONEX.TList
{
	[DefaultProperty("RowIndex")] 
	public class TListRowDef
	{
		//-------------------------------------------------------------------
		#region Internal Data
		private unsafe int* m_pReleaseFlag;
		/// <summary>
		/// The row's native item, used as the key for every grid and list lookup below.
		/// </summary>
		private unsafe CTLTreeItem* m_pItem;
		private TListGrid m_pTLGridMG;
		#endregion

		internal unsafe TListRowDef(CTLTreeItem* pItem, TListGrid pTLGridMG)
		{
			m_pItem = pItem;
			m_pTLGridMG = pTLGridMG;
		}

		//-------------------------------------------------------------------
		#region Internal helper methods
		private void GenerateException(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		private unsafe CTListGrid* GetGridEx()
		{
			// Most native grid access goes through here, so a row built without a grid fails with
			// TLERR_INVALID_ITEM on first use.
			if(null == m_pTLGridMG)
			{
				Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_ITEM);
			}
			return m_pTLGridMG.GetGridEx();
		}

		private unsafe TTList* GetTList()
		{
			// The list behind the grid is needed for bookmarks. A null result is reported as
			// TLERR_INVALID_OBJECT_TYPE.
			TTList* pTList = Module1.ListGrid_GetTList(GetGridEx());
			if(0 == (int)pTList)
			{
				Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_OBJECT_TYPE);
			}
			return pTList;
		}

		#endregion

		//-------------------------------------------------------------------
		#region Properties

		public unsafe int RowIndex
		{
			get 
			{ 
				// This is the row's position within this grid, computed from the item on each
				// read.
				return Module1.Grid_GetItemIndex(GetGridEx(), m_pItem);
			}
		}

		public unsafe TListCellDef CellDef
		{
			get
			{
				int iItemIndex = Module1.Grid_GetItemIndex(GetGridEx(), m_pItem);
				// The grid's indexer is used with the row's current index, so the definition
				// follows the row's position at call time.
				return m_pTLGridMG[iItemIndex];
			}
		}

		// Get the TListItemValues associated with this TListItem
		public unsafe TListValues Values
		{
	
			get
			{
				if(null == m_pTLGridMG)
				{
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_ITEM);
				}
				
				TListWin pTListWin = m_pTLGridMG.GetTListWin();
				if(null != pTListWin)
				{
					return pTListWin.GetItem_TListValues((CTreeItem*)m_pItem);
				}
				else
				{
					// Returns null, without an error, when the grid has no TListWin behind it.
					return null;
				}
			}
		}

		public TListGrid Grid
		{
			get 
			{ 
				return m_pTLGridMG;
			}
		}

		public unsafe int ItemIndex
		{
			get 
			{		
				// This is the item's bookmark in the list, which is separate from its row index in
				// the grid.
				return Module1.TList_ItemBM(GetTList(), (CTreeItem*)m_pItem);
			}
		}

		public unsafe bool Selected 
		{ 
			get 
			{ 
				return Module1.Grid_IsItemSelected(GetGridEx(), m_pItem);
			} 

			set 
			{ 
				ushort Error;

				if(value == true)
				{
					// Selecting and deselecting are separate native calls, and both return a
					// status. Any status other than TLERR_NONE is reported.
					Error = Module1.Grid_SelectItem(GetGridEx(), m_pItem);
				}
				else
				{
					Error = Module1.Grid_DeselectItem(GetGridEx(), m_pItem);
				}
				
				if((int)TListStatus.TLERR_NONE != Error)
					Module1.TList_ThrowException(Error);
			} 
		}
		
		#endregion
	}
}
