/*
 * Static helpers that work on native objects through raw pointer offsets. They cover a forest
 * whose cached value is recomputed lazily behind a dirty flag, grid selection kept in a range
 * array with a cached list of selected rows, fixed-value metric accessors, an icon wrapper drawn
 * through GDI, an index-to-association cache pruned by index or generation, and a block holding a
 * counted array of element pointers. Most selection edits first call gfn with the grid value at
 * offset 16, edit the range array, then call dnm so the row cache at offset 37 and the collection
 * at offset 53 are rebuilt from the first changed row. Forest mutators set the flag at offset 24
 * so that dje recomputes on its next read.
 */
using System;
using System.Reflection;

namespace WELRONEX.TList
{
    internal partial class Module
    {
#pragma warning disable CS0169
        /// <summary>
        /// Returns the cached value at offset 20. It recomputes that value with the two-argument
        /// dje overload, using the int at offset 4, only when the flag at offset 24 is nonzero, and
        /// then clears the flag, so repeated reads with no mutation between them do no work.
        /// </summary>
        public static unsafe int dje(CForest* self) { if (*(int*)((nint)self + 24) != 0) { *(int*)((nint)self + 20) = dje(self, *(int*)((nint)self + 4)); *(int*)((nint)self + 24) = 0; } return *(int*)((nint)self + 20); }
        /// <summary>
        /// Marks the cached value stale, applies hcb to the handle at offset 8, then notifies the
        /// member at offset 28 with a null item.
        /// </summary>
        public static unsafe void djg(CForest* self, int lIndex) { *(int*)((nint)self + 24) = 1; hcb(*(int*)((nint)self + 8), lIndex); djm((z*)((nint)self + 28), null); }
        /// <summary>
        /// Same sequence as djg, but the tree item is passed both to hcc and to the notification.
        /// </summary>
        public static unsafe void djh(CForest* self, CTreeItem* pTreeItem) { *(int*)((nint)self + 24) = 1; hcc(*(int*)((nint)self + 8), pTreeItem); djm((z*)((nint)self + 28), pTreeItem); }
        /// <summary>
        /// Applies the virtualizer to the item and then marks the forest's cached value stale; the
        /// tree overload below does the same for a whole tree.
        /// </summary>
        public static unsafe void djj(CForest* self, CTreeItem* TreeItem, CVirtualizer* pVirtualizer, int bVirtual) { gpu((CTLTreeItem*)TreeItem, pVirtualizer, bVirtual); *(int*)((nint)self + 24) = 1; }
        public static unsafe void djj(CForest* self, CTree* Tree, CVirtualizer* pVirtualizer, int bVirtual) { gwf((CTLTree*)Tree, pVirtualizer, bVirtual); *(int*)((nint)self + 24) = 1; }
        /// <summary>
        /// If dik reports that the item is not virtual, gpu first switches it to virtual with
        /// bVirtual 1, and only then does gpw set the count.
        /// </summary>
        public static unsafe void djk(CForest* self, CTreeItem* TreeItem, CVirtualizer* pVirtualizer, int lCount) { if (dik((CTLTreeItem*)TreeItem) == 0) { gpu((CTLTreeItem*)TreeItem, pVirtualizer, 1); } gpw((CTLTreeItem*)TreeItem, lCount); *(int*)((nint)self + 24) = 1; }
        /// <summary>
        /// Tree counterpart of the previous method; it reads the virtual state straight from the
        /// int at offset 87 instead of calling a helper.
        /// </summary>
        public static unsafe void djk(CForest* self, CTree* Tree, CVirtualizer* pVirtualizer, int lCount) { if (*(int*)((nint)Tree + 87) == 0) { gwf((CTLTree*)Tree, pVirtualizer, 1); } gwh((CTLTree*)Tree, lCount); *(int*)((nint)self + 24) = 1; }
        /// <summary>
        /// Creates the sort options lazily. On the first call it allocates 17 bytes, builds them
        /// with fih (or uses 0 if the allocation returned 0), and stores the result in the first
        /// int of self; later calls return that stored pointer. The finally block frees the memory
        /// only when fih throws, so the slot stays zero and the next call tries again.
        /// </summary>
        public static unsafe CTLSortOpts* djl(eu* self) { if (*(int*)self == 0) { int memory = @new(17u); bool constructed = false; int options; try { if (memory != 0) { options = fih(memory); } else { options = 0; } constructed = true; } finally { if (!constructed) { delete(memory); } } *(int*)self = options; } return (CTLSortOpts*)*(int*)self; }
        public static unsafe int djq(CSpecGridCell* self) { return -1; }
        /// <summary>
        /// Passes the nonzero cell data at offset 20 to djr; when the data is zero it returns 0
        /// without calling djr.
        /// </summary>
        public static unsafe int djs(CBTGridCell* self) { uint cellData = (uint)*(int*)((nint)self + 20); int result; if (cellData != 0u) { result = djr(cellData); } else { result = 0; } return result; }
        public static unsafe int dju(CGrdCellGraphicID* self) { uint cell = (uint)*(int*)((nint)self + 8); int result; if (cell != 0u) { result = djs(cell); } else { result = 0; } return result; }
        /// <summary>
        /// Forwards to the copy helper and returns self, which lets assignments be chained; bxn and
        /// bww below follow the same pattern.
        /// </summary>
        public static unsafe v* bxg(v* self, v* si) { byb((ai*)self, (ai*)si); return self; }
        public static unsafe w* bxn(w* self, w* si) { byf((am*)self, (am*)si); return self; }
        public static unsafe bool djy(CGridColTitleCell* self) { return false; }
        public static unsafe bool dkf(CGridRowTitleCell* self) { return false; }
        /// <summary>
        /// Copies the value at offset 12 into the caller's result buffer and returns that buffer.
        /// </summary>
        public static unsafe f* dkl(CBTGridRow* self, f* result) { bwu(result, (f*)((nint)self + 12)); return result; }
        /// <summary>
        /// Dispatches on the measure kind at offset 32. Kinds 0 and 1 go to dlf and kind 2 goes to
        /// dlg; negative kinds and kinds above 2 do nothing.
        /// </summary>
        public static unsafe void dkp(CGridRowMetrics* self, CMeasureData* rMData) { int measureKind = *(int*)((nint)rMData + 32); if (measureKind >= 0) { if (measureKind > 1) { if (measureKind == 2) { dlg(self, rMData); } } else { dlf(self, rMData); } } }
        /// <summary>
        /// Each of these four getters returns the fixed value 16777215 whatever the object's state.
        /// </summary>
        public static unsafe uint dku(CGridRowMetrics* self) { return 16777215u; }
        public static unsafe uint dkv(CGridRowMetrics* self) { return 16777215u; }
        public static unsafe uint dkw(CGridRowMetrics* self) { return 16777215u; }
        public static unsafe uint dkx(CGridRowMetrics* self) { return 16777215u; }
        /// <summary>
        /// These six setters ignore clr and change nothing.
        /// </summary>
        public static unsafe void dky(CGridRowMetrics* self, uint clr) { }
        public static unsafe void dkz(CGridRowMetrics* self, uint clr) { }
        public static unsafe void dla(CGridRowMetrics* self, uint clr) { }
        public static unsafe void dlb(CGridRowMetrics* self, uint clr) { }
        public static unsafe void dlc(CGridRowMetrics* self, uint clr) { }
        public static unsafe void dld(CGridRowMetrics* self, uint clr) { }
        public static unsafe h* bww(h* self, h* si) { bxx((ab*)self, (ab*)si); return self; }
        /// <summary>
        /// Removes one item at hiIndex through dfb and returns true when dfb returns 0.
        /// </summary>
        public static unsafe bool dlo(an* self, int hiIndex) { return 0 == dfb((CFlexCollection*)self, hiIndex, 1); }
        /// <summary>
        /// Returns the int at offset 12 of the key that dsz yields, or -1 when there is none; dne
        /// adds 1 to this, so an empty cache starts its scan at row 0.
        /// </summary>
        public static unsafe int dlt(CRangeArray2Cnt* self) { CRangeKey2* lastKey = (CRangeKey2*)dsz((CIndxCollection*)self); int result; if (lastKey == null) { result = -1; } else { result = *(int*)((nint)lastKey + 12); } return result; }
        /// <summary>
        /// Reports non-empty only when the ints at offsets 12 and 8 are both nonzero.
        /// </summary>
        public static unsafe bool dlu(CRangeArray2Cnt* self) { int isEmpty; if (*(int*)((nint)self + 12) != 0 && *(int*)((nint)self + 8) != 0) { isEmpty = 0; } else { isEmpty = 1; } return isEmpty != 0; }
        public static unsafe void dlv(CRangeArrayNx2* self) { dsu((CIndxCollection*)self); }
        /// <summary>
        /// The selection counts as empty only when the row cache at offset 37 is empty and the int
        /// at offset 61 is zero or negative.
        /// </summary>
        public static unsafe bool dlw(CGridSelection* self) { int isEmpty; if (dlu((CRangeArray2Cnt*)((nint)self + 37)) && 0 >= *(int*)((nint)self + 61)) { isEmpty = 1; } else { isEmpty = 0; } return isEmpty != 0; }
        /// <summary>
        /// Resizes the row range; rowCount is the last row index at offset 12 plus one. Growing
        /// from 5 to 8 rows calls eza with 7, then clears rows 5 to 7 in every column. Shrinking
        /// from 8 to 5 clears rows 5 to 7 column by column, sets the last index to 4, and rebuilds
        /// the caches from row 5. An equal count does nothing.
        /// </summary>
        public static unsafe void dmb(CGridSelection* self, int lRows) { int rowCount = *(int*)((nint)self + 12) + 1; int column, columnCount; if (lRows > rowCount) { int lastRow = lRows - 1; eza((CRangeArray*)self, lastRow); dmu(self, rowCount, lastRow); } else if (lRows < rowCount) { columnCount = dlx(self); rowCount = rowCount - 1; column = 0; if (0 < columnCount) { do { ezc((CRangeArray*)self, column, column, lRows, rowCount); column = column + 1; } while (column < columnCount); } eza((CRangeArray*)self, lRows - 1); dnm(self, lRows, 0); } }
        /// <summary>
        /// Clears every column from lCols through int.MaxValue, so all columns at or past the new
        /// count lose their selection.
        /// </summary>
        public static unsafe void dmc(CGridSelection* self, int lCols) { dms(self, lCols, int.MaxValue); }
        /// <summary>
        /// When the int at offset 8 is zero or negative, this only lowers the last row index by
        /// one. Otherwise it deselects lRow, shifts the later rows by one through dnl, and rebuilds
        /// the caches from lRow.
        /// </summary>
        public static unsafe void dme(CGridSelection* self, int lRow) { if (0 >= *(int*)((nint)self + 8)) { eza((CRangeArray*)self, *(int*)((nint)self + 12) - 1); } else { dmp(self, lRow); dnl(self, lRow, 1); dnm(self, lRow, 0); } }
        /// <summary>
        /// Works like dme for lCount rows. With lRow 3 and lCount 2, rows 3 to 4 are cleared across
        /// columns 0 to dlx minus 1 before the shift.
        /// </summary>
        public static unsafe void dmf(CGridSelection* self, int lRow, int lCount) { if (0 >= *(int*)((nint)self + 8)) { eza((CRangeArray*)self, *(int*)((nint)self + 12) - lCount); } else { dmj(self, lRow, 0, lCount + lRow - 1, dlx(self) - 1); dnl(self, lRow, lCount); dnm(self, lRow, 0); } }
        public static unsafe void dmg(CGridSelection* self, int lFrom, int lTo) { }
        /// <summary>
        /// Offsets 21 and 25 hold the anchor row and column, 29 and 33 the current end, and byte 20
        /// the mode of the last call. When an anchor exists and bAddSelect is set, the previous
        /// anchor-to-end area is removed first, as a cell rectangle or as whole rows depending on
        /// the stored mode. The new end is then recorded and re-added. In all other cases anchor
        /// and end both become the given cell. The mode is stored last so that the next call undoes
        /// the area in the right shape.
        /// </summary>
        public static unsafe void dmh(CGridSelection* self, int lRow, int lCol, bool bCellByCell, bool bAddSelect) { if (lCol < 0) { lCol = 0; } int* lastRow; int anchorRow = *(int*)((nint)self + 21); if (0 <= anchorRow && bAddSelect) { if (*(byte*)((nint)self + 20) != 0) { lastRow = (int*)((nint)self + 29); dmj(self, anchorRow, *(int*)((nint)self + 25), *lastRow, *(int*)((nint)self + 33)); } else { lastRow = (int*)((nint)self + 29); dmu(self, anchorRow, *lastRow); } *lastRow = lRow; *(int*)((nint)self + 33) = lCol; if (bCellByCell) { dmi(self, *(int*)((nint)self + 21), *(int*)((nint)self + 25), lRow, lCol); } else { dmt(self, *(int*)((nint)self + 21), lRow); } } else { *(int*)((nint)self + 21) = lRow; *(int*)((nint)self + 29) = lRow; *(int*)((nint)self + 25) = lCol; *(int*)((nint)self + 33) = lCol; if (bCellByCell) { dmv(self, lRow, lCol); } else { dmo(self, lRow); } } *(bool*)((nint)self + 20) = bCellByCell; }
        /// <summary>
        /// Swaps the corners so the start is no greater than the end, then adds each column's row
        /// span. Because of the OR, changed stays true once any column reports a change, and the
        /// caches are rebuilt from the top-left corner only in that case.
        /// </summary>
        public static unsafe void dmi(CGridSelection* self, int lStartRow, int lStartCol, int lEndRow, int lEndCol) { gfn(*(int*)((nint)self + 16)); if (lStartCol > lEndCol) { int temp = lStartCol; lStartCol = lEndCol; lEndCol = temp; } if (lStartRow > lEndRow) { int temp = lStartRow; lStartRow = lEndRow; lEndRow = temp; } int column; bool changed = false; column = lStartCol; if (lStartCol <= lEndCol) { do { int flag; if (ezb((CRangeArray*)self, column, column, lStartRow, lEndRow) || changed) { flag = 1; } else { flag = 0; } changed = flag != 0; column = column + 1; } while (column <= lEndCol); if (changed) { dnm(self, lStartRow, lStartCol); } } }
        /// <summary>
        /// Removal counterpart of dmi, with the same corner normalisation and the same rule of
        /// rebuilding only after a change.
        /// </summary>
        public static unsafe void dmj(CGridSelection* self, int lStartRow, int lStartCol, int lEndRow, int lEndCol) { gfn(*(int*)((nint)self + 16)); if (lStartCol > lEndCol) { int temp = lStartCol; lStartCol = lEndCol; lEndCol = temp; } if (lStartRow > lEndRow) { int temp = lStartRow; lStartRow = lEndRow; lEndRow = temp; } int column; bool changed = false; column = lStartCol; if (lStartCol <= lEndCol) { do { int flag; if (ezc((CRangeArray*)self, column, column, lStartRow, lEndRow) || changed) { flag = 1; } else { flag = 0; } changed = flag != 0; column = column + 1; } while (column <= lEndCol); if (changed) { dnm(self, lStartRow, lStartCol); } } }
        /// <summary>
        /// Selects lRow in every column that dlx reports; with zero columns nothing happens, and
        /// the caches are rebuilt only if some column changed.
        /// </summary>
        public static unsafe void dmo(CGridSelection* self, int lRow) { gfn(*(int*)((nint)self + 16)); int column; bool changed = false; column = 0; int columnCount = dlx(self); if (0 < columnCount) { do { int flag; if (ezb((CRangeArray*)self, column, lRow) || changed) { flag = 1; } else { flag = 0; } changed = flag != 0; column = column + 1; } while (column < columnCount); if (changed) { dnm(self, lRow, 0); } } }
        /// <summary>
        /// A negative row returns false before gfn is called; otherwise the method returns whether
        /// any column lost the row.
        /// </summary>
        public static unsafe bool dmp(CGridSelection* self, int lRow) { if (0 > lRow) { return false; } gfn(*(int*)((nint)self + 16)); bool changed = false; int column; column = 0; int columnCount = dlx(self); if (0 < columnCount) { do { int flag; if (ezc((CRangeArray*)self, column, lRow) || changed) { flag = 1; } else { flag = 0; } changed = flag != 0; column = column + 1; } while (column < columnCount); if (changed) { dnm(self, lRow, 0); } } return changed; }
        /// <summary>
        /// Adds column lCol across rows 0 through the last row index at offset 12.
        /// </summary>
        public static unsafe void dmq(CGridSelection* self, int lCol) { gfn(*(int*)((nint)self + 16)); int lastRow = *(int*)((nint)self + 12); if (ezb((CRangeArray*)self, lCol, lCol, 0, lastRow)) { dnm(self, 0, lCol); } }
        public static unsafe bool dmr(CGridSelection* self, int lCol) { if (0 > lCol) { return false; } gfn(*(int*)((nint)self + 16)); int lastRow = *(int*)((nint)self + 12); if (ezc((CRangeArray*)self, lCol, lCol, 0, lastRow)) { dnm(self, 0, lCol); return true; } return false; }
        /// <summary>
        /// Clears columns lColFrom to lColTo over all rows; unlike dmr, it does not reject negative
        /// columns.
        /// </summary>
        public static unsafe bool dms(CGridSelection* self, int lColFrom, int lColTo) { gfn(*(int*)((nint)self + 16)); int lastRow = *(int*)((nint)self + 12); if (ezc((CRangeArray*)self, lColFrom, lColTo, 0, lastRow)) { dnm(self, 0, lColFrom); return true; } return false; }
        /// <summary>
        /// Rebuilds the caches from lRowFrom before adding the rows, and does so even when nothing
        /// changes, unlike dmi.
        /// </summary>
        public static unsafe void dmt(CGridSelection* self, int lRowFrom, int lRowTo) { if (lRowFrom > lRowTo) { int temp = lRowFrom; lRowFrom = lRowTo; lRowTo = temp; } gfn(*(int*)((nint)self + 16)); dnm(self, lRowFrom, 0); int column; int columnCount = dlx(self); column = 0; if (0 < columnCount) { do { ezb((CRangeArray*)self, column, column, lRowFrom, lRowTo); column = column + 1; } while (column < columnCount); } }
        /// <summary>
        /// Clearing counterpart of dmt, with the same swap and the same unconditional cache
        /// rebuild.
        /// </summary>
        public static unsafe void dmu(CGridSelection* self, int lRowFrom, int lRowTo) { if (lRowFrom > lRowTo) { int temp = lRowFrom; lRowFrom = lRowTo; lRowTo = temp; } gfn(*(int*)((nint)self + 16)); dnm(self, lRowFrom, 0); int column; int columnCount = dlx(self); column = 0; if (0 < columnCount) { do { ezc((CRangeArray*)self, column, column, lRowFrom, lRowTo); column = column + 1; } while (column < columnCount); } }
        /// <summary>
        /// ezb takes the column before the row here; the caches are rebuilt only if the cell was
        /// newly added.
        /// </summary>
        public static unsafe void dmv(CGridSelection* self, int lRow, int lCol) { gfn(*(int*)((nint)self + 16)); if (ezb((CRangeArray*)self, lCol, lRow)) { dnm(self, lRow, lCol); } }
        /// <summary>
        /// A negative row or column returns false without calling gfn.
        /// </summary>
        public static unsafe bool dmw(CGridSelection* self, int lRow, int lCol) { if (0 <= lCol && 0 <= lRow) { gfn(*(int*)((nint)self + 16)); bool result = ezc((CRangeArray*)self, lCol, lRow); if (result) { dnm(self, lRow, lCol); } return result; } return false; }
        /// <summary>
        /// Finds the column that is the lSelIndex-th (zero-based) among the columns dmn reports. If
        /// columns 1 and 4 are selected, index 1 gives lCol 4 and returns 1. Index 2 gives lCol -1
        /// and returns 2, the number of selected columns found.
        /// </summary>
        public static unsafe int dna(CGridSelection* self, int lSelIndex, int* lCol) { gfn(*(int*)((nint)self + 16)); int column, found; int columnCount = dlx(self); found = 0; column = 0; if (0 < columnCount) { do { if (dmn(self, column)) { if (lSelIndex == found) { *lCol = column; return lSelIndex; } found = found + 1; } column = column + 1; } while (column < columnCount); } *lCol = -1; return found; }
        /// <summary>
        /// Clears every column that dmn reports and returns true if at least one was cleared.
        /// </summary>
        public static unsafe bool dnd(CGridSelection* self) { int column; int columnCount = dlx(self); bool result = false; column = 0; if (0 < columnCount) { do { if (dmn(self, column)) { dmr(self, column); result = true; } column = column + 1; } while (column < columnCount); } return result; }
        /// <summary>
        /// First asks eym for an already cached answer. On a miss it resumes from the row after the
        /// last cached one, starting its count at eyn, and appends each row that dmm reports
        /// through eyl so later calls reuse it. If the cache holds rows 2 and 5, asking for index 2
        /// scans from row 6. When nothing is found, lRow is -1 and the cached count is returned.
        /// </summary>
        public static unsafe int dne(CGridSelection* self, int lSelIndex, int* lRow) { int row, found, rowCount; int cachedRow = eym((CRangeArray2Cnt*)((nint)self + 37), lSelIndex); *lRow = cachedRow; if (0 <= cachedRow) { return lSelIndex; } gfn(*(int*)((nint)self + 16)); rowCount = *(int*)((nint)self + 12) + 1; found = eyn((CRangeArray2Cnt*)((nint)self + 37)); row = dlt((CRangeArray2Cnt*)((nint)self + 37)) + 1; if (row < rowCount) { do { if (dmm(self, row)) { eyl((CRangeArray2Cnt*)((nint)self + 37), row); if (lSelIndex == found) { *lRow = row; return lSelIndex; } found = found + 1; } row = row + 1; } while (row < rowCount); } *lRow = -1; return eyn((CRangeArray2Cnt*)((nint)self + 37)); }
        /// <summary>
        /// Deselects every row that dmm reports and returns true if any was deselected.
        /// </summary>
        public static unsafe bool dnh(CGridSelection* self) { int row; int rowCount = *(int*)((nint)self + 12) + 1; bool result = false; row = 0; if (0 < rowCount) { do { if (dmm(self, row)) { dmp(self, row); result = true; } row = row + 1; } while (row < rowCount); } return result; }
        /// <summary>
        /// When the selection is not empty, rebuilds the caches from the row that ger maps the tree
        /// item to.
        /// </summary>
        public static unsafe void dnj(CGridSelection* self, CTLTreeItem* pTLTreeItem) { if (!dlw(self)) { dnm(self, ger(*(int*)((nint)self + 16), pTLTreeItem), 0); } }
        /// <summary>
        /// Returns true at the first row where frb reports something for lCol. Only when no row
        /// does is the column cleared over all rows, and then the method returns false.
        /// </summary>
        public static unsafe bool dnk(CGridSelection* self, int lCol) { int rowCount = *(int*)((nint)self + 12) + 1; int row; row = 0; if (0 < rowCount) { int* grid = (int*)((nint)self + 16); do { if (frb(*grid, row, lCol)) { return true; } row = row + 1; } while (row < rowCount); } ezc((CRangeArray*)self, lCol, lCol, 0, *(int*)((nint)self + 12)); return false; }
        /// <summary>
        /// For a non-negative row, sets the int at offset 12 of the row cache to -1 and truncates
        /// the cache from lRow with eyw. It always calls dtc on the collection at offset 53.
        /// </summary>
        public static unsafe void dnm(CGridSelection* self, int lRow, int lCol) { if (lRow >= 0) { CGridSelection* rowCache = (CGridSelection*)((nint)self + 37); *(int*)((nint)rowCache + 12) = -1; eyw((CRangeArray2*)rowCache, lRow); } dtc((CIndxCollection*)((nint)self + 53)); }
        public static unsafe void dnq(ex* self) { doi((ey*)self); }
        /// <summary>
        /// Resets the three members at offsets 32, 36 and 40 with 0, then finishes with the base
        /// cell-metrics step cdq.
        /// </summary>
        public static unsafe void dnt(CItemGridColCaption* self) { dok((ey*)((nint)self + 32), 0); cgv((aa*)((nint)self + 36), 0); cgw((ad*)((nint)self + 40), 0); cdq((CCellMetrics*)self); }
        /// <summary>
        /// These getters return the same fixed value, and the setters below discard clr.
        /// </summary>
        public static unsafe uint dnx(CItemGridColCaption* self) { return 16777215u; }
        public static unsafe uint dny(CItemGridColCaption* self) { return 16777215u; }
        public static unsafe uint dnz(CItemGridColCaption* self) { return 16777215u; }
        public static unsafe uint doa(CItemGridColCaption* self) { return 16777215u; }
        public static unsafe void dob(CItemGridColCaption* self, uint clr) { }
        public static unsafe void doc(CItemGridColCaption* self, uint clr) { }
        public static unsafe void dod(CItemGridColCaption* self, uint clr) { }
        public static unsafe void doe(CItemGridColCaption* self, uint clr) { }
        public static unsafe void dof(CItemGridColCaption* self, uint clr) { }
        public static unsafe void dog(CItemGridColCaption* self, uint clr) { }
        public static unsafe ex* doh(ex* self, CIGridColTitleMetrics* pif) { doj((ey*)self, pif); return self; }
        /// <summary>
        /// When cgm reports -1 or less for the cell, the result is filled with cdx(0); otherwise
        /// dle computes it through the row-metrics view. dow below does the same.
        /// </summary>
        public static unsafe o* dop(CIGridColTitleMetrics* self, o* result, CCellID* objCellID) { if (-1 >= cgm(objCellID)) { cdx(result, 0); return result; } dle((CGridRowMetrics*)self, result, objCellID); return result; }
        public static unsafe o* doq(CIGridColTitleMetrics* self, o* result, CCellID* objCellID) { dop(self, result, objCellID); return result; }
        /// <summary>
        /// Stores the pointer itself in the first int and a copy of the cell id at offset 4.
        /// </summary>
        public static unsafe ez* dor(ez* self, CCellID* rtVariable) { *(int*)self = (int)rtVariable; cfu((CCellID*)((nint)self + 4), rtVariable); return self; }
        public static unsafe o* dow(CIGridRowMetrics* self, o* result, CCellID* objCellID) { if (-1 >= cgm(objCellID)) { cdx(result, 0); return result; } dle((CGridRowMetrics*)self, result, objCellID); return result; }
        public static unsafe o* dox(CIGridRowMetrics* self, o* result, CCellID* objCellID) { dow(self, result, objCellID); return result; }
        /// <summary>
        /// Decrements but stops at zero: a count of 0 stays 0 and returns 0, and a count of 3 is
        /// stored and returned as 2.
        /// </summary>
        public static unsafe int doy(CCounter* self) { int decremented; int count = *(int*)self; if (count == 0) { return 0; } decremented = count - 1; *(int*)self = decremented; return decremented; }
        /// <summary>
        /// Increments the count at offset 4 and returns the new value.
        /// </summary>
        public static unsafe uint dpc(CUnknownSerialize* self) { *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1; return (uint)*(int*)((nint)self + 4); }
        public static unsafe int dpf(CUnknownSerialize* self) { return (int)self; }
        /// <summary>
        /// Destroys the icon only if the handle is nonzero and then zeroes it, so a second call
        /// finds zero and does nothing.
        /// </summary>
        public static unsafe void dpg(TIcon* self) { uint icon = (uint)*(int*)self; if (icon != 0u) { DestroyIcon(icon); *(int*)self = 0; } }
        /// <summary>
        /// Returns 0 only when there is no icon; a zero-width or zero-height rect draws nothing but
        /// still returns 1. Size comes from the rect fields at offsets 0, 4, 8 and 12, so
        /// (10,20,42,52) gives 32 by 32. For lROP 3342344, the target area is copied into a bitmap
        /// in hdcTmp or in a new DC, the icon is drawn there, and the result is copied back. The
        /// old bitmap is restored and the new one deleted, and the DC is deleted only when this
        /// method created it.
        /// </summary>
        public static unsafe int dph(TIcon* self, HDC__* hdc, tagRECT* rect, int lROP, HDC__* hdcTmp, int bDrawBackground) { HDC__* drawDC; int height, width, top, left; uint icon = (uint)*(int*)self; if (icon == 0u) { return 0; } left = *(int*)rect; width = *(int*)((nint)rect + 8) - left; top = *(int*)((nint)rect + 4); height = *(int*)((nint)rect + 12) - top; if (width != 0 && height != 0) { if (lROP != 3342344) { DrawIconEx(hdc, left, top, icon, width, height, 0u, 0, 3u); } else { if (hdcTmp != null) { drawDC = hdcTmp; } else { drawDC = CreateCompatibleDC(hdc); } HBITMAP__* bitmap = CreateCompatibleBitmap(hdc, width, height); HBITMAP__* oldBitmap = (HBITMAP__*)SelectObject(drawDC, (void*)bitmap); BitBlt(drawDC, 0, 0, width, height, hdc, *(int*)rect, *(int*)((nint)rect + 4), 3342344u); DrawIconEx(drawDC, 0, 0, *(int*)self, width, height, 0u, 0, 3u); BitBlt(hdc, *(int*)rect, *(int*)((nint)rect + 4), width, height, drawDC, 0, 0, 3342344u); DeleteObject(SelectObject(drawDC, (void*)oldBitmap)); if (hdcTmp == null) { DeleteDC(drawDC); } } return 1; } return 1; }
        public static unsafe void dpl(CSortedByIfFlexCollection* self) { der((CFlexCollection*)self); }
        public static unsafe void dpm(CSortedByIndexFlexCollection* self) { der((CFlexCollection*)self); }
        /// <summary>
        /// A limit of 0 or less empties both collections and resets the highest index at offset 100
        /// to -1 and the generation at offset 92 to 0. A positive limit prunes only when the
        /// recorded highest index reaches it; resetting that index to -1 first lets the pruning
        /// overload recompute it as the maximum of the entries that remain.
        /// </summary>
        public static unsafe void dps(CIndexToIfAssocCache* self, int lFirstNonExistingIndex) { if (lFirstNonExistingIndex <= 0) { *(int*)((nint)self + 100) = -1; *(int*)((nint)self + 92) = 0; dev((CFlexCollection*)((nint)self + 4)); dev((CFlexCollection*)((nint)self + 46)); } else if (*(int*)((nint)self + 100) >= lFirstNonExistingIndex) { *(int*)((nint)self + 100) = -1; dps(self, (CFlexCollection*)((nint)self + 4), lFirstNonExistingIndex); dps(self, (CFlexCollection*)((nint)self + 46), lFirstNonExistingIndex); } }
        /// <summary>
        /// Walks from the last position, with the count at offset 14, down to 0, so removing an
        /// item with dfb does not shift positions still to be visited. A null entry counts as index
        /// -1 and is kept.
        /// </summary>
        public static unsafe void dps(CIndexToIfAssocCache* self, CFlexCollection* flexColl, int lFirstNonExistingIndex) { if (lFirstNonExistingIndex == 0) { dev(flexColl); } else { int position = *(int*)((nint)flexColl + 14) - 1; if (position >= 0) { do { int index, highest, current; CIndexToIfAssoc* assoc = (CIndexToIfAssoc*)dfc(flexColl, position); int assocIndex; if (assoc != null) { assocIndex = *(int*)((nint)assoc + 12); } else { assocIndex = -1; } index = assocIndex; if (index >= lFirstNonExistingIndex) { dfb(flexColl, position, 1); } else { current = *(int*)((nint)self + 100); if (index > current) { highest = index; } else { highest = current; } *(int*)((nint)self + 100) = highest; } position = position - 1; } while (position >= 0); } } }
        /// <summary>
        /// Removes entries whose generation at offset 16 is below the cache generation at offset
        /// 92, compared as unsigned; a null entry counts as generation 0.
        /// </summary>
        public static unsafe void dpt(CIndexToIfAssocCache* self, CFlexCollection* flexColl) { int position = *(int*)((nint)flexColl + 14) - 1; if (position >= 0) { CIndexToIfAssoc* assoc; int* generation = (int*)((nint)self + 92); do { assoc = (CIndexToIfAssoc*)dfc(flexColl, position); int assocGeneration; if (assoc != null) { assocGeneration = *(int*)((nint)assoc + 16); } else { assocGeneration = 0; } if ((uint)assocGeneration < (uint)*generation) { dfb(flexColl, position, 1); } position = position - 1; } while (position >= 0); } }
        public static unsafe void dpw(CIndexToIfAssoc* self, CIndexToIfAssoc* Copy) { dqh((fa*)((nint)self + 8), *(int*)((nint)Copy + 8)); *(int*)((nint)self + 12) = *(int*)((nint)Copy + 12); }
        /// <summary>
        /// Orders keys by address: equal keys give 0, a lower key1 gives -1, and a higher one gives
        /// 1. dqa supplies the value at offset 8 of an item as its key, while the index-sorted
        /// collection uses offset 12.
        /// </summary>
        public static unsafe int dpz(CSortedByIfFlexCollection* self, void* key1, void* key2) { if ((nint)key1 == (nint)key2) { return 0; } int result = 1; if ((nint)key1 <= (nint)key2) { result = -result; } return result; }
        public static unsafe void* dqa(CSortedByIfFlexCollection* self, void* pItem) { return (void*)*(int*)((nint)pItem + 8); }
        public static unsafe int dqd(CSortedByIndexFlexCollection* self, void* key1, void* key2) { if ((nint)key1 == (nint)key2) { return 0; } int result = 1; if ((nint)key1 <= (nint)key2) { result = -result; } return result; }
        public static unsafe void* dqe(CSortedByIndexFlexCollection* self, void* pItem) { return (void*)*(int*)((nint)pItem + 12); }
        public static unsafe CTreeItem* dqj(IMAIL* self) { CTreeItem* item = dij(self); if (item == null) { item = dia(*(int*)self); } return item; }
        /// <summary>
        /// Forwards the value and the field at offset 188 to fwf together with fixed arguments.
        /// </summary>
        public static unsafe ushort dqk(CTListSubject* self, short Value, int bGenExcept) { return fwf(self, (short*)((nint)self + 188), Value, 0, 3, 0, bGenExcept, 0); }
        /// <summary>
        /// The list pointer at offset 8 plus 4 gives the subject that receives the value.
        /// </summary>
        public static unsafe void dqn(CTLSaveRestoreStatus* self, int value) { dqk((CTListSubject*)(*(int*)((nint)self + 8) + 4), (short)value, 0); }
        /// <summary>
        /// Records the list and the auto flag, and runs dql at once when auto is set; dqp runs dqm
        /// only under that same flag, so a pair of calls brackets a scope.
        /// </summary>
        public static unsafe CTLSaveRestoreStatus* dqo(CTLSaveRestoreStatus* self, TTList* pTList, int bAuto) { *(int*)((nint)self + 8) = (int)pTList; *(int*)((nint)self + 12) = bAuto; if (bAuto != 0) { dql(self); } return self; }
        public static unsafe void dqp(CTLSaveRestoreStatus* self) { if (*(int*)((nint)self + 12) != 0) { dqm(self); } }
        /// <summary>
        /// Pops the last pointer. Adding 255 to the count byte at offset 4 subtracts one modulo
        /// 256, and slots start at offset 5, four bytes apart. dqv below does the same with the
        /// count at offset 8 and slots from offset 9.
        /// </summary>
        public static unsafe CBaseElement* dqr(CIndxBlock* self) { byte count = (byte)(*(byte*)((nint)self + 4) + 255u); *(byte*)((nint)self + 4) = count; return (CBaseElement*)*(int*)(count * 4 + (nint)self + 5); }
        public static unsafe CArrInterface* dqv(CIndxNBlock* self) { byte count = (byte)(*(byte*)((nint)self + 8) + 255u); *(byte*)((nint)self + 8) = count; return (CArrInterface*)*(int*)(count * 4 + (nint)self + 9); }
        /// <summary>
        /// Fills 32 limits: entries 0 and 1 are 1, and each later entry is the previous limit
        /// shifted left by 3, giving 1, 1, 8, 64, 512. Taking the larger of that value and the
        /// previous entry keeps the table non-decreasing.
        /// </summary>
        public static unsafe CLimitsArray* dqx(CLimitsArray* self) { int index; int limit = 1; *(int*)self = 1; *(int*)((nint)self + 4) = 1; index = 2; do { limit = limit << 3; int previous = *(int*)((nint)self + index * 4 - 4); if (previous < limit) { *(int*)(index * 4 + (nint)self) = limit; } else { *(int*)(index * 4 + (nint)self) = previous; } index = index + 1; } while (index < 32); return self; }
        /// <summary>
        /// Appends the element at slot count, raises the count, and stores the block at offset 4 of
        /// the element as a back-pointer.
        /// </summary>
        public static unsafe void dqz(CIndxBlock* self, CBaseElement* pElemt) { *(int*)(*(byte*)((nint)self + 4) * 4 + (nint)self + 5) = (int)pElemt; *(sbyte*)((nint)self + 4) = (sbyte)(*(byte*)((nint)self + 4) + 1); *(int*)((nint)pElemt + 4) = (int)self; }
        /// <summary>
        /// When nIndex is not at the end, memmove shifts the slots from nIndex up by one slot; with
        /// count 3 and nIndex 1 it moves 8 bytes. The element is then stored, the count raised, and
        /// the back-pointer set as in dqz.
        /// </summary>
        public static unsafe void dra(CIndxBlock* self, byte nIndex, CBaseElement* pElemt) { int slot; byte count = *(byte*)((nint)self + 4); if (nIndex != count) { slot = (int)(nIndex * 4 + (nint)self); memmove(slot + 9, slot + 5, (uint)count - (uint)nIndex << 2); } *(int*)(nIndex * 4 + (nint)self + 5) = (int)pElemt; *(sbyte*)((nint)self + 4) = (sbyte)(*(byte*)((nint)self + 4) + 1); *(int*)((nint)pElemt + 4) = (int)self; }
#pragma warning restore CS0169
    }
}
