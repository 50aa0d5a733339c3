/*
 * Helpers that read and write native objects at fixed byte offsets: cell identifiers, cell
 * measurement and layout, painting colours, rich-text formats and a few Win32 calls. A cell
 * identifier is a run of int slots. Its column indices are filled lazily: setters store one index
 * and mark the matching ones -1, and the getters resolve them on demand through the grid.
 * Text-and-picture cells keep margins, an extent and alignment codes at fixed offsets. CalcExtents
 * writes the extent at offset 68, which GetTextWidth and CalcSize then read, so those results
 * follow the last CalcExtents call. Checkbox flag getters go through GetData, which creates the
 * flag block on first use.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module {
    /// <summary>
    /// Int slot indices inside a cell identifier; slot 0 holds the item pointer. In the column
    /// slots -1 means not yet resolved, and ResolveVisColumn writes -2 when a real column has no
    /// visible position.
    /// </summary>
    private const int CellGridIndex = 1;
    private const int CellRowIndex = 2;
    private const int CellTypeIndex = 3;
    private const int CellRealColIndex = 4;
    private const int CellVisColIndex = 5;
    private const int CellRealTGColIndex = 6;
    private const int CellVisTGColIndex = 7;

    /// <summary>
    /// Rich-edit message numbers for the undo-buffer and format-range wrappers below, plus the
    /// resource id of the standard arrow cursor used by ResetCursor.
    /// </summary>
    private const uint EmEmptyUndoBuffer = 0xCD;
    private const uint EmFormatRange = 0x439;
    private const int IdcArrow = 32512;

    /// <summary>
    /// Turns a byte offset into an int pointer; nearly every accessor below reads or writes a
    /// native field this way.
    /// </summary>
    private static int* FieldAt(void* p, int offset) {
        return (int*)((byte*)p + offset);
    }

    /// <summary>
    /// A null item goes to cga instead. If the item and type both match what is stored, nothing
    /// changes and the cached column indices stay valid. Otherwise the grid is cleared and the row
    /// and all four column slots drop to -1, so later getters must resolve them again.
    /// </summary>
    public static void SetCell(CCellID* a, CTLTreeItem* pItem, int eType) {
        int* id = (int*)a;
        if (pItem == null) {
            cga(a);
        } else if (eType != id[CellTypeIndex] || id[0] != (int)pItem) {
            id[CellTypeIndex] = eType;
            cgw((ad*)a, pItem);
            cgv((aa*)(id + CellGridIndex), null);
            id[CellRowIndex] = -1;
            id[CellVisTGColIndex] = -1;
            id[CellRealTGColIndex] = -1;
            id[CellVisColIndex] = -1;
            id[CellRealColIndex] = -1;
        }
    }

    /// <summary>
    /// Always rebinds the item and type and clears the grid. Only the two tree-grid column slots
    /// are kept as given; row and grid columns drop to -1.
    /// </summary>
    public static void SetCell(CCellID* a, CTLTreeItem* pItem, int eType, int lVisTGCol, int lRealTGCol) {
        int* id = (int*)a;
        id[CellTypeIndex] = eType;
        cgw((ad*)a, pItem);
        cgv((aa*)(id + CellGridIndex), null);
        id[CellRowIndex] = -1;
        id[CellVisColIndex] = -1;
        id[CellRealColIndex] = -1;
        id[CellVisTGColIndex] = lVisTGCol;
        id[CellRealTGColIndex] = lRealTGCol;
    }

    /// <summary>
    /// Clears the identifier first, so no earlier item, type or column survives. Then it stores
    /// grid, row and real column, and calls cgu last, after those slots are set.
    /// </summary>
    public static void SetCell(CCellID* a, int lRow, int lRealCol, CTListGrid* pGrid) {
        int* id = (int*)a;
        cga(a);
        cgv((aa*)(id + CellGridIndex), pGrid);
        id[CellRealColIndex] = lRealCol;
        id[CellRowIndex] = lRow;
        cgu(a);
    }

    /// <summary>
    /// After cga only the real and visible grid columns are set. The tree-grid column slots keep
    /// whatever cga left there.
    /// </summary>
    public static void SetCell(CCellID* a, CTLTreeItem* pItem, CTListGrid* pGrid, int eType, int lVisCol, int lRealCol) {
        int* id = (int*)a;
        cga(a);
        cgw((ad*)a, pItem);
        id[CellTypeIndex] = eType;
        cgv((aa*)(id + CellGridIndex), pGrid);
        id[CellRealColIndex] = lRealCol;
        id[CellVisColIndex] = lVisCol;
    }

    /// <summary>
    /// Storing a visible column makes the real column stale, so it is reset to -1. When cft reports
    /// true, the tree-grid pair is mirrored, so both column views stay in step.
    /// </summary>
    public static void SetVisColumnIdx(CCellID* a, int lVisColIndex) {
        int* id = (int*)a;
        id[CellVisColIndex] = lVisColIndex;
        id[CellRealColIndex] = -1;
        if (cft(a)) {
            id[CellVisTGColIndex] = lVisColIndex;
            id[CellRealTGColIndex] = -1;
        }
    }

    /// <summary>
    /// Mirror of SetVisColumnIdx for the tree-grid column: when cft is true the grid column pair is
    /// rewritten too.
    /// </summary>
    public static void SetVisTGColumnIdx(CCellID* a, int lCol) {
        int* id = (int*)a;
        id[CellVisTGColIndex] = lCol;
        id[CellRealTGColIndex] = -1;
        if (cft(a)) {
            id[CellVisColIndex] = lCol;
            id[CellRealColIndex] = -1;
        }
    }

    /// <summary>
    /// Lazy getter for the visible tree-grid column. When cft is true it first copies the visible
    /// grid column, and only if that is -1 too does it run ResolveVisColumn. Otherwise it asks cgs,
    /// but only with a non-null tree grid; with a null grid an unresolved -1 is returned unchanged.
    /// </summary>
    public static int GetVisTGColumnIdx(CCellID* a, CTListGrid* pTreeGrid) {
        int* id = (int*)a;
        if (-1 == id[CellVisTGColIndex]) {
            if (cft(a)) {
                int visCol = id[CellVisColIndex];
                if (-1 != visCol) {
                    id[CellVisTGColIndex] = visCol;
                } else {
                    ResolveVisColumn(a);
                }
            } else if (pTreeGrid != null) {
                cgs(a, pTreeGrid);
            }
        }
        return id[CellVisTGColIndex];
    }

    /// <summary>
    /// Setting the real column invalidates the visible column (-1), which is recomputed later
    /// through ResolveVisColumn.
    /// </summary>
    public static void SetRealTGColumnId(CCellID* a, int lCol) {
        int* id = (int*)a;
        id[CellRealTGColIndex] = lCol;
        id[CellVisTGColIndex] = -1;
        if (cft(a)) {
            id[CellRealColIndex] = lCol;
            id[CellVisColIndex] = -1;
        }
    }

    /// <summary>
    /// Counterpart of GetVisTGColumnIdx for real columns: copies from the real grid column when cft
    /// is true, falls back to ResolveRealColumn, or asks cgt when a tree grid is supplied.
    /// </summary>
    public static int GetRealTGColumnId(CCellID* a, CTListGrid* pTreeGrid) {
        int* id = (int*)a;
        if (-1 == id[CellRealTGColIndex]) {
            if (cft(a)) {
                int realCol = id[CellRealColIndex];
                if (-1 != realCol) {
                    id[CellRealTGColIndex] = realCol;
                } else {
                    ResolveRealColumn(a);
                }
            } else if (pTreeGrid != null) {
                cgt(a, pTreeGrid);
            }
        }
        return id[CellRealTGColIndex];
    }

    /// <summary>
    /// Maps a real column to a visible one. Example: real -1, real tree-grid 5 gives real 5. If idu
    /// then yields 3 for the grid slot and column 5, both visible slots become 3. If idu yields -1,
    /// both become -2, so the -1 test in GetVisTGColumnIdx no longer triggers a new lookup.
    /// </summary>
    public static void ResolveVisColumn(CCellID* a) {
        int* id = (int*)a;
        if (-1 == id[CellRealColIndex]) {
            int realTGCol = id[CellRealTGColIndex];
            if (-1 != realTGCol) {
                id[CellRealColIndex] = realTGCol;
            }
        }
        int realCol = id[CellRealColIndex];
        if (-1 != realCol) {
            int visColumn = idu(id[CellGridIndex], realCol);
            id[CellVisColIndex] = visColumn;
            if (-1 == visColumn) {
                id[CellVisTGColIndex] = -2;
                id[CellVisColIndex] = -2;
            } else {
                id[CellVisTGColIndex] = visColumn;
            }
        }
    }

    /// <summary>
    /// Reverse of ResolveVisColumn. The 0 &lt;= test skips both -1 (unknown) and -2 (not visible),
    /// so idt only sees real positions. The result is written to both real slots.
    /// </summary>
    public static void ResolveRealColumn(CCellID* a) {
        int* id = (int*)a;
        if (-1 == id[CellVisColIndex]) {
            int visTGCol = id[CellVisTGColIndex];
            if (-1 != visTGCol) {
                id[CellVisColIndex] = visTGCol;
            }
        }
        int visCol = id[CellVisColIndex];
        if (0 <= visCol) {
            int realColumn = idt(id[CellGridIndex], visCol);
            id[CellRealColIndex] = realColumn;
            id[CellRealTGColIndex] = realColumn;
        }
    }

    /// <summary>
    /// Passes the target and source to bxz, then returns the target so calls can be chained like an
    /// assignment operator.
    /// </summary>
    public static l* CopyRef(l* a, l* si) {
        bxz((ad*)a, (ad*)si);
        return a;
    }

    /// <summary>
    /// Passes the two stored ints to ici in reverse order: slot 1 first, then slot 0.
    /// </summary>
    public static void SelectBkMode(CSelectBKMode* a) {
        int* mode = (int*)a;
        ici(mode[1], mode[0]);
    }

    /// <summary>
    /// Reads only the leading 16-bit variant type tag; tags 0 and 1 count as empty or null and give
    /// 1, any other tag gives 0.
    /// </summary>
    public static int IsEmptyOrNull(CVariant* a) {
        ushort type = *(ushort*)a;
        if (type == 0 || type == 1) {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Does nothing when either the font or the stored handle in the wrapper's first int is zero.
    /// </summary>
    public static void ApplyFont(CFontWrapperX* a, HFONT__* hFont) {
        if (hFont != null) {
            uint handle = (uint)(*(int*)a);
            if (handle != 0u) {
                dgr(handle, hFont);
            }
        }
    }

    /// <summary>
    /// Alignment codes 3 and 4 at offset 60 count as picture cells; the same range makes
    /// CalcExtents copy the size field.
    /// </summary>
    public static bool IsPic(CTxtAndPicCell* a) {
        int align = *FieldAt(a, 60);
        return align == 3 || align == 4;
    }

    /// <summary>
    /// The selected colour at offset 282 applies only while the mode field at offset 104 is not 1.
    /// With mode 1 a selected cell keeps the normal text colour at offset 278.
    /// </summary>
    public static uint GetTextColor(CTxtAndPicCell* a, bool bSelected) {
        if (bSelected && 1 != *FieldAt(a, 104)) {
            return (uint)(*FieldAt(a, 282));
        }
        return (uint)(*FieldAt(a, 278));
    }

    /// <summary>
    /// True only in mode 2 at offset 196 with a positive value at 286; HasAutoWidth and
    /// HasZeroWidth both exclude that mode.
    /// </summary>
    public static bool KeepCheckInside(CItemCell* a) {
        return 0 < *FieldAt(a, 286) && 2 == *FieldAt(a, 196);
    }

    /// <summary>
    /// Matches exactly -1 in the width field at offset 290, whereas GetColumnWidth sends any
    /// negative value down its auto path.
    /// </summary>
    public static bool HasAutoWidth(CItemCell* a) {
        return 2 != *FieldAt(a, 196) && -1 == *FieldAt(a, 290);
    }

    public static bool HasZeroWidth(CItemCell* a) {
        return 2 != *FieldAt(a, 196) && 0 == *FieldAt(a, 290);
    }

    /// <summary>
    /// Measure kind 3 at offset 32 goes to chl. Every other kind is measured as a text-and-picture
    /// cell by ckx.
    /// </summary>
    public static void MeasureCell(CItemCell* a, CMeasureData* rMData) {
        if (3 == *FieldAt(rMData, 32)) {
            chl(a, rMData);
        } else {
            ckx((CTxtAndPicCell*)a, rMData);
        }
    }

    /// <summary>
    /// Three width modes come from offset 290. Negative means automatic: -1 if the measure data has
    /// no width, else the text width raised to the minimum at 294 (text 30, minimum 40 gives 40).
    /// Zero means text width with no minimum, and a positive value is a fixed width returned as is.
    /// </summary>
    public static int GetColumnWidth(CItemCell* a, CMeasureData* rMData) {
        int width = *FieldAt(a, 290);
        if (width <= -1) {
            if (-1 == *FieldAt(rMData, 36)) {
                return -1;
            }
            int result = GetTextWidth((CTxtAndPicCell*)a, rMData);
            int minWidth = *FieldAt(a, 294);
            if (result < minWidth) {
                result = minWidth;
            }
            return result;
        }
        if (0 == width) {
            return GetTextWidth((CTxtAndPicCell*)a, rMData);
        }
        return width;
    }

    /// <summary>
    /// Needs flag awg set and awe clear in the state word, plus a non-negative value at offset 40;
    /// CheckExpandL tests the same with awf.
    /// </summary>
    public static bool CheckExpandF(CTreeMetrics* a) {
        int state = *FieldAt(a, 152);
        return (state & awg) != 0 && *FieldAt(a, 40) >= 0 && (state & awe) == 0;
    }

    public static bool CheckExpandL(CTreeMetrics* a) {
        if (*FieldAt(a, 40) < 0) {
            return false;
        }
        int state = *FieldAt(a, 152);
        return (state & awf) != 0 && (state & awe) == 0;
    }

    /// <summary>
    /// Any frame code other than 0, 1 or 2 counts as extended, negative values included.
    /// </summary>
    public static bool IsExtendedFrame(CTreeMetrics* a) {
        int frame = *FieldAt(a, 68);
        return frame != 0 && frame != 1 && frame != 2;
    }

    public static bool IsInnerCell(CTreeColInnerTGCell* a) {
        return true;
    }

    public static bool IsPic(CTGTreeCell* a) {
        int align = *FieldAt(a, 288);
        return align == 3 || align == 4;
    }

    public static void DestroyInnerCellRef(bo* a) {
        cjh((bq*)a);
    }

    /// <summary>
    /// Offset 12 of the identifier is slot 3, the cell type. Type 5 copies the plain cell metrics
    /// through cdx, and other types get tree metrics from hev.
    /// </summary>
    public static o* GetMetrics(CTGTreeCell* a, o* result, CCellID* objCellID) {
        if (5 == *FieldAt(objCellID, 12)) {
            cdx(result, (CCellMetrics*)a);
            return result;
        }
        hev((CTreeMetrics*)a, result, objCellID);
        return result;
    }

    public static void DestroyCellRef(bp* a) {
        cjj((br*)a);
    }

    /// <summary>
    /// The inner text-and-picture cell pointer is stored at byte offset 317. HasAutoWidth,
    /// HasZeroWidth and this method all read it there.
    /// </summary>
    public static bp* GetInnerCell(CTGTreeCell* a, bp* result) {
        ConstructCellRef(result, (CTxtAndPicCell*)(*FieldAt(a, 317)));
        return result;
    }

    /// <summary>
    /// The extent is the larger of the horizontal and vertical demands. Horizontal codes 1 and 2
    /// give 1 and 2, and codes 3–4 give the size at offset 296. Vertical 3 and 4 raise it to at
    /// least 1 or 2, and codes 5–6 raise it to that size. Example: horizontal 3 with size 5 gives
    /// 5, and vertical 4 leaves it at 5.
    /// </summary>
    public static void CalcExtents(CTGTreeCell* a) {
        int* extent = FieldAt(a, 300);
        *extent = 0;
        int horzAlign = *FieldAt(a, 288);
        if (horzAlign == 1) {
            *extent = 1;
        } else if (horzAlign == 2) {
            *extent = 2;
        } else if (horzAlign > 2 && horzAlign <= 4) {
            *extent = *FieldAt(a, 296);
        }

        int vertAlign = *FieldAt(a, 292);
        if (vertAlign == 3) {
            if (1 > *extent) {
                *extent = 1;
            }
        } else if (vertAlign == 4) {
            if (2 > *extent) {
                *extent = 2;
            }
        } else if (vertAlign > 4 && vertAlign <= 6) {
            int size = *FieldAt(a, 296);
            if (size > *extent) {
                *extent = size;
            }
        }
    }

    /// <summary>
    /// Reads the single extent CalcExtents stores, the same field GetVertExtent returns.
    /// </summary>
    public static int GetHorzExtent(CTGTreeCell* a) {
        return *FieldAt(a, 300);
    }

    public static int GetVertExtent(CTGTreeCell* a) {
        return *FieldAt(a, 300);
    }

    public static bool HasAutoWidth(CTGTreeCell* a) {
        return HasAutoWidth((CItemCell*)(*FieldAt(a, 317)));
    }

    public static bool HasZeroWidth(CTGTreeCell* a) {
        return HasZeroWidth((CItemCell*)(*FieldAt(a, 317)));
    }

    public static bool IsLast(CTGTreeCell* a) {
        return *((byte*)a + 316) != 0;
    }

    public static bo* ConstructInnerCellRef(bo* a, CTreeColInnerTGCell* pif) {
        cjk((bq*)a, pif);
        return a;
    }

    public static bp* ConstructCellRef(bp* a, CTxtAndPicCell* pif) {
        cjm((br*)a, pif);
        return a;
    }

    /// <summary>
    /// True only for one exact triple of the three stored values.
    /// </summary>
    public static bool IsWindows2000() {
        return aig == 5u && aif == 0u && aie == 2u;
    }

    /// <summary>
    /// Uses the cached cursor if one is stored. Otherwise it loads the arrow cursor and caches the
    /// handle, even a zero one, so a failed load is retried on the next call.
    /// </summary>
    public static void ResetCursor(CReSetCursor* a) {
        uint cursor = (uint)(*(int*)a);
        if (cursor != 0u) {
            SetCursor(cursor);
        } else {
            int defaultCursor = LoadCursorW(0, IdcArrow);
            *(int*)a = defaultCursor;
            if (defaultCursor != 0) {
                SetCursor((uint)defaultCursor);
            }
        }
    }

    public static void EmptyUndoBuffer(CRTFWindow* a) {
        SendMessageW(*FieldAt(a, 4), EmEmptyUndoBuffer, 0u, 0);
    }

    /// <summary>
    /// exk picks a provider entry from bMultiline; the editor used for drawing sits 4 bytes into
    /// it, and GetRtfFormat reads the same spot.
    /// </summary>
    public static void DrawRtf(CRtfBoxProvider* a, CSmartHDC* shdc, ATL.d* str, CRect* rect, int bMultiline) {
        cki(*(int*)exk(a, bMultiline) + 4, shdc, str, rect);
    }

    public static CRtfFormatHlp* GetRtfFormat(CRtfBoxProvider* a, int bMultiline) {
        return GetCurrentFormat((bt*)(*(int*)exk(a, bMultiline) + 4));
    }

    /// <summary>
    /// Both flag bytes at offsets 32 and 33 must be non-zero.
    /// </summary>
    public static bool HasHDC(CDrawData* a) {
        return *((byte*)a + 32) != 0 && *((byte*)a + 33) != 0;
    }

    /// <summary>
    /// Object types 10 and 12 at offset 112. Together with HasPicture this decides whether a
    /// picture takes horizontal space from the text.
    /// </summary>
    public static bool IsObject(CTxtAndPicCell* a) {
        int type = *FieldAt(a, 112);
        return type == 10 || type == 12;
    }

    public static uint GetBkColor(CTxtAndPicCell* a, bool bSelected) {
        if (bSelected) {
            return (uint)(*FieldAt(a, 274));
        }
        return (uint)(*FieldAt(a, 270));
    }

    /// <summary>
    /// Background is skipped only when a picture object with cbx 1 and euf 0 covers an unselected
    /// cell. Otherwise the selected colour is used, unless mode 104 is 1. Failing that, a zero at
    /// offset 40 means a solid normal colour, and any other value means the gradient stored at
    /// offset 32.
    /// </summary>
    public static void FillRectangle(CTxtAndPicCell* a, CDCX* dc, CRect* rcBounds, bool bSelected) {
        CPictureWrapperX* picture = (CPictureWrapperX*)((byte*)a + 116);
        if (!HasPicture(a) || !IsObject(a) || cbx(picture) != 1 || euf(picture) != 0 || bSelected) {
            if (bSelected && *FieldAt(a, 104) != 1) {
                DrawRect(dc, (uint)(*FieldAt(a, 274)), rcBounds);
            } else if (*FieldAt(a, 40) == 0) {
                DrawRect(dc, (uint)(*FieldAt(a, 270)), rcBounds);
            } else {
                djw((CGradient*)((byte*)a + 32), dc, rcBounds, 0);
            }
        }
    }

    /// <summary>
    /// Copies the stored format at offset 44 into the working copy at 292 and returns that copy, so
    /// callers can change it without touching the original.
    /// </summary>
    public static CRtfFormatHlp* GetCurrentFormat(bt* a) {
        CRtfFormatHlp* format = (CRtfFormatHlp*)((byte*)a + 292);
        exy(format, (CRtfFormatHlp*)((byte*)a + 44));
        return format;
    }

    /// <summary>
    /// The first message renders the range and gives the return value. The second, with zero
    /// parameters, tells the control to release its cached format data, so it must always follow.
    /// </summary>
    public static int FormatRange(bt* a, _formatrange* pfr) {
        int result = SendMessageW(*FieldAt(a, 8), EmFormatRange, 1u, pfr);
        SendMessageW(*FieldAt(a, 8), EmFormatRange, 0u, 0);
        return result;
    }

    /// <summary>
    /// Checkbox flags are bits of the int at offset 4 in the flag block that GetData creates on
    /// demand: bit 15 here, bit 3 for GetChecked, bits 12–14 for the getters further down.
    /// </summary>
    public static bool GetFlat(CEdObjCheckbox* a) {
        return ((*FieldAt(GetData((bz*)((byte*)a + 20)), 4) >> 15) & 1) != 0;
    }

    public static bool GetChecked(CEdObjCheckbox* a) {
        return ((*FieldAt(GetData((bz*)((byte*)a + 20)), 4) >> 3) & 1) != 0;
    }

    /// <summary>
    /// The object is taken 8 bytes before the value stored at offset 52. Zero is kept as zero, so
    /// an empty slot becomes a null reference instead of a small negative address.
    /// </summary>
    public static bu* GetComboboxObject(CTxtAndPicCell* a, bu* result) {
        int editObject = *FieldAt(a, 52);
        ConstructComboboxRef(result, (CEdObjCombobox*)(editObject == 0 ? 0 : editObject - 8));
        return result;
    }

    public static void DestroyComboboxRef(bu* a) {
        cmg((cc*)a);
    }

    public static bv* GetCheckboxObject(CTxtAndPicCell* a, bv* result) {
        int editObject = *FieldAt(a, 52);
        ConstructCheckboxRef(result, (CEdObjCheckbox*)(editObject == 0 ? 0 : editObject - 8));
        return result;
    }

    public static void DestroyCheckboxRef(bv* a) {
        cmi((cd*)a);
    }

    public static void DestroyValuesRef(r* a) {
        bxk((ak*)a);
    }

    /// <summary>
    /// Clamps the four margins at offsets 88, 92, 96 and 100: a negative margin becomes 1, while 0
    /// and positive values stay. Example: -3 becomes 1.
    /// </summary>
    public static void ValidateMargins(CTxtAndPicCell* a, CMeasureData* rMData) {
        for (int offset = 88; offset <= 100; offset += 4) {
            int* margin = FieldAt(a, offset);
            if (0 > *margin) {
                *margin = 1;
            }
        }
    }

    /// <summary>
    /// Same max-of-demands rule as the tree-cell version, using alignments at offsets 60 and 64,
    /// size at 72 and the result at 68.
    /// </summary>
    public static void CalcExtents(CTxtAndPicCell* a) {
        int* extent = FieldAt(a, 68);
        *extent = 0;
        int horzAlign = *FieldAt(a, 60);
        if (horzAlign == 1) {
            *extent = 1;
        } else if (horzAlign == 2) {
            *extent = 2;
        } else if (horzAlign > 2 && horzAlign <= 4) {
            *extent = *FieldAt(a, 72);
        }

        int vertAlign = *FieldAt(a, 64);
        if (vertAlign == 3) {
            if (1 > *extent) {
                *extent = 1;
            }
        } else if (vertAlign == 4) {
            if (2 > *extent) {
                *extent = 2;
            }
        } else if (vertAlign > 4 && vertAlign <= 6) {
            int size = *FieldAt(a, 72);
            if (size > *extent) {
                *extent = size;
            }
        }
    }

    /// <summary>
    /// Splits a width between text and a non-object picture with a 2-pixel gap. Example: width 100,
    /// picture 30, text 40. That needs 72, which fits, and both are under half of 98, so the text
    /// gets 49. With picture 60 and text 20 it is 100 - 2 - (100 - 82) / 2 - 60 = 29.
    /// </summary>
    public static int CalcTextWidth(CTxtAndPicCell* a, int lWidth) {
        if (lWidth <= 0) {
            return 0;
        }
        if (HasPicture(a) && !IsObject(a)) {
            int picWidth = *FieldAt(a, 132);
            if (picWidth <= 0) {
                return 0;
            }
            if (lWidth <= 2) {
                return 0;
            }
            int textWidth = *FieldAt(a, 208);
            int needed = picWidth + textWidth + 2;
            if (lWidth >= needed) {
                int half = (lWidth - 2) / 2;
                if (textWidth < half && picWidth < half) {
                    lWidth = half;
                } else {
                    lWidth = lWidth - 2 - (lWidth - needed) / 2 - picWidth;
                }
            } else {
                // Width too small for both. Alignment 0 keeps short text (20 or less) whole or
                // halves the width. Longer text gets what the picture leaves when that is at least
                // 20, otherwise half the width below 42, else 20. Example: width 50, picture 40,
                // text 30 leaves 8, so the text gets 20.
                int picAlign = *FieldAt(a, 108);
                if (picAlign == 0) {
                    if (textWidth <= 20) {
                        if (lWidth < textWidth * 2 + 2) {
                            lWidth = lWidth / 2;
                        } else {
                            lWidth = textWidth;
                        }
                    } else {
                        int rest = lWidth - picWidth - 2;
                        if (rest >= 20) {
                            lWidth = rest;
                        } else if (lWidth < 42) {
                            lWidth = lWidth / 2;
                        } else {
                            lWidth = 20;
                        }
                    }
                } else if (picAlign == 1) {
                    if (picWidth <= 20) {
                        if (lWidth < picWidth * 2 + 2) {
                            lWidth = lWidth / 2;
                        } else {
                            lWidth = lWidth - 2 - picWidth;
                        }
                    } else if (lWidth - textWidth - 2 > 20) {
                        lWidth = textWidth;
                    } else if (lWidth < 42) {
                        lWidth = lWidth / 2;
                    } else {
                        lWidth = lWidth - 22;
                    }
                }
            }
        }
        return lWidth;
    }

    /// <summary>
    /// Returns -1 when the measure data carries no width; otherwise the result is at least 1.
    /// Example: cell 100, left and right margins 5, extent 2 gives 86. Picture alignment 0 or 1
    /// then takes 2 more, and a 30-pixel picture leaves 54.
    /// </summary>
    public static int GetTextWidth(CTxtAndPicCell* a, CMeasureData* rMData) {
        int cellWidth = *FieldAt(rMData, 36);
        if (cellWidth <= -1) {
            return -1;
        }
        int width = cellWidth - *FieldAt(a, 88) - *FieldAt(a, 92) - *FieldAt(a, 68) * 2;
        if (width > 0 && HasPicture(a) && !IsObject(a)) {
            int picAlign = *FieldAt(a, 108);
            if (picAlign == 0 || picAlign == 1) {
                width = width - 2;
                int picWidth = *FieldAt(a, 132);
                if (picWidth > width - 20) {
                    if (width < 40) {
                        width = width / 2;
                    } else {
                        width = 20;
                    }
                } else {
                    width = width - picWidth;
                }
            }
        }
        return width > 0 ? width : 1;
    }

    /// <summary>
    /// A -1 in the measure data means size from content. Width is the larger of text (240) and
    /// picture (148) width plus the offset-92 margin and one extent. Zero content falls back to
    /// both margins plus twice the extent; height works the same from 244, 152, 96 and 100.
    /// </summary>
    public static void CalcSize(CTxtAndPicCell* a, CMeasureData* rMData) {
        int width = *FieldAt(rMData, 36);
        if (-1 != width) {
            *FieldAt(a, 24) = width;
        } else {
            int textWidth = *FieldAt(a, 240);
            int picWidth = *FieldAt(a, 148);
            int contentWidth = textWidth < picWidth ? picWidth : textWidth;
            if (0 == contentWidth) {
                *FieldAt(a, 24) = *FieldAt(a, 68) * 2 + *FieldAt(a, 92) + *FieldAt(a, 88);
            } else {
                *FieldAt(a, 24) = *FieldAt(a, 92) + *FieldAt(a, 68) + contentWidth;
            }
        }

        int height = *FieldAt(rMData, 40);
        if (-1 != height) {
            *FieldAt(a, 28) = height;
        } else {
            int textHeight = *FieldAt(a, 244);
            int picHeight = *FieldAt(a, 152);
            int contentHeight = textHeight < picHeight ? picHeight : textHeight;
            if (0 == contentHeight) {
                *FieldAt(a, 28) = *FieldAt(a, 68) * 2 + *FieldAt(a, 100) + *FieldAt(a, 96);
            } else {
                *FieldAt(a, 28) = *FieldAt(a, 100) + *FieldAt(a, 68) + contentHeight;
            }
        }
    }

    /// <summary>
    /// Splits a combined alignment code into row and column. Example: code 5 gives horizontal 2 and
    /// vertical 2; code 6 gives horizontal 2 and, since the remainder is 0, vertical 3.
    /// </summary>
    public static void GetAlignText(CTxtAndPicCell* a, int alignText, int* ralignHor, int* ralignVer) {
        *ralignHor = (alignText - 1) / 3 + 1;
        int remainder = alignText % 3;
        *ralignVer = remainder > 0 ? remainder : 3;
    }

    public static void GetAlignPic(CTxtAndPicCell* a, int alignPic, int* ralignHor, int* ralignVer) {
        *ralignHor = (alignPic - 1) / 3 + 1;
        int remainder = alignPic % 3;
        *ralignVer = remainder > 0 ? remainder : 3;
    }

    /// <summary>
    /// The string object's first int is its buffer pointer. The result is the zero-based character
    /// index of the first match, or -1 when no character of the set occurs.
    /// </summary>
    public static int FindOneOf(ATL.d* a, ushort* pszCharSet) {
        int start = *(int*)a;
        ushort* found = wcspbrk(start, pszCharSet);
        if (found == null) {
            return -1;
        }
        return (int)(found - (ushort*)start);
    }

    /// <summary>
    /// Creates the flag block on first access. If the constructor throws, constructed stays false,
    /// the raw memory is deleted and the holder keeps 0, so a later call tries again. A zero
    /// allocation stores 0 as well.
    /// </summary>
    public static CChkData* GetData(bz* a) {
        int* holder = (int*)a;
        if (*holder == 0) {
            int memory = @new(72u);
            bool constructed = false;
            int data = 0;
            try {
                if (memory != 0) {
                    data = coh(memory);
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(memory);
                }
            }
            *holder = data;
        }
        return (CChkData*)(*holder);
    }

    public static r* ConstructValuesRef(r* a, CValues* pif) {
        byd((ak*)a, pif);
        return a;
    }

    public static bu* ConstructComboboxRef(bu* a, CEdObjCombobox* pif) {
        cmk((cc*)a, pif);
        return a;
    }

    public static bv* ConstructCheckboxRef(bv* a, CEdObjCheckbox* pif) {
        cml((cd*)a, pif);
        return a;
    }

    public static int SafeStrLen(ushort* psz) {
        if (psz != null) {
            return (int)wcslen(psz);
        }
        return 0;
    }

    public static bool GetIsObject(CEdObjCheckbox* a) {
        return ((*FieldAt(GetData((bz*)((byte*)a + 20)), 4) >> 12) & 1) != 0;
    }

    public static bool GetAutosize(CEdObjCheckbox* a) {
        return ((*FieldAt(GetData((bz*)((byte*)a + 20)), 4) >> 13) & 1) != 0;
    }

    public static bool GetWordWrap(CEdObjCheckbox* a) {
        return ((*FieldAt(GetData((bz*)((byte*)a + 20)), 4) >> 14) & 1) != 0;
    }

    public static void DestroyDataRef(ce* a) {
        cnx((ca*)a);
    }

    /// <summary>
    /// Text width (208) and offset 212 go back to -1, and the three rectangles are emptied. The
    /// modified flag at 266 is cleared, so IsUnmodified returns true until something sets it again.
    /// </summary>
    public static void Reset(CTxtAndPicCell* a) {
        *FieldAt(a, 212) = -1;
        *FieldAt(a, 208) = -1;
        SetRectEmpty((tagRECT*)((byte*)a + 140));
        SetRectEmpty((tagRECT*)((byte*)a + 216));
        SetRectEmpty((tagRECT*)((byte*)a + 232));
        cdq((CCellMetrics*)a);
        *FieldAt(a, 266) = 0;
    }

    public static o* GetMetrics(CTxtAndPicCell* a, o* result, CCellID* objCellID) {
        cdx(result, (CCellMetrics*)a);
        return result;
    }

    /// <summary>
    /// A non-zero cbw on the picture wrapper rules out a picture. Type 0 means none, and type 11
    /// counts only with a non-zero value at offset 164.
    /// </summary>
    public static bool HasPicture(CTxtAndPicCell* a) {
        if (cbw((CPictureWrapperX*)((byte*)a + 116)) != 0) {
            return false;
        }
        int type = *FieldAt(a, 112);
        return type != 0 && (type != 11 || *FieldAt(a, 164) != 0);
    }

    public static bool IsUnmodified(CTxtAndPicCell* a) {
        return 0 == *FieldAt(a, 266);
    }

    /// <summary>
    /// Bit 1 of the flags at offset 204 wins over bit 2: alignment 3, then 2, else 1. The text
    /// colour follows the same selection rule as GetTextColor.
    /// </summary>
    public static void FillCharFormat(CTxtAndPicCell* a, CRtfFormatHlp* rfh, bool bSelected) {
        *FieldAt(rfh, 96) |= 8;
        uint alignFlags = (uint)(*FieldAt(a, 204));
        int alignment;
        if ((alignFlags & 1u) != 0u) {
            alignment = 3;
        } else if ((alignFlags & 2u) != 0u) {
            alignment = 2;
        } else {
            alignment = 1;
        }
        *(short*)((byte*)rfh + 116) = (short)alignment;
        *FieldAt(rfh, 4) |= 0x40000000;
        *FieldAt(rfh, 20) = (int)GetTextColor(a, bSelected);

        // Font fields are filled only when the wrapper holds a handle. Each of the four checks
        // sets one bit of the effects word.
        CFontWrapperX* font = (CFontWrapperX*)((byte*)a + 200);
        if (*(int*)font != 0) {
            *FieldAt(rfh, 4) |= unchecked((int)0xA000000F);
            int effects = 0;
            if (cmp(font) != 0) {
                effects |= 8;
            }
            if (cko(font) != 0) {
                effects |= 4;
            }
            if (ckn(font) != 0) {
                effects |= 2;
            }
            if (cmo(font) != 0) {
                effects |= 1;
            }
            *FieldAt(rfh, 8) = effects;

            string faceName = null;
            dfn(font, ref faceName);
            IntPtr nativeName = Marshal.StringToHGlobalUni(faceName);
            ushort* name = (ushort*)nativeName.ToPointer();
            // The face name is cut to 31 characters and always terminated at index 31, so at most
            // 32 characters are written; the copy is freed right after.
            ushort* faceBuffer = (ushort*)((byte*)rfh + 26);
            wcsncpy(faceBuffer, name, 31u);
            faceBuffer[31] = 0;
            Marshal.FreeHGlobal(nativeName);

            *FieldAt(rfh, 12) = (int)(dfm(font) * 20f);
        }
    }

    public static int GetTag(CTxtAndPicCell* a) {
        return *FieldAt(a, 48);
    }
}
