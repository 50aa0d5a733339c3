internal partial class Module {
    public static unsafe void hrc(CViewInfo* pThis) {
        *(int*)((byte*)pThis + 4) = 0;
        cfd((aj*)pThis, null);
        cga((CCellID*)((byte*)pThis + 8));
    }
    /// <summary>
    /// Copies another instance field by field: the int at offset 4 first, then the cell id at
    /// offset 8 through cgc, and the base part last through cfd. It returns pThis so calls can be
    /// chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CViewInfo* hrd(CViewInfo* pThis, CViewInfo* obj) {
        *(int*)((byte*)pThis + 4) = *(int*)((byte*)obj + 4);
        cgc((CCellID*)((byte*)pThis + 8), (CCellID*)((byte*)obj + 8));
        cfd((aj*)pThis, (aj*)obj);
        return pThis;
    }
    /// <summary>
    /// Remembers the DC at offset 4 and, only when both the DC and the bitmap are non-null, selects
    /// the bitmap into the DC and keeps the object it replaced at offset 0. If either handle is
    /// null, the DC slot is cleared so that hrf later does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CSelectBitmap* hre(CSelectBitmap* pThis, HDC__* hdc, HBITMAP__* hbmp) {
        *(HDC__**)((byte*)pThis + 4) = hdc;
        if (null != hdc && null != hbmp) {
            *(void**)pThis = (void*)SelectObject(hdc, (void*)hbmp);
        }
        else {
            *(HDC__**)((byte*)pThis + 4) = null;
        }
        return pThis;
    }
    /// <summary>
    /// Puts back the object that hre displaced, which undoes the bitmap selection. A zero DC means
    /// hre never selected anything, so the object slot at offset 0 is never read in that case.
    /// </summary>
    public static unsafe void hrf(CSelectBitmap* pThis) {
        uint hdc = *(uint*)((byte*)pThis + 4);
        if (0u != hdc) {
            SelectObject(hdc, *(void**)pThis);
        }
    }
    public static unsafe void hrg(CResizableBitmap* pThis) {
        fdn(pThis);
    }
    public static unsafe int hri(CBackground* pThis) {
        return 1;
    }
    public static unsafe int hrn(CSimpleBackground* pThis) {
        return *(int*)((byte*)pThis + 4);
    }
    /// <summary>
    /// Returns 1 only when both the int at offset 8 and the int at offset 4 (the value hrn returns)
    /// are nonzero. If either is 0, the result is 0.
    /// </summary>
    public static unsafe int hro(CSimpleBackground* pThis) {
        return (0 != *(int*)((byte*)pThis + 8) && 0 != *(int*)((byte*)pThis + 4)) ? 1 : 0;
    }
    public static unsafe int hsg(CBackgroundChain* pThis) {
        return 1;
    }
    /// <summary>
    /// Deletes the DC stored at offset 0 when one is present. A zero handle is skipped, so an
    /// object whose DC was never created is handled without a call.
    /// </summary>
    public static unsafe void hss(CCreateDeleteDC* pThis) {
        uint hdc = *(uint*)pThis;
        if (0u != hdc) {
            DeleteDC(hdc);
        }
    }
    /// <summary>
    /// Stores the scroll object pointer at offset 17. htc reads the pointer back from the same
    /// slot.
    /// </summary>
    public static unsafe void htb(CTLView* pThis, CTLScrolls* pScrolls) {
        *(CTLScrolls**)((byte*)pThis + 17) = pScrolls;
    }
    public static unsafe CTLScrolls* htc(CTLView* pThis) {
        return *(CTLScrolls**)((byte*)pThis + 17);
    }
    public static unsafe void htd(CTLView* pThis, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsGrid) {
        htn(pThis);
    }
    public static unsafe void hth(CTLView* pThis, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSet) {
        htg(pThis);
    }
    public static unsafe void htk(CTLView* pThis) {
        uint hdc;
        // The bitmap at offset 152 is deleted and the slot zeroed. Because of that, a second call
        // finds 0 and does not delete the same handle twice.
        uint hBitmap = *(uint*)((byte*)pThis + 152);
        if (0u != hBitmap) {
            DeleteObject(hBitmap);
            *(uint*)((byte*)pThis + 152) = 0u;
        }
        // The call to fun is made only after giu has run, and only when the window handle at
        // offset 13 is nonzero.
        giu(pThis);
        hdc = *(uint*)((byte*)pThis + 13);
        if (0u != hdc) {
            fun(hdc, 0, 1);
        }
    }
    public static unsafe void htl(CTLView* pThis) {
        hvb(pThis);
        giu(pThis);
    }
    public static unsafe void hut(CTLView* pThis, CPoint* pt) {
    }
    /// <summary>
    /// Writes the point (0, 0) into the caller's buffer and returns that same buffer pointer.
    /// </summary>
    public static unsafe CPoint* huu(CTLView* pThis, CPoint* returnValue) {
        *(int*)returnValue = 0;
        *(int*)((byte*)returnValue + 4) = 0;
        return returnValue;
    }
    public static unsafe void huy(CTLView* pThis, CPoint pt, ushort fwKeys) {
        uint hdc = *(uint*)((byte*)pThis + 13);
        // Mouse movement goes to the resizer embedded at offset 22 only while there is a window
        // and bit 0 of fwKeys is set. For example, fwKeys = 1 forwards the point and fwKeys = 0
        // does not.
        if (0u != hdc && (ushort)(fwKeys & 1) != 0) {
            fdh((CResizer*)((byte*)pThis + 22), pt, hdc);
        }
    }
    /// <summary>
    /// Unlike huy, this forwards to the resizer whenever the window handle exists, whatever fwKeys
    /// holds.
    /// </summary>
    public static unsafe void huz(CTLView* pThis, CPoint pt, ushort fwKeys) {
        uint hdc = *(uint*)((byte*)pThis + 13);
        if (0u != hdc) {
            fdi((CResizer*)((byte*)pThis + 22), pt, hdc);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe fe* gnr(fe* pThis, fe* si) {
        gok((ff*)pThis, (ff*)si);
        return pThis;
    }
    public static unsafe void hvh(jl* pThis, CTLView* pLord) {
        *(CTLView**)((byte*)pThis + 8) = pLord;
    }
    public static unsafe CTLView* hvi(jl* pThis) {
        return *(CTLView**)((byte*)pThis + 4);
    }
    public static unsafe void hvj(jm* pThis, CTLView* pLord) {
        *(CTLView**)((byte*)pThis + 8) = pLord;
    }
    public static unsafe CTLView* hvk(jm* pThis) {
        return *(CTLView**)((byte*)pThis + 4);
    }
    /// <summary>
    /// Builds the owning wrapper by allocating a 20-byte object, constructing it with pLord through
    /// hvp, and handing the result to hvf.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe jn* hvn(jn* pThis, CTLView* pLord) {
        int memory = @new(20u);
        bool constructed = false;
        jl* lord;
        try {
            // If the allocation returned 0, no construction is attempted and hvf receives a null
            // pointer.
            if (memory != 0) {
                lord = hvp(memory, pLord, 0u);
            }
            else {
                lord = null;
            }
            constructed = true;
        }
        finally {
            // The flag is still false only if hvp threw. In that case the raw block is released
            // here before the exception propagates, so memory is not lost.
            if (!constructed) {
                delete(memory);
            }
        }
        hvf((jk*)pThis, lord);
        return pThis;
    }
    public static unsafe CTLView* hvt(CTopView* pThis) {
        return *(CTLView**)((byte*)pThis + 4);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hvu(CTopView* pThis, CSmartHDC* shdc, CRect* rect, CRect* rectClip) {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hvz(CTopView* pThis) {
        return false;
    }
    /// <summary>
    /// Sets the mode int at offset 16 to 3, with pTop in the slot at offset 57 and a cleared slot
    /// at offset 61. The visual index is stored at offset 65.
    /// </summary>
    public static unsafe void hwi(CTopView* pThis, CTLTreeItem* pTop, int lVIndex) {
        *(int*)((byte*)pThis + 16) = 3;
        cgw((ad*)((byte*)pThis + 57), pTop);
        cgw((ad*)((byte*)pThis + 61), null);
        *(int*)((byte*)pThis + 65) = lVIndex;
    }
    /// <summary>
    /// Sets mode 4, the mirror of hwi: the slot at offset 57 is cleared, pBottom goes into the slot
    /// at offset 61, and the byte at offset 69 defaults to 1.
    /// </summary>
    public static unsafe void hwj(CTopView* pThis, CTLTreeItem* pBottom) {
        *(int*)((byte*)pThis + 16) = 4;
        cgw((ad*)((byte*)pThis + 57), null);
        cgw((ad*)((byte*)pThis + 61), pBottom);
        *(sbyte*)((byte*)pThis + 69) = 1;
    }
    /// <summary>
    /// Runs the two-argument form first, which writes 1 to offset 69, and then overwrites that byte
    /// with bFullVisible.
    /// </summary>
    public static unsafe void hwj(CTopView* pThis, CTLTreeItem* pBottom, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFullVisible) {
        hwj(pThis, pBottom);
        *(bool*)((byte*)pThis + 69) = bFullVisible;
    }
    public static unsafe void hxi(jo* pThis) {
        hyu((jr*)pThis);
    }
    public static unsafe int hxr(CTreeView* pThis) {
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hxs(CTreeView* pThis, CRect* rc) {
        return false;
    }
    public static unsafe void hxu(CTreeView* pThis, CPoint* pt) {
    }
    public static unsafe CPoint* hxv(CTreeView* pThis, CPoint* returnValue) {
        *(int*)returnValue = 0;
        *(int*)((byte*)returnValue + 4) = 0;
        return returnValue;
    }
    /// <summary>
    /// The metrics collection pointer sits at offset 74. Element i of that collection is copied
    /// into returnValue through bxa.
    /// </summary>
    public static unsafe l* hxy(CTreeView* pThis, l* returnValue, int i) {
        jq* arrMetrics = *(jq**)((byte*)pThis + 74);
        bxa(returnValue, (l*)dfc((CFlexCollection*)arrMetrics, i));
        return returnValue;
    }
    public static unsafe CCellMetrics* hya(CTreeView* pThis, int i) {
        jq* arrMetrics = *(jq**)((byte*)pThis + 74);
        // Each metrics element carries its CCellMetrics pointer at offset 4. This returns that
        // pointer, not the element itself.
        return *(CCellMetrics**)((byte*)dfc((CFlexCollection*)arrMetrics, i) + 4);
    }
    /// <summary>
    /// The metrics collection goes through dev, then the embedded object at offset 78 goes through
    /// hzb with 0. Both steps are done together.
    /// </summary>
    public static unsafe void hyb(CTreeView* pThis) {
        dev(*(jq**)((byte*)pThis + 74));
        hzb((jr*)((byte*)pThis + 78), 0);
    }
    public static unsafe void hyc(CTreeView* pThis, int n) {
        dew(*(jq**)((byte*)pThis + 74), n);
    }
    public static unsafe void hyd(CTreeView* pThis, int n) {
        dex(*(jq**)((byte*)pThis + 74), n);
    }
    public static unsafe void hye(CTreeView* pThis, int n) {
        hzd(*(jq**)((byte*)pThis + 74), n);
    }
    /// <summary>
    /// A null item short-circuits to -1 without searching the metrics collection.
    /// </summary>
    public static unsafe int hyf(CTreeView* pThis, CTLTreeItem* pItem) {
        if (null == pItem) {
            return -1;
        }
        return hys(pThis, pItem, *(jq**)((byte*)pThis + 74));
    }
    /// <summary>
    /// Linear search over the collection, whose element count is read at offset 14. Each element's
    /// first int is compared with the item's address, and the first matching position is returned.
    /// A null collection or no match gives -1.
    /// </summary>
    public static unsafe int hys(CTreeView* pThis, CTLTreeItem* pItem, jq* pArrMetrics) {
        if (null == pArrMetrics) {
            return -1;
        }
        int iSize = *(int*)((byte*)pArrMetrics + 14);
        for (int i = 0; i < iSize; i++) {
            if (*(int*)dfc((CFlexCollection*)pArrMetrics, i) == (nint)pItem) {
                return i;
            }
        }
        return -1;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe jo* hyt(jo* pThis, CItemGridColCaption* pif) {
        hza((jr*)pThis, pif);
        return pThis;
    }
    /// <summary>
    /// Returns true when dfb reports 0 for hiIndex with flag 1. hze makes the same test with flag
    /// 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hzd(jq* pThis, int hiIndex) {
        return 0 == dfb((CFlexCollection*)pThis, hiIndex, 1);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hze(jq* pThis, int hiIndex) {
        return 0 == dfb((CFlexCollection*)pThis, hiIndex, 0);
    }
    /// <summary>
    /// The item pointer serves as its own sort key, which is why hzq compares keys as raw
    /// addresses.
    /// </summary>
    public static unsafe void* hzg(CVirtualizerSortedFlexCollection* pThis, void* pItem) {
        return pItem;
    }
    public static unsafe void _DeleteTree(void* lpv) {
    }
    public static unsafe void hzj(CVirtualizerSortedFlexCollection* pThis) {
        der((CFlexCollection*)pThis);
    }
    /// <summary>
    /// Calls gvu on every element of the collection embedded at offset 4, using the count stored at
    /// offset 18.
    /// </summary>
    public static unsafe void hzn(CVirtualizer* pThis) {
        int iSize = *(int*)((byte*)pThis + 18);
        CFlexCollection* items = (CFlexCollection*)((byte*)pThis + 4);
        for (int i = 0; i < iSize; i = i + 1) {
            gvu((CTLTree*)dfc(items, i));
        }
    }
    /// <summary>
    /// Orders keys by address: equal pointers give 0, a lower key1 gives -1, and a higher key1
    /// gives 1. For example, keys at 0x1000 and 0x2000 give -1, and swapping them gives 1.
    /// </summary>
    public static unsafe int hzq(CVirtualizerSortedFlexCollection* pThis, void* key1, void* key2) {
        if (key1 == key2) {
            return 0;
        }
        int returnValue = 1;
        if (key1 <= key2) {
            returnValue = -returnValue;
        }
        return returnValue;
    }
    public static unsafe int hzt(CNextVisibleItemVisitor* pThis, CTreeItem* TreeItem) {
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool hzy(TTList* pThis, CTLTreeItem* pParent) {
        if (null == pParent) {
            return false;
        }
        // The root itself counts as a match at once.
        if ((nint)eep((CTListSubject*)((byte*)pThis + 4)) == (nint)pParent) {
            return true;
        }
        // Otherwise pParent qualifies only if iac maps it to itself (no ancestor remapped it) and
        // iab also accepts it.
        CTLTreeItem* pTopItem = iac(pThis, pParent);
        if (null != pTopItem && pTopItem == pParent && iab(pThis, (CTreeItem*)pParent)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns 1 for items with no parent tree. When the parent's int at offset 87 and this list's
    /// int at offset 110 are both 0, the item gives 0 if any of the low four bits of its int at
    /// offset 51 is set or if fwo accepts its byte at offset 50. Every other case gives 1.
    /// </summary>
    public static unsafe int iiz(TTList* pThis, CTreeItem* item) {
        CTree* pParent = dih(item);
        if (null == pParent) {
            return 0;
        }
        if (0 == *(int*)((byte*)pParent + 87) && 0 == *(int*)((byte*)pThis + 110)) {
            if ((*(int*)((byte*)item + 51) & 15) != 0 || 0 != fwo((CTListSubject*)pThis, *(byte*)((byte*)item + 50))) {
                return 0;
            }
        }
        return 1;
    }
    /// <summary>
    /// Walks up from pItem toward the root. It returns the highest ancestor below the root that iab
    /// rejects, or pItem itself if iab accepts every ancestor. For example, in root→A→B→item with
    /// iab(B) true and iab(A) false, the result is A. The result is null for a null item, the root
    /// itself, or a chain that ends before reaching the root.
    /// </summary>
    public static unsafe CTLTreeItem* iac(TTList* pThis, CTLTreeItem* pItem) {
        CTreeItem* pRoot = eep((CTListSubject*)((byte*)pThis + 4));
        if (null != pItem && (nint)pRoot != (nint)pItem) {
            CTreeItem* pParent = hgq((CTreeItem*)pItem);
            if (null == pParent) {
                return null;
            }
            CTreeItem* pTreeItem = (CTreeItem*)pItem;
            while (pRoot != pParent) {
                if (null == pParent) {
                    return null;
                }
                // Only ancestors that iab rejects replace the candidate, so the last one seen on
                // the way up is the one returned.
                if (!iab(pThis, pParent)) {
                    pTreeItem = pParent;
                }
                pParent = hgq(pParent);
            }
            if (null == pParent) {
                return null;
            }
            return (CTLTreeItem*)pTreeItem;
        }
        return null;
    }
    public static unsafe CTLTreeItem* iak(TTList* pThis, CTLTreeItem* pItem) {
        // The item is first replaced by its representative from iac. When there is none, ghr is
        // asked for entry 0 instead.
        pItem = iac(pThis, pItem);
        if (null == pItem) {
            return (CTLTreeItem*)ghr(pThis, 0);
        }
        // iag is tried first. iae is the fallback when iag yields null.
        CTLTreeItem* pNext = iag(pThis, pItem, true);
        if (null == pNext) {
            pNext = iae(pThis, pItem, true, true);
        }
        return pNext;
    }
    /// <summary>
    /// Adds row lRow to the grid selection embedded at offset 144 when bSelect is true, and removes
    /// it otherwise.
    /// </summary>
    public static unsafe void ial(CTListGrid* pThis, int lRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSelect) {
        if (bSelect) {
            dmo((CGridSelection*)((byte*)pThis + 144), lRow);
        }
        else {
            dmp((CGridSelection*)((byte*)pThis + 144), lRow);
        }
    }
    /// <summary>
    /// Passes the whole range, with the value at offset 8, to the tree's selection object at offset
    /// 67. It always returns 1.
    /// </summary>
    public static unsafe int ian(CChildrenSelectionVisitor* pThis, CTree* objTree, int lFrom, int lTo) {
        ffq((CVirtSelection*)((byte*)objTree + 67), lFrom, lTo, *(int*)((byte*)pThis + 8));
        return 1;
    }
    /// <summary>
    /// Selects lFrom..lTo in the tree's selection at offset 67 and adds the range length to the
    /// running count at offset 16. The int at offset 12 caps that count, and -1 means no cap. When
    /// the range would pass the cap, it is cut and the method returns 0 instead of 1.
    /// </summary>
    public static unsafe int iar(CItemSelectionVisitor* pThis, CTree* objTree, int lFrom, int lTo) {
        int flag = 1;
        int lMaxSubItemsCount = *(int*)((byte*)pThis + 12);
        if (-1 != lMaxSubItemsCount) {
            int lSelectedSubItems = *(int*)((byte*)pThis + 16);
            // Example: cap 10, already selected 7, range 20..25. The test computes 25 + (7 − 20) +
            // 1 = 13, which is over 10, so lLast = 20 + (10 − 7) − 1 = 22. Only 20..22 is
            // selected, the count becomes 10, and 0 is returned.
            if (lTo + (lSelectedSubItems - lFrom) + 1 > lMaxSubItemsCount) {
                int lLast = lFrom + (lMaxSubItemsCount - lSelectedSubItems) - 1;
                // lTo is never set below lFrom, so a clipped range still covers at least one item.
                lTo = (lFrom > lLast) ? lFrom : lLast;
                flag = 0;
            }
        }
        ffq((CVirtSelection*)((byte*)objTree + 67), lFrom, lTo, *(int*)((byte*)pThis + 8));
        *(int*)((byte*)pThis + 16) += lTo - lFrom + 1;
        return flag;
    }
    /// <summary>
    /// Returns 0 without selecting once the count at offset 21 equals the limit at offset 17. While
    /// the count stays non-negative, a limit of -1 never matches. Otherwise the item's row from
    /// ghp, plus 1, is selected or deselected according to the byte at offset 8, and the count
    /// grows by one.
    /// </summary>
    public static unsafe int iav(CTGRowsSelectionVisitor* pThis, CTreeItem* rTreeItem) {
        if (*(int*)((byte*)pThis + 17) == *(int*)((byte*)pThis + 21)) {
            return 0;
        }
        int lRow = ghp(*(int*)((byte*)pThis + 13), rTreeItem);
        ial(*(CTListGrid**)((byte*)pThis + 9), lRow + 1, 0 != *(byte*)((byte*)pThis + 8));
        *(int*)((byte*)pThis + 21) += 1;
        return 1;
    }
    /// <summary>
    /// Same clipping as iar, but uses the row cap at offset 17 and the count at offset 21. For
    /// example, cap 5, selected 4, range 0..3 selects only row 0 and returns 0.
    /// </summary>
    public static unsafe int iaw(CTGRowsSelectionVisitor* pThis, CTree* objTree, int lFrom, int lTo) {
        int flag = 1;
        int lMaxRowsCount = *(int*)((byte*)pThis + 17);
        if (-1 != lMaxRowsCount) {
            int lSelectedRowsCount = *(int*)((byte*)pThis + 21);
            if (lTo + (lSelectedRowsCount - lFrom) + 1 > lMaxRowsCount) {
                int lLast = lFrom + (lMaxRowsCount - lSelectedRowsCount) - 1;
                lTo = (lFrom > lLast) ? lFrom : lLast;
                flag = 0;
            }
        }
        ffq((CVirtSelection*)((byte*)objTree + 67), lFrom, lTo, (int)*(byte*)((byte*)pThis + 8));
        *(int*)((byte*)pThis + 21) += lTo - lFrom + 1;
        return flag;
    }
    /// <summary>
    /// An item with no parent tree reports 1. Otherwise the parent tree's gxl decides the result.
    /// </summary>
    public static unsafe int iax(CTreeItem* pThis) {
        if (dih(pThis) != null) {
            return gxl(dih(pThis), pThis);
        }
        return 1;
    }
    public static unsafe int ibd(CTListCollapseOneTreeForwardVisitor* pThis, CTreeItem* TreeItem) {
        ibc((CTListCollapseVisitor*)pThis, TreeItem);
        // The item is collapsed first. The return value is the inverse of iax: 1 when iax gives 0,
        // and 0 otherwise.
        return (0 == iax(TreeItem)) ? 1 : 0;
    }
    public static unsafe CTreeItem* ibf(CFindTreeItemByIndexVisitor* pThis) {
        return *(CTreeItem**)((byte*)pThis + 20);
    }
    /// <summary>
    /// Steps the running index at offset 16 once per visited item, up when the flag at offset 8 is
    /// set and down otherwise. When it reaches the target at offset 12, the item is stored at
    /// offset 20 for ibf and 0 is returned. Every other visit returns 1.
    /// </summary>
    public static unsafe int ibi(CFindTreeItemByIndexVisitor* pThis, CTreeItem* TreeItem) {
        if (0 != *(int*)((byte*)pThis + 8)) {
            *(int*)((byte*)pThis + 16) += 1;
            if (*(int*)((byte*)pThis + 12) == *(int*)((byte*)pThis + 16)) {
                *(CTreeItem**)((byte*)pThis + 20) = TreeItem;
                return 0;
            }
        }
        else {
            *(int*)((byte*)pThis + 16) -= 1;
            if (*(int*)((byte*)pThis + 12) == *(int*)((byte*)pThis + 16)) {
                *(CTreeItem**)((byte*)pThis + 20) = TreeItem;
                return 0;
            }
        }
        return 1;
    }
    /// <summary>
    /// Starts counting from a known nearby index. The search runs forward only when the target lies
    /// above it: with target 10 and closest 7 the flag becomes 1, and with closest 12 it becomes 0.
    /// </summary>
    public static unsafe void ibk(CFindTreeItemByIndexVisitor* pThis, int idxClosest) {
        *(int*)((byte*)pThis + 16) = idxClosest;
        *(int*)((byte*)pThis + 8) = (*(int*)((byte*)pThis + 12) > idxClosest) ? 1 : 0;
    }
    /// <summary>
    /// Nonzero notification data is forwarded to dpq together with the target index. It always
    /// returns 1.
    /// </summary>
    public static unsafe int ibl(CFindTreeItemByIndexVisitor* pThis, int lNotificationData) {
        if (0 != lNotificationData) {
            dpq(*(int*)((byte*)pThis + 24), lNotificationData, *(int*)((byte*)pThis + 12));
        }
        return 1;
    }
    /// <summary>
    /// Works on whole ranges instead of single items. Going forward, index C + 1 maps to lFrom.
    /// Example: current 5, range 10..14, so the next index is 5 + 5 = 10. Target 7 falls inside, so
    /// the tree from dia is saved at offset 28 and position 10 + (7 − 5) − 1 = 11 at offset 32, and
    /// 0 is returned.
    /// </summary>
    public static unsafe int ibp(CFindParentItemByIndexVisitor* pThis, CTree* Tree, int lFrom, int lTo) {
        if (0 != *(int*)((byte*)pThis + 8)) {
            int lCurrentActualIndex = *(int*)((byte*)pThis + 16);
            int lNextActualIndex = lTo + (lCurrentActualIndex - lFrom) + 1;
            int lIndexToSearch = *(int*)((byte*)pThis + 12);
            if (lIndexToSearch <= lNextActualIndex) {
                *(int*)((byte*)pThis + 28) = (int)dia(Tree);
                *(int*)((byte*)pThis + 32) = lFrom + (lIndexToSearch - lCurrentActualIndex) - 1;
                return 0;
            }
            *(int*)((byte*)pThis + 16) = lNextActualIndex;
        }
        else {
            int lCurrentActualIndex2 = *(int*)((byte*)pThis + 16);
            // Going backward, index C − 1 maps to lTo. Example: current 20, range 10..14, so the
            // next index is 15. Target 18 is at least 15, so the saved position is 14 + (18 − 20)
            // + 1 = 13.
            int lNextActualIndex2 = lFrom + (lCurrentActualIndex2 - lTo) - 1;
            int lIndexToSearch2 = *(int*)((byte*)pThis + 12);
            if (lIndexToSearch2 >= lNextActualIndex2) {
                *(int*)((byte*)pThis + 28) = (int)dia(Tree);
                *(int*)((byte*)pThis + 32) = lTo + (lIndexToSearch2 - lCurrentActualIndex2) + 1;
                return 0;
            }
            *(int*)((byte*)pThis + 16) = lNextActualIndex2;
        }
        return 1;
    }
    /// <summary>
    /// Packs the modifier keys into flags: Control gives 8, Shift gives 4, and Alt gives 32. A
    /// negative GetKeyState result means the key is down. For example, Ctrl+Alt gives 40.
    /// </summary>
    public static short GetKeyWinState() {
        short state = (short)((GetKeyState(17) < 0) ? 8 : 0);
        state = (short)(state | ((GetKeyState(16) < 0) ? 4 : 0));
        return (short)(state | ((GetKeyState(18) < 0) ? 32 : 0));
    }
    /// <summary>
    /// Packs the modifier keys into three low bits: Shift is bit 0, Control is bit 1, and Alt is
    /// bit 2. For example, Ctrl+Alt gives (1·2 + 1)·2 + 0 = 6.
    /// </summary>
    public static short GetKeyState() {
        int shift = (GetKeyState(16) < 0) ? 1 : 0;
        int control = (GetKeyState(17) < 0) ? 1 : 0;
        int alt = (GetKeyState(18) < 0) ? 1 : 0;
        return (short)((alt * 2 + control) * 2 + shift);
    }
    /// <summary>
    /// Converts a null-terminated ANSI string into the caller's wide buffer of nChars characters,
    /// using the system default code page (0). Source length -1 makes the terminator part of the
    /// conversion. A null source gives null. The buffer is pre-terminated, so it holds an empty
    /// string if the conversion writes nothing.
    /// </summary>
    public static unsafe ushort* AnsiToWCharHlp(ushort* lpw, sbyte* lpa, int nChars) {
        if (lpa == null) {
            return null;
        }
        *lpw = 0;
        MultiByteToWideChar(0u, 0u, lpa, -1, lpw, nChars);
        return lpw;
    }
    /// <summary>
    /// The reverse of AnsiToWCharHlp. It returns null unless both buffers are non-null, and empties
    /// the output before converting with the default code page.
    /// </summary>
    public static unsafe sbyte* WCharToMByteHlp(sbyte* lpa, ushort* lpw, int nChars) {
        if (lpw != null && lpa != null) {
            *lpa = 0;
            WideCharToMultiByte(0u, 0u, lpw, -1, lpa, nChars, null, null);
            return lpa;
        }
        return null;
    }
    /// <summary>
    /// Uses the DC handle from cbr so that the HDC overload does the filling.
    /// </summary>
    public static unsafe void ExtTextOutEx(CDCX* dc, CRect* rect) {
        ExtTextOutEx(cbr(dc), rect);
    }
    public static unsafe void ExtTextOutEx(HDC__* hdc, CRect* rect) {
        // Paints the rectangle in the DC's current background color. The temporary brush is
        // deleted right after FillRect.
        HBRUSH__* brush = CreateSolidBrush(GetBkColor(hdc));
        FillRect(hdc, (tagRECT*)rect, brush);
        DeleteObject((void*)brush);
    }
    public static unsafe void DrawBorderHlp(CDCX* dc, CRect* rc, int lWidth, uint clr) {
        // Nothing is drawn when bit 25 (0x02000000) of clr is set.
        if ((clr & 33554432u) == 0u) {
            HPEN__* pen = CreatePen(6, lWidth, clr);
            // Pen style 6 keeps the line inside the rectangle, and stock object 5 is the hollow
            // brush, so Rectangle draws only the outline. The stock brush is never deleted, only
            // the created pen.
            HBRUSH__* brush = (HBRUSH__*)GetStockObject(5);
            HBRUSH__* oldBrush = (HBRUSH__*)SelectObject(cbr(dc), (void*)brush);
            HPEN__* oldPen = (HPEN__*)SelectObject(cbr(dc), (void*)pen);
            ibq(dc, (tagRECT*)rc);
            // The original pen and brush are put back before the pen is deleted, so the pen is no
            // longer selected into the DC when it is destroyed.
            SelectObject(cbr(dc), (void*)oldPen);
            SelectObject(cbr(dc), (void*)oldBrush);
            if (pen != null) {
                DeleteObject((void*)pen);
            }
        }
    }
    public static unsafe int ibq(CDCX* pThis, tagRECT* lpRect) {
        int* bounds = (int*)lpRect;
        // Reads the rectangle as left, top, right, bottom and draws it on the DC stored at offset
        // 4.
        return Rectangle(*(int*)((byte*)pThis + 4), bounds[0], bounds[1], bounds[2], bounds[3]);
    }
    public static unsafe int ibs(CAboutDialog* pThis, HWND__* hParent) {
        return cua((CDialogX*)pThis, 100, hParent);
    }
    public static unsafe int ibt(CAboutDialog* pThis) {
        // Each control is looked up in the dialog window at offset 4 and given its text only if it
        // exists: the string at offset 8 for control 201 and the one at offset 12 for control 202.
        // It always returns 1.
        HWND__* dlgItem = GetDlgItem(*(int*)((byte*)pThis + 4), 201);
        if (dlgItem != null) {
            SetWindowTextW(dlgItem, *(int*)((byte*)pThis + 8));
        }
        HWND__* dlgItem2 = GetDlgItem(*(int*)((byte*)pThis + 4), 202);
        if (dlgItem2 != null) {
            SetWindowTextW(dlgItem2, *(int*)((byte*)pThis + 12));
        }
        return 1;
    }
    public static unsafe int ibv(CNoLicenseDialog* pThis, HWND__* hParent) {
        return cua((CDialogX*)pThis, 200, hParent);
    }
    /// <summary>
    /// Same pattern as ibt, but only for control 239, which takes the text at offset 8.
    /// </summary>
    public static unsafe int ibw(CNoLicenseDialog* pThis) {
        HWND__* dlgItem = GetDlgItem(*(int*)((byte*)pThis + 4), 239);
        if (dlgItem != null) {
            SetWindowTextW(dlgItem, *(int*)((byte*)pThis + 8));
        }
        return 1;
    }
    /// <summary>
    /// Attaches hDC as both the main DC at offset 4 and the second DC at offset 8. A null hDC is
    /// refused with 0 and leaves both slots untouched.
    /// </summary>
    public static unsafe int ibz(CDCX* pThis, HDC__* hDC) {
        if (hDC == null) {
            return 0;
        }
        *(HDC__**)((byte*)pThis + 4) = hDC;
        icc(pThis, hDC);
        return 1;
    }
    /// <summary>
    /// Detaches in the opposite order to ibz and hands back the main handle. After the call both
    /// slots are null, and the handle itself is not released.
    /// </summary>
    public static unsafe HDC__* ica(CDCX* pThis) {
        HDC__* result = *(HDC__**)((byte*)pThis + 4);
        icd(pThis);
        *(HDC__**)((byte*)pThis + 4) = null;
        return result;
    }
    public static unsafe void icc(CDCX* pThis, HDC__* hDC) {
        *(HDC__**)((byte*)pThis + 8) = hDC;
    }
    public static unsafe void icd(CDCX* pThis) {
        *(HDC__**)((byte*)pThis + 8) = null;
    }
    public static unsafe int icf(CDCX* pThis) {
        int returnValue = 0;
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            returnValue = SaveDC(myMDC);
        }
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8) && 0 != SaveDC(myDC)) {
            returnValue = -1;
        }
        return returnValue;
    }
    /// <summary>
    /// Restores the main DC only when it differs from the second DC, and then the second DC when it
    /// is present. When both are restored, 1 results only if both restores succeeded.
    /// </summary>
    public static unsafe int icg(CDCX* pThis, int nSavedDC) {
        int returnValue = 1;
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8)) {
            returnValue = RestoreDC(myDC, nSavedDC);
        }
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            returnValue = ((0 != returnValue && 0 != RestoreDC(myMDC, nSavedDC)) ? 1 : 0);
        }
        return returnValue;
    }
    /// <summary>
    /// Applies the color to the main DC when it is a separate handle and then to the second DC when
    /// it is set. The returned previous color comes from the last call made, and is uint.MaxValue
    /// if neither call ran. When both slots hold the same DC, only one call is made.
    /// </summary>
    public static unsafe uint ich(CDCX* pThis, uint crColor) {
        uint previousColor = uint.MaxValue;
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8)) {
            previousColor = SetBkColor(myDC, crColor);
        }
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            previousColor = SetBkColor(myMDC, crColor);
        }
        return previousColor;
    }
    /// <summary>
    /// Same two-DC pattern as ich for the background mode. It returns the previous mode from the
    /// last call, or 0 if no call ran.
    /// </summary>
    public static unsafe int ici(CDCX* pThis, int nBkMode) {
        int returnValue = 0;
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8)) {
            returnValue = SetBkMode(myDC, nBkMode);
        }
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            returnValue = SetBkMode(myMDC, nBkMode);
        }
        return returnValue;
    }
    /// <summary>
    /// Same two-DC pattern as ich for the text color. It returns uint.MaxValue if neither DC was
    /// updated.
    /// </summary>
    public static unsafe uint icj(CDCX* pThis, uint crColor) {
        uint previousColor = uint.MaxValue;
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8)) {
            previousColor = SetTextColor(myDC, crColor);
        }
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            previousColor = SetTextColor(myMDC, crColor);
        }
        return previousColor;
    }
    /// <summary>
    /// Same two-DC pattern as ici for the mapping mode.
    /// </summary>
    public static unsafe int ick(CDCX* pThis, int nMapMode) {
        int returnValue = 0;
        uint myDC = *(uint*)((byte*)pThis + 4);
        if (myDC != *(uint*)((byte*)pThis + 8)) {
            returnValue = SetMapMode(myDC, nMapMode);
        }
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC) {
            returnValue = SetMapMode(myMDC, nMapMode);
        }
        return returnValue;
    }
    public static unsafe int ict(CDCX* pThis, int x, int y) {
        uint myMDC = *(uint*)((byte*)pThis + 8);
        if (0u != myMDC && *(uint*)((byte*)pThis + 4) != myMDC) {
            MoveToEx(myMDC, x, y, null);
        }
        return LineTo(*(int*)((byte*)pThis + 4), x, y);
    }
    public static unsafe void icz(CGrid* pThis) {
    }
    public static unsafe void ida(CGrid* pThis) {
    }
    public static unsafe int idj(CGrid* pThis) {
        return 0;
    }
    /// <summary>
    /// The column definitions sit at offset 28. This returns the int at offset 24 of the first
    /// definition, or 0 when there is none.
    /// </summary>
    public static unsafe int idk(CGrid* pThis) {
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        CColDef* pColDef = (CColDef*)dfc((CFlexCollection*)arrColDefs, 0);
        if (null != pColDef) {
            return *(int*)((byte*)pColDef + 24);
        }
        return 0;
    }
    /// <summary>
    /// Sets that same value on the first column definition through cqa. Without a first definition
    /// the call does nothing.
    /// </summary>
    public static unsafe void idl(CGrid* pThis, int lData) {
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        CColDef* pColDef = (CColDef*)dfc((CFlexCollection*)arrColDefs, 0);
        if (pColDef != null) {
            cqa(pColDef, lData);
        }
    }
    /// <summary>
    /// -1 and positive counts come back unchanged. Zero and any other negative value give 0.
    /// </summary>
    public static unsafe int idm(CGrid* pThis) {
        int lShowNRows = *(int*)((byte*)pThis + 66);
        if (-1 == lShowNRows) {
            return -1;
        }
        if (lShowNRows > 0) {
            return lShowNRows;
        }
        return 0;
    }
    /// <summary>
    /// Tells whether lVIndex is the last visible column. Column 0 is skipped when the int at offset
    /// 58 is 0. Example: with three visible columns, lVIndex 1 meets a third visible column while
    /// the count is already 2, so it gives false. lVIndex 2 ends with count 3 and gives true.
    /// Negative indexes give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool idp(CGrid* pThis, int lVIndex) {
        if (0 > lVIndex) {
            return false;
        }
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        int visibleCount = 0;
        int first = (0 == *(int*)((byte*)pThis + 58)) ? 1 : 0;
        for (int i = first; i < iSize; i++) {
            if (0 != foh((CColDef*)dfc((CFlexCollection*)arrColDefs, i))) {
                if (lVIndex < visibleCount) {
                    return false;
                }
                visibleCount++;
            }
        }
        return lVIndex == visibleCount - 1;
    }
    /// <summary>
    /// Counts visible columns under the same rule as idp, leaving out column 0 when the int at
    /// offset 58 is 0.
    /// </summary>
    public static unsafe int idq(CGrid* pThis) {
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        int visibleCount = 0;
        int first = (0 == *(int*)((byte*)pThis + 58)) ? 1 : 0;
        for (int i = first; i < iSize; i++) {
            if (0 != foh((CColDef*)dfc((CFlexCollection*)arrColDefs, i))) {
                visibleCount++;
            }
        }
        return visibleCount;
    }
    /// <summary>
    /// Returns the visible position of the first visible column whose attribute pointer, at offset
    /// 20, equals pAttribute. Hidden columns are neither matched nor counted, and every column,
    /// including column 0, is scanned. A null attribute or no visible match gives -1.
    /// </summary>
    public static unsafe int idr(CGrid* pThis, CAttribute* pAttribute) {
        if (null == pAttribute) {
            return -1;
        }
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        int visibleIndex = 0;
        for (int i = 0; i < iSize; i++) {
            CColDef* pColDef = (CColDef*)dfc((CFlexCollection*)arrColDefs, i);
            if (0 != foh(pColDef)) {
                if (*(int*)((byte*)pColDef + 20) == (nint)pAttribute) {
                    return visibleIndex;
                }
                visibleIndex++;
            }
        }
        return -1;
    }
    /// <summary>
    /// Like idr, but it returns the raw column index and also matches hidden columns.
    /// </summary>
    public static unsafe int ids(CGrid* pThis, CAttribute* pAttribute) {
        if (null == pAttribute) {
            return -1;
        }
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        for (int i = 0; i < iSize; i++) {
            if (*(int*)((byte*)dfc((CFlexCollection*)arrColDefs, i) + 20) == (nint)pAttribute) {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Maps a visible position to a real column index. Example: if columns 0 and 2 are visible and
    /// 1 is hidden, position 1 gives 2. Negative or out-of-range positions give -1.
    /// </summary>
    public static unsafe int idt(CGrid* pThis, int lVisibleIndex) {
        if (0 > lVisibleIndex) {
            return -1;
        }
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        int visibleIndex = 0;
        for (int i = 0; i < iSize; i++) {
            if (0 != foh((CColDef*)dfc((CFlexCollection*)arrColDefs, i))) {
                int current = visibleIndex;
                visibleIndex++;
                if (current == lVisibleIndex) {
                    return i;
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// The inverse of idt. It counts visible columns up to lRealIndex and gives -1 when that column
    /// is hidden, null, or out of range. Example: with column 1 hidden, real 2 gives 1 and real 1
    /// gives -1.
    /// </summary>
    public static unsafe int idu(CGrid* pThis, int lRealIndex) {
        CColDefs* arrColDefs = *(CColDefs**)((byte*)pThis + 28);
        int iSize = *(int*)((byte*)arrColDefs + 14);
        if (0 <= lRealIndex && lRealIndex < iSize) {
            int visibleIndex = -1;
            for (int i = 0; i <= lRealIndex; i++) {
                CColDef* pColDef = (CColDef*)dfc((CFlexCollection*)arrColDefs, i);
                if (pColDef != null && 0 != foh(pColDef)) {
                    visibleIndex++;
                    if (i == lRealIndex) {
                        return visibleIndex;
                    }
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Stores the mode at offset 74. Mode 2 also sets the byte at offset 78 to 1, mode 1 clears it,
    /// and other modes leave it unchanged.
    /// </summary>
    public static unsafe void idv(CGrid* pThis, int mode) {
        if (2 == mode) {
            *(sbyte*)((byte*)pThis + 78) = 1;
        }
        if (1 == mode) {
            *(sbyte*)((byte*)pThis + 78) = 0;
        }
        *(int*)((byte*)pThis + 74) = mode;
    }
    /// <summary>
    /// Turns the paint-extend limit at offset 96 (a real column count) into a visible column count.
    /// It gives 0 when the limit is not positive or when the first visible column is not below it.
    /// </summary>
    public static unsafe int idw(CGrid* pThis, int lVisCount) {
        int lPaintExtendTo = *(int*)((byte*)pThis + 96);
        if (0 < lPaintExtendTo && idt(pThis, 0) < lPaintExtendTo) {
            // Example: limit 3 with columns 0–2 visible gives visible index 2, so 3 is returned.
            // If column 2 is hidden, -1 comes back and lVisCount is returned instead.
            int visibleIndex = idu(pThis, lPaintExtendTo - 1);
            if (-1 == visibleIndex) {
                return lVisCount;
            }
            return visibleIndex + 1;
        }
        return 0;
    }
    public static void System_OutOfMemoryException() {
        throw new System.OutOfMemoryException("Not enough memory to continue the execution.");
    }
    public static unsafe int idz(CSink* pThis) {
        return 0;
    }
}
