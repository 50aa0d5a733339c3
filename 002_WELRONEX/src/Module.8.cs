internal partial class Module {
/// <summary>
/// Passes the int at offset 4 of rStream to cck once for each of the four consecutive ints in
/// limits (offsets 0, 4, 8, 12), in that order, and always returns true.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fmd(CSizeLimits* limits, TStream* rStream)
{
cck(*(int*)((nint)rStream + 4), *(int*)limits);
cck(*(int*)((nint)rStream + 4), *(int*)((nint)limits + 4));
cck(*(int*)((nint)rStream + 4), *(int*)((nint)limits + 8));
cck(*(int*)((nint)rStream + 4), *(int*)((nint)limits + 12));
return true;
}
/// <summary>
/// Handles the same four int offsets of limits in the same order as fmd, but hands ccj a pointer to
/// each one so ccj can write into limits in place; always returns true.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fme(CSizeLimits* limits, TStream* rStream)
{
ccj(*(int*)((nint)rStream + 4), (int*)limits);
ccj(*(int*)((nint)rStream + 4), (int*)((nint)limits + 4));
ccj(*(int*)((nint)rStream + 4), (int*)((nint)limits + 8));
ccj(*(int*)((nint)rStream + 4), (int*)((nint)limits + 12));
return true;
}
public static unsafe int fmf(CTreeBufCollection* collection, CTreeBuffer* pBuf)
{
return fmf(collection, pBuf);
}
/// <summary>
/// Orders two keys by their addresses alone; collection is not read. It returns 1 when key1 lies
/// above key2 and -1 when below.
/// </summary>
public static unsafe int fmj(CTreeBufCollection* collection, void* key1, void* key2)
{
if ((nint)key1 > (nint)key2)
{
return 1;
}
int result = -1;
if ((nint)key1 >= (nint)key2)
{
// Reached only when the addresses are equal, so ~(-1) gives 0. For example, key1 == key2 makes
// both tests pass and the result 0.
result = ~result;
}
return result;
}
/// <summary>
/// Returns false only when the int at offset 84 of cellData is 1 through 4. For example, 3 gives
/// false, while 0, 5 or any negative value gives true.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fmm(CTreeCellData* cellData)
{
System.Int32 result;
int kind = *(int*)((nint)cellData + 84);
if (0 < kind && 5 > kind)
{
result = 0;
}
else
{
result = 1;
}
return (byte)result != 0;
}
/// <summary>
/// Returns the caller's result buffer in both branches, so the caller keeps ownership of it.
/// </summary>
public static unsafe o* fmp(CTreeGridColCaption* caption, o* result, CCellID* objCellID)
{
int cellType = *(int*)((nint)objCellID + 12);
// Only cell type 6 at offset 12 of objCellID is filled by dle, with caption treated as
// CGridRowMetrics. Every other type gets cdx with a zero second argument.
if (6 == cellType)
{
dle((CGridRowMetrics*)caption, result, objCellID);
return result;
}
cdx(result, 0);
return result;
}
/// <summary>
/// The stored value is read as a 32-bit int and widened to a pointer, so this layout keeps pointers
/// in 4 bytes at offset 4.
/// </summary>
public static unsafe CTLTreeItem* fmw(CItemProvIDer* provider)
{
return (CTLTreeItem*)(*(int*)((nint)provider + 4));
}
public static unsafe void fnd(CTreeGridRowMetrics* metrics, CDrawData* rDData)
{
dkt((CGridRowMetrics*)metrics, rDData);
}
/// <summary>
/// Returns true only for a row index that is at least 0, below the int at offset 46 of metrics, and
/// not below fnj(metrics).
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fnh(CTreeGridRowMetrics* metrics, CCellID* objCellID)
{
System.Int32 row = cgp(objCellID, 0);
// Worked example: with 10 at offset 46 and fnj returning 3, row 5 gives true, row 2 gives false,
// and row 10 or -1 fails this range test and gives false.
if (-1 < row && *(int*)((nint)metrics + 46) > row)
{
System.Int32 result;
if (row < fnj(metrics))
{
result = 0;
}
else
{
result = 1;
}
return result != 0;
}
return false;
}
/// <summary>
/// The DC handle sits at offset 0 and the window handle at offset 4 of releaseDC.
/// </summary>
public static unsafe void fnl(CGetReleaseDC* releaseDC)
{
System.UInt32 hdc = (uint)(*(int*)releaseDC);
// A zero DC handle means there is nothing to release, so Win32 ReleaseDC is skipped.
if (0 != hdc)
{
ReleaseDC((HWND__*)(*(int*)((nint)releaseDC + 4)), (HDC__*)hdc);
}
}
public static unsafe o* fno(CTListCaptionView* view, o* result, CCellID* objCellID)
{
cdx(result, (CCellMetrics*)view);
return result;
}
/// <summary>
/// Zeroes the int at offset 282 before cdk runs on the same object.
/// </summary>
public static unsafe void fnp(CTListCaptionView* view)
{
*(int*)((nint)view + 282) = 0;
cdk((CCellMetrics*)view);
}
/// <summary>
/// The byte at offset 352 is set only after ckx has measured the cell. fnr reads this byte.
/// </summary>
public static unsafe void fnq(CTListCaptionView* view, CMeasureData* rMData)
{
ckx((CTxtAndPicCell*)view, rMData);
*(sbyte*)((nint)view + 352) = 1;
}
/// <summary>
/// Draws through cjy only once fnq has set the byte at offset 352, so a draw that comes before any
/// measure paints nothing.
/// </summary>
public static unsafe void fnr(CTListCaptionView* view, CDrawData* rDData)
{
if (*(byte*)((nint)view + 352) != 0)
{
cjy((CTxtAndPicCell*)view, rDData);
}
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fnu(CTListCaptionView* view, CPoint* pt, CViewInfoEx* objVInfoEx)
{
return false;
}
public static unsafe System.UInt32 fnv(CTListCaptionView* view)
{
return 16777215;
}
public static unsafe System.UInt32 fnw(CTListCaptionView* view)
{
return 16777215;
}
public static unsafe System.UInt32 fnx(CTListCaptionView* view)
{
return 16777215;
}
public static unsafe System.UInt32 fny(CTListCaptionView* view)
{
return 16777215;
}
public static unsafe void fnz(CTListCaptionView* view, System.UInt32 clr)
{
}
public static unsafe void foa(CTListCaptionView* view, System.UInt32 clr)
{
}
public static unsafe void fob(CTListCaptionView* view, System.UInt32 clr)
{
}
public static unsafe void foc(CTListCaptionView* view, System.UInt32 clr)
{
}
public static unsafe void fod(CTListCaptionView* view, System.UInt32 clr)
{
}
public static unsafe void foe(CTListCaptionView* view, System.UInt32 clr)
{
}
/// <summary>
/// Returns 1 when the variants match. If the ushorts at offset 0 differ, it returns 0 at once and
/// hla is never called. Otherwise the result is 1 exactly when hla(variant, varCmp, 0) returns 0.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
public static unsafe System.Int32 fog(CVariant* variant, CVariant* varCmp)
{
if (*(ushort*)variant != *(ushort*)varCmp)
{
return 0;
}
System.Int32 result = (hla(variant, varCmp, 0) == 0 ? 1 : 0);
return result;
}
/// <summary>
/// Returns 1 only when the int at offset 28 is non-zero and the int at offset 24 is positive. For
/// example, values (28: 5, 24: 0) give 0 and (28: 5, 24: 2) give 1.
/// </summary>
public static unsafe System.Int32 foh(CColDef* colDef)
{
System.Int32 result;
if (0 != *(int*)((nint)colDef + 28) && 0 < *(int*)((nint)colDef + 24))
{
result = 1;
}
else
{
result = 0;
}
return result;
}
/// <summary>
/// Looks up column lCol through dfc on the int at offset 28 of grid. A null column gives false, and
/// otherwise the result is foh's test.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool foi(CGrid* grid, System.Int32 lCol)
{
System.Int32 result;
CColDef* column = (CColDef*)dfc(*(int*)((nint)grid + 28), lCol);
if (column != null && foh(column) != 0)
{
result = 1;
}
else
{
result = 0;
}
return (byte)result != 0;
}
/// <summary>
/// Uses the left and right edges (offsets 0 and 8) of rcArea. It passes rect's own left and right
/// by pointer, so exe updates rect in place along with the horizontal alignment and lExtend.
/// </summary>
public static unsafe void foj(CRect* rcArea, CRect* rect, System.Int32 ahHAlign, System.Int32 lExtend)
{
exe(*(int*)rcArea, *(int*)((nint)rcArea + 8), (int*)rect, (int*)((nint)rect + 8), ahHAlign, lExtend);
}
/// <summary>
/// Vertical counterpart of foj: uses the top and bottom edges (offsets 4 and 12) of both
/// rectangles.
/// </summary>
public static unsafe void fok(CRect* rcArea, CRect* rect, System.Int32 ahVAlign, System.Int32 lExtend)
{
exe(*(int*)((nint)rcArea + 4), *(int*)((nint)rcArea + 12), (int*)((nint)rect + 4), (int*)((nint)rect + 12), ahVAlign, lExtend);
}
/// <summary>
/// The cell id starts at offset 8 of viewInfo. Only when both dug and cft are false is result
/// filled by bwu from pGrid; otherwise cgi copies it out of the cell id.
/// </summary>
public static unsafe f* fop(CViewInfo* viewInfo, f* result, CTListGrid* pGrid)
{
CViewInfo* cellId = (CViewInfo*)((nint)viewInfo + 8);
if (!dug((CCellID*)cellId) && !cft((CCellID*)cellId))
{
bwu(result, pGrid);
return result;
}
cgi((CCellID*)cellId, result);
return result;
}
/// <summary>
/// Uses the same dug/cft test as fop. In the grid branch a null pGrid yields -1 without calling
/// ger; otherwise the row comes from ger on cgb's value. The other branch returns cgj.
/// </summary>
public static unsafe System.Int32 foq(CViewInfo* viewInfo, CTListGrid* pGrid)
{
CViewInfo* cellId = (CViewInfo*)((nint)viewInfo + 8);
if (!dug((CCellID*)cellId) && !cft((CCellID*)cellId))
{
System.Int32 row;
if (!(0 == (nint)pGrid))
{
row = ger(pGrid, cgb((CCellID*)cellId));
}
else
{
row = -1;
}
return row;
}
return cgj((CCellID*)cellId);
}
/// <summary>
/// Uses the same dug/cft split as fop and foq: cgr with pGrid in one case, cgn of the cell id in
/// the other.
/// </summary>
public static unsafe System.Int32 fos(CViewInfo* viewInfo, CTListGrid* pGrid)
{
CViewInfo* cellId = (CViewInfo*)((nint)viewInfo + 8);
if (!dug((CCellID*)cellId) && !cft((CCellID*)cellId))
{
return cgr((CCellID*)cellId, pGrid);
}
return cgn((CCellID*)cellId);
}
/// <summary>
/// Calls gad for its effect and always returns 0.
/// </summary>
public static unsafe System.UInt16 fow(TTList* list)
{
gad(list);
return 0;
}
/// <summary>
/// Runs cji with 0 on the member at offset 31 and returns the same edData pointer. foz works on
/// that same member.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
public static unsafe SEdData* foy(SEdData* edData)
{
cji((bp*)((nint)edData + 31), 0);
return edData;
}
/// <summary>
/// Calls cjj on the member at offset 31, the same member that foy passes to cji.
/// </summary>
public static unsafe void foz(SEdData* edData)
{
SEdData* member = (SEdData*)((nint)edData + 31);
cjj((br*)member);
}
/// <summary>
/// Returns 0 unless the flags at offset 344 enable this cell. Bit 1 (value 2) covers cells with row
/// and col both above 0, bit 3 (value 8) covers row 0, and bit 2 (value 4) covers col 0.
/// </summary>
public static unsafe System.Int32 fpb(TTList* list, CGrid* pGrid, System.Int32 lRow, System.Int32 lCol)
{
System.Int32 flags = *(int*)((nint)list + 344);
System.Int32 result;
// Mask 14 is bits 1 to 3; if none is set, no cell can qualify.
if ((flags & 14) == 0)
{
return 0;
}
// Worked example: flags 8 with lRow 0 and lCol 5 passes this test and returns 1, because the
// data-cell test below needs lRow > 0.
if (!((flags & 2) != 0 && lRow > 0 && lCol > 0 || ((flags & 8) != 0 && 0 == lRow || (flags & 4) != 0 && 0 == lCol)))
{
return 0;
}
result = 1;
// For data cells, when bit 14 of the int at offset 332 is clear and ech for lCol equals avl, the
// result narrows to bit 0 of the flags. For example, flags 2 then gives 0.
if (lRow > 0 && lCol > 0 && (*(int*)((nint)list + 332) >> 14 & 1) == 0)
{
int expected = avl;
if (!((nint)ech(pGrid, lCol) != (nint)(nuint)(uint)expected))
{
result = *(int*)((nint)list + 344) & 1;
}
}
return result;
}
/// <summary>
/// Splits a 1..9 alignment code into a horizontal part (alignText-1)/3+1 and a vertical part
/// alignText%3, with remainder 0 mapped to 3. For example, 5 gives (2,2), 7 gives (3,1) and 9 gives
/// (3,3).
/// </summary>
public static unsafe void fpe(System.Int32 alignText, System.Int32* ralignHor, System.Int32* ralignVer)
{
*ralignHor = (alignText - 1) / 3 + 1;
System.Int32 vertical;
// With alignText 0, C# truncating division gives horizontal 1, and remainder 0 gives vertical 3.
System.Int32 remainder = alignText % 3;
if (remainder > 0)
{
vertical = remainder;
}
else
{
vertical = 3;
}
*ralignVer = vertical;
}
/// <summary>
/// The int at handleRef must be a GCHandle that is still allocated. The explicit GCHandle
/// conversion throws on a zero handle, and the cast throws when Target is not an IBridgeSinkMG.
/// </summary>
public static unsafe WELRONEX.TList.IBridgeSinkMG fpf(fw* handleRef)
{
System.IntPtr pointer;
pointer = new System.IntPtr(*(int*)handleRef);
System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)pointer;
return (WELRONEX.TList.IBridgeSinkMG)gCHandle.Target;
}
/// <summary>
/// Normalises the rectangle in place so that left &lt;= right and top &lt;= bottom, fixing each
/// axis on its own. For example, left 10 and right 4 become 4 and 10.
/// </summary>
public static unsafe void fpi(CRect* rect)
{
System.Int32 top;
System.Int32 bottom;
System.Int32 right;
System.Int32 left = *(int*)rect;
right = *(int*)((nint)rect + 8);
System.Int32 swap;
if (left > right)
{
swap = left;
*(int*)rect = right;
*(int*)((nint)rect + 8) = swap;
}
top = *(int*)((nint)rect + 4);
bottom = *(int*)((nint)rect + 12);
if (top > bottom)
{
swap = top;
*(int*)((nint)rect + 4) = bottom;
*(int*)((nint)rect + 12) = swap;
}
}
/// <summary>
/// Same lookup as foi, but it tests only the int at offset 28 of the column and skips foh's check
/// of offset 24.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpj(CGrid* grid, System.Int32 lCol)
{
System.Int32 result;
CColDef* column = (CColDef*)dfc(*(int*)((nint)grid + 28), lCol);
if (column != null && 0 != *(int*)((nint)column + 28))
{
result = 1;
}
else
{
result = 0;
}
return (byte)result != 0;
}
/// <summary>
/// Reads the fsa flag word. True only when bit 1 is set and bit 0 is clear. fpl and fpr follow the
/// same pattern with bits 2 and 5, so setting bit 0 turns off all three.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpk(CTListGrid* grid)
{
System.Int32 result;
System.Int32 flags = fsa(grid);
if ((flags & 1) == 0 && (flags & 2) != 0)
{
result = 1;
}
else
{
result = 0;
}
return (byte)result != 0;
}
/// <summary>
/// True when bit 2 of fsa is set and bit 0 is clear.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpl(CTListGrid* grid)
{
System.Int32 result;
System.Int32 flags = fsa(grid);
if ((flags & 1) == 0 && (flags & 4) != 0)
{
result = 1;
}
else
{
result = 0;
}
return (byte)result != 0;
}
/// <summary>
/// Single-bit test on fsa, here bit 6. fpn through fqb repeat this form for bits 7, 9, 10, 4, 8,
/// 11, 13, 14, 15, 16, 17, 19 and 20.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpm(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 6 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 7 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpn(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 7 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 9 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpo(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 9 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 10 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpp(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 10 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 4 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpq(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 4 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// True when bit 5 of fsa is set and bit 0 is clear.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpr(CTListGrid* grid)
{
System.Int32 result;
System.Int32 flags = fsa(grid);
if ((flags & 1) == 0 && (flags & 32) != 0)
{
result = 1;
}
else
{
result = 0;
}
return (byte)result != 0;
}
/// <summary>
/// Bit 8 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fps(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 8 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 11 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpt(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 11 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 13 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpu(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 13 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 14 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpv(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 14 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 15 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpw(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 15 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 16 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpx(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 16 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 17 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpy(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 17 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// 262144 is bit 18. Returns true when that bit is set or when the int at offset 74 of grid is
/// zero; it returns false only when both fail.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fpz(CTListGrid* grid)
{
System.Int32 result;
if ((262144 & fsa(grid)) == 0 && 0 != *(int*)((nint)grid + 74))
{
result = 0;
}
else
{
result = 1;
}
return (byte)result != 0;
}
/// <summary>
/// Bit 19 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fqa(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 19 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// Bit 20 of fsa.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fqb(CTListGrid* grid)
{
System.UInt32 result;
if ((fsa(grid) >> 20 & 1) != 0)
{
result = 1;
}
else
{
result = 0;
}
return result != 0;
}
/// <summary>
/// True only for cell types 4 and 6 in the int at offset 12 of cellId.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fqc(CCellID* cellId)
{
System.Int32 result;
System.Int32 cellType = *(int*)((nint)cellId + 12);
if (4 != cellType && 6 != cellType)
{
result = 0;
}
else
{
result = 1;
}
return (byte)result != 0;
}
/// <summary>
/// Handles a mouse action on the cell whose pointer is stored at offset 0 of objMInfo. Bit 2 of the
/// ushort at offset 4 of objMInfo is a modifier bit tested throughout.
/// </summary>
public static unsafe void fqf(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
// Goes on when cgm of the cell is non-negative. Otherwise it needs fpz, together with either fqb
// or a zero byte at offset 78 of grid.
if (0 <= cgm(cell) || (fqb(grid) || 0 == *(byte*)((nint)grid + 78)) && fpz(grid))
{
// fql gets a chance to handle the action only when fpm is set and modifier bit 2 is clear. If fql
// returns true, nothing more happens here.
if (!fpm(grid) || ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 || !fql(grid, objMInfo))
{
// For a cell that is not selected, fqq runs only when fpm is set.
if (!frc(grid, cell))
{
if (fpm(grid))
{
fqq(grid, objMInfo);
}
return;
}
else
{
// For a cell that is already selected: without fps, fqq runs only when fpn and modifier bit 2 are
// both set; with fps, fqr handles the cell.
if (!fps(grid))
{
if (fpn(grid))
{
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0)
{
fqq(grid, objMInfo);
}
}
return;
}
fqr(grid, objMInfo);
return;
}
}
}
}
/// <summary>
/// Same guard and fql hand-off as fqf, but gated by fpo. A selected cell goes to fqr unless fpt is
/// off and either modifier bit 3 is clear or fpk is off; in that case fqq runs only when fpp is
/// set.
/// </summary>
public static unsafe void fqg(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
if (0 <= cgm(cell) || (fqb(grid) || 0 == *(byte*)((nint)grid + 78)) && fpz(grid))
{
if (!fpo(grid) || ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 || !fql(grid, objMInfo))
{
if (!frc(grid, cell))
{
// For an unselected cell, fqq runs only when fpo is set and ead reports false.
if (fpo(grid) && !ead(objMInfo))
{
fqq(grid, objMInfo);
}
}
else if (!fpt(grid) && (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) == 0 || !fpk(grid)))
{
if (fpp(grid))
{
fqq(grid, objMInfo);
}
}
else if (!eae(objMInfo))
{
fqr(grid, objMInfo);
}
}
}
}
/// <summary>
/// When modifier bit 2 and fpl are both set, the action becomes a range action through fqv, before
/// any anchor is written.
/// </summary>
public static unsafe void fqi(CTListGrid* grid, CMouseActInfo* objMInfo)
{
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 && fpl(grid))
{
fqv(grid, objMInfo);
return;
}
else if (dyp(grid) && ffx(grid))
{
eab(objMInfo);
return;
}
CCellID* cell = (CCellID*)(*(int*)objMInfo);
System.Int32 col = cgn(cell);
System.Int32 row = cgj(cell);
*(int*)((nint)grid + 144 + 29) = row;
*(int*)((nint)grid + 144 + 21) = row;
*(int*)((nint)grid + 144 + 33) = col;
*(int*)((nint)grid + 144 + 25) = col;
// With ffx set, the current selection is cleared unless ffw holds, the cell is added through fqt,
// and eac gets code 1. Without ffx the selection is left alone and eac gets code 3. In both cases
// the last argument is modifier bit 2.
if (ffx(grid))
{
if (!ffw(grid))
{
fft(grid);
}
fqt(grid, cell);
eac(objMInfo, cell, 1, ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0);
}
else
{
eac(objMInfo, cell, 3, ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0);
}
}
/// <summary>
/// In this file, eac gets code 1 after the selection calls dmv, dmo, dmq or dmh and code 2 after
/// dmw, dmp or dmr. Here its last argument is true when bit 0 of fsa is clear.
/// </summary>
public static unsafe void fqj(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
// Modifier bit 3 with a non-zero byte at offset 78 and fpx set makes this a column action. A
// column already reported by dmn goes to fqn when fpv is set; any other column goes to fqm when
// fpu is set.
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) != 0 && 0 != *(byte*)((nint)grid + 78) && fpx(grid))
{
System.Int32 col = cgn(cell);
if (dmn((CGridSelection*)((nint)grid + 144), col))
{
if (fpv(grid))
{
fqn(grid, objMInfo);
}
}
else if (fpu(grid))
{
fqm(grid, objMInfo);
}
return;
}
// Modifier bit 2 with the int at offset 74 equal to 3 flips the byte at offset 78 between 0 and 1.
// This must run before the next test, which reads that byte to pick between cell and row handling.
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 && 3 == *(int*)((nint)grid + 74))
{
*(sbyte*)((nint)grid + 78) = (sbyte)(0 == *(byte*)((nint)grid + 78) ? 1 : 0);
}
// Cell-level branch. A selected cell is removed when fpv is set: its whole row through dmp when
// fpy and bit 2 are set, otherwise the single cell through dmw.
if (!fqb(grid) && 0 != *(byte*)((nint)grid + 78))
{
if (frc(grid, cell))
{
if (fpv(grid))
{
if (!fpy(grid) || ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) == 0)
{
dmw((CGridSelection*)((nint)grid + 144), cgj(cell), cgn(cell));
}
else
{
dmp((CGridSelection*)((nint)grid + 144), cgj(cell));
}
eac(objMInfo, cell, 2, (byte)(~fsa(grid) & 1) != 0);
}
}
else if (fpu(grid))
{
// The selection is cleared first when bit 0 of fsa is set, or when ffw and fpk are both false. The
// same rule is used in the row branch below.
if ((fsa(grid) & 1) != 0 || !ffw(grid) && !fpk(grid))
{
fft(grid);
}
if (fpy(grid) && ((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0)
{
dmo((CGridSelection*)((nint)grid + 144), cgj(cell));
}
else
{
dmv((CGridSelection*)((nint)grid + 144), cgj(cell), cgn(cell));
}
eac(objMInfo, cell, 1, (byte)(~fsa(grid) & 1) != 0);
}
}
else
{
// Row-level branch, used when fqb is set or the byte at offset 78 is zero. A selected row is
// removed when fpv is set; an unselected row is added when fpu is set.
CTListGrid* selection = (CTListGrid*)((nint)grid + 144);
if (dmm((CGridSelection*)selection, cgj(cell)))
{
if (!fpv(grid))
{
return;
}
dmp((CGridSelection*)selection, cgj(cell));
eac(objMInfo, cell, 2, (byte)(~fsa(grid) & 1) != 0);
return;
}
else
{
if (!fpu(grid))
{
return;
}
if ((fsa(grid) & 1) != 0 || !ffw(grid) && !fpk(grid))
{
fft(grid);
}
dmo((CGridSelection*)selection, cgj(cell));
eac(objMInfo, cell, 1, (byte)(~fsa(grid) & 1) != 0);
return;
}
}
}
/// <summary>
/// Clears the selection when fpw is set. Without fpw it clears only when dyp holds, both flags are
/// false and ffw is false. It then sets all four anchor ints to -1.
/// </summary>
public static unsafe void fqk(CTListGrid* grid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean bLastSelWasMulti, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean bMultiAct)
{
if (fpw(grid))
{
fft(grid);
}
else if (dyp(grid) && !bLastSelWasMulti && !bMultiAct && !ffw(grid))
{
fft(grid);
}
*(int*)((nint)grid + 144 + 33) = -1;
*(int*)((nint)grid + 144 + 29) = -1;
*(int*)((nint)grid + 144 + 25) = -1;
*(int*)((nint)grid + 144 + 21) = -1;
}
/// <summary>
/// Returns true when it has handled the action. In the first case the cell is selected through ffu
/// unless dmk already reports it and dni holds, in which case fft runs instead.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fql(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
// Taken only with fqa set, modifier bit 3 clear and fqd true for the cell.
if (fqa(grid) && ((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) == 0 && fqd(cell))
{
CTListGrid* selection = (CTListGrid*)((nint)grid + 144);
System.Boolean isSelected = dmk((CGridSelection*)selection, cgj(cell), cgn(cell));
if (!isSelected)
{
ffu(grid);
return true;
}
if (dni((CGridSelection*)selection))
{
fft(grid);
return true;
}
ffu(grid);
return true;
}
else if (fpx(grid) && fqc(cell))
{
System.Int32 col = cgn(cell);
if (dmn((CGridSelection*)((nint)grid + 144), col))
{
fqn(grid, objMInfo);
}
else
{
fqm(grid, objMInfo);
}
return true;
}
else if (!fpy(grid) || !fqe(cell))
{
return false;
}
else
{
if (dmm((CGridSelection*)((nint)grid + 144), cgj(cell)))
{
fqp(grid, objMInfo);
}
else
{
fqo(grid, objMInfo);
}
return true;
}
}
/// <summary>
/// The selection is kept, with no fft, when ffw holds, when modifier bit 2 is set with fpl, or when
/// modifier bit 3 is set with fpk. In every other case fft runs before the column is added with
/// dmq.
/// </summary>
public static unsafe void fqm(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
System.Int32 col;
System.Int32 row;
CTListGrid* selection;
col = cgn(cell);
if (!ffw(grid) && (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) == 0 || !fpl(grid)) && (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) == 0 || !fpk(grid)))
{
fft(grid);
}
selection = (CTListGrid*)((nint)grid + 144);
dmq((CGridSelection*)selection, col);
row = cgj(cell);
*(int*)((nint)selection + 29) = row;
*(int*)((nint)selection + 21) = row;
*(int*)((nint)selection + 33) = col;
*(int*)((nint)selection + 25) = col;
eac(objMInfo, cell, 1, false);
}
/// <summary>
/// Removes the cell's column with dmr and reports it with code 2. The anchor is left as it was.
/// </summary>
public static unsafe void fqn(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
System.Int32 col = cgn(cell);
dmr((CGridSelection*)((nint)grid + 144), col);
eac(objMInfo, cell, 2, false);
}
/// <summary>
/// When dyp holds, the action goes to dzz and nothing is selected here. Otherwise it uses fqm's
/// clearing rule, adds the row with dmo and sets the anchor to the cell.
/// </summary>
public static unsafe void fqo(CTListGrid* grid, CMouseActInfo* objMInfo)
{
System.Int32 col;
System.Int32 row;
CTListGrid* selection;
if (dyp(grid))
{
dzz(objMInfo);
return;
}
else if (!ffw(grid) && (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) == 0 || !fpl(grid)) && (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) == 0 || !fpk(grid)))
{
fft(grid);
}
CCellID* cell = (CCellID*)(*(int*)objMInfo);
selection = (CTListGrid*)((nint)grid + 144);
dmo((CGridSelection*)selection, cgj(cell));
col = cgn(cell);
row = cgj(cell);
*(int*)((nint)selection + 29) = row;
*(int*)((nint)selection + 21) = row;
*(int*)((nint)selection + 33) = col;
*(int*)((nint)selection + 25) = col;
eac(objMInfo, cell, 1, false);
return;
}
/// <summary>
/// Removes the cell's row with dmp and reports code 2. The anchor is left as it was.
/// </summary>
public static unsafe void fqp(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell = (CCellID*)(*(int*)objMInfo);
dmp((CGridSelection*)((nint)grid + 144), cgj(cell));
eac(objMInfo, cell, 2, false);
}
/// <summary>
/// Selects the clicked cell or row. keepSelection becomes the last argument of eac and is false
/// only when the old selection was replaced.
/// </summary>
public static unsafe void fqq(CTListGrid* grid, CMouseActInfo* objMInfo)
{
System.Boolean keepSelection = true;
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 && fpl(grid))
{
fqv(grid, objMInfo);
return;
}
else if (dyp(grid))
{
dzz(objMInfo);
return;
}
CCellID* cell = (CCellID*)(*(int*)objMInfo);
System.Int32 col = cgn(cell);
System.Int32 row = cgj(cell);
*(int*)((nint)grid + 144 + 29) = row;
*(int*)((nint)grid + 144 + 21) = row;
*(int*)((nint)grid + 144 + 33) = col;
*(int*)((nint)grid + 144 + 25) = col;
// Modifier bit 3 with fpk adds to the existing selection. Otherwise the selection is cleared
// unless ffw holds.
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) != 0 && fpk(grid))
{
fqt(grid, cell);
}
else
{
if (!ffw(grid))
{
fft(grid);
}
fqt(grid, cell);
// A non-zero byte at offset 14 of objMInfo also passes the cell to dzj on the list from cfs. A
// null list skips this step.
if (0 != *(byte*)((nint)objMInfo + 14))
{
TTList* list = cfs(grid);
if (list != null)
{
dzj(list, cell);
}
}
keepSelection = false;
}
eac(objMInfo, cell, 1, keepSelection);
}
/// <summary>
/// Mirror of fqq for removal. It uses eaa instead of dzz, fqu instead of fqt and code 2, and has no
/// dzj step.
/// </summary>
public static unsafe void fqr(CTListGrid* grid, CMouseActInfo* objMInfo)
{
System.Boolean keepSelection = true;
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 2) & 1) != 0 && fpl(grid))
{
fqv(grid, objMInfo);
return;
}
else if (dyp(grid))
{
eaa(objMInfo);
return;
}
CCellID* cell = (CCellID*)(*(int*)objMInfo);
System.Int32 col = cgn(cell);
System.Int32 row = cgj(cell);
*(int*)((nint)grid + 144 + 29) = row;
*(int*)((nint)grid + 144 + 21) = row;
*(int*)((nint)grid + 144 + 33) = col;
*(int*)((nint)grid + 144 + 25) = col;
if (((uint)(*(ushort*)((nint)objMInfo + 4) >> 3) & 1) != 0 && fpk(grid))
{
fqu(grid, cell);
}
else
{
if (!ffw(grid))
{
fft(grid);
}
fqu(grid, cell);
keepSelection = false;
}
eac(objMInfo, cell, 2, keepSelection);
}
/// <summary>
/// When dyp holds, the cell goes to fhe on the list from cfs, and nothing is done if that list is
/// null. Otherwise the selection is cleared unless ffw holds and the cell is added through fqt.
/// </summary>
public static unsafe void fqs(CTListGrid* grid, CCellID* objCellID)
{
TTList* list;
if (dyp(grid))
{
list = cfs(grid);
if (!(0 == (nint)list))
{
fhe(list, objCellID);
}
return;
}
else
{
if (!ffw(grid))
{
fft(grid);
}
fqt(grid, objCellID);
return;
}
}
/// <summary>
/// Works on single cells only when fqb is off, the byte at offset 78 is non-zero and cgm of the
/// cell is non-negative. Otherwise it adds the whole row with dmo. fqu and fqv use the same
/// cell-mode test.
/// </summary>
public static unsafe void fqt(CTListGrid* grid, CCellID* objCellID)
{
if (!fqb(grid) && 0 != *(byte*)((nint)grid + 78) && 0 <= cgm(objCellID))
{
dmv((CGridSelection*)((nint)grid + 144), cgj(objCellID), cgn(objCellID));
return;
}
else
{
dmo((CGridSelection*)((nint)grid + 144), cgj(objCellID));
return;
}
}
/// <summary>
/// Removal counterpart of fqt: dmw for a single cell, dmp for the whole row.
/// </summary>
public static unsafe void fqu(CTListGrid* grid, CCellID* objCellID)
{
if (!fqb(grid) && 0 != *(byte*)((nint)grid + 78) && 0 <= cgm(objCellID))
{
dmw((CGridSelection*)((nint)grid + 144), cgj(objCellID), cgn(objCellID));
return;
}
else
{
dmp((CGridSelection*)((nint)grid + 144), cgj(objCellID));
return;
}
}
/// <summary>
/// Range action. When dyp holds it goes to dzy, except for cell type 6, which falls through to
/// normal handling.
/// </summary>
public static unsafe void fqv(CTListGrid* grid, CMouseActInfo* objMInfo)
{
CCellID* cell;
System.Boolean cellMode;
cell = (CCellID*)(*(int*)objMInfo);
if (dyp(grid) && 6 != *(int*)((nint)cell + 12))
{
dzy(objMInfo);
return;
}
else
{
if (!ffw(grid))
{
fft(grid);
// When the selection is cleared and bit 0 of fsa is set, the anchor is also reset to -1 before dmh
// runs.
if ((fsa(grid) & 1) != 0)
{
*(int*)((nint)grid + 144 + 33) = -1;
*(int*)((nint)grid + 144 + 29) = -1;
*(int*)((nint)grid + 144 + 25) = -1;
*(int*)((nint)grid + 144 + 21) = -1;
}
}
// Same cell-mode test as fqt. It becomes the fourth argument of dmh.
if (!fqb(grid) && 0 != *(byte*)((nint)grid + 78))
{
cellMode = true;
}
else
{
cellMode = false;
}
dmh((CGridSelection*)((nint)grid + 144), cgj(cell), cgn(cell), cellMode, true);
eac(objMInfo, cell, 1, true);
return;
}
}
/// <summary>
/// Returns 0 without calling dmy when gef is false.
/// </summary>
public static unsafe System.Int32 fqz(CTListGrid* grid)
{
if (!gef(grid))
{
return 0;
}
return dmy((CGridSelection*)((nint)grid + 144));
}
/// <summary>
/// True for cell types 4 and 6, or when ech for the cell's column equals avk.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool fra(CTListGrid* grid, CCellID* objCellID)
{
System.Int32 result;
if (!fqc(objCellID) && (nint)avk != (nint)ech((CGrid*)grid, cgn(objCellID)))
{
result = 0;
}
else
{
result = 1;
}
return (byte)result != 0;
}
/// <summary>
/// This overload does not check gef.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool frc(CTListGrid* grid, CCellID* objCellID)
{
System.Int32 row;
System.Int32 col;
// A negative column means the test is made on the whole row through dmm.
if (0 > cgn(objCellID))
{
return dmm((CGridSelection*)((nint)grid + 144), cgj(objCellID));
}
row = cgj(objCellID);
col = cgn(objCellID);
// A cell that dml reports must also pass frb before it counts as selected.
if (dml((CGridSelection*)((nint)grid + 144), row, col))
{
return frb(grid, objCellID);
}
return false;
}
/// <summary>
/// Guarded by gef, and unlike the CCellID overload it returns dml's answer without asking frb.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static unsafe bool frc(CTListGrid* grid, System.Int32 lRow, System.Int32 lCol)
{
if (!gef(grid))
{
return false;
}
return dml((CGridSelection*)((nint)grid + 144), lRow, lCol);
}
/// <summary>
/// Returns 0 without calling dnb when gef is false.
/// </summary>
public static unsafe System.Int32 frg(CTListGrid* grid)
{
if (!gef(grid))
{
return 0;
}
return dnb((CGridSelection*)((nint)grid + 144));
}
}
