/*
 * Reads and writes grid cell values, grid cell checkbox values and item checkbox values through
 * CVariant pointers. It also reads a grid cell's definition data for an attribute; each call names
 * its grid or tree item by pointer and returns an int.
 */
namespace WELRONEX.TList
{
	internal interface IBridgeSinkMG
	{
		unsafe int GetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData);
		unsafe int SetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData);
		unsafe int GetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData);
		unsafe int SetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData);
		unsafe int GetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData);
		unsafe int SetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData);
		unsafe int GetGCCellDefData(CTListGrid* pGrid, int lRow, int lCol, CAttribute* pAttribute, CVariant* varData);
	}
}
