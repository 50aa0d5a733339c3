/*
 * Sink that maps a tree item pointer to its value collection, in get or get-or-create form, and to
 * its item index.
 */
namespace WELRONEX.TList
{
	internal interface IValuesSinkMG : CSinkMG
	{
		unsafe CValues* GetOrCreateValues(CTreeItem* pTreeItem);
		unsafe CValues* GetValues(CTreeItem* pTreeItem);
		unsafe int GetItemIndex(CTreeItem* pTreeItem);
	}
}
