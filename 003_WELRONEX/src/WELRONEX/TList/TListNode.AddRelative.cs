using System;

namespace WELRONEX.TList
{
	public partial class TListNode
	{
		/// <summary>
		/// Adds an item with the text in the given relation (a NodeRelation value) to the item
		/// iItem, whose parent is iParent (-1 at the top level); a failing status throws. Returns
		/// the new node, or null when the list reports no new item.
		/// </summary>
		private unsafe object Add(String pTextMG, short eRelationship, int iParent, int iItem, TTList* pTList)
		{
			CTreeItem* pNewItem = null;
			fixed (char* pText = pTextMG)
			{
				ThrowIfError(Module1.TList_AddItemRelative(pTList, pText, eRelationship, iParent, iItem, &pNewItem));
			}
			return CreateTListNode((CTLTreeItem*)pNewItem);
		}
	}
}
