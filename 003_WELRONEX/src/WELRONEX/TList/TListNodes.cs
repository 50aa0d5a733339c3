/*
 * Exposes the children of one native tree item as an indexable collection, querying the native
 * tree through Module1 on every Count, index or removal rather than caching anything. Reads wrap
 * each child pointer in a new TListNode that shares this collection's parent sink. Remove turns a
 * child position into an index over the whole control list and hands it to the owning TListWin.
 * Errors are raised as numeric codes through TList_ThrowException.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace WELRONEX.TList
{
	[DefaultProperty("Item")]
	public class TListNodes : CCollectionMG
	{
		/// <summary>
		/// Item whose children are listed. When null, Count is 0 and the indexer raises 20242.
		/// </summary>
		private unsafe CTLTreeItem* m_pTLTreeItem;

		/// <summary>
		/// The children of pTLTreeItem; the list is read live from the native tree each time.
		/// </summary>
		internal unsafe TListNodes(ITListNodeSinkMG pSink, CTLTreeItem* pTLTreeItem)
		{
			ConnectSink(pSink);
			m_pTLTreeItem = pTLTreeItem;
		}

		private unsafe CTLTree* GetTLTree()
		{
			// A null item yields null without calling into native code.
			return m_pTLTreeItem != null ? (CTLTree*)Module1.TList_pTLTreeWh((CTreeItem*)m_pTLTreeItem) : null;
		}

		public override unsafe int Count
		{
			get
			{
				CTLTree* pTLTree = GetTLTree();
				// A missing item or child tree gives 0 rather than an error.
				return pTLTree != null ? Module1.GetItemCount(pTLTree) : 0;
			}
		}

		[SpecialName]
		public unsafe TListNode get_Item(int iIndex)
		{
			// The item check runs first, so a missing item reports 20242 before a missing tree
			// reports 20245.
			IsValidTreeItem();
			CTLTree* pTLTree = GetTLTree();
			if (pTLTree == null)
			{
				ThrowError(20245);
			}
			// Each read builds a fresh wrapper, so two reads of the same index return distinct
			// TListNode objects.
			return CreateTListNode((CTLTreeItem*)GetValidTreeItem(pTLTree, iIndex)) as TListNode;
		}

		/// <summary>
		/// Raises 20245 for a position outside the children.
		/// </summary>
		private unsafe CTreeItem* GetValidTreeItem(CTLTree* pTLTree, int iIndex)
		{
			// Bounds follow the current native count. With 3 children, indexes 0 to 2 pass and 3
			// or -1 raise 20245.
			if (iIndex < 0 || iIndex >= Module1.GetItemCount(pTLTree))
			{
				ThrowError(20245);
			}
			return Module1.GetItemByIndex(pTLTree, iIndex);
		}

		/// <summary>
		/// The native list of the owning control; 20126 when there is none.
		/// </summary>
		private unsafe TTList* GetValidTList()
		{
			CTListCtrl* pControl = GetValidTListWin().GetControl();
			if (pControl == null)
			{
				ThrowError(20126);
			}
			// Points into the control's own storage rather than a separate copy.
			return &pControl->m_treeList;
		}

		private unsafe ITListNodeSinkMG GetParentSink()
		{
			return GetSinkMG() as ITListNodeSinkMG;
		}

		private unsafe CTLTreeItem* GetTreeItem()
		{
			CTLTreeItem* pTLTreeItem = m_pTLTreeItem;
			return pTLTreeItem;
		}

		protected override object GetThisAsCObject()
		{
			return this;
		}

		private unsafe int GetEnumIndex(TTList* pTList, CTLTree* pTLTree, int iIndex)
		{
			// -1 is rejected here before the general bounds check runs.
			if (iIndex == -1)
			{
				ThrowError(20245);
			}
			CTreeItem* pTreeItem = GetValidTreeItem(pTLTree, iIndex);
			// Converts the child into its position in the whole control list, the form RemoveItem
			// takes.
			int enumIndex = Module1.TList_iItemWasWh(pTList, pTreeItem);
			return enumIndex;
		}

		private void ThrowError(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		private void ThrowIfError(ushort errCode)
		{
			// Zero means success, and only a nonzero code is raised.
			bool hasError = errCode != 0;
			if (hasError)
			{
				Module1.TList_ThrowException(errCode);
			}
		}

		private unsafe void IsValidTreeItem()
		{
			bool isMissing = m_pTLTreeItem == null;
			if (isMissing)
			{
				ThrowError(20242);
			}
		}

		private TListWin GetValidTListWin()
		{
			ITListNodeSinkMG parentSink = GetParentSink();
			bool noSink = parentSink == null;
			if (noSink)
			{
				// A missing sink and a sink without a window both report 20126.
				ThrowError(20126);
			}
			TListWin tListWin = parentSink.GetTListWin();
			bool noWin = tListWin == null;
			if (noWin)
			{
				ThrowError(20126);
			}
			return tListWin;
		}

		private unsafe int GetParentIndex(TTList* pTList)
		{
			CTLTreeItem* pTLParent = (CTLTreeItem*)Module1.TList_pTLParTLTI((CTreeItem*)this.m_pTLTreeItem);
            int result;
            if (pTLParent == null)
			{
				// An item with no parent is reported as -1.
				result = -1;
			}
			else
			{
                result = Module1.TList_iItemWasWh(pTList, (CTreeItem*)pTLParent);
			}
			return result;
		}

		private unsafe object CreateTListNode(CTLTreeItem* pTLTreeItem)
		{
			object result;
			if (pTLTreeItem == null)
			{
				result = null;
			}
			else
			{
				// The new node is attached to the same parent sink as this collection.
				result = new TListNode(this.GetParentSink(), pTLTreeItem, 5);
			}
			return result;
		}

		[IndexerName("ItemIndexer")]
		public TListNode this[int iIndex]
		{
			get
			{
				return this.get_Item(iIndex);
			}
		}

		public unsafe void Remove(int iIndex)
		{
			TTList* pTList = this.GetValidTList();
			// GetValidTList runs first, so a missing control raises 20126 before a missing tree
			// raises 20245.
			CTLTree* pTLTree = (CTLTree*)Module1.TList_pTLTreeWh((CTreeItem*)this.m_pTLTreeItem);
			bool noTree = pTLTree == null;
			if (noTree)
			{
				this.ThrowError(20245);
			}
			this.GetValidTListWin().RemoveItem(this.GetEnumIndex(pTList, pTLTree, iIndex));
		}

		/// <summary>
		/// The base collection reads by index through the same validated indexer path.
		/// </summary>
		internal override object GetItem_Coll(int lIndex)
		{
			return this.get_Item(lIndex);
		}

		internal unsafe override int GetModificationStamp()
		{
			CTLTreeItem* pTLTreeItem = this.m_pTLTreeItem;
			int result;
			if (pTLTreeItem == null)
			{
				result = 0;
			}
			else
			{
				CTLTree* pTLTree = (CTLTree*)Module1.TList_pTLTreeWh((CTreeItem*)pTLTreeItem);
                int stamp;
                if (pTLTree == null)
				{
					stamp = 0;
				}
				else
				{
					// Reads an int directly from the native tree structure at a fixed byte offset.
					// The stamp is 0 when the item or tree is missing.
					stamp = *(int*)((byte*)pTLTree + 88);
				}
				result = stamp;
			}
			return result;
		}
	}
}
