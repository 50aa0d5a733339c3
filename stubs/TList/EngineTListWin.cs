// Stand-in for the tree-list's native engine as the managed wrappers call it: the entry points the control
// calls by bare name (ListWin_*, LstWin*, LWin*, __CTList*, TListView_*, MsgWin_On*, CTListCtrl_*, Win32).
// Neutral results (0, false, null), no logic. The Win32 message and key constants keep their Windows values.
// The native control and the native licence object are real allocations of zeroed memory, so the wrappers'
// own branches run; the licence object always answers "not licensed".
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
	internal static unsafe CTListGrid* __CTList_get_ActiveGrid(CTList* a0) => default;
	internal static unsafe int __CTList_get_HasSubItems(CTList* a0, int a1) => default;
	internal static unsafe CTreeItem* __CTList_get_ItemAt(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemFromPtr(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemMark(CTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe Multiline __CTList_get_ItemMultiLine(CTList* a0, CTreeItem* a1) => default;
	internal static unsafe int __CTList_get_ItemPicValue(CTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ItemPMPicType __CTList_get_ItemPMPicType(CTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTreeItem* __CTList_get_Items(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_ItemWhichBit(CTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int __CTList_get_ListCountEx(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_MarkPictures(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_MarkTag(CTList* a0, int a1) => default;
	internal static unsafe int __CTList_get_Shift(CTList* a0, CTreeItem* a1) => default;
	internal static unsafe ushort __CTList_put_Expand(CTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort __CTList_put_ItemMark(CTList* a0, CTreeItem* a1, byte a2) => default;
	internal static unsafe ushort __CTList_put_ItemMultiLine(CTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort __CTList_put_ItemPMPicType(CTList* a0, CTreeItem* a1, short a2) => default;
	internal static unsafe ushort __CTList_put_MarkedItemsAlwaysHidden(CTList* a0, short a1, int a2) => default;
	internal static unsafe ushort __CTList_put_SelectEx(CTList* a0, int a1, int a2) => default;
	internal static unsafe ushort __CTList_set_Indent(CTList* a0, CTreeItem* a1, short a2) => default;
	internal static unsafe void __CTList_set_ItemPicValue(CTList* a0, CTreeItem* a1, int a2) { }
	internal static unsafe void __CTList_set_MarkPictures(CTList* a0, short a1, int a2) { }
	internal static unsafe ushort __CTList_set_Shift(CTList* a0, CTreeItem* a1, short a2) => default;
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
	/// <summary>
	/// This stub ignores the handle and does nothing, whereas Win32 DestroyWindow destroys the
	/// window, sends it WM_DESTROY and WM_NCDESTROY, and returns whether it succeeded.
	/// </summary>
	internal static unsafe void DestroyWindow(HWND__* a0) { }
	internal static unsafe int fnFakeWmFixGridString() => default;
	internal static unsafe object get_ListEx(int a0) => default;
	/// <summary>
	/// This stub always returns 0, so every handle reads as "not a window", whereas Win32 IsWindow
	/// returns nonzero when the handle names an existing window.
	/// </summary>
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
	/// <summary>
	/// This stub drops the message and returns nothing, whereas Win32 SendMessageW calls the target
	/// window's procedure, waits for it to finish and returns its result.
	/// </summary>
	internal static unsafe void SendMessageW(HWND__* a0, uint a1, uint a2, int a3) { }
	internal static unsafe void set_ItemHasGrid(int a0, bool a1) { }
	internal static unsafe void set_ListEx(int a0, string a1) { }
	internal static unsafe CAttribute* TLA_INVPICTURE;
	internal static unsafe CAttribute* TLA_PICTURE;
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
	internal const int WM_SIZE = 0x05;
	internal const int WM_PAINT = 0x0F;
	internal const int WM_NCCALCSIZE = 0x83;
	internal const int WM_NCHITTEST = 0x84;
	// The native control is a real allocation of zeroed memory (32-bit addressable, as the code keeps
	// pointers in ints), larger than the highest offset the wrappers read (2056); freed on destroy.
	internal static unsafe CTListCtrl* LstWinCreate(TDemoAndLicense* a0, IEventSinkMG a1, IBridgeSinkMG a2, IRedrawMG a3) => (CTListCtrl*)Module1.calloc(4096, 1);
	internal static unsafe void LstWinDestroy(CTListCtrl* a0) => Module1.free(a0);
	internal static unsafe ushort __CTListSubject_set_HasGrid(CTListCtrl* a0, int a1) => default;
	internal static unsafe bool MsgWin_OnPaint(CTListCtrl* a0, uint a1, int a2) => default;
	internal static unsafe void MsgWin_OnSize(CTListCtrl* a0, uint a1, int a2) { }
	internal static unsafe void LWinCaptViewCalcSizeNC(CTListCaptionView* a0, uint a1, int a2) { }
	internal static unsafe void LWinCaptViewHitTestNC(CTListCaptionView* a0, int a1) { }
	internal static unsafe bool MsgWin_OnLButtonDown(CTListCtrl* a0, int a1, int a2) => default;
	internal static unsafe void MsgWin_OnLButtonUp(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void MsgWin_OnRButtonDown(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void MsgWin_OnRButtonUp(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void MsgWin_OnMButtonDown(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe void MsgWin_OnMButtonUp(CTListCtrl* a0, int a1, int a2) { }
	internal static unsafe ushort ListWin_AddItem(TTList* a0, char* a1, int a2) => default;
	internal static unsafe ushort ListWin_InsertItem(TTList* a0, int a1, char* a2) => default;
	internal static unsafe int ListWin_ItemByXY(TTList* a0, int a1, int a2, int a3) => default;
	internal static unsafe TSafeTreeBuffer* ListWin_ItemsToBuffer(TTList* a0, int a1, int a2) => default;
	internal static unsafe ushort ListWin_ItemsFromBuffer(TTList* a0, int a1, int a2, TSafeTreeBuffer* a3) => default;
	internal static unsafe char* ListWin_ItemsToString(TTList* a0, int a1, int a2) => default;
	internal static unsafe int ListWin_UpdateDropTarget(TTList* a0, int a1, int a2) => default;
	internal static unsafe bool ListWin_StartEditFromPrevCell(TTList* a0) => default;
	/// <summary>
	/// This stub always returns 0, as if no window had the keyboard focus, whereas Win32 GetFocus
	/// returns the handle of the focused window in the calling thread's message queue, or NULL if
	/// there is none.
	/// </summary>
	internal static unsafe int GetFocus() => default;
	internal static unsafe bool IsCapturing(CTLView* a0) => default;
	internal static unsafe int LoadableMouseCursor_IsLoaded(CMouseCursorLoader* a0) => default;
	internal static unsafe System.Drawing.Image GImgObjToImg(int a0) => default;
	internal static unsafe int ImgToGImgObj(System.Drawing.Image a0) => default;
	internal static unsafe void delete(void* a0) => Module1.delete(a0);
	internal static unsafe CValues* ListWin_GetOrCreateValues(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CLevelDefs* ListWin_GetOrCreateLevelDefs(TTList* a0) => default;
	internal static unsafe CTListGrid* ListWin_GetOrCreateGrid(TTList* a0, CTreeItem* a1) => default;
}
}

// The native licence object and the native item buffer that the licence and data-object classes hold.
// The licence always answers "not licensed": it is zeroed memory, holds no key and makes none.
partial class Module1
{
	internal static unsafe TDemoAndLicense* LIC_CreateLicense(char* a0) => (TDemoAndLicense*)calloc(64, 1);
	internal static unsafe char* LIC_GetLicenseKey(TDemoAndLicense* a0) => default;
	internal static unsafe void LIC_ReleaseLicense(TDemoAndLicense* a0) => free(a0);
	internal static unsafe byte[] TreeBuffer_ToBytes(TSafeTreeBuffer* a0) => default;
	internal static unsafe TSafeTreeBuffer* TreeBuffer_FromBytes(byte[] a0) => default;
	internal static unsafe void TreeBuffer_Release(TSafeTreeBuffer* a0) { }
	internal static unsafe int ksk(CVariant* a0) => default;
}
