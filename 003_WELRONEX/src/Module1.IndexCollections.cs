/*
 * Implements the native-layout helpers for a tree-list grid. It has four groups: row lookups for a
 * grid selection, icon cleanup and drawing, pruning and comparing for an index-to-association
 * cache, and eight-slot index blocks. The blocks keep a count byte at offset 4 and element
 * pointers from offset 8, and each element points back to its block at its own offset 4. A limits
 * table gives each level of the collection a capacity. The last group moves a cell ID through tree
 * items and sends navigation on to a handler picked by the cell's kind field.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Maps the selection index lSelIndex to a grid row and returns lSelIndex when found; otherwise
    /// it sets *lRow to -1 and returns the count of known selected rows. A cache at offset 40 is
    /// asked first. On a miss, rows are scanned from just past the last cached row, and each
    /// selected row found is added to the cache so later lookups can hit.
    /// </summary>
    internal static unsafe int gcf(CGridSelection *self, int lSelIndex,  int *lRow)
    {
        int row;
        int selIndex;
        int rowCount;
        // A non-negative cached row means an earlier scan already recorded this selection index,
        // so no rescan is needed.
        int cachedRow = hpz((CRangeArray2Cnt *)((nint)self + 40), lSelIndex);
        *lRow = cachedRow;
        if ((0 <= cachedRow))
        {
            return lSelIndex;
        }
        ivg(*(int *)((nint)self + 16));
        // The field at offset 12 holds the last row index, so adding one gives the number of rows;
        // for example 9 gives rows 0 to 9.
        rowCount = *(int *)((nint)self + 12) + 1;
        // selIndex starts at the number of selected rows already cached, which is the selection
        // index the next newly found row will get.
        selIndex = hqa((CRangeArray2Cnt *)((nint)self + 40));
        // Scanning resumes after the highest cached row, so rows already counted are not counted
        // again.
        row = gau((CRangeArray2Cnt *)((nint)self + 40)) + 1;
        if ((row < rowCount))
        {
            do
            {
                if (gbn(self, row))
                {
                    hpy((CRangeArray2Cnt *)((nint)self + 40), row);
                    // The row is cached before the match test, so the row that satisfies this call
                    // is also available to later calls.
                    if ((lSelIndex == selIndex))
                    {
                        *lRow = row;
                        return lSelIndex;
                    }
                    selIndex = (selIndex + 1);
                }
                row = (row + 1);
            }
            while ((row < rowCount)) ;
        }
        *lRow = -1;
        // The scan reached the end without reaching lSelIndex, so the caller gets the total count
        // of selected rows found.
        return hqa((CRangeArray2Cnt *)((nint)self + 40));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gci(CGridSelection *self)
    {
        int row;
        bool changed;

        int rowCount = (*(int *)((nint)self + 12) + 1);
        changed = false;
        row = 0;
        if ((0 < rowCount))
        {
            do
            {
                if (gbn(self, row))
                {
                    gbq(self, row);
                    changed = true;
                }
                row = (row + 1);
            }
            while ((row < rowCount)) ;
        }
        return changed;
    }
    /// <summary>
    /// Does nothing when gax reports true; otherwise it maps the tree item to a row through the
    /// grid at offset 16 and passes that row with column 0 to gcn.
    /// </summary>
    internal static unsafe void gck(CGridSelection *self, CTLTreeItem *pTLTreeItem)
    {
        if (!gax(self))
        {
            gcn(self, iul((CTListGrid*)*(int *)((nint)self + 16), pTLTreeItem), 0);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gcl(CGridSelection *self, int lCol)
    {
        int row;

        int rowCount = (*(int *)((nint)self + 12) + 1);
        row = 0;
        if ((0 < rowCount))
        {
            CGridSelection * items = (CGridSelection *)((nint)self + 16);
            do
            {
                if (irs(*(int *)items, row, lCol))
                {
                    return true;
                }
                row = (row + 1);
            }
            while ((row < rowCount)) ;
        }
        hqv((CRangeArray *)self, lCol, lCol, 0, *(int *)((nint)self + 12));
        return false;
    }
    /// <summary>
    /// A negative lRow skips the range update, but gid on the index collection at offset 56 runs in
    /// both cases.
    /// </summary>
    internal static unsafe void gcn(CGridSelection *self, int lRow, int lCol)
    {
        if ((0 <= lRow))
        {
            CRangeArray2Cnt * ranges = (CRangeArray2Cnt *)((nint)self + 40);
            *(int *)((nint)ranges + 12) = -1;
            hqk((CRangeArray2 *)ranges, lRow);
        }
        gid((CIndxCollection *)((nint)self + 56));
    }
    /// <summary>
    /// Destroys the icon handle held in the first field and zeroes it, so a second call does
    /// nothing.
    /// </summary>
    internal static unsafe void gco(TIcon *self)
    {
        uint icon = (uint)(*(int *)self);
        if ((icon != 0))
        {
            DestroyIcon(icon);
            *(int *)self = 0;
        }
    }
    /// <summary>
    /// Draws the held icon stretched to rect. It returns 0 only when there is no icon, and returns
    /// 1 otherwise, including for an empty rectangle where nothing is drawn.
    /// </summary>
    internal static unsafe int gcp(TIcon *self, HDC__ *hdc, tagRECT *rect,  int lROP, HDC__ *hdcTmp,  int bDrawBackground)
    {
        HDC__ * memDc;
        int height;

        int width;

        int top;

        int left;

        uint icon = (uint)(*(int *)self);
        if ((icon == 0))
        {
            return 0;
        }
        // The rectangle is read as left, top, right, bottom at offsets 0, 4, 8 and 12, so a rect
        // of (10,20,42,52) gives a 32 by 32 draw area.
        left = *(int *)rect;
        width = (*(int *)((nint)rect + 8) - left);
        top = *(int *)((nint)rect + 4);
        height = (*(int *)((nint)rect + 12) - top);

        if (((0 != width) && (0 != height)))
        {
            // Any raster operation other than this one draws the icon straight onto hdc. For this
            // one, the icon is composed off-screen between two BitBlt calls that both use it.
            if ((lROP != 3342344))
            {
                DrawIconEx(hdc, left, top, icon, width, height, 0u, 0, 3u);
            }
            else
            {
                if (hdcTmp != null)
                {
                    // A caller-supplied scratch DC is reused and is never deleted here; only a DC
                    // created in this call is released at the end.
                    memDc = hdcTmp;
                }
                else
                {
                    memDc = CreateCompatibleDC(hdc);
                }
                HBITMAP__* oldBitmap;

                HBITMAP__* bitmap = CreateCompatibleBitmap(hdc, width, height);
                oldBitmap = (HBITMAP__*)SelectObject(memDc, (void *)bitmap);
                // The destination area is copied into the scratch bitmap with the raster
                // operation, the icon is drawn over it, and the result is copied back with the
                // same operation.
                BitBlt(memDc, 0, 0, width, height, hdc, *(int *)rect, *(int *)((nint)rect + 4), 3342344u);
                DrawIconEx(memDc, 0, 0, *(int *)self, width, height, 0u, 0, 3u);
                BitBlt(hdc, *(int *)rect, *(int *)((nint)rect + 4), width, height, memDc, 0, 0, 3342344u);
                // The old bitmap is selected back before the temporary bitmap is deleted, because
                // a bitmap still selected into a DC cannot be deleted.
                DeleteObject(SelectObject(memDc, (void *)oldBitmap));
                if ((hdcTmp == null))
                {
                    DeleteDC(memDc);
                }
            }
            return 1;
        }
        return 1;
    }
    internal static unsafe void gct(CSortedByIfFlexCollection *self)
    {
        fri((CFlexCollection *)self);
    }
    internal static unsafe void gcu(CSortedByIndexFlexCollection *self)
    {
        fri((CFlexCollection *)self);
    }
    /// <summary>
    /// Drops cached associations whose index is lFirstNonExistingIndex or higher. A positive
    /// threshold prunes both collections only when it is at or below the highest held index at
    /// offset 104. A zero or negative threshold empties both collections and resets offsets 96 and
    /// 104.
    /// </summary>
    internal static unsafe void gda(CIndexToIfAssocCache *self,  int lFirstNonExistingIndex)
    {
        if ((0 < lFirstNonExistingIndex))
        {
            // A threshold above the highest held index cannot match any entry, so the scan is
            // skipped.
            if ((lFirstNonExistingIndex <= *(int *)((nint)self + 104)))
            {
                *(int *)((nint)self + 104) = -1;
                gda(self, (CFlexCollection *)((nint)self + 4), lFirstNonExistingIndex);
                gda(self, (CFlexCollection *)((nint)self + 48), lFirstNonExistingIndex);
            }
        }
        else
        {
            *(int *)((nint)self + 104) = -1;
            *(int *)((nint)self + 96) = 0;
            frm((CFlexCollection *)((nint)self + 4));
            frm((CFlexCollection *)((nint)self + 48));
        }
    }
    /// <summary>
    /// Walks flexColl from the last entry to the first and removes each entry whose index at offset
    /// 12 is at or above the threshold. Every entry kept raises offset 104 to its index if larger.
    /// For example, with threshold 5 and indices 2, 7 and 4, the entry 7 is removed and offset 104
    /// ends as 4.
    /// </summary>
    internal static unsafe void gda(CIndexToIfAssocCache *self, CFlexCollection *flexColl,  int lFirstNonExistingIndex)
    {
        int index;

        int assocIndex;

        int maxIndex;
        if ((0 == lFirstNonExistingIndex))
        {
            frm(flexColl);
        }
        else
        {
            index = (*(int *)((nint)flexColl + 16) - 1);
            if ((0 <= index))
            {
                // The walk runs backwards so that removing an entry does not shift entries that
                // have not been visited yet.
                do
                {
                    CIndexToIfAssoc * assoc = (CIndexToIfAssoc *)frt(flexColl, index);
                    if ((assoc != null))
                    {
                        assocIndex = *(int *)((nint)assoc + 12);
                    }
                    else
                    {
                        // A null slot counts as index -1, so it is never removed by a positive
                        // threshold and never raises the stored maximum above -1.
                        assocIndex = -1;
                    }
                    if ((lFirstNonExistingIndex <= assocIndex))
                    {
                        frs(flexColl, index, 1);
                    }
                    else
                    {
                        int current = *(int *)((nint)self + 104);
                        if ((assocIndex <= current))
                        {
                            maxIndex = (int)current;
                        }
                        else
                        {
                            maxIndex = (int)assocIndex;
                        }
                        *(int *)((nint)self + 104) = maxIndex;
                    }
                    index = (index - 1);
                }
                while ((0 <= index))
 ;
            }
        }
    }
    /// <summary>
    /// Removes, from the end backwards, every entry whose count at offset 16 is below the minimum
    /// held at offset 96 of the cache. A null slot counts as 0.
    /// </summary>
    internal static unsafe void gdb(CIndexToIfAssocCache *self, CFlexCollection *flexColl)
    {
        int index = (*(int *)((nint)flexColl + 16) - 1);
        if ((0 <= index))
        {
            CIndexToIfAssoc * assoc;
            CIndexToIfAssocCache * minRefCount = (CIndexToIfAssocCache *)((nint)self + 96);
            do
            {
                assoc = (CIndexToIfAssoc *)frt(flexColl, index);
                int refCount;
                if ((assoc != null))
                {
                    refCount = *(int *)((nint)assoc + 16);
                }
                else
                {
                    refCount = 0;
                }
                // The comparison is unsigned, so a negative count counts as very large and is
                // kept. When the minimum is 0, nothing is removed.
                if ((((uint)(refCount)) < ((uint)(*(int *)minRefCount))))
                {
                    frs(flexColl, index, 1);
                }
                index = (index - 1);
            }
            while ((0 <= index)) ;
        }
    }
    /// <summary>
    /// Copies the two fields at offsets 8 and 12 from Copy; the field at offset 8 goes through gdp
    /// rather than a plain store.
    /// </summary>
    internal static unsafe void gde(CIndexToIfAssoc *self, CIndexToIfAssoc *Copy)
    {
        gdp((ct *)((nint)self + 8), *(int *)((nint)Copy + 8));
        *(int *)((nint)self + 12) = *(int *)((nint)Copy + 12);
    }
    /// <summary>
    /// Orders two keys by their signed numeric value: 0 when equal, 1 when key1 is greater, -1
    /// otherwise. gdl below applies the same rule.
    /// </summary>
    internal static unsafe int gdh(CSortedByIfFlexCollection *self, void *key1, void *key2)
    {
        if (((nint)key1 == (nint)key2))
        {
            return 0;
        }
        int result = 1;
        if (((nint)key1 <= (nint)key2))
        {
            result = (0 - (int)result);
        }
        return result;
    }
    /// <summary>
    /// The sort key for this collection is the field at offset 8 of the item. gdm below uses offset
    /// 12, the same field the cache pruning above treats as the index.
    /// </summary>
    internal static unsafe void* gdi(CSortedByIfFlexCollection *self, void *pItem)
    {
        return (void *)(*(int*)((nint)pItem + 8));
    }
    internal static unsafe int gdl(CSortedByIndexFlexCollection *self, void *key1, void *key2)
    {
        if (((nint)key1 == (nint)key2))
        {
            return 0;
        }
        int result = 1;
        if (((nint)key1 <= (nint)key2))
        {
            result = (0 - (int)result);
        }
        return result;
    }
    internal static unsafe void* gdm(CSortedByIndexFlexCollection *self, void *pItem)
    {
        return (void *)(*(int*)((nint)pItem + 12));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gds(CTreeCellData *self)
    {
        int flag;
        if ((0 == (*(int *)((nint)self + 112) & chp)))
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }
        return (bool)(((byte)(flag)) != 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gdt(CTreeCellData *self)
    {
        int flag;
        if ((0 == (*(int *)((nint)self + 112) & cho)))
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }
        return (bool)(((byte)(flag)) != 0);
    }
    internal static unsafe void gdx(iz *self)
    {
        gep((ja *)self);
    }
    /// <summary>
    /// Resets the three members at offsets 32, 36 and 40 to empty values before elj handles the
    /// base part.
    /// </summary>
    internal static unsafe void gea(CItemGridColCaption *self)
    {
        ges((ja *)((nint)self + 32), 0);
        eqo((cq *)((nint)self + 36), 0);
        eqp((cu *)((nint)self + 40), null);
        elj((CCellMetrics *)self);
    }
    internal static unsafe uint gee(CItemGridColCaption *self)
    {
        return 16777215u;
    }
    internal static unsafe uint gef(CItemGridColCaption *self)
    {
        return 16777215u;
    }
    internal static unsafe uint geg(CItemGridColCaption *self)
    {
        return 16777215u;
    }
    internal static unsafe uint geh(CItemGridColCaption *self)
    {
        return 16777215u;
    }
    internal static unsafe void gei(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe void gej(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe void gek(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe void gel(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe void gem(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe void gen(CItemGridColCaption *self, uint clr)
    {
    }
    internal static unsafe iz* geo(iz *self, CIGridColTitleMetrics *pif)
    {
        ger((ja *)self, pif);
        return self;
    }
    internal static unsafe CIGridColTitleMetrics* geq(ja *self)
    {
        return (CIGridColTitleMetrics *)(*(int*)self);
    }
    /// <summary>
    /// Stores the address of rtVariable in the first field and its contents, through epf, at offset
    /// 4, so the caller keeps both the location and a copy of its value.
    /// </summary>
    internal static unsafe jb* gfb(jb *self, CCellID *rtVariable)
    {
        *(int*)self = (int)rtVariable;
        epf((CCellID *)((nint)self + 4), rtVariable);
        return self;
    }
    /// <summary>
    /// Uses the item fuq finds and falls back to fuh on the tree held in the first field only when
    /// fuq gives null.
    /// </summary>
    internal static unsafe CTreeItem* gfj(IMAIL *self)
    {
        CTreeItem * item = fuq(self);
        if ((item == null))
        {
            item = fuh((CTree*)*(int *)self);
        }
        return item;
    }
    internal static unsafe CForest* gfk(CTListSubject *self)
    {
        return (CForest *)(*(int *)((nint)self + 72));
    }
    internal static unsafe ushort gfl(CTListSubject *self, short Value, int bGenExcept)
    {
        // Passes the 16-bit field at offset 190 by address to jfr along with the new value and the
        // exception flag.
        return jfr(self, (short *)((nint)self + 190), Value, 0,  3, 0, bGenExcept, 0);
    }
    internal static unsafe void gfo(CTLSaveRestoreStatus *self, int value)
    {
        // Offset 8 holds the list pointer stored by gfp; the subject used is 4 bytes past that
        // address.
        gfl((CTListSubject *)(*(int *)((nint)self + 8) + 4), (short)value, 0);
    }
    /// <summary>
    /// Stores the list and the auto flag. A nonzero bAuto runs gfm at once, and gfq later runs gfn
    /// only under the same flag, so the two calls happen as a pair.
    /// </summary>
    internal static unsafe CTLSaveRestoreStatus* gfp(CTLSaveRestoreStatus *self, TTList *pTList, int bAuto)
    {
        *(int *)((nint)self + 8) = (int)pTList;
        *(int *)((nint)self + 12) = bAuto;
        if ((0 != bAuto))
        {
            gfm(self);
        }
        return self;
    }
    internal static unsafe void gfq(CTLSaveRestoreStatus *self)
    {
        if ((0 != *(int *)((nint)self + 12)))
        {
            gfn(self);
        }
    }
    /// <summary>
    /// Removes the last element by decrementing the count at offset 4, and returns the pointer at
    /// the new count. For example, a count of 3 becomes 2 and slot 2 is returned. The slot itself
    /// is not cleared.
    /// </summary>
    internal static unsafe CBaseElement* gfs(CIndxBlock *self)
    {
        byte count = (byte)((*(byte *)((nint)self + 4) + 255u));
        *(byte *)((nint)self + 4) = count;
        return (CBaseElement *)(*(int*)(count * 4 + (nint)self + 8));
    }
    /// <summary>
    /// Same removal as gfs, for a block whose count is at offset 8 and whose slots start at offset
    /// 12.
    /// </summary>
    internal static unsafe CArrInterface* gfw(CIndxNBlock *self)
    {
        byte count = (byte)(*(byte *)((nint)self + 8) + 255u);
        *(byte *)((nint)self + 8) = count;
        return (CArrInterface *)(*(int*)(count * 4 + (nint)self + 12));
    }
    /// <summary>
    /// Fills 32 level limits. Levels 0 and 1 are 1, and each later level is 8 times the one before:
    /// 8, 64 and so on, up to 2^30 at level 11. At level 12 the shift wraps to 0, which is not
    /// above the previous value, so every later level keeps 2^30.
    /// </summary>
    internal static unsafe CLimitsArray* gfy(CLimitsArray *self)
    {
        int level;
        int limit = (int)1;
        *(int*)self = 1;
        *(int*)((nint)self + 4) = 1;
        level = (int)2;
        do
        {
            limit = limit << 3;
            int previous = *(int*)((nint)self + level * 4 - 4);
            if ((previous < limit))
            {
                *(int*)(level * 4 + (nint)self) = (int)limit;
            }
            else
            {
                *(int*)(level * 4 + (nint)self) = (int)previous;
            }
            level = (int)(level + 1);
        }
        while ((level < 32));
        return self;
    }
    /// <summary>
    /// Appends pElemt at slot count, increments the count and sets the element's back pointer at
    /// offset 4 to this block. It does not test for a full block; callers check capacity first.
    /// </summary>
    internal static unsafe void gga(CIndxBlock *self, CBaseElement *pElemt)
    {
        *(int*)((*(byte *)((nint)self + 4) * 4) + (nint)self + 8) = (int)pElemt;
        *(sbyte *)((nint)self + 4) = (sbyte)((*(byte *)((nint)self + 4) + 1));
        *(int*)((nint)pElemt + 4) = (int)self;
    }
    /// <summary>
    /// Inserts at nIndex by moving slots nIndex to count-1 up one place. With count 5 and nIndex 2,
    /// the three slots 2, 3 and 4 move to 3, 4 and 5 before pElemt fills slot 2.
    /// </summary>
    internal static unsafe void ggb(CIndxBlock *self, byte nIndex, CBaseElement *pElemt)
    {
        byte count = (byte)(*(byte *)((nint)self + 4));
        if ((nIndex != count))
        {
            memmove((void *)((nint)nIndex * 4 + (nint)self + 12), (void *)((nint)nIndex * 4 + (nint)self + 8), ((uint)(count - nIndex)) << 2);
        }
        *(int*)((nint)nIndex * 4 + (nint)self + 8) = (int)pElemt;
        *(sbyte *)((nint)self + 4) = (sbyte)((*(byte *)((nint)self + 4) + 1));
        *(int*)((nint)pElemt + 4) = (int)self;
    }
    /// <summary>
    /// Moves slots 1 to nIndex down one place, puts pElemt at nIndex and returns the element that
    /// was in slot 0. The count is unchanged, because one element leaves as one enters.
    /// </summary>
    internal static unsafe CBaseElement* ggc(CIndxBlock *self, byte nIndex, CBaseElement *pElemt)
    {
        CIndxBlock * elements = (CIndxBlock *)((nint)self + 8);
        int first = *(int*)elements;
        if ((0 != nIndex))
        {
            memmove((void *)elements, (void *)((nint)self + 12), ((uint)nIndex) << 2);
        }
        *(int*)((nint)nIndex * 4 + (nint)self + 8) = (int)pElemt;
        *(int*)((nint)pElemt + 4) = (int)self;
        return (CBaseElement *)first;
    }
    internal static unsafe void gge(CIndxBlock *self, CUpNodeInterface *pUpNode)
    {
        *(int*)((nint)self + 40) = (int)pUpNode;
    }
    /// <summary>
    /// Inserts pElemt at uIndex into a block of at most 8 elements. It returns null when the
    /// element fits in this block or a neighbour, and returns a newly allocated block when a split
    /// was needed. Overflow is moved first to a previous or next block that is not full, and a
    /// split happens only when neither has room.
    /// </summary>
    internal static unsafe CArrInterface* ggf(CIndxBlock *self,  int uIndex, CBaseElement *pElemt, CArrInterface *pArrPrev, CArrInterface *pNext)
    {
        byte index = (byte)uIndex;
        // An insert at the front goes to the end of a previous block that has room, which keeps
        // the order without moving anything in this block.
        if (((0 == index) && (0 != (nint)pArrPrev) && (8 != *(byte*)((nint)pArrPrev + 4))))
        {
            gga((CIndxBlock *)pArrPrev, pElemt);
            gft((CIndxBlock *)pArrPrev);
            return null;
        }
        if ((8 == *(byte*)((nint)self + 4)))
        {
            CIndxBlock * newBlock;

            CIndxBlock * memory;

            CBaseElement * first;

            if (((0 != (nint)pNext) && (8 != *(byte*)((nint)pNext + 4))))
            {
                // With a next block that has room, the last element moves to that block's front so
                // this block has space for the insert.
                CBaseElement * last = (CBaseElement *)gfs(self);
                ggb(self, index, pElemt);
                ggb((CIndxBlock *)pNext, 0, last);
                gft((CIndxBlock *)pNext);
                return null;
            }
            if (((0 != (nint)pArrPrev) && (8 != *(byte*)((nint)pArrPrev + 4))))
            {
                // Here index is at least 1, because an insert at the front with a previous block
                // that has room has already returned. The element taken from slot 0 is appended to
                // the previous block, and the shift to index-1 keeps the order.
                first = (CBaseElement *)ggc(self, (byte)((index - 1)), pElemt);
                gga((CIndxBlock *)pArrPrev, first);
                gft((CIndxBlock *)pArrPrev);
                return null;
            }
            // The try/finally frees the raw memory only if the gfr constructor throws, so a failed
            // construction does not leak the allocation.
            memory = (CIndxBlock *)@new(44u);
            bool constructed = false;
            try
            {
                if ((memory != null))
                {
                    newBlock = gfr(memory, 0);
                }
                else
                {
                    newBlock = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void *)memory);
                }
            }
            ggd(newBlock, self);
            // Positions above 4 are inserted into the new block at index-4, so index 6 goes to
            // slot 2. Index 4 is appended to this block, and lower indices are inserted into this
            // block.
            if ((4u < index))
            {
                ggb(newBlock, (byte)((index - 4)), pElemt);
            }
            else
            {
                if ((4 == index))
                {
                    gga(self, pElemt);
                }
                else
                {
                    ggb(self, index, pElemt);
                }
            }
            return (CArrInterface *)newBlock;
        }
        ggb(self, index, pElemt);
        gft(self);
        return null;
    }
    internal static unsafe int ggg(CIndxBlock *self)
    {
        return (*(byte *)((nint)self + 4));
    }
    /// <summary>
    /// Swaps in pBy at uIndex. The new element's back pointer is set to this block and the old
    /// element's back pointer is cleared before the old element is returned.
    /// </summary>
    internal static unsafe CBaseElement* ggh(CIndxBlock *self, int uIndex, CBaseElement *pBy)
    {
        CBaseElement * replaced = (CBaseElement *)(*(int*)((nint)uIndex * 4 + (nint)self + 8));
        *(int*)((nint)uIndex * 4 + (nint)self + 8) = (int)pBy;
        *(int*)((nint)pBy + 4) = (int)self;
        *(int*)((nint)replaced + 4) = 0;
        return replaced;
    }
    /// <summary>
    /// Appends pElemt. When the block already holds 8 elements, a new block holding only pElemt is
    /// returned for the caller to link; otherwise the append is followed by gft and the result is
    /// null.
    /// </summary>
    internal static unsafe CArrInterface* ggi(CIndxBlock *self, CBaseElement *pElemt)
    {
        if ((8 == *(byte*)((nint)self + 4)))
        {
            CIndxBlock * newBlock;

            CIndxBlock * memory = (CIndxBlock *)@new(44u);
            bool constructed = false;
            try
            {
                if ((memory != null))
                {
                    newBlock = gfr(memory, 0);
                }
                else
                {
                    newBlock = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void *)memory);
                }
            }
            gga(newBlock, pElemt);
            return (CArrInterface *)newBlock;
        }
        gga(self, pElemt);
        gft(self);
        return null;
    }
    internal static unsafe CBaseElement* ggj(CIndxBlock *self, int uIndex)
    {
        return (CBaseElement *)(*(int*)((nint)uIndex * 4 + (nint)self + 8));
    }
    internal static unsafe CBaseElement* ggk(CIndxBlock *self)
    {
        return (CBaseElement *)(*(int*)((nint)self + 8));
    }
    /// <summary>
    /// Slots start at offset 8, so count*4+4 addresses slot count-1, the last element. For example,
    /// count 3 reads slot 2.
    /// </summary>
    internal static unsafe CBaseElement* ggl(CIndxBlock *self)
    {
        return (CBaseElement *)(*(int*)((*(byte *)((nint)self + 4) * 4) + (nint)self + 4));
    }
    /// <summary>
    /// Removes the element at uIndex. gfu runs first, the level output is set to 0, the later slots
    /// move down one place, and the removed element's back pointer is cleared.
    /// </summary>
    internal static unsafe CBaseElement* ggm(CIndxBlock *self, int uIndex, byte *lLevel)
    {
        gfu(self);
        *(sbyte *)lLevel = (sbyte)(0);
        byte count;
        CBaseElement * element;

        CIndxBlock * slot = (CIndxBlock *)((nint)uIndex * 4 + (nint)self + 8);
        element = (CBaseElement *)(*(int*)slot);
        count = (byte)((*(byte *)((nint)self + 4) + 255u));
        *(byte *)((nint)self + 4) = count;
        if ((count != uIndex))
        {
            memmove((void *)slot, (void *)((nint)uIndex * 4 + (nint)self + 12), ((uint)(count - uIndex)) << 2);
        }
        *(int*)((nint)element + 4) = 0;
        return element;
    }
    internal static unsafe void ggy(CIndxNBlock *self, CUpNodeInterface *pUpNode)
    {
        *(int*)((nint)self + 44) = (int)pUpNode;
    }
    /// <summary>
    /// Returns the limit for a level, and clamps any index of 32 or more to level 31, the last
    /// entry gfy fills.
    /// </summary>
    internal static unsafe int ghr(CLimitsArray *self, int uIndx)
    {
        int level;
        if ((uIndx < 32))
        {
            level = uIndx;
        }
        else
        {
            level = 31;
        }
        return *(int*)((nint)level * 4 + (nint)self);
    }
    internal static void ght()
    {
    }
    /// <summary>
    /// Grows the collection by one level. A new node block is created with this collection as its
    /// parent, the old root at offset 4 and pNew are added to it, and it becomes the root.
    /// </summary>
    internal static unsafe void gie(CIndxCollection *self, CArrInterface *pNew)
    {
        CIndxNBlock * block;

        CIndxNBlock * memory = (CIndxNBlock *)@new(52u);
        bool constructed = false;
        try
        {
            if ((memory != null))
            {
                block = gfv(memory, (CUpNodeInterface *)self, *(int*)((nint)self + 8));
            }
            else
            {
                block = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void *)memory);
            }
        }
        ggx(block, (CArrInterface *)(*(int*)((nint)self + 4)));
        ggx(block, pNew);
        *(int*)((nint)self + 4) = (int)block;
    }
    internal static unsafe void gif(CIndxCollection *self)
    {
    }
    internal static unsafe void gig(CIndxCollection *self)
    {
    }
    internal static unsafe void gih(CIndxCollection *self)
    {
    }
    internal static unsafe int gii(CIndxCollection *self, CArrInterface *pElemt)
    {
        return 0;
    }
    internal static unsafe CBaseElement* gik(CIndxCollection *self, CArrInterface *pElemt)
    {
        return (CBaseElement *)0;
    }
    internal static unsafe CBaseElement* gil(CIndxCollection *self, CArrInterface *pElemt)
    {
        return (CBaseElement *)0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gim(CSortCollection *self, int uFrom, int uTo)
    {
        int index = (uTo - 1);
        if ((index >= uFrom))
        {
            do
            {
                gic((CIndxCollection *)self, index);
                index = (index - 1);
            }
            while ((index >= uFrom)) ;
        }
        return (bool)(((byte)((uFrom < uTo ? 1 : 0))) != 0);
    }
    internal static unsafe void gir(jc *self)
    {
        gjb((jd *)self);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool giy(CItemMetrics *self)
    {
        // Both this and giz forward to the cell pointer stored at offset 276 of the metrics
        // object.
        return (bool)(erb((CItemCell*)*(int *)((nint)self + 276)));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool giz(CItemMetrics *self)
    {
        return (bool)(erc((CItemCell*)*(int *)((nint)self + 276)));
    }
    internal static unsafe jc* gja(jc *self, CItemCell *pif)
    {
        gje((jd *)self, pif);
        return self;
    }
    /// <summary>
    /// Records the address of rtVariable and a copy of its current value at offset 4.
    /// </summary>
    internal static unsafe je* gjc(je *self, int *rtVariable)
    {
        *(int*)self = (int)rtVariable;
        *(int*)((nint)self + 4) = *(int*)rtVariable;
        return self;
    }
    /// <summary>
    /// Decrements the counter but stops at 0, returning 0 without a write when it is already 0.
    /// </summary>
    internal static unsafe int gji(CCounter *self)
    {
        int decremented;
        int current = (*(int *)self);
        if ((0 == current))
        {
            return 0;
        }
        decremented = (current - 1);
        *(int*)self = decremented;
        return decremented;
    }
    /// <summary>
    /// Increments the count at offset 4 and returns the new value.
    /// </summary>
    internal static unsafe uint gjm(CUnknownSerialize *self)
    {
        *(int *)((nint)self + 4) = (*(int *)((nint)self + 4) + 1);
        return (uint)(*(int *)((nint)self + 4));
    }
    internal static unsafe int gjp(CUnknownSerialize *self)
    {
        return (int) (self);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gjq(CCellID *self)
    {
        int flag;
        int kind = *(int *)((nint)self + 12);
        if (((1 != kind) && (2 != kind)))
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }
        return (bool)(((byte)(flag)) != 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gjr(CCellID *self)
    {
        int flag;
        int kind = *(int *)((nint)self + 12);
        if (((3 != kind) && (4 != kind)))
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }
        return (bool)(((byte)(flag)) != 0);
    }
    internal static unsafe CTreeItem* gjs(TTList *self, int lIndex)
    {
        return ixi(self, lIndex);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkb(CLevelCheckIsTreeItemAccessible *self, CTreeItem *pItem)
    {
        // Checks the item against the list and cell ID stored at offsets 4 and 8; gkc does the
        // same through ebg.
        return (bool)(ebi((TTList*)*(int *)((nint)self + 4), (CTLTreeItem *)pItem, (CCellID*)*(int *)((nint)self + 8), false));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkc(CLevelCheckIsTreeItemAccessible *self, CTreeItem *pItem)
    {
        return (bool)(ebg((TTList*)*(int *)((nint)self + 4), (CTLTreeItem *)pItem, (CCellID*)*(int *)((nint)self + 8), false));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkn(TTList *self, CCellID *objID)
    {
        CTLTreeItem * item = epm(objID);
        if ((0 == (nint)item))
        {
            return (bool)(gkp(self, objID));
        }
        item = lji(self, item);
        if (gkt(self, item, objID))
        {
            return true;
        }
        if (gks(self, item, objID))
        {
            return true;
        }
        if (ebe(self, objID))
        {
            return true;
        }
        epl(objID);
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gko(TTList *self, CCellID *objID)
    {
        // The focus cell held at offset 1556 is first copied into objID; gkn runs only when eaw
        // rejects it.
        TTList * focusCell = (TTList *)((nint)self + 1556);
        epn(objID, (CCellID *)focusCell);
        if (eaw(self, (CCellID *)focusCell))
        {
            return true;
        }
        return (bool)(gkn(self, objID));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkp(TTList *self, CCellID *objID)
    {
        if (ebe(self, objID))
        {
            return true;
        }
        return (bool)(gkq(self, objID));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkq(TTList *self, CCellID *objID)
    {
        CTLTreeItem * item = (CTLTreeItem *)ixi(self, 0);
        item = ljc(self, item, true, true);
        if (gkt(self, item, objID))
        {
            return true;
        }
        epl(objID);
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gks(TTList *self, CTLTreeItem *pTreeItem, CCellID *objCellID)
    {
        if ((0 == (nint)pTreeItem))
        {
            return false;
        }
        do
        {
            if (ebk(self, pTreeItem, objCellID, false))
            {
                return true;
            }
            pTreeItem = lje(self, pTreeItem, false);
        }
        while ((0 != (nint)pTreeItem)) ;
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkt(TTList *self, CTLTreeItem *pTreeItem, CCellID *objCellID)
    {
        if ((0 == (nint)pTreeItem))
        {
            return false;
        }
        do
        {
            if (ebk(self, pTreeItem, objCellID, false))
            {
                return true;
            }
            pTreeItem = ljc(self, pTreeItem, false, true);
        }
        while ((0 != (nint)pTreeItem)) ;
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gkt(TTList *self, CCellID *objCellID)
    {
        if ((0 == (nint)epm(objCellID)))
        {
            return false;
        }
        CTLTreeItem * item = ljc(self, epm(objCellID), false, true);
        return (bool)(gkt(self, item, objCellID));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gks(TTList *self, CCellID *objCellID, [MarshalAs(UnmanagedType.U1)] bool bBackward)
    {
        if ((0 == (nint)epm(objCellID)))
        {
            return false;
        }
        CTLTreeItem * item = lje(self, epm(objCellID), false);
        if ((0 == (nint)item))
        {
            return false;
        }
        do
        {
            if (ebk(self, item, objCellID, bBackward))
            {
                return true;
            }
            item = lje(self, item, false);
        }
        while ((0 != (nint)item)) ;
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool glc(TTList *self, CTLTreeItem *pItem, CCellID *objCellID, int lCol)
    {
        pItem = ljc(self, pItem, false, true);
        if (gkt(self, pItem, objCellID))
        {
            gla(self, objCellID, lCol);
            return true;
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gld(TTList *self, CTLTreeItem *pItem, CCellID *objCellID, int lCol)
    {
        // gks returns false for a null item, so offset 64 of pItem is read only after a match on a
        // non-null item.
        pItem = lje(self, pItem, false);
        if (gks(self, pItem, objCellID))
        {
            if ((0 != *(int *)((nint)pItem + 64)))
            {
                ebk(self, pItem, objCellID, true);
            }
            gla(self, objCellID, lCol);
            return true;
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool glh(TTList *self, CCellID *objCellID)
    {
        epn(objCellID, efy((CTLView *)((nint)self + 1032), null));
        int kind = *(int *)((nint)objCellID + 12);
        if ((0 == kind))
        {
            return gko(self, objCellID);
        }
        if ((kind <= 0))
        {
            return false;
        }
        if ((kind <= 2))
        {
            return gkz(self, objCellID);
        }
        if ((kind <= 4))
        {
            return gle(self, objCellID);
        }
        if ((5 == kind))
        {
            return glf(self, objCellID);
        }
        if ((6 == kind))
        {
            return glg(self, objCellID);
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gll(TTList *self, CCellID *objCellID)
    {
        epn(objCellID, efy((CTLView *)((nint)self + 1032), null));
        int kind = *(int *)((nint)objCellID + 12);
        if ((0 == kind))
        {
            return gko(self, objCellID);
        }
        if ((kind <= 0))
        {
            return false;
        }
        if ((kind <= 2))
        {
            return gli(self, objCellID);
        }
        if ((kind <= 4))
        {
            return glj(self, objCellID);
        }
        if ((5 == kind))
        {
            return glk(self, objCellID);
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool glx(TTList *self, CCellID *objCellID)
    {
        epn(objCellID, efy((CTLView *)((nint)self + 1032), null));
        int kind = *(int *)((nint)objCellID + 12);
        if ((0 == kind))
        {
            return gko(self, objCellID);
        }
        if ((kind <= 0))
        {
            return false;
        }
        if ((kind <= 2))
        {
            return glt(self, objCellID);
        }
        if ((kind <= 4))
        {
            return glu(self, objCellID);
        }
        if ((5 == kind))
        {
            return glv(self, objCellID);
        }
        if ((6 == kind))
        {
            return glw(self, objCellID);
        }
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gmc(TTList *self, CCellID *objCellID)
    {
        epn(objCellID, efy((CTLView *)((nint)self + 1032), null));
        int kind = *(int *)((nint)objCellID + 12);
        if ((0 == kind))
        {
            return gko(self, objCellID);
        }
        if ((0 >= kind))
        {
            return true;
        }
        if ((2 >= kind))
        {
            return gly(self, objCellID);
        }
        if ((4 >= kind))
        {
            return glz(self, objCellID);
        }
        if ((5 == kind))
        {
            return gma(self, objCellID);
        }
        if ((6 == kind))
        {
            return gmb(self, objCellID);
        }
        return true;
    }
}
