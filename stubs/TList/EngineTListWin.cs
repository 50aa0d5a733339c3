// Stand-in for the tree-list's native engine as the managed wrappers call it: the entry points the control
// calls by bare name (ListWin_*, LstWin*, LWin*, __CTList*, TListView_*, MsgWin_On*, CTListCtrl_*, Win32).
// Neutral results (0, false, null), no logic. The Win32 message and key constants keep their Windows values.
namespace WELRONEX.TList
{
partial class TListWin
{
	internal const int VK_TAB = 0x09;
	internal const int WM_KEYDOWN = 0x100;
	internal const int WM_KEYUP = 0x101;
	internal const int WM_COMMAND = 0x111;
	internal const int WM_TIMER = 0x113;
	internal const int WM_HSCROLL = 0x114;
	internal const int WM_VSCROLL = 0x115;
	internal const int WM_CTLCOLOREDIT = 0x133;
	internal const int WM_ERASEBKGND = 0x14;
	internal const int WM_CANCELMODE = 0x1F;
	internal const int WM_SETCURSOR = 0x20;
	internal const int VK_PRIOR = 0x21;
	internal const int VK_NEXT = 0x22;
	internal const int VK_LEFT = 0x25;
	internal const int VK_UP = 0x26;
	internal const int VK_RIGHT = 0x27;
	internal const int VK_DOWN = 0x28;
	internal const int WM_DRAWITEM = 0x2B;
	internal const int WM_MEASUREITEM = 0x2C;
	internal const int WM_NOTIFY = 0x4E;
	internal const int WM_NCPAINT = 0x85;
	internal static unsafe CTListGrid* __CTList_get_ActiveGrid(int a0) => default;
	internal static unsafe int __CTList_get_HasSubItems(int a0, int a1) => default;
	internal static unsafe CTreeItem* __CTList_get_ItemAt(int a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemFromPtr(int a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemMark(int a0, CTreeItem* a1, int a2) => default;
	internal static unsafe Multiline __CTList_get_ItemMultiLine(int a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemPicValue(int a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ItemPMPicType __CTList_get_ItemPMPicType(int a0, int a1) => default;
	internal static unsafe CTreeItem* __CTList_get_Items(int a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemWhichBit(int a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int __CTList_get_ListCountEx(int a0, int a1) => default;
	internal static unsafe int __CTList_get_MarkPictures(int a0, int a1) => default;
	internal static unsafe int __CTList_get_MarkTag(int a0, int a1) => default;
	internal static unsafe int __CTList_get_Shift(int a0, CTreeItem* a1) => default;
	internal static unsafe ushort __CTList_put_Expand(int a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort __CTList_put_ItemMark(int a0, CTreeItem* a1, byte a2) => default;
	internal static unsafe ushort __CTList_put_ItemMultiLine(int a0, int a1, int a2) => default;
	internal static unsafe ushort __CTList_put_ItemPMPicType(int a0, int a1, short a2) => default;
	internal static unsafe ushort __CTList_put_MarkedItemsAlwaysHidden(int a0, short a1, int a2) => default;
	internal static unsafe ushort __CTList_put_SelectEx(int a0, int a1, int a2) => default;
	internal static unsafe TError __CTList_set_Indent(int a0, CTreeItem* a1, short a2) => default;
	internal static unsafe void __CTList_set_ItemPicValue(int a0, CTreeItem* a1, int a2) { }
	internal static unsafe void __CTList_set_MarkPictures(int a0, short a1, int a2) { }
	internal static unsafe TError __CTList_set_Shift(int a0, CTreeItem* a1, short a2) => default;
	internal static unsafe int __CTListSubject_get_BackPicture(CTListCtrl* a0) => default;
	internal static unsafe uint __CTListSubject_get_DefItemCellBackColor(CTListCtrl* a0) => default;
	internal static unsafe uint __CTListSubject_get_DefItemCellBorderColor(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_HasGrid(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_ImageStretch(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_ItemImageDefHeight(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_ItemImageDefWidth(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_MarkedItemsAlwaysHidden(CTListCtrl* a0, byte a1) => default;
	internal static unsafe int __CTListSubject_get_NoPictureRoot(CTListCtrl* a0) => default;
	internal static unsafe PicInMultiLine __CTListSubject_get_PicInMultiLine(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureClosed(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureInverted(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureLeaf(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureMark(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureMinus(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureOpen(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PicturePalette(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PicturePlus(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureRoot(CTListCtrl* a0) => default;
	internal static unsafe int __CTListSubject_get_PictureType(CTListCtrl* a0) => default;
	internal static unsafe uint __CTListSubject_get_TreeLinesShadowColor(CTListCtrl* a0) => default;
	internal static unsafe void __CTListSubject_set_BackPicture(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_DefItemCellBackColor(CTListCtrl* a0, uint a1) { }
	internal static unsafe void __CTListSubject_set_DefItemCellBorderColor(CTListCtrl* a0, uint a1) { }
	internal static unsafe ushort __CTListSubject_set_ImageStretch(CTListCtrl* a0, int a1) => default;
	internal static unsafe ushort __CTListSubject_set_ItemImageDefHeight(CTListCtrl* a0, int a1, int a2) => default;
	internal static unsafe ushort __CTListSubject_set_ItemImageDefWidth(CTListCtrl* a0, int a1, int a2) => default;
	internal static unsafe ushort __CTListSubject_set_NoPictureRoot(CTListCtrl* a0, int a1) => default;
	internal static unsafe ushort __CTListSubject_set_PicInMultiLine(CTListCtrl* a0, short a1, int a2) => default;
	internal static unsafe void __CTListSubject_set_PictureClosed(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureInverted(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureLeaf(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureMark(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureMinus(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureOpen(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PicturePalette(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PicturePlus(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void __CTListSubject_set_PictureRoot(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe ushort __CTListSubject_set_PictureType(CTListCtrl* a0, short a1, int a2) => default;
	internal static unsafe void __CTListSubject_set_TreeLinesShadowColor(CTListCtrl* a0, uint a1) { }
	internal static unsafe void CTListCtrl_ClearVariantProps(CTListCtrl* a0) { }
	internal static unsafe int CTListCtrl_IsFiringEvent(CTListCtrl* a0) => default;
	internal static unsafe void CTListCtrl_ShowAbout(CTListCtrl* a0) { }
	internal static unsafe void DestroyWindow(HWND__* a0) { }
	internal static unsafe int fnFakeWmFixGridString() => default;
	internal static unsafe object get_ListEx(int a0) => default;
	internal static unsafe int IsWindow(HWND__* a0) => default;
	internal static unsafe int ListWin_BMIsValid(TTList* a0, int a1) => default;
	internal static unsafe int ListWin_BMToIndexMethod(TTList* a0, int a1) => default;
	internal static unsafe int ListWin_CItemGetParent(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void ListWin_ClearControl(TTList* a0) { }
	internal static unsafe void ListWin_ExpandToLevel(TTList* a0, int a1) { }
	internal static unsafe char* ListWin_FullPath(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe ushort ListWin_ItemEdit(TTList* a0, CTreeItem* a1, short a2) => default;
	internal static unsafe CTreeItem* ListWin_ItemFirstChildFromIndex(TTList* a0, int a1) => default;
	internal static unsafe CTreeItem* ListWin_ItemFromIndex(TTList* a0, int a1) => default;
	internal static unsafe CTreeItem* ListWin_ItemFromIndexEx(TTList* a0, int a1) => default;
	internal static unsafe bool ListWin_ItemIsSelectedMN(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int ListWin_ItemIsVisible(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTreeItem* ListWin_ItemNextSibling(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int ListWin_ItemParentEx(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe ushort ListWin_ItemSelect(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int ListWin_ItemToIndex(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe bool ListWin_MoveToNextTabItem(TTList* a0, bool a1) => default;
	internal static unsafe void ListWin_TellTextboxEditMode(TTList* a0, CTreeItem* a1, int a2, int a3) { }
	internal static unsafe void LstWinAssignHandle(CTListCtrl* a0, int a1) { }
	internal static unsafe void LstWinGotFocus(CTListCtrl* a0, int a1) { }
	internal static unsafe void LstWinLoseFocus(CTListCtrl* a0) { }
	internal static unsafe void LWinCaptViewPaintNC(CTListCaptionView* a0) { }
	internal static unsafe void LWinDeassignHandle(CTListCtrl* a0) { }
	internal static unsafe void LWinHandleTimer(CTListCtrl* a0, uint a1) { }
	internal static unsafe bool MsgWin_OnCommand(CTListCtrl* a0, uint a1, int a2) => default;
	internal static unsafe bool MsgWin_OnDrawItem(CTListCtrl* a0, int a1, tagDRAWITEMSTRUCT* a2) => default;
	internal static unsafe int MsgWin_OnEditCtrlColor(CTListCtrl* a0, uint a1, int a2) => default;
	internal static unsafe bool MsgWin_OnMeasureItem(CTListCtrl* a0, int a1, tagMEASUREITEMSTRUCT* a2) => default;
	internal static unsafe void MsgWin_OnNotify(CTListCtrl* a0, uint a1, int a2) { }
	internal static unsafe void SendMessageW(HWND__* a0, uint a1, uint a2, int a3) { }
	internal static unsafe void set_ItemHasGrid(int a0, bool a1) { }
	internal static unsafe void set_ListEx(int a0, string a1) { }
	internal static unsafe int TLA_INVPICTURE;
	internal static unsafe int TLA_PICTURE;
	internal static unsafe int TLIC_STATFLAG_WINSORTING;
	internal static unsafe ushort TList_ItemDelAll(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe HWND__* TListView_GetEditWindow(TTList* a0) => default;
	internal static unsafe bool TListView_IsWindow(TTList* a0, HWND__* a1) => default;
	internal static unsafe void TListView_RefreshItems(TTList* a0, int a1, int a2) { }
	internal static unsafe ushort TListView_RemoveItem(TTList* a0, int a1) => default;
	internal static unsafe int TListView_TranslateIndex(TTList* a0, int a1, int a2, int a3) => default;
	internal static unsafe void TListView_Update(TTList* a0) { }
	internal static unsafe CTreeItem* TreeItem_GetParent(CTreeItem* a0) => default;
	internal static unsafe void TTList_HScrollHandler(TTList* a0, uint a1, ushort a2) { }
	internal static unsafe void TTList_VScrollHandler(TTList* a0, uint a1, ushort a2) { }
}
}
