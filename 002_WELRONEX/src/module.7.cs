/*
 * Static helpers that work on native objects by reading and writing fields at fixed byte offsets,
 * with every stored pointer held as a 32-bit int. They cover tree-list grid and virtual selection
 * state, sort-option records with a lazily created collection of sub-sort keys and their stream
 * format, edit and spin child windows driven through Win32 calls, string duplication and
 * ANSI/UTF-16 conversion into ihh buffers, and thin wrappers over waits and critical sections.
 * Init* helpers set the starting field values that the matching getters, setters and release
 * helpers depend on. Sort options keep a primary key in their own fields and further keys in a
 * collection that GetSubSortKeys creates on first use.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module
{
    /// <summary>
    /// Sets seven ints in the block that starts at offset 16; ResetSecondScroll writes the same
    /// values into a second block 28 bytes further on (44 to 68).
    /// </summary>
    public unsafe static void ResetFirstScroll(CTLScrolls* scrolls)
    {
        *(int*)((nint)scrolls + 16) = 28;
        *(int*)((nint)scrolls + 20) = 23;
        *(int*)((nint)scrolls + 24) = 0;
        *(int*)((nint)scrolls + 40) = 0;
        *(int*)((nint)scrolls + 28) = 0;
        *(int*)((nint)scrolls + 32) = 0;
        *(int*)((nint)scrolls + 36) = 0;
    }
    public unsafe static void ResetSecondScroll(CTLScrolls* scrolls)
    {
        *(int*)((nint)scrolls + 44) = 28;
        *(int*)((nint)scrolls + 48) = 23;
        *(int*)((nint)scrolls + 52) = 0;
        *(int*)((nint)scrolls + 68) = 0;
        *(int*)((nint)scrolls + 56) = 0;
        *(int*)((nint)scrolls + 60) = 0;
        *(int*)((nint)scrolls + 64) = 0;
    }
    /// <summary>
    /// Keeps three input bits and drops the rest: bit 17 becomes 1, bit 16 becomes 2 and bit 19
    /// becomes 4. For example, 131072 (bit 17 only) converts to 1.
    /// Convert_ExtSelOpts_To_InerSelOpts is the exact inverse for values 0 to 7.
    /// </summary>
    public static int Convert_InerSelOpts_To_ExtSelOpts(int lInnerSelOpts)
    {
        // The shift by 2 brings bits 17 and 19 down to 15 and 17, the mask keeps those two plus
        // the unshifted bit 16, and the final shift by 15 lands all three in bits 0 to 2.
        return ((lInnerSelOpts >> 2) & 163840 | lInnerSelOpts & 65536) >> 15;
    }
    public static int Convert_ExtSelOpts_To_InerSelOpts(int lExtSelOpts)
    {
        // 5 picks bits 0 and 2, which the shift by 2 moves to bits 2 and 4; bit 1 stays put. The
        // shift by 15 then gives 17, 19 and 16. For example, 7 becomes 720896.
        return ((lExtSelOpts & 5) << 2 | lExtSelOpts & 2) << 15;
    }
    public unsafe static uint SetBkgColor(CRtfBoxProvider* provider, uint clrBkgColor, int bMultiline)
    {
        // exk picks the target from bMultiline, and the color is applied through the int stored at
        // that target plus 8.
        return dbw(*(int*)exk(provider, bMultiline) + 8, clrBkgColor);
    }
    /// <summary>
    /// The int at offset 12 is a validity stamp. If it differs from lValidSel, the stored ranges
    /// are cleared and the stamp drops to 0, so stale selections are discarded lazily on the next
    /// query. For example, stamp 5 queried with 6 clears and returns false.
    /// </summary>
    public unsafe static bool IsVirtSelected(CVirtSelection* selection, int lFromTo, int lValidSel)
    {
        if (*(int*)((nint)selection + 12) != lValidSel)
        {
            dtc((CIndxCollection*)selection);
            *(int*)((nint)selection + 12) = 0;
        }
        bool result;
        // A zero stamp means there are no valid ranges, so ffo is not consulted.
        if (*(int*)((nint)selection + 12) == 0)
        {
            result = false;
        }
        else
        {
            result = ffo((CRangeArray2*)selection, lFromTo);
        }
        return result;
    }
    /// <summary>
    /// Single-index form of the stamped selection update; the two-index overload below follows the
    /// same steps for a range.
    /// </summary>
    public unsafe static void SetVirtSelected(CVirtSelection* selection, int lFromTo, int lValidSel)
    {
        // A zero lValidSel takes the eyv path and leaves both the stamp and the current ranges
        // untouched.
        if (lValidSel == 0)
        {
            eyv((CRangeArray2*)selection, lFromTo);
            return;
        }
        // A new stamp invalidates every range recorded under the old one before this index is
        // added.
        if (*(int*)((nint)selection + 12) != lValidSel)
        {
            dtc((CIndxCollection*)selection);
            *(int*)((nint)selection + 12) = 0;
        }
        *(int*)((nint)selection + 12) = lValidSel;
        eyu((CRangeArray2*)selection, lFromTo);
    }
    public unsafe static void SetVirtSelected(CVirtSelection* selection, int lFrom, int lTo, int lValidSel)
    {
        if (lValidSel == 0)
        {
            eyv((CRangeArray2*)selection, lFrom, lTo);
            return;
        }
        if (*(int*)((nint)selection + 12) != lValidSel)
        {
            dtc((CIndxCollection*)selection);
            *(int*)((nint)selection + 12) = 0;
        }
        *(int*)((nint)selection + 12) = lValidSel;
        eyu((CRangeArray2*)selection, lFrom, lTo);
    }
    /// <summary>
    /// The grid's selection object lives at offset 144. It is cleared as an index collection first
    /// and then through dnm.
    /// </summary>
    public unsafe static void ClearGridSelection(CTListGrid* grid)
    {
        CTListGrid* ptr = (CTListGrid*)((nint)grid + 144);
        dtc((CIndxCollection*)ptr);
        dnm((CGridSelection*)ptr);
    }
    public unsafe static void SelectAllGrid(CTListGrid* grid)
    {
        // Bit 0 of the fsa flags blocks select-all. The same bit gates the flag tests below.
        if ((fsa(grid) & 1) == 0)
        {
            goy((CGridSelection*)((nint)grid + 144));
        }
    }
    public unsafe static void SetGridSelectAll(CTListGrid* grid, bool bSelect)
    {
        if (bSelect)
        {
            SelectAllGrid(grid);
            return;
        }
        ClearGridSelection(grid);
    }
    /// <summary>
    /// True only when bit 0 is clear and bit 3 is set. For example, flags 8 give true, while 9 give
    /// false.
    /// </summary>
    public unsafe static bool IsGridFlag8Active(CTListGrid* grid)
    {
        int flags = fsa(grid);
        return (flags & 1) == 0 && (flags & 8) != 0;
    }
    /// <summary>
    /// Tests bit 12 alone; bit 0 is not checked here.
    /// </summary>
    public unsafe static bool IsGridFlag4096Set(CTListGrid* grid)
    {
        return (fsa(grid) >> 12 & 1) != 0;
    }
    /// <summary>
    /// Each subject test reads the int at offset 348 and requires bit 0 clear plus its own bit. For
    /// example, 3 fails the test for bit 2, while 2 passes it.
    /// </summary>
    public unsafe static bool IsSubjectFlag2Active(CTListSubject* subject)
    {
        return (*(int*)((nint)subject + 348) & 1) == 0 && (*(int*)((nint)subject + 348) & 2) != 0;
    }
    public unsafe static bool IsSubjectFlag4Active(CTListSubject* subject)
    {
        return (*(int*)((nint)subject + 348) & 1) == 0 && (*(int*)((nint)subject + 348) & 4) != 0;
    }
    public unsafe static bool IsSubjectFlag8Active(CTListSubject* subject)
    {
        return (*(int*)((nint)subject + 348) & 1) == 0 && (*(int*)((nint)subject + 348) & 8) != 0;
    }
    public unsafe static bool IsSubjectFlag32Active(CTListSubject* subject)
    {
        return (*(int*)((nint)subject + 348) & 32) != 0 && (*(int*)((nint)subject + 348) & 1) == 0;
    }
    /// <summary>
    /// Returns 1 only when ffr and bsp are both nonzero for the item; the filter object itself is
    /// not read.
    /// </summary>
    public unsafe static int VisibleFilterAccepts(CVisibleItemsOnlyTreeVisitorFilter* filter, CTreeItem* TreeItem)
    {
        int result;
        if (ffr(TreeItem) != 0 && bsp(TreeItem) != 0)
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
    /// Bit 15 of the int at offset 352 forces fhj on every call. Otherwise fhj runs only for a
    /// single, non-multi selection while the subject flag 8 at list+4 is inactive.
    /// </summary>
    public static unsafe void RefreshAfterSelect(TTList* list, bool bLastSelWasMulti, bool bMultiAct)
    {
        if ((*(int*)((nint)list + 352) >> 15 & 1) != 0)
        {
            fhj(list);
            return;
        }
        if (!bLastSelWasMulti && !bMultiAct && !IsSubjectFlag8Active((CTListSubject*)((nint)list + 4)))
        {
            fhj(list);
        }
    }
    /// <summary>
    /// The cell id from cgb is stored at offset 1489, and the multi-action flag is kept as a 0/1
    /// byte at 1521.
    /// </summary>
    public unsafe static void SetLastActiveCell(TTList* list, CCellID* objCellID, bool bMultiAct)
    {
        cge((CCellID*)((nint)list + 1489), cgb(objCellID), 1);
        *(byte*)((nint)list + 1521) = (bMultiAct ? (byte)1 : (byte)0);
    }
    /// <summary>
    /// The int at offset 345 of the list is passed as the flag argument to ffs.
    /// </summary>
    public unsafe static bool IsTreeItemFlagged(TTList* list, CTLTreeItem* pTreeItem)
    {
        return ffs((CTreeItem*)pTreeItem, *(int*)((nint)list + 345));
    }
    /// <summary>
    /// The item is updated through gqg only when bsp is nonzero and hzx accepts it; fhq then
    /// propagates only when ffr is also nonzero.
    /// </summary>
    public static unsafe void SelectParentItem(TTList* list, CTreeItem* pParentItem, bool bSel)
    {
        if (bsp(pParentItem) != 0 && hzx(list, (CTLTreeItem*)pParentItem))
        {
            gqg((CTLTreeItem*)pParentItem, bSel);
            if (ffr(pParentItem) != 0)
            {
                fhq(list, pParentItem, bSel);
            }
        }
    }
    public unsafe static void HandleMouseMoveSelect(TTList* list, CPoint* pt, ushort fwKeys)
    {
        // Needs the byte at 386 set, key bit 0 set and bit 3 clear, the int at 122 zero and the
        // byte at 1059 zero; fvc is then called with the point and 1.
        if (*(byte*)((nint)list + 386) != 0 && (fwKeys & 1) != 0 && (fwKeys & 8) == 0 && *(int*)((nint)list + 122) == 0 && *(byte*)((nint)list + 1059) == 0)
        {
            fvc(list, *pt, 1);
        }
    }
    /// <summary>
    /// Removes the item from the selection at 144, then clears the two index collections at 210 and
    /// 226.
    /// </summary>
    public unsafe static void ClearGridItemSelection(CTListGrid* grid, CTLTreeItem* pTLTreeItem)
    {
        dnj((CGridSelection*)((nint)grid + 144), pTLTreeItem);
        dtc((CIndxCollection*)((nint)grid + 210));
        dtc((CIndxCollection*)((nint)grid + 226));
    }
    /// <summary>
    /// Either argument may be null; each refresh runs only for the pointers that are set.
    /// </summary>
    public unsafe static void RefreshItemGrid(TTList* list, CGrid* pGrid, CTreeItem* pGridItem)
    {
        if (pGrid != null)
        {
            fdo((CTListGrid*)pGrid);
        }
        if (pGridItem != null)
        {
            fhx(list, (CTLTreeItem*)pGridItem);
        }
    }
    public unsafe static void RefreshItemGrid(TTList* list, CTLTreeItem* pTLTreeItem)
    {
        CTLTreeItem* obj = pTLTreeItem;
        // The item's grid pointer is read from offset 59 and may be null, which the overload above
        // tolerates.
        RefreshItemGrid(list, (CGrid*)*(int*)((nint)obj + 59), (CTreeItem*)obj);
        // The grid from gqi is handled separately; the item's selection is cleared in it only when
        // one is returned.
        CTListGrid* ptr = gqi(pTLTreeItem);
        if (ptr != null)
        {
            ClearGridItemSelection(ptr, pTLTreeItem);
        }
    }
    /// <summary>
    /// The starting values 0, -1 and -1 are exactly the ones IsSafeOleGridCellInvalid tests for, so
    /// a freshly initialized cell reports invalid until all three fields are set.
    /// </summary>
    [SpecialName]
    public unsafe static CSafeOleGridCell* InitSafeOleGridCell(CSafeOleGridCell* cell)
    {
        *(int*)cell = 0;
        *(int*)((nint)cell + 4) = -1;
        *(int*)((nint)cell + 8) = -1;
        return cell;
    }
    public unsafe static void ReleaseSafeOleGridCell(CSafeOleGridCell* cell)
    {
        fib(cell);
    }
    /// <summary>
    /// Any one of the three sentinels makes the cell invalid.
    /// </summary>
    public unsafe static bool IsSafeOleGridCellInvalid(CSafeOleGridCell* cell)
    {
        return *(int*)cell == 0 || *(int*)((nint)cell + 4) == -1 || *(int*)((nint)cell + 8) == -1;
    }
    /// <summary>
    /// Maps an old method code onto the attribute, the sorted flag and a return value: codes 3 and
    /// 4 return 1 and the rest return 0. Codes 0, 1 and 3 force avl. Codes 2 and 4 keep a
    /// caller-supplied attribute and use avp only when none was given. Any other code leaves
    /// lSorted unwritten.
    /// </summary>
    public unsafe static int ConvertOldSortMethod(int lOldSortMethod, CAttribute** pAttribute, int* lSorted)
    {
        int result = 0;
        switch (lOldSortMethod)
        {
            case 0:
                *lSorted = 0;
                *(int*)pAttribute = avl;
                break;
            case 1:
                result = 0;
                *(int*)pAttribute = avl;
                *lSorted = 1;
                break;
            case 2:
                result = 0;
                *lSorted = 1;
                if (*(int*)pAttribute == 0)
                {
                    *(int*)pAttribute = avp;
                }
                break;
            case 3:
                result = 1;
                *(int*)pAttribute = avl;
                *lSorted = 1;
                break;
            case 4:
                result = 1;
                *lSorted = 1;
                if (*(int*)pAttribute == 0)
                {
                    *(int*)pAttribute = avp;
                }
                break;
        }
        // This guarantees a non-null attribute on return, including for codes outside 0 to 4.
        if (*(int*)pAttribute == 0)
        {
            *(int*)pAttribute = avl;
        }
        return result;
    }
    /// <summary>
    /// Scatters ten bits: 0 to 0, 1 to 24, 2 to 12, 3 to 4, 4 to 5, 5 to 16, 6 to 1, 7 to 2, 8 to
    /// 17 and 9 to 29. For example, 2 becomes 16777216. Convert_TLSortS_To_BasSortS is the exact
    /// inverse on these bits.
    /// </summary>
    public static int Convert_BasSortS_To_TLSortS(int lSortStyle)
    {
        return ((((((lSortStyle & 2) << 3 | lSortStyle & 512) << 9 | lSortStyle & 32) << 1 | lSortStyle & 4) << 1 | lSortStyle & 256) << 8 | lSortStyle & 24) << 1 | lSortStyle >> 5 & 6 | lSortStyle & 1;
    }
    /// <summary>
    /// Gathers bits 24, 12, 4, 5, 16, 1, 2, 17 and 29 back to bits 1 through 9, with bit 0
    /// unchanged, undoing the mapping above.
    /// </summary>
    public static int Convert_TLSortS_To_BasSortS(int lSortStyle)
    {
        return (((((lSortStyle >> 3 & 2097152 | lSortStyle & 536870912) >> 9 | lSortStyle & 65536) >> 1 | lSortStyle & 4096) >> 1 | lSortStyle & 131072) >> 8 | lSortStyle & 48) >> 1 | (lSortStyle & 6) << 5 | lSortStyle & 1;
    }
    /// <summary>
    /// Bits 1 to 3 move up by 25 to bits 26 to 28, and bit 0 is kept. For example, 3 becomes
    /// 67108865.
    /// </summary>
    public static int Convert_BasFindS_To_TLSortS(short wFindFlags)
    {
        return (wFindFlags & 14) << 25 | wFindFlags & 1;
    }
    /// <summary>
    /// Layout is a flag byte at 0 and ints at 1 (attribute), 5 (style), 9 (method) and 13 (sub-key
    /// collection), 17 bytes in all. Zero at 13 means no collection exists yet.
    /// </summary>
    [SpecialName]
    public unsafe static CTLSortOpts* InitSortOpts(CTLSortOpts* sortOpts)
    {
        *(byte*)sortOpts = 0;
        *(int*)((nint)sortOpts + 1) = avl;
        *(int*)((nint)sortOpts + 5) = 0;
        *(int*)((nint)sortOpts + 9) = 0;
        *(int*)((nint)sortOpts + 13) = 0;
        return sortOpts;
    }
    /// <summary>
    /// Order 0 reads the primary style. Other orders read offset 8 of the matching sub-key, or 0
    /// when fig finds none.
    /// </summary>
    public unsafe static int GetSortStyle(CTLSortOpts* sortOpts, int lOrder)
    {
        if (lOrder == 0)
        {
            return *(int*)((nint)sortOpts + 5);
        }
        CSubSortKey* ptr = fig(sortOpts, lOrder);
        int result;
        if (ptr != null)
        {
            result = *(int*)((nint)ptr + 8);
        }
        else
        {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Order 0 writes the primary field. A negative order is rejected with false. A missing
    /// positive order is created by AddSubSortKeyAt with method 0 and attribute avl.
    /// </summary>
    public unsafe static bool SetSortStyle(CTLSortOpts* sortOpts, int lSortStyle, int lOrder)
    {
        if (lOrder == 0)
        {
            *(int*)((nint)sortOpts + 5) = lSortStyle;
        }
        else
        {
            if (lOrder < 0)
            {
                return false;
            }
            CSubSortKey* ptr = fig(sortOpts, lOrder);
            if (ptr == null)
            {
                AddSubSortKeyAt(sortOpts, 0, avl, lSortStyle, lOrder);
            }
            else
            {
                *(int*)((nint)ptr + 8) = lSortStyle;
            }
        }
        return true;
    }
    /// <summary>
    /// True when the primary attribute, or any sub-key's attribute at offset 12, is avl or aua.
    /// False when there is no collection, it is empty, or no key matches.
    /// </summary>
    public unsafe static bool UsesSpecialSortAttribute(CTLSortOpts* sortOpts)
    {
        CTLSortOpts* ptr = sortOpts;
        uint num = (uint)(*(int*)((nint)ptr + 1));
        if ((uint)avl != num && (uint)aua != num)
        {
            // num2 addresses the collection pointer field itself. Testing it for zero before
            // calling GetSubSortKeys keeps this query from creating a collection.
            int num2 = (int)((nint)ptr + 13);
            if (*(int*)num2 != 0)
            {
                GetSubSortKeys((fg*)num2);
            }
            if (*(int*)num2 != 0)
            {
                gq* ptr2 = GetSubSortKeys((fg*)num2);
                if (*(int*)((nint)ptr2 + 8) != 0)
                {
                    CSubSortKey* ptr3 = (CSubSortKey*)dsx((CIndxCollection*)GetSubSortKeys((fg*)num2));
                    if (ptr3 != null)
                    {
                        // Walks the keys from dsx along the dlp links until one matches or the
                        // chain ends.
                        do
                        {
                            uint attr = (uint)(*(int*)((nint)ptr3 + 12));
                            if ((uint)avl == attr || (uint)aua == attr)
                            {
                                return true;
                            }
                            ptr3 = (CSubSortKey*)dlp((CIndxElement*)ptr3);
                        }
                        while (ptr3 != null);
                    }
                    return false;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same order rules as SetSortStyle; a newly created sub-key gets method 0 and style 0.
    /// </summary>
    public unsafe static bool SetSortAttribute(CTLSortOpts* sortOpts, CAttribute* pSortAttribute, int lOrder)
    {
        if (lOrder == 0)
        {
            *(int*)((nint)sortOpts + 1) = (int)pSortAttribute;
        }
        else
        {
            if (lOrder < 0)
            {
                return false;
            }
            CSubSortKey* ptr = fig(sortOpts, lOrder);
            if (ptr == null)
            {
                AddSubSortKeyAt(sortOpts, 0, pSortAttribute, 0, lOrder);
            }
            else
            {
                *(int*)((nint)ptr + 12) = (int)pSortAttribute;
            }
        }
        return true;
    }
    /// <summary>
    /// Order 0 reads the primary method at 9; other orders read offset 16 of the sub-key, or 0 when
    /// it is missing.
    /// </summary>
    public unsafe static int GetSortMethod(CTLSortOpts* sortOpts, int lOrder)
    {
        if (lOrder == 0)
        {
            return *(int*)((nint)sortOpts + 9);
        }
        CSubSortKey* ptr = fig(sortOpts, lOrder);
        int result;
        if (ptr != null)
        {
            result = *(int*)((nint)ptr + 16);
        }
        else
        {
            result = 0;
        }
        return result;
    }
    public unsafe static bool SetSortMethod(CTLSortOpts* sortOpts, int eSortMethod, int lOrder)
    {
        if (lOrder == 0)
        {
            *(int*)((nint)sortOpts + 9) = eSortMethod;
        }
        else
        {
            if (lOrder < 0)
            {
                return false;
            }
            CSubSortKey* ptr = fig(sortOpts, lOrder);
            if (ptr == null)
            {
                AddSubSortKeyAt(sortOpts, eSortMethod, avl, 0, lOrder);
            }
            else
            {
                *(int*)((nint)ptr + 16) = eSortMethod;
            }
        }
        return true;
    }
    /// <summary>
    /// Write order: primary attribute, style, method, the sub-key count, then attribute, style and
    /// method for each key, and finally the flag byte as 0 or 1. Any reader must consume the fields
    /// in this same sequence.
    /// </summary>
    public unsafe static void SaveSortOpts(CTLSortOpts* sortOpts, TStream* Stream)
    {
        bzw(Stream, *(int*)((nint)sortOpts + 1));
        cck(*(int*)((nint)Stream + 4), *(int*)((nint)sortOpts + 5));
        cck(*(int*)((nint)Stream + 4), *(int*)((nint)sortOpts + 9));
        int num;
        // With no collection the count is written as 0 without creating one.
        if (*(int*)((nint)sortOpts + 13) == 0)
        {
            num = 0;
        }
        else
        {
            num = *(int*)((nint)GetSubSortKeys((fg*)((nint)sortOpts + 13)) + 8);
        }
        cck(*(int*)((nint)Stream + 4), num);
        int num2 = 0;
        while (num2 < num)
        {
            CSubSortKey* ptr = GetSubSortKey(GetSubSortKeys((fg*)((nint)sortOpts + 13)), num2);
            bzw(Stream, *(int*)((nint)ptr + 12));
            cck(*(int*)((nint)Stream + 4), *(int*)((nint)ptr + 8));
            cck(*(int*)((nint)Stream + 4), *(int*)((nint)ptr + 16));
            num2++;
        }
        byte val;
        if (*(byte*)sortOpts != 0)
        {
            val = 1;
        }
        else
        {
            val = 0;
        }
        cck(*(int*)((nint)Stream + 4), val);
    }
    /// <summary>
    /// Pads the collection so the new key ends up at position lOrder counted from 1. Placeholder
    /// keys carry method 0, attribute avl and style 0.
    /// </summary>
    public unsafe static void AddSubSortKeyAt(CTLSortOpts* sortOpts, int eMethod, CAttribute* pAttr, int lStyle, int lOrder)
    {
        int num = *(int*)((nint)GetSubSortKeys((fg*)((nint)sortOpts + 13)) + 8);
        // For example, with 1 existing key and lOrder 4, two placeholders are added before the
        // real key, giving four keys if each add appends one.
        int num2 = lOrder - num - 1;
        if (num2 > 0)
        {
            int num3 = num2;
            do
            {
                // 20 bytes per sub-key. If the constructor throws, the raw block is freed and the
                // exception rethrown. A zero allocation passes null to dsv.
                int num4 = @new(20u);
                CSubSortKey* value;
                try
                {
                    if (num4 != 0)
                    {
                        value = fif(num4, 0, avl, 0);
                    }
                    else
                    {
                        value = null;
                    }
                }
                catch
                {
                    delete(num4);
                    throw;
                }
                dsv((CIndxCollection*)GetSubSortKeys((fg*)((nint)sortOpts + 13)), (CIndxElement*)value);
                num3 = (int)((uint)num3 - 1u);
            }
            while (num3 > 0);
        }
        int num5 = @new(20u);
        CSubSortKey* value2;
        try
        {
            if (num5 != 0)
            {
                value2 = fif(num5, eMethod, pAttr, lStyle);
            }
            else
            {
                value2 = null;
            }
        }
        catch
        {
            delete(num5);
            throw;
        }
        dsv((CIndxCollection*)GetSubSortKeys((fg*)((nint)sortOpts + 13)), (CIndxElement*)value2);
    }
    /// <summary>
    /// Appends one key without padding; allocation and failure handling match AddSubSortKeyAt.
    /// </summary>
    public unsafe static void AddSubSortKey(CTLSortOpts* sortOpts, int eMethod, CAttribute* pAttr, int lStyle)
    {
        int num = @new(20u);
        CSubSortKey* value;
        try
        {
            if (num != 0)
            {
                value = fif(num, eMethod, pAttr, lStyle);
            }
            else
            {
                value = null;
            }
        }
        catch
        {
            delete(num);
            throw;
        }
        dsv((CIndxCollection*)GetSubSortKeys((fg*)((nint)sortOpts + 13)), (CIndxElement*)value);
    }
    /// <summary>
    /// Creates the 12-byte collection on first call and stores it in the holder. Later calls return
    /// the same object, whose count is the int at offset 8.
    /// </summary>
    public unsafe static gq* GetSubSortKeys(fg* holder)
    {
        if (*(int*)holder == 0)
        {
            int num = @new(12u);
            gq* value;
            try
            {
                if (num != 0)
                {
                    value = fiw(num);
                }
                else
                {
                    value = null;
                }
            }
            catch
            {
                delete(num);
                throw;
            }
            *(int*)holder = (int)value;
        }
        return (gq*)*(int*)holder;
    }
    /// <summary>
    /// Returns null for any index outside 0 to count-1 instead of calling dsy.
    /// </summary>
    public unsafe static CSubSortKey* GetSubSortKey(gq* collection, int Index)
    {
        CSubSortKey* result;
        if (0 <= Index && Index < *(int*)((nint)collection + 8))
        {
            result = (CSubSortKey*)dsy((CIndxCollection*)collection, Index);
        }
        else
        {
            result = null;
        }
        return result;
    }
    /// <summary>
    /// fiz gets an inclusive range, so 5 elements sort over 0 to 4. Sizes 0 and 1 skip the call.
    /// </summary>
    public unsafe static void QuickSort(CQuickSorter* sorter, int sz)
    {
        if (sz > 1)
        {
            fiz(sorter, 0, sz - 1);
        }
    }
    /// <summary>
    /// A null pSortOpts clears the item's options at offset 40. Otherwise a new 17-byte object
    /// built by fih from pSortOpts is installed, and hhp runs after the swap.
    /// </summary>
    public unsafe static void SetItemSortOpts(CTreeItem* treeItem, CTLSortOpts* pSortOpts)
    {
        if (pSortOpts == null)
        {
            est((eu*)((nint)treeItem + 40));
            return;
        }
        int num = @new(17u);
        CTLSortOpts* value;
        try
        {
            if (num != 0)
            {
                value = fih(num, pSortOpts);
            }
            else
            {
                value = null;
            }
        }
        catch
        {
            delete(num);
            throw;
        }
        ReplaceSortOpts((eu*)((nint)treeItem + 40), value);
        hhp(treeItem);
    }
    public unsafe static int ApplySortOpts(CSortSetter* setter, CTreeItem* TreeItem)
    {
        SetItemSortOpts(TreeItem, (CTLSortOpts*)*(int*)((nint)setter + 4));
        return 1;
    }
    /// <summary>
    /// The holder owns its options object. Installing the pointer it already holds is a no-op, so
    /// the live object is never destroyed. Otherwise the old object is destroyed with dwu and
    /// deleted before the new pointer is stored.
    /// </summary>
    public unsafe static void ReplaceSortOpts(eu* holder, CTLSortOpts* p)
    {
        int num = *(int*)holder;
        if (p != (void*)num)
        {
            if (num != 0)
            {
                int ptr = num;
                dwu(ptr);
                delete(ptr);
            }
            *(int*)holder = (int)p;
        }
    }
    /// <summary>
    /// A zero handle marks an edit control with no window, which DestroyEditCtrl relies on.
    /// </summary>
    [SpecialName]
    public unsafe static CEditCtrl* InitEditCtrl(CEditCtrl* edit)
    {
        *(int*)edit = 0;
        return edit;
    }
    public unsafe static void ReleaseEditCtrl(CEditCtrl* edit)
    {
        DestroyEditCtrl(edit);
    }
    public unsafe static int DestroyEditCtrl(CEditCtrl* edit)
    {
        int result = 0;
        // The handle is zeroed whether or not a window existed, so a repeat call returns 0 and
        // destroys nothing.
        uint num = (uint)(*(int*)edit);
        if (num != 0U)
        {
            result = DestroyWindow(num);
        }
        *(int*)edit = 0;
        return result;
    }
    /// <summary>
    /// Same pattern as DestroyEditCtrl, with the window handle at offset 8.
    /// </summary>
    public unsafe static int DestroySpinCtrl(CSpinCtrl* spin)
    {
        int result = 0;
        uint num = (uint)(*(int*)((nint)spin + 8));
        if (num != 0U)
        {
            result = DestroyWindow(num);
        }
        *(int*)((nint)spin + 8) = 0;
        return result;
    }
    /// <summary>
    /// The spin helpers all send to the handle at offset 8; this one keeps only the low 16 bits of
    /// the result.
    /// </summary>
    public unsafe static int SetSpinAccel(CSpinCtrl* spin, int nAccel, _UDACCEL* pAccel)
    {
        return (ushort)SendMessageW(*(int*)((nint)spin + 8), 1131u, (uint)nAccel, (void*)pAccel);
    }
    public unsafe static int SetSpinBase(CSpinCtrl* spin, int nBase)
    {
        return SendMessageW(*(int*)((nint)spin + 8), 1133u, (uint)nBase, null);
    }
    public unsafe static HWND__* SetSpinBuddy(CSpinCtrl* spin, HWND__* hWndBuddy)
    {
        return SendMessageW(*(int*)((nint)spin + 8), 1129u, (uint)((nint)hWndBuddy), null);
    }
    public unsafe static int SetSpinPos(CSpinCtrl* spin, int nPos)
    {
        // nPos goes in the low word of lParam, and the result is read as a signed 16-bit value.
        return (short)SendMessageW(*(int*)((nint)spin + 8), 1127u, 0U, (void*)((ushort)nPos));
    }
    public unsafe static void SetSpinRange(CSpinCtrl* spin, short nLower, short nUpper)
    {
        // nLower fills the high word and nUpper the low word. For example, 1 and 10 pack to 65546.
        SendMessageW(*(int*)((nint)spin + 8), 1125u, 0U, (void*)((ushort)nLower << 16 | (ushort)nUpper));
    }
    /// <summary>
    /// The spin window's own handle is at 28, its edit control at 8 and its spin control at 12, so
    /// the spin handle sits at 20.
    /// </summary>
    public unsafe static int DestroySpinWindow(CSpinWindow* spinWindow)
    {
        int result = 0;
        uint num = (uint)(*(int*)((nint)spinWindow + 28));
        if (num != 0U)
        {
            result = DestroyWindow(num);
        }
        *(int*)((nint)spinWindow + 28) = 0;
        return result;
    }
    public unsafe static void DestroySpinChildren(CSpinWindow* spinWindow)
    {
        DestroyEditCtrl((CEditCtrl*)((nint)spinWindow + 8));
        DestroySpinCtrl((CSpinCtrl*)((nint)spinWindow + 12));
    }
    /// <summary>
    /// Applies the same show command to the edit handle at 8 and the spin handle at 20; nStatus is
    /// not read.
    /// </summary>
    public unsafe static void ShowSpinWindow(CSpinWindow* spinWindow, int bShow, uint nStatus)
    {
        int nCmdShow;
        if (bShow == 0)
        {
            nCmdShow = 0;
        }
        else
        {
            nCmdShow = 5;
        }
        ShowWindow(*(int*)((nint)spinWindow + 8), nCmdShow);
        ShowWindow(*(int*)((nint)spinWindow + 20), nCmdShow);
    }
    /// <summary>
    /// When bit 8 is clear, bit 4 is added. For example, 1 is stored as 5, while 9 is stored
    /// unchanged.
    /// </summary>
    public unsafe static void SetSpinOptions(CSpinWindow* spinWindow, int lOpts)
    {
        if ((lOpts & 8) != 0)
        {
            *(int*)((nint)spinWindow + 24) = lOpts;
            return;
        }
        *(int*)((nint)spinWindow + 24) = (lOpts | 4);
    }
    /// <summary>
    /// The bounds are cut to 16 bits. For example, 40000 becomes -25536.
    /// </summary>
    public unsafe static void SetSpinWindowRange(CSpinWindow* spinWindow, int nLower, int nUpper)
    {
        SetSpinRange((CSpinCtrl*)((nint)spinWindow + 12), (short)nLower, (short)nUpper);
    }
    public unsafe static int SetSpinWindowPos(CSpinWindow* spinWindow, int nPos)
    {
        return SetSpinPos((CSpinCtrl*)((nint)spinWindow + 12), nPos);
    }
    public unsafe static int SetSpinWindowBase(CSpinWindow* spinWindow, int nBase)
    {
        return SetSpinBase((CSpinCtrl*)((nint)spinWindow + 12), nBase);
    }
    /// <summary>
    /// The CSpinWindow pointer comes from class long index 0. Without it, every message goes
    /// straight to DefWindowProcW, and every message reaches it in the end.
    /// </summary>
    public unsafe static int SpinWindowProc(HWND__* hWnd, uint Message, uint wParam, int lParam)
    {
        CSpinWindow* ptr = (CSpinWindow*)GetClassLongW(hWnd, 0);
        if (ptr != null)
        {
            if (Message != 2u)
            {
                if (Message != 24u)
                {
                    if (Message == 273u)
                    {
                        fkf(ptr, wParam, lParam);
                    }
                }
                else
                {
                    ShowSpinWindow(ptr, (wParam == 1u) ? 1 : 0, (uint)lParam);
                }
            }
            else
            {
                // Clearing the stored pointer before destroying the children makes any message
                // that arrives meanwhile skip the handlers.
                SetClassLongW((HWND__*)((nint)hWnd), 0, 0);
                DestroySpinChildren(ptr);
            }
        }
        return DefWindowProcW(hWnd, Message, wParam, (void*)lParam);
    }
    /// <summary>
    /// Clears the flag at 16 and the field set through cgv, puts -1 in 4 and 8, and stores a null
    /// item at 12.
    /// </summary>
    public unsafe static void ResetStartEditing(CStartEditing* startEditing)
    {
        *(int*)((nint)startEditing + 16) = 0;
        cgv((aa*)startEditing, 0);
        *(int*)((nint)startEditing + 4) = -1;
        *(int*)((nint)startEditing + 8) = -1;
        djm((z*)((nint)startEditing + 12), 0);
    }
    /// <summary>
    /// A non-null item is stored with the flag set to 1; a null item resets every field instead.
    /// </summary>
    public unsafe static void SetStartEditingItem(CStartEditing* startEditing, CTreeItem* pTreeItem)
    {
        if (pTreeItem != null)
        {
            djm((z*)((nint)startEditing + 12), pTreeItem);
            *(int*)((nint)startEditing + 16) = 1;
            return;
        }
        ResetStartEditing(startEditing);
    }
    [SpecialName]
    public unsafe static g* InitFromCopy(g* target, g* si)
    {
        bxv((z*)target, (z*)si);
        return target;
    }
    /// <summary>
    /// A null or empty string yields null. The UTF-16 copy made for the lookup is freed before
    /// returning.
    /// </summary>
    public unsafe static CAttribute* GetAttributeFromStringMG(string strName)
    {
        if (null == strName)
        {
            return null;
        }
        CAttribute* ptr = null;
        IntPtr intPtr = Marshal.StringToHGlobalUni(strName);
        ushort* value = (ushort*)(void*)intPtr;
        if (value != null)
        {
            if (wcslen(value) > 0u)
            {
                ptr = cab(GetStdAttributesCollection(), value);
            }
            IntPtr intPtr2 = default(IntPtr);
            intPtr2 = new IntPtr((void*)value);
            Marshal.FreeHGlobal(intPtr2);
        }
        return ptr;
    }
    public unsafe static CAttribute* GetAttributeFromSTRING(ushort* lpsz)
    {
        if (lpsz != null && wcslen(lpsz) > 0u)
        {
            return cab(GetStdAttributesCollection(), lpsz);
        }
        return null;
    }
    /// <summary>
    /// A negative nLen means the length is measured with lstrlenW. A null source or a zero length
    /// returns null rather than an empty buffer.
    /// </summary>
    public unsafe static ushort* SafeStrDup(ushort* lpszSrc, int nLen)
    {
        ushort* result = null;
        if (nLen < 0)
        {
            if (lpszSrc != null)
            {
                nLen = (int)lstrlenW(lpszSrc);
            }
            else
            {
                nLen = 0;
            }
        }
        if (lpszSrc != null && nLen != 0)
        {
            // Allocates nLen characters plus a terminator, 2 bytes each; for example, nLen 3 gives
            // 8 bytes.
            result = (ushort*)ihh((uint)(nLen * 2 + 2));
            if (result != null)
            {
                // lstrcpynW copies at most nLen characters and writes its own terminator; the
                // store below sets it again at the same index.
                lstrcpynW(result, lpszSrc, nLen + 1);
                result[nLen] = 0;
            }
        }
        return result;
    }
    /// <summary>
    /// The first call passes a zero output size, so it only reports the bytes needed. With nLen -1
    /// that count includes the terminator.
    /// </summary>
    public unsafe static sbyte* SafeWCToMBStr(ushort* wstr, int nLen)
    {
        nLen = WideCharToMultiByte(0u, 0u, wstr, nLen, 0, 0, 0, 0);
        sbyte* result = null;
        if (wstr != null && nLen != 0)
        {
            result = (sbyte*)ihh((uint)nLen);
            if (result != null)
            {
                WCharToMByteHlp(result, wstr, nLen);
                // The final byte of the buffer is forced to zero whatever the converter wrote
                // there.
                result[nLen - 1] = 0;
            }
        }
        return result;
    }
    /// <summary>
    /// The -1 length makes the count include the terminator; for example, "abc" gives 4 characters
    /// and an 8-byte buffer.
    /// </summary>
    public unsafe static ushort* SafeMBToWCStr(sbyte* pStr)
    {
        int cchWideChar = MultiByteToWideChar(0u, 0u, pStr, -1, 0, 0);
        ushort* result = null;
        if (pStr != null && cchWideChar > 0)
        {
            result = (ushort*)ihh((uint)(cchWideChar * 2));
            if (result != null)
            {
                AnsiToWCharHlp(result, pStr, cchWideChar);
                result[cchWideChar - 1] = 0;
            }
        }
        return result;
    }
    /// <summary>
    /// Byte version of SafeStrDup: negative nLen uses strlen, and a null source or zero length
    /// returns null.
    /// </summary>
    public unsafe static sbyte* SafeAnsiStrDup(sbyte* lpszSrc, int nLen)
    {
        sbyte* result = null;
        if (nLen < 0)
        {
            if (lpszSrc != null)
            {
                nLen = (int)strlen(lpszSrc);
            }
            else
            {
                nLen = 0;
            }
        }
        if (lpszSrc != null && nLen != 0)
        {
            result = (sbyte*)ihh((uint)(nLen + 1));
            if (result != null)
            {
                // strncpy adds no terminator when it copies exactly nLen bytes, which is why the
                // next line writes one.
                strncpy(result, lpszSrc, (uint)nLen);
                result[nLen] = 0;
            }
        }
        return result;
    }
    /// <summary>
    /// Frees the current buffer first, then takes ownership of str; FreeAnsiString later deletes
    /// it.
    /// </summary>
    public unsafe static void AttachAnsiString(CAnsiString* ansiString, sbyte* str)
    {
        FreeAnsiString(ansiString);
        *(int*)ansiString = (int)str;
    }
    public unsafe static void FreeAnsiString(CAnsiString* ansiString)
    {
        uint num = (uint)(*(int*)ansiString);
        if (num != 0U)
        {
            delete(num);
        }
        *(int*)ansiString = 0;
    }
    /// <summary>
    /// Returns 1 whenever ppWSrc is non-null, even if conversion yields null. The caller receives a
    /// new ihh buffer.
    /// </summary>
    public unsafe static int GetWideString(CAnsiString* ansiString, ushort** ppWSrc)
    {
        int result = 0;
        if (ppWSrc != null)
        {
            *(int*)ppWSrc = (int)SafeMBToWCStr((sbyte*)*(int*)ansiString);
            result = 1;
        }
        return result;
    }
    public unsafe static uint* AccessStream(TStream* stream, uint value)
    {
        return dzr(*(int*)((nint)stream + 8), value);
    }
    /// <summary>
    /// The ANSI text is converted to a temporary UTF-16 buffer for ehl and deleted right after; a
    /// null string is written as 0.
    /// </summary>
    public unsafe static void WriteString(TStream* stream, sbyte* str)
    {
        if (str != null)
        {
            ushort* value = SafeMBToWCStr(str);
            ehl(*(int*)((nint)stream + 4), value);
            if (value != null)
            {
                delete((void*)value);
                return;
            }
        }
        else
        {
            ehl(*(int*)((nint)stream + 4), 0);
        }
    }
    public unsafe static void WriteString(TStream* stream, ushort* str)
    {
        ehl(*(int*)((nint)stream + 4), str);
    }
    public unsafe static int UnlockSyncObject(CSyncObjectX* syncObject, int lCount, int* lPrevCount)
    {
        return 1;
    }
    /// <summary>
    /// Succeeds only when WaitForSingleObject returns 0 on the handle at offset 4; a timeout or
    /// failed wait returns 0.
    /// </summary>
    public unsafe static int LockSyncObject(CSyncObjectX* syncObject, uint dwTimeout)
    {
        if (WaitForSingleObject(*(int*)((nint)syncObject + 4), dwTimeout) == 0U)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// The critical section is embedded at offset 8. Lock and unlock must be paired on the same
    /// thread.
    /// </summary>
    public unsafe static int LockCriticalSection(CCriticalSectionX* critSection)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)critSection + 8));
        return 1;
    }
    /// <summary>
    /// Delegates to the untimed overload, so it waits until the section is entered and always
    /// returns 1.
    /// </summary>
    public unsafe static int LockCriticalSection(CCriticalSectionX* critSection, uint dwTimeout)
    {
        return LockCriticalSection(critSection);
    }
    public unsafe static int UnlockCriticalSection(CCriticalSectionX* critSection)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)critSection + 8));
        return 1;
    }
    /// <summary>
    /// Records the object and copies its handle from offset 4, with the state at 8 starting at 0. A
    /// nonzero bInitialLock calls flx with the maximum timeout value.
    /// </summary>
    [SpecialName]
    public unsafe static CSingleLockX* InitSingleLock(CSingleLockX* singleLock, CSyncObjectX* pObject, int bInitialLock)
    {
        *(int*)singleLock = (int)pObject;
        *(int*)((nint)singleLock + 4) = *(int*)((nint)pObject + 4);
        *(int*)((nint)singleLock + 8) = 0;
        if (bInitialLock != 0)
        {
            flx(singleLock, uint.MaxValue);
        }
        return singleLock;
    }
    /// <summary>
    /// All four limits start at -1.
    /// </summary>
    [SpecialName]
    public unsafe static CSizeLimits* InitSizeLimits(CSizeLimits* limits)
    {
        *(int*)limits = -1;
        *(int*)((nint)limits + 4) = -1;
        *(int*)((nint)limits + 8) = -1;
        *(int*)((nint)limits + 12) = -1;
        return limits;
    }
    /// <summary>
    /// Copies the four ints and returns the target so calls can be chained.
    /// </summary>
    public unsafe static CSizeLimits* CopySizeLimits(CSizeLimits* limits, CSizeLimits* rObj)
    {
        *(int*)limits = *(int*)rObj;
        *(int*)((nint)limits + 4) = *(int*)((nint)rObj + 4);
        *(int*)((nint)limits + 8) = *(int*)((nint)rObj + 8);
        *(int*)((nint)limits + 12) = *(int*)((nint)rObj + 12);
        return limits;
    }
}
