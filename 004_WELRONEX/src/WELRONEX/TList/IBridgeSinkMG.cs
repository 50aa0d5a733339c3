/*
 * Reads and writes cell and checkbox values through raw pointers. Each method takes either a grid
 * pointer with row and column or a tree item pointer, along with a CVariant pointer for the data,
 * and returns an int. Because every member is unsafe, implementers and callers must be compiled
 * with unsafe code enabled.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IBridgeSinkMG.
    /// </summary>
    interface IBridgeSinkMG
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
