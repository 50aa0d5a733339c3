/*
 * Sink that maps a grid item pointer to its grid, creating the grid when asked, and exposes
 * TListWin.
 */
namespace WELRONEX.TList
{
	internal interface IGridSinkMG : CSinkMG
	{
		unsafe CTListGrid* GetGrid(CTreeItem* pGridItem);
		unsafe CTListGrid* GetOrCreateGrid(CTreeItem* pGridItem);
		TListWin GetTListWin();
	}
}
