/*
 * A callback contract with one Fire_ member for each event. The events cover clicks,
 * double-clicks, scrolling, in-place editing of items and grid cells, key input, tooltips, and the
 * activation and deactivation of items, cells and rows. Items are named by index or by native
 * pointer; grid cells are named by row and column, or by a CSafeOleGridCell or CCellID pointer.
 * Parameters passed as pointers, such as cancel flags and key codes, let the implementer write a
 * result back to the caller.
 */
namespace WELRONEX.TList
{
	internal interface IEventSinkMG
	{
		/// <summary>
		/// Expand and collapse return an int to the caller, while the click members return nothing.
		/// </summary>
		int Fire_Expand(int lIndex);
		int Fire_Collapse(int lIndex);
		void Fire_Click();
		void Fire_ItemClick(int lIndex, short iButtonFlags);
		void Fire_ItemDblClick(int lItemIndex, short iButtonFlags);
		unsafe void Fire_GridCellClick(CTListGrid* pGrid, int lRow, int lCol, short iButtonFlags);
		unsafe void Fire_GridCellDblClick(CTListGrid* pGrid, int lRow, int lCol, short iButtonFlags);
		void Fire_PicClick();
		void Fire_DblClick();
		void Fire_PicDblClick();
		void Fire_PlusMinusClick(int lIndex);
		void Fire_MarkClick(int lIndex);
		void Fire_PlusMinusDblClick(int lIndex);
		void Fire_MarkDblClick(int lIndex);
		/// <summary>
		/// The implementer can write through bCancelDefault to pass a value back to the scrolling
		/// code.
		/// </summary>
		unsafe int Fire_HScroll(int* bCancelDefault, int nScrollCode, int nPos);
		unsafe int Fire_VScroll(int* bCancelDefault, int nScrollCode, int nPos);
		/// <summary>
		/// Editing request members receive the text to edit and the option word by pointer, so a
		/// handler can replace either one.
		/// </summary>
		unsafe int Fire_ItemEditingRequest(short* iCancel, int nItemIndex, CVariant* vTextToEdit, int* nOpts);
		unsafe int Fire_ItemEditingComplete(int nItemIndex, CVariant* vEditedData, CVariant* vConvertedData, short iCancelledBy);
		/// <summary>
		/// The key code arrives by pointer so that a handler can change it before the caller
		/// continues.
		/// </summary>
		unsafe int Fire_EditingKeyDown(int nItemIndex, int* KeyCode, int nShift);
		unsafe int Fire_EditingKeyPress(int nItemIndex, int* KeyCode);
		unsafe int Fire_EditingKeyUp(int nItemIndex, int* KeyCode, int nShift);
		unsafe void Fire_ItemEditingChange(int lItemIndex, CTreeItem* pTreeItem, bb* siEditChanges);
		void Fire_ItemQueryData(int ItemIndex, int SiblingIndex);
		unsafe int Fire_GCEditingRequest(CSafeOleGridCell* soGridCell, CVariant* rvTextToEdit, CVariant* rvOptions, short* iCancel);
		unsafe int Fire_GCEditingComplete(CSafeOleGridCell* soGridCell, CVariant* rvEditedData, CVariant* rvConvertedData, short sCancelledBy);
		unsafe int Fire_GCEditingKeyDown(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift);
		unsafe int Fire_GCEditingKeyPress(CSafeOleGridCell* soGridCell, int* rnKeyCode);
		unsafe int Fire_GCEditingKeyUp(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift);
		unsafe void Fire_GridCellEditingChange(int lItemIndex, CSafeOleGridCell* objGridCell, bb* siEditChanges);
		unsafe void Fire_TitlesResize(CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize);
		unsafe void Fire_ItemActivate(CTreeItem* pTreeItem);
		void Fire_ItemDeactivate(int lIndex);
		unsafe void Fire_GridCellActivate(CCellID* objCellID);
		unsafe void Fire_GridCellDeactivate(CCellID* objCellID);
		unsafe void Fire_GridRowActivate(CCellID* objCellID);
		unsafe void Fire_GridRowDeactivate(bc* siGrid, bd* siItem);
		unsafe void Fire_KeyDown(int* iKeyCode, int iShift);
		unsafe void Fire_KeyUp(int* iKeyCode, int iShift);
		unsafe void Fire_ShowTooltip(be* siShowTooltip);
		/// <summary>
		/// The three BeforeDeactivate members receive the current and new targets, plus an lCancel
		/// pointer for writing a result back.
		/// </summary>
		unsafe void Fire_BeforeItemDeactivate(CTreeItem* pCurrentTreeItem, CTreeItem* pNewTreeItem, int eInputType, int* lCancel);
		unsafe void Fire_BeforeGridCellDeactivate(CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel);
		unsafe void Fire_BeforeGridRowDeactivate(CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel);
	}
}
