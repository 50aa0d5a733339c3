/*
 * The shared base for tree-node wrappers. It stores the native tree item pointer and the parent
 * sink, and provides the checks that derived members run before native calls. GetValidTListWin and
 * GetValidTList report errors through TList_ThrowException instead of returning null.
 * CreateTListNode wraps native items in new nodes.
 */
namespace WELRONEX.TList
{
	using System.Windows.Forms;


	public abstract class TListNodeBase : CSinkHolderMG
	{
		#region private members
		/// <summary>
		/// Set once by the constructor. It may be null, which IsValidTreeItem and the navigation
		/// members check.
		/// </summary>
		private protected unsafe CTLTreeItem* m_pTLTreeItem;


		#endregion 
		
		#region internal methods
		internal unsafe TListNodeBase(ITListNodeSinkMG pSink, CTLTreeItem* pTLTreeItem)
		{
			// The sink is connected before anything else, so GetParentSink works from this point
			// on.
			ConnectSink(pSink);
			m_pTLTreeItem = pTLTreeItem;
		}

		internal ITListNodeSinkMG GetParentSink()
		{
			return (GetSinkMG() as ITListNodeSinkMG);
		}

		internal unsafe CTLTreeItem* GetTreeItem() 
		{
			return m_pTLTreeItem; 
		}
		#endregion


		#region private helper methods

		private protected void ThrowError(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		private protected void ThrowIfError(ushort errCode)
		{
			// TLERR_NONE passes through. Any other code is reported via TList_ThrowException.
			if(errCode != (ushort)TListStatus.TLERR_NONE)
			{
				Module1.TList_ThrowException(errCode);
			}
		}

		private protected unsafe void IsValidTreeItem()
		{
			if(null == m_pTLTreeItem)
			{
				ThrowError((ushort)TListStatus.TLERR_INVALID_ITEM);
			}
		}

		private protected TListWin GetValidTListWin()
		{
			// A missing parent sink and a parent sink without a control are both reported as
			// TLERR_INVALID_OBJECT_TYPE.
			if (GetParentSink() == null)
			{
				ThrowError((ushort)TListStatus.TLERR_INVALID_OBJECT_TYPE);
			}

			TListWin pTListWin = GetParentSink().GetTListWin();
			if (pTListWin == null)
			{
				ThrowError((ushort)TListStatus.TLERR_INVALID_OBJECT_TYPE);
			}
			return pTListWin;

		}

		/// <summary>
		/// The native list of the owning control; TLERR_INVALID_OBJECT_TYPE when the control has
		/// no native part, so callers get a non-null list.
		/// </summary>
		private protected unsafe TTList* GetValidTList()
		{
			CTListCtrl* pControl = GetValidTListWin().GetControl();
			if (null == pControl)
			{
				ThrowError((ushort)TListStatus.TLERR_INVALID_OBJECT_TYPE);
			}
			return &pControl->m_treeList;
		}

		private protected unsafe int GetParentIndex(TTList* pTList)
		{
			// A null parent means a top-level item, for which -1 is returned in place of a
			// bookmark.
			CTLTreeItem* pParentItem = (CTLTreeItem*)Module1.TreeItem_GetTreeParent((CTreeItem*)m_pTLTreeItem);
			
			if (pParentItem == null)
			{
				return -1;
			}

			return Module1.TList_ItemBM(pTList, (CTreeItem*)pParentItem);

		}

		private protected	unsafe object CreateTListNode(CTLTreeItem* pTLTreeItem)
		{
			if(null == pTLTreeItem)
			{
				return null;
			}

			// New nodes always get the held cell-definition type, whatever type this node has.
			return new TListNode(GetParentSink(), pTLTreeItem, (int)CellDefType.cdvtHeld);
		}	
		

	
		#endregion

	}
}
