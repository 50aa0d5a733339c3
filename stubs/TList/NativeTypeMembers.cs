// Stand-in for the tree-list's native engine as the managed wrappers reach into it: the members of the
// native structs the wrappers name (fields and methods), the native enums and the engine's error type.
// Fields hold zero; methods give neutral results (0, false, null), no logic.
global using tlctlerr = System.UInt16;

internal enum tlautodragmode { }
internal enum tlautodropmode { }
internal enum tlautoexpand { }
internal enum tlautoscrduringdragdrop { }
internal enum tlborderstyle { }
internal enum tlindexmethod { }
internal enum tlshowcaption { }
internal enum tltreelinesstyle { }
internal enum explorercompatible { }
internal enum HighLight { }
internal enum TipViewStyle { }
internal enum AffectsWhat { affectsItem, affectsColDef }
internal enum CellDefType { cdvtHeld, cdvtColDef }
internal enum NodeCellDefType { nodecelldeftypeImage = 2, nodecelldeftypeCheckbox }
internal enum TlcEnvironment { NotSpecified }
namespace CompatibilityMG { }
internal struct CTltpData { }
internal struct CTLRectProxy { }
internal struct CTLPointProxy { }

internal struct CTListWin
{
	internal CTListSubject Back;
	internal CTList cTList;
	internal ushort SetInvBorderModeMN(short a0, int a1) => default;
	internal ushort SetInvStyleMN(short a0, int a1) => default;
	internal ushort SetMultiSelectModeMN(short a0, int a1) => default;
	internal ushort SetShiftStepMN(int a0, int a1) => default;
	internal ushort SetViewStyleExMN(short a0, int a1) => default;
	internal ushort SetViewStyleMN(short a0, int a1) => default;
}

internal unsafe struct CTList
{
	internal int mAutoDropMode;
	internal int mDefMultiLine;
	internal int mShowChildren;
	internal int mToolTipsDelay;
	internal int mToolTipsMode;
	internal int mWillShow;
	internal int IndexFromItem(CTreeItem* a0) => default;
	internal CTreeItem* ItemFromIndex(int a0) => default;
	internal CTreeItem* ItemFromRootIndex(int a0) => default;
	internal int SelItemCount() => default;
	internal int SelItemIndex(int a0) => default;
	internal int get_BottomIndex() => default;
	internal char* get_CurrentParentKey() => default;
	internal int get_ListCount() => default;
	internal int get_ListIndex() => default;
	internal int get_NewIndex() => default;
	internal int get_TopIndex() => default;
	internal tlctlerr put_AutoDropMode(tlautodropmode a0, int a1) => default;
	internal tlctlerr put_CurrentItemBM(int a0) => default;
	internal tlctlerr put_DefMultiLine(bool a0) => default;
	internal tlctlerr put_ExpandChildren(bool a0) => default;
	internal tlctlerr put_ExpandNewItem(bool a0) => default;
	internal tlctlerr put_ExplorerCompatible(explorercompatible a0) => default;
	internal tlctlerr put_ListIndex(CTreeItem* a0) => default;
	internal tlctlerr put_Redraw(bool a0) => default;
	internal tlctlerr put_ShowHiddenItems(bool a0) => default;
	internal tlctlerr put_TopIndex(CTreeItem* a0) => default;
	internal tlctlerr put_VisualRoot(CTreeItem* a0) => default;
	internal int ucGetDropTarget() => default;
}

internal unsafe partial struct CTListSubject
{
	internal int mAutoDragMode;
	internal int mAutoExpand;
	internal int mAutoScrDuringDragDrop;
	internal int mBorderStyle;
	internal char* mCaption;
	internal int mCurrentIndexMethod;
	internal int mDragHighLight;
	internal int mDrawFocusRect;
	internal int mExpandChildren;
	internal int mExpandNewItem;
	internal int mExplorerCompatible;
	internal int mMSOutlineAdd;
	internal char* mPathSeparator;
	internal int mShowCaption;
	internal int mSmartDragDrop;
	internal int mToolTipsViewStyle;
	internal int mTreeLinesStyle;
	internal int mWidthOfText;
	internal int mWidthOfTextMin;
	internal int mXOffset;
	internal bool get_Redraw() => default;
	internal CTreeItem* get_VisualRoot() => default;
	internal int ucGetMSOutlineAdd() => default;
	internal tlctlerr put_AutoDragMode(tlautodragmode a0, int a1) => default;
	internal tlctlerr put_AutoExpand(tlautoexpand a0, int a1) => default;
	internal tlctlerr put_AutoScrDuringDragDrop(tlautoscrduringdragdrop a0, int a1) => default;
	internal tlctlerr put_BorderStyle(tlborderstyle a0, int a1) => default;
	internal tlctlerr put_CurrentIndexMethod(tlindexmethod a0, int a1) => default;
	internal tlctlerr put_DragHighLight(HighLight a0, int a1) => default;
	internal tlctlerr put_DrawFocusRect(bool a0) => default;
	internal tlctlerr put_PathSeparator(char* a0) => default;
	internal tlctlerr put_ShowCaption(tlshowcaption a0, int a1) => default;
	internal tlctlerr put_SmartDragDrop(bool a0) => default;
	internal tlctlerr put_TabStopDistance(int a0, int a1) => default;
	internal tlctlerr put_ToolTipsDelay(int a0, int a1) => default;
	internal tlctlerr put_ToolTipsMode(WELRONEX.TList.ToolTipsMode a0, int a1) => default;
	internal tlctlerr put_ToolTipsViewStyle(TipViewStyle a0, int a1) => default;
	internal tlctlerr put_TreeLinesStyle(tltreelinesstyle a0, int a1) => default;
	internal tlctlerr put_WidthOfText(int a0, int a1) => default;
	internal tlctlerr put_WidthOfTextMin(int a0, int a1) => default;
	internal tlctlerr put_XOffset(int a0, int a1) => default;
	internal int EditAnyAllCellsGetEditStatus(int a0) => default;
	internal ushort EnableEditingMode(int a0) => default;
	internal ushort EnableExpandCollapseEvents(short a0, int a1) => default;
	internal ushort EnableFixedSizeMode(int a0) => default;
	internal ushort EnableKbdActivation(int a0) => default;
	internal ushort EnableWheelScrolling(int a0) => default;
	internal ushort SetFocusRectStyle(int a0, int a1) => default;
	internal ushort SetMarkHeight(int a0, int a1) => default;
	internal ushort SetMarkWidth(int a0, int a1) => default;
	internal ushort SetModifications(int a0) => default;
}

internal unsafe partial struct CTListCtrl
{
	internal int idisVSFID;
	internal CMouseCursorLoader m_CLoadableCursor;
	internal CTListCaptionView m_CaptionView;
	internal WELRONEX.TList.EditingMode m_EditingMode;
	internal int m_Environment;
	internal int m_InvBorderMode;
	internal int m_InvStyle;
	internal WELRONEX.TList.KbdActivation m_KeyboardActivation;
	internal int m_ListStyle;
	internal CTLView m_ListView;
	internal int m_ListViewStyle;
	internal XMarkSize m_MarkSize;
	internal WELRONEX.TList.Modifications m_Modifications;
	internal int m_MultiSelectMode;
	internal int m_ShiftStep;
	internal CTListSubject m_Subject;
	internal CTListWin m_TLW;
	internal int m_TriggerEvents;
	internal int m_ViewStyle;
	internal int m_ViewStyleEx;
	internal WELRONEX.TList.WheelScrollStyle m_WheelScrollStyle;
	internal int m_bAllowChangeHierarchy;
	internal int m_bConvertTabsToCols;
	internal int m_bTextBoxEditMode;
	internal short m_defColDelimiter;
	internal TTList* m_pSelf;
	internal CTLTree* m_pTree;
	internal CTLView* m_pTreeCtrl;
	internal CTreeItem* m_ptrClickData;
	internal TTList m_treeList;
	internal int m_uStyleEx;
	internal struct XMarkSize { internal int width; internal int height; }
}

internal unsafe partial struct TTList
{
	internal int miGridItemHt;
	internal int GetItemAlwaysHidden(CTreeItem* a0) => default;
	internal int GetItemExpandEx(CTreeItem* a0) => default;
	internal int GetItemIsVirtual(CTreeItem* a0) => default;
	internal int GetItemVirtualCount(CTreeItem* a0) => default;
	internal short GetTreeItemInt(CTreeItem* a0, int a1) => default;
	internal int GetTreeItemLong(CTreeItem* a0, int a1) => default;
	internal short GetTreeItemType(CTreeItem* a0) => default;
	internal float GetVirtItemHeight(int a0) => default;
	internal int RegisterControlEnvironment(short a0) => default;
	internal void SetItemAlwaysHidden(CTreeItem* a0, int a1) { }
	internal ushort SetItemExpandEx(CTreeItem* a0, int a1) => default;
	internal ushort SetItemFloat(CTreeItem* a0, float a1) => default;
	internal ushort SetItemInt(CTreeItem* a0, short a1) => default;
	internal ushort SetItemIsVirtual(CTreeItem* a0, int a1) => default;
	internal ushort SetItemLong(CTreeItem* a0, int a1) => default;
	internal ushort SetItemSortInfo(CTreeItem* a0, CAttribute* a1, short a2) => default;
	internal ushort SetItemSorted(CTreeItem* a0, int a1) => default;
	internal ushort SetItemVirtualCount(CTreeItem* a0, int a1) => default;
	internal ushort SetTListItemSortMethod(CTreeItem* a0, short a1, int a2) => default;
	internal ushort SetTListItemSortStyle(CTreeItem* a0, short a1, int a2) => default;
	internal ushort SetVirtItemHeight(int a0, float a1) => default;
	internal int iGetItemState(CTreeItem* a0) => default;
}

internal unsafe partial struct CTLView
{
	internal int CheckMoveOperation(int a0, int a1, int a2) => default;
	internal void ClearDropHighlight(int a0) { }
	internal CTreeItem* GetTreeItem(int a0) => default;
	internal int IsVirtualItem(int a0, int a1) => default;
	internal void MoveFocusToCellAbove(int a0, bool a1) { }
	internal void MoveFocusToCellBelow(int a0, bool a1) { }
	internal void MoveFocusToNextCell(int a0, bool a1) { }
	internal void MoveFocusToPrevCell(int a0, bool a1) { }
	internal bool PrepareCellNavigation(int a0) => default;
}

internal partial struct CTLTree
{
	internal int m_lType;
}

internal partial struct CTreeItem
{
	internal int GetItemSortMethod(short a0) => default;
	internal bool IsSorted() => default;
	internal int get_SortStyle(short a0) => default;
}

internal unsafe partial struct CTListGrid
{
	internal bool mDragColsAllow;
	internal uint mGridLines3DLightColor;
	internal uint mGridLines3DShadowColor;
	internal int mGridLines3DStyle;
	internal int mGridLinesStyle;
	internal int mIsVisible;
	internal uint mclrBackColor_Bkg;
	internal CColDefs* mcols;
	internal CCellDef* mdefColTitlesCell;
	internal CCellDef* mdefGridCell;
	internal float mdefaultRowHt;
	internal int mhasTitleColumn;
	internal int mhasTitleLine;
	internal int miActivationMode;
	internal int miAllowResizing;
	internal int miAutoFillColTitles;
	internal int miAutoFillRowTitles;
	internal int miBorderStyle;
	internal int miCellAutoSizeFlags;
	internal int miNumIndentCols;
	internal int miSelectionMode;
}

internal unsafe partial struct CColDef
{
	internal void* ai;
	internal CValue* cv;
	internal int m_bVisible;
	internal float m_lWidth;
	internal CCellDef* m_pCellDef;
	internal CValue* m_pValue;
	internal CAttribute* mattr;
}

internal partial struct CColDefs
{
	internal int k;
	internal int mcount;
}

internal partial struct CEdObjComboItems
{
	internal int acy;
	internal int adi;
	internal int adk;
	internal int adp;
	internal int adq;
	internal CComboMirror ads;
}

internal partial struct CLevelDefs
{
	internal int f;
}

internal partial struct CTLShowTooltip
{
	internal byte bCancel;
	internal int lItemIndex;
	internal CTltpData tooltip;
}

internal partial struct CValues
{
	internal int az;
	internal int cp;
}

internal unsafe partial struct CValue
{
	internal CAttribute* r;
}

internal unsafe partial struct CAttribute
{
	internal char* m_pName;
}
