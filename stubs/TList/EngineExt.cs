// Stand-in for the tree-list's native engine as the managed wrappers call it: the EXT, TListNative and
// TListStatus entry points.
// Neutral results (0, false, null), no logic; the error codes and edit-change bits are constants.
namespace WELRONEX.TList
{
internal static partial class EXT
{
	internal static unsafe CAttribute* A_GChecked;
	internal static unsafe CAttribute* A_GGrayed;
	internal static unsafe CCellDef* C2CD(CColDef* a0) => default;
	internal static unsafe CValue* C2CV(CColDef* a0) => default;
	internal static unsafe void CCHNN(CValue* a0) { }
	internal static unsafe CColDef* COL(CColDefs* a0, int a1) => default;
	internal static unsafe int Convert_ExtSelOpts_To_InerSelOpts(int a0) => default;
	internal static unsafe GridSelectionOptions Convert_InerSelOpts_To_ExtSelOpts(int a0) => default;
	internal static unsafe SortingStyle Convert_TLSortS_To_BasSortS(int a0) => default;
	internal static unsafe void CSETN(CValue* a0, CVariant* a1) { }
	internal static unsafe void DeleteColDefValue(CColDef* a0) { }
	internal static unsafe void EGRV(CTListGrid* a0, int a1, int a2) { }
	internal static unsafe void ExtCreateTipWindow(CGrid* a0) { }
	internal static unsafe TTList* gDisp(CTListGrid* a0) => default;
	internal static unsafe CAttribute* GetAttributeFromStringMG(string a0) => default;
	internal static unsafe System.Drawing.Color GetColorEx(uint a0) => default;
	internal static unsafe int GMINSEO(CTListGrid* a0) => default;
	internal static unsafe void GMINTRL(CTListGrid* a0, int a1) { }
	internal static unsafe void GMSEO(CTListGrid* a0, int a1) { }
	internal static unsafe CCellDef* GR(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe CCellDef* GRCD(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe CValue* GRC(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe CValue* GRV(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe CTreeItem* ITEMROW(CTListGrid* a0, int a1) => default;
	internal static unsafe int MSCOREXY(CTListGrid* a0, int a1) => default;
	internal static unsafe ushort TLGACT(TTList* a0, CTListGrid* a1, int a2, int a3) => default;
	internal static unsafe int TLGCX(TTList* a0, CTListGrid* a1) => default;
	internal static unsafe int TLGCY(TTList* a0, CTListGrid* a1) => default;
	internal static unsafe float TLGGETH(CGrid* a0) => default;
	internal static unsafe int TLGGETTW(CGrid* a0) => default;
	internal static unsafe CAttribute* TLGIC2A(CTListGrid* a0, int a1) => default;
	internal static unsafe int TLGITOY(CTListGrid* a0, int a1) => default;
	internal static unsafe int TLGOITEM(CTListGrid* a0) => default;
	internal static unsafe int TLGROWS(CTListGrid* a0) => default;
	internal static unsafe ushort TLGRIDSK(TTList* a0, CTreeItem* a1, CAttribute* a2, int a3) => default;
	internal static unsafe void TLGSETH(CGrid* a0, float a1) { }
	internal static unsafe void TLGSETTH(CGrid* a0, float a1) { }
	internal static unsafe int TLGYTOI(CTListGrid* a0, int a1) => default;
	internal static unsafe ushort TLISGRID(TTList* a0, CTreeItem* a1, int a2, int a3) => default;
	internal static void TList_ThrowException(ushort a0) => Module1.TList_ThrowException(a0);
	internal static unsafe float TLNGETH(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void TLNSETH(TTList* a0, CTreeItem* a1, float a2) { }
	internal static unsafe int TLSGRIDSO(CTreeItem* a0, int a1) => default;
	internal static unsafe ushort TLSGRIDSS(TTList* a0, CTreeItem* a1, int a2, int a3) => default;
	internal static unsafe int TLSSGMT(CTreeItem* a0, int a1) => default;
	internal static unsafe ushort TLSSTOT(TTList* a0, CTreeItem* a1, int a2) => default;
}
internal static partial class TListNative
{
	internal static unsafe ushort add_sel_cell(CTListGrid* a0, int a1, int a2) => default;
	internal static unsafe ushort add_sel_rw(CTListGrid* a0, int a1) => default;
	internal static unsafe string AttributeIdToString(int a0) => default;
	internal static unsafe ushort clr_sel_cell(CTListGrid* a0) => default;
	internal static unsafe ushort clr_sel_col(CTListGrid* a0) => default;
	internal static unsafe ushort clr_sel_rw(CTListGrid* a0) => default;
	internal static unsafe SortingStyle Convert_TLSortS_To_BasSortS(int a0) => default;
	internal static unsafe CDataProvidersChain* DataProvidersChain_Add(CDataProvidersChain* a0, CDataProvider* a1, bool a2) => default;
	// The stand-in's own bits for the change mask of an edit (the engine's values are not known).
	internal const int EditChangeFlag_SelLength = 4;
	internal const int EditChangeFlag_SelStart = 2;
	internal const int EditChangeFlag_ValueType = 1;
	internal static unsafe void EditChanges_SetSelLength(CEditChanges* a0, int a1) { }
	internal static unsafe void EditChanges_SetSelStart(CEditChanges* a0, int a1) { }
	internal static unsafe int GetAttributeFromStringMG(string a0) => default;
	internal static unsafe ushort getsel_cell(CTListGrid* a0, int a1, int* a2, int* a3) => default;
	internal static unsafe int getsel_cell_cnt(CTListGrid* a0) => default;
	internal static unsafe int getsel_col(CTListGrid* a0, int a1) => default;
	internal static unsafe int getsel_col_cnt(CTListGrid* a0) => default;
	internal static unsafe int getsel_rw(CTListGrid* a0, int a1) => default;
	internal static unsafe CCellDef* Grid_GetDefaultCellDef(CTListGrid* a0) => default;
	internal static unsafe CAttribute* LevelDef_GetSortingKey(CLevelDef* a0, int a1) => default;
	internal static unsafe SortMethod LevelDef_GetSortingMethod(CLevelDef* a0, int a1) => default;
	internal static unsafe int LevelDef_GetSortingStyle(CLevelDef* a0, int a1) => default;
	internal static unsafe bool LevelDef_IsSorted(CLevelDef* a0) => default;
	internal static unsafe ushort rmv_sel_cell(CTListGrid* a0, int a1) => default;
	internal static unsafe ushort rmv_sel_col(CTListGrid* a0, int a1) => default;
	internal static unsafe ushort rmv_sel_rw(CTListGrid* a0, int a1) => default;
	internal static unsafe int sel_rws_cnt(CTListGrid* a0) => default;
	internal static unsafe ushort set_sel_col_id(CTListGrid* a0, int a1) => default;
	internal static unsafe void ShowTooltip_RecalculateSize(CTLShowTooltip* a0, bool a1) { }
	internal static unsafe CTListGrid* TList_GetActiveGrid(TTList* a0) => default;
	internal static unsafe void TList_GetGridCellDataProviders(TTList* a0, CTListGrid* a1, int a2, int a3, CDataProvidersChain* a4) { }
	internal static unsafe void TList_GetGridItemDataProviders(TTList* a0, CTListGrid* a1, CTLTreeItem* a2, CDataProvidersChain* a3) { }
	internal static unsafe void TList_GetItemDataProviders(TTList* a0, CTLTreeItem* a1, CDataProvidersChain* a2, int a3) { }
	internal static unsafe int TList_GetItemIndex(TTList* a0, CTreeItem* a1) => default;
	internal static void TList_ThrowException(ushort a0) => Module1.TList_ThrowException(a0);
	internal static unsafe object VariantToObject(CVariant* a0) => Module1.ksc(a0);
}
internal static partial class TListStatus
{
	// The codes that the wrappers throw as literals for the same checks (TListNodes, TListWin_Core,
	// WELRONEX.TList, Assembly).
	internal const ushort TLERR_INVALID_ATTRIBUTE = 20245;
	internal const int TLERR_INVALID_ITEM = 20242;
	internal const ushort TLERR_INVALID_OBJECT_TYPE = 20126;
	internal const int TLERR_INVALID_PARAM_VALUE = 20244;
	internal const ushort TLERR_NONE = 0;
	internal const int TLERR_TLGRID_INVALID = 20143;
}
}
