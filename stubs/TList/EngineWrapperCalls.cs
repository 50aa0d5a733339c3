// Stand-in for the tree-list's native engine as the managed wrappers call it: the native functions and globals of
// Module1 that only the wrappers name.
// Neutral results (0, false, null), no logic.
internal partial class Module1
{
	internal static unsafe CAttribute* AttrActivatable;
	internal static unsafe CAttribute* AttrAlignment;
	internal static unsafe CAttribute* AttrBackColor;
	internal static unsafe CAttribute* AttrBorderColor;
	internal static unsafe CAttribute* AttrBorderStyle;
	internal static unsafe CAttribute* AttrCheckboxValue;
	internal static unsafe CAttribute* AttrEditable;
	internal static unsafe CAttribute* AttrEditableStartOptions;
	internal static unsafe CAttribute* AttrEditStyle;
	internal static unsafe CAttribute* AttrFont3D;
	internal static unsafe CAttribute* AttrFontShadowColor;
	internal static unsafe CAttribute* AttrFontShadowSelectedColor;
	internal static unsafe CAttribute* AttrForeColor;
	internal static unsafe CAttribute* AttrGradientColorFrom;
	internal static unsafe CAttribute* AttrGradientColorTo;
	internal static unsafe CAttribute* AttrGradientStyle;
	internal static unsafe CAttribute* AttrKeyboardNavigation;
	internal static unsafe CAttribute* AttrInnerBackColor;
	internal static unsafe CAttribute* AttrInnerBorderColor;
	internal static unsafe CAttribute* AttrInnerBorderStyle;
	internal static unsafe CAttribute* AttrInnerGradientColorFrom;
	internal static unsafe CAttribute* AttrInnerGradientColorTo;
	internal static unsafe CAttribute* AttrInnerGradientStyle;
	internal static unsafe CAttribute* AttrMarginBottom;
	internal static unsafe CAttribute* AttrMarginLeft;
	internal static unsafe CAttribute* AttrMarginRight;
	internal static unsafe CAttribute* AttrMarginTop;
	internal static unsafe CAttribute* AttrPicture;
	internal static unsafe CAttribute* AttrPictureAlignment;
	internal static unsafe CAttribute* AttrPictureSelected;
	internal static unsafe CAttribute* AttrRTFStyle;
	internal static unsafe CAttribute* AttrSelBackColor;
	internal static unsafe CAttribute* AttrSelBorderColor;
	internal static unsafe CAttribute* AttrSelBorderStyle;
	internal static unsafe CAttribute* AttrSelectable;
	internal static unsafe CAttribute* AttrSelForeColor;
	internal static unsafe CAttribute* AttrTag;
	internal static unsafe CAttribute* AttrTextAlignment;
	internal static unsafe CAttribute* AttrTree;
	internal static unsafe int cea;
	internal static unsafe int ceb;
	internal static unsafe int cec;
	internal static unsafe int ced;
	internal static unsafe int cee;
	internal static unsafe CGrid* ColDef_GetGrid(CColDef* a0) => default;
	internal static unsafe int ColDef_GetItemIndex(CColDef* a0) => default;
	internal static unsafe CCellDef* ColDef_GetOrCreateCellDef(CColDef* a0) => default;
	internal static unsafe CValue* ColDef_GetOrCreateValue(CColDef* a0) => default;
	internal static unsafe void ColDef_SetWidth(CColDef* a0, int a1) { }
	internal static unsafe CFontX* CellDef_GetFontX(CCellDef* a0) => default;
	internal static unsafe void CellDef_SetFont(CCellDef* a0, System.Drawing.Font a1) { }
	internal static unsafe void CellDef_SetFontX(CCellDef* a0, CFontX* a1) { }
	internal static unsafe CEdObjComboItem* ComboItems_Add(CEdObjComboItems* a0, CVariant* a1) => default;
	internal static unsafe void CValues_RemoveAttribute(CValues* a0, CAttribute* a1) { }
	internal static unsafe CValue* CValues_GetOrCreateValue(CValues* a0, CAttribute* a1) => default;
	internal static unsafe void CValues_SetAttribute(CValues* a0, CAttribute* a1, CVariant* a2) { }
	internal static unsafe void CValues_SetEnum(CValues* a0, CAttribute* a1, int a2, int a3) { }
	internal static unsafe string fcz(int a0) => default;
	internal static unsafe int fdd(System.Drawing.Image a0) => default;
	internal static unsafe void fry(CFontWrapperX* a0) { }
	internal static unsafe void fsc(CFontWrapperX* a0, float a1) { }
	internal static unsafe void fsf(CFontWrapperX* a0, string a1) { }
	internal static unsafe void ftv(uint a0, int a1) { }
	internal static unsafe CLevelDef* LevelDefs_GetOrCreateLevelDef(CLevelDefs* a0, int a1) => default;
	internal static unsafe CCellDef* GetCellDefForItem(TTListItemValue* a0, int a1) => default;
	internal static unsafe CCellDef* GetOrCreateCellDefForItem(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort Grid_DeselectItem(CTListGrid* a0, CTLTreeItem* a1) => default;
	internal static unsafe int Grid_GetItemIndex(CTListGrid* a0, CTLTreeItem* a1) => default;
	internal static unsafe bool Grid_IsItemSelected(CTListGrid* a0, CTLTreeItem* a1) => default;
	internal static unsafe ushort Grid_SelectItem(CTListGrid* a0, CTLTreeItem* a1) => default;
	internal static unsafe void Grid_SetColZeroWidth(CGrid* a0, int a1) { }
	internal static unsafe CEdObjSpin* gst(WELRONEX.TList.TListCellDef a0, int a1) => default;
	internal static unsafe CEdObjSpin* gsu(WELRONEX.TList.TListCellDef a0, int a1, int a2) => default;
	internal static unsafe CEdObjCheckbox* gsv(WELRONEX.TList.TListCellDef a0, int a1) => default;
	internal static unsafe CEdObjCheckbox* gsw(WELRONEX.TList.TListCellDef a0, int a1, int a2) => default;
	internal static unsafe CEdObjTextbox* gsx(WELRONEX.TList.TListCellDef a0, int a1) => default;
	internal static unsafe CEdObjTextbox* gsy(WELRONEX.TList.TListCellDef a0, int a1, int a2) => default;
	internal static unsafe CEdObjCombobox* gsz(WELRONEX.TList.TListCellDef a0, int a1) => default;
	internal static unsafe CEdObjCombobox* gta(WELRONEX.TList.TListCellDef a0, int a1, int a2) => default;
	internal static unsafe CEdObjDateTime* gtb(WELRONEX.TList.TListCellDef a0, int a1) => default;
	internal static unsafe CEdObjDateTime* gtc(WELRONEX.TList.TListCellDef a0, int a1, int a2) => default;
	internal static unsafe CTreeItem* gtq(CTListGrid* a0) => default;
	internal static unsafe ushort gyw(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzb(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzc(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzd(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gze(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzf(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzg(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort gzh(CTListSubject* a0, uint a1) => default;
	internal static unsafe void gzi(CTListSubject* a0, short a1, int a2) { }
	internal static unsafe void hcu(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hcv(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hcw(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hcx(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hcy(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hcz(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hda(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hdb(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void hdd(CEdObjCombobox* a0, int a1) { }
	internal static unsafe void heg(CEdObjComboItem* a0, int a1) { }
	internal static unsafe void hei(CEdObjComboItem* a0, int a1) { }
	internal static unsafe uint hej(CEdObjComboItem* a0) => default;
	internal static unsafe void hek(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe uint hel(CEdObjComboItem* a0) => default;
	internal static unsafe void hem(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe uint hen(CEdObjComboItem* a0) => default;
	internal static unsafe void heo(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe uint hep(CEdObjComboItem* a0) => default;
	internal static unsafe void heq(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe WELRONEX.TList.PicAlignment her(CEdObjComboItem* a0) => default;
	internal static unsafe void hes(CEdObjComboItem* a0, short a1) { }
	internal static unsafe WELRONEX.TList.TextAlignment het(CEdObjComboItem* a0) => default;
	internal static unsafe void heu(CEdObjComboItem* a0, short a1) { }
	internal static unsafe WELRONEX.TList.CellAlignment hev(CEdObjComboItem* a0) => default;
	internal static unsafe void hew(CEdObjComboItem* a0, short a1) { }
	internal static unsafe WELRONEX.TList.BorderStyle hex(CEdObjComboItem* a0) => default;
	internal static unsafe void hey(CEdObjComboItem* a0, short a1) { }
	internal static unsafe uint hez(CEdObjComboItem* a0) => default;
	internal static unsafe void hfa(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe WELRONEX.TList.GradientStyle hfb(CEdObjComboItem* a0) => default;
	internal static unsafe void hfc(CEdObjComboItem* a0, short a1) { }
	internal static unsafe uint hfd(CEdObjComboItem* a0) => default;
	internal static unsafe void hfe(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe uint hff(CEdObjComboItem* a0) => default;
	internal static unsafe void hfg(CEdObjComboItem* a0, uint a1) { }
	internal static unsafe void hgo(CEdObjComboItems* a0, int a1) { }
	internal static unsafe void hzc(CTLScrolls* a0, uint a1) { }
	internal static unsafe uint hzd(CTLScrolls* a0) => default;
	internal static unsafe uint hzf(CTLScrolls* a0) => default;
	internal static unsafe void hzg(CTLScrolls* a0, uint a1) { }
	internal static unsafe uint hzh(CTLScrolls* a0) => default;
	internal static unsafe uint hzj(CTLScrolls* a0) => default;
	internal static unsafe void imx(TTList* a0) { }
	internal static unsafe bool imy(TTList* a0, int a1) => default;
	internal static unsafe int inb(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe WELRONEX.TList.SortMethod Item_GetSortMethod(CTreeItem* a0, int a1) => default;
	internal static unsafe int Item_GetSortStyle(CTreeItem* a0, int a1) => default;
	internal static unsafe ushort jgk(CTListSubject* a0, uint a1) => default;
	internal static unsafe ushort jgw(CTListSubject* a0, int a1) => default;
	internal static unsafe ushort jgy(CTListSubject* a0, int a1) => default;
	internal static unsafe ushort jha(CTListSubject* a0, int a1) => default;
	internal static unsafe ushort jhc(CTListSubject* a0, int a1) => default;
	internal static unsafe void LIC_WriteTimeMark(int a0) { }
	internal static unsafe TTList* ListGrid_GetTList(CTListGrid* a0) => default;
	internal static unsafe int TLC_CDT_ITEM;
	internal static unsafe int TLC_CDT_ITEM_INNERCELL;
	internal static unsafe bool TLIis_gcell_sel(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe ushort TLIreset_gcell_sel(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe ushort TLIset_gcell_sel(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe ushort TList_ExpandItem(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int TList_iItemWasWh(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int TList_ItemBM(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int TList_ItemExpanded(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int TList_ItemIndent(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe bool TList_ItemSelected(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int TList_ItemVisible(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe int TList_m_bVirtualParent(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe ushort TList_AddItemRelative(TTList* a0, char* a1, short a2, int a3, int a4, CTreeItem** a5) => default;
	internal static unsafe CTLTreeItem* TList_pTLParTLTI(CTreeItem* a0) => default;
	internal static unsafe CTLTree* TList_pTLTreeWh(CTreeItem* a0) => default;
	internal static unsafe ushort TList_SelectItem(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort TList_SetItemSorted(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort TList_SetItemSortKey(TTList* a0, CTreeItem* a1, CAttribute* a2, int a3) => default;
	internal static unsafe ushort TList_SetItemSortMethod(TTList* a0, CTreeItem* a1, int a2, int a3) => default;
	internal static unsafe ushort TList_SetItemSortStyle(TTList* a0, CTreeItem* a1, int a2, int a3) => default;
	internal static unsafe ushort TList_SetVirtualCount(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe ushort TList_SetVirtualParent(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int TList_VirtualCount(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTreeItem* TreeItem_GetNext(CTreeItem* a0) => default;
	internal static unsafe CTreeItem* TreeItem_GetPrev(CTreeItem* a0) => default;
	internal static unsafe CTLTreeItem* TreeItem_GetTreeParent(CTreeItem* a0) => default;
	internal static unsafe bool TreeItem_IsSorted(CTreeItem* a0) => default;
	internal static unsafe TTListItemValue* TreeItem_m_pValue(CTreeItem* a0) => default;
	internal static unsafe int vkCellDefCheckbox;
	internal static unsafe int vkCellDefHeld;
	internal static unsafe int vkCellDefImage;
	internal static unsafe int vkCellDefItem;
	internal static unsafe object WideToString(char* a0) => default;
}
