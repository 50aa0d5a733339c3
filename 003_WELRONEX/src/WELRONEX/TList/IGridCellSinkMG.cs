/*
 * Per-cell sink addressed by row and column indexes. Cell definitions and values come in get and
 * get-or-create pairs, values can be deleted, and attributes are looked up by column alone.
 */
namespace WELRONEX.TList
{
	internal interface IGridCellSinkMG : CSinkMG
	{
		unsafe CCellDef* GetGCellCellDef(int lRowIndex, int lColIndex);
		unsafe CCellDef* GetOrCreateGCellCellDef(int lRowIndex, int lColIndex);
		unsafe CValue* GetOrCreateGCellValue(int lRowIndex, int lColIndex);
		unsafe CValue* GetGCellValue(int lRowIndex, int lColIndex);
		void DeleteGCellValue(int lRowIndex, int lColIndex);
		unsafe CAttribute* GetGCellAttribute(int lColIndex);
		TListGrid GetGCellTListGrid();
		int GetGCellIndexInTree(int lRowIndex);
	}
}
