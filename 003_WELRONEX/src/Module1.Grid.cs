/*
 * Helpers for raw-memory tree, forest, grid-column and grid-selection objects, reading and writing
 * fields as 32-bit int slots, with pointers stored in int fields. The visitor callbacks count
 * visited items in an int slot and return 1 to keep going, or 0 once the target item is met or the
 * count passes a stored limit. Each forest method that changes content sets slot 6 to 1, and fvw
 * uses that flag to recompute its cached slot 5 only when needed. The column helpers convert
 * between real and visible column indexes by walking the collection at grid slot 7, using fxm as
 * the visibility test. The selection helpers first call ivg on slot 4, then apply hqu or hqv to
 * each column and call gcn when a change is reported.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the tree pointer kept in int slot 4 of the item, or null when the item itself is
    /// null.
    /// </summary>
    internal static CTree* fuo(CTreeItem* pThis)
    {
        // The pointer is read back from a 32-bit slot, so this layout only holds for 32-bit
        // addresses.
        return unchecked((pThis != null) ? (CTree*) ((int*) pThis)[4] : null);
    }

    /// <summary>
    /// Casts whatever fuf yields for the item, viewed through its base item type, to the derived
    /// tree type.
    /// </summary>
    internal static CTLTree* fur(CTLTreeItem* pThis)
    {
        return unchecked((CTLTree*)fuf((CTreeItem*) pThis));
    }

    /// <summary>
    /// Reads int slot 24 of the tree that fuf yields, giving 0 when fuf yields null; fwc treats 0
    /// as the case that needs jif before jih.
    /// </summary>
    internal static int fus(CTLTreeItem* pThis)
    {
        return unchecked((fuf((CTreeItem*) pThis) != null) ? ((int*) fuf((CTreeItem*) pThis))[24] : 0);
    }

    /// <summary>
    /// Reads slot 2, where fux records the running count at which the target item was met.
    /// </summary>
    internal static int fuw(CFindIndexByTreeItemVisitor* pThis)
    {
        return ((int*) pThis)[2];
    }

    /// <summary>
    /// Each call adds one to the running counter in slot 3. When the item equals the target pointer
    /// in slot 4, that count is copied to slot 2 and 0 is returned; any other item returns 1.
    /// Example: with slot 3 starting at 0 and the target as the third item visited, slot 2 ends at
    /// 3.
    /// </summary>
    internal static int fux(CFindIndexByTreeItemVisitor* pThis, CTreeItem* TreeItem)
    {
        unchecked
        {
            ((int*) pThis)[3]++;
            int index = ((int*) pThis)[3];
            // The double negation is an equality test: this branch runs only when TreeItem is the
            // stored target.
            if (!(TreeItem != (CTreeItem*)(uint) ((int*) pThis)[4]))
            {
                ((int*) pThis)[2] = index;
                return 0;
            }

            return 1;
        }
    }

    /// <summary>
    /// Adds the size of the inclusive span lFrom..lTo in one step, so positions counted by fux
    /// afterwards include those items. Example: lFrom 5 and lTo 9 add 5.
    /// </summary>
    internal static int fuy(CFindIndexByTreeItemVisitor* pThis, CTree* objTree, int lFrom, int lTo)
    {
        ((int*) pThis)[3] += lTo - lFrom + 1;
        return 1;
    }

    /// <summary>
    /// Counts one per visited item in slot 2 and always returns 1, so the count covers every item
    /// offered.
    /// </summary>
    internal static int fvc(CFindChildrenCountVisitor* pThis, CTreeItem* TreeItem)
    {
        ((int*) pThis)[2]++;
        return 1;
    }

    /// <summary>
    /// Adds the inclusive span length, for example 2..4 adds 3, and always returns 1.
    /// </summary>
    internal static int fvd(CFindChildrenCountVisitor* pThis, CTree* objTree, int lFrom, int lTo)
    {
        ((int*) pThis)[2] += lTo - lFrom + 1;
        return 1;
    }

    /// <summary>
    /// Adds one to the count in slot 2 and returns 1 while the count is at most the limit in slot
    /// 3, and 0 once it goes past. Example: with limit 4, the first four items return 1 and the
    /// fifth returns 0.
    /// </summary>
    internal static int fvh(CFindIndexCountVisitor* pThis, CTreeItem* TreeItem)
    {
        unchecked
        {
            ((int*) pThis)[2]++;
            int count = ((int*) pThis)[2];
            // This is a double negation of "limit < count", so it returns 1 exactly when count <=
            // limit.
            return ((((int*) pThis)[3] < count) ? 1 : 0) == 0 ? 1 : 0;
        }
    }

    /// <summary>
    /// Adds the span length to the count in slot 2 and then applies the same limit test. Example:
    /// count 3, limit 4 and span 2..5 add 4, giving 7, which is past 4, so the result is 0.
    /// </summary>
    internal static int fvi(CFindIndexCountVisitor* pThis, CTree* objTree, int lFrom, int lTo)
    {
        unchecked
        {
            ((int*) pThis)[2] = ((int*) pThis)[2] + lTo - lFrom + 1;
            int count = ((int*) pThis)[2];
            return ((((int*) pThis)[3] < count) ? 1 : 0) == 0 ? 1 : 0;
        }
    }

    /// <summary>
    /// Returns 0 for every item it is given.
    /// </summary>
    internal static int fvk(CNextVisibleItemVisitor* pThis, CTreeItem* TreeItem)
    {
        return 0;
    }

    /// <summary>
    /// Slot 1 holds the tree that fvw recomputes from and that fvr falls back to.
    /// </summary>
    internal static CTree* fvn(CForest* pThis)
    {
        return (CTree*) ((int*) pThis)[1];
    }

    /// <summary>
    /// Stores the first int of imail as the current tree in slot 2, marks the cache dirty, and
    /// calls fwg on the sub-object at slot 7 with null before FT2GoByMail runs. The 16-bit result
    /// of FT2GoByMail is returned.
    /// </summary>
    internal static ushort fvr(CForest* pThis, IMAIL* imail)
    {
        unchecked
        {
            int* currentTree;
            CTree* fallbackTree;
            ushort retval;
            CTree* mailTree;
            currentTree = ((int*) pThis) + 2;
            int mailValue = *(int*) imail;
            *currentTree = mailValue;
            // fug runs on the value taken from imail before FT2GoByMail and TM2Clear can change
            // slot 2, so any fallback depends on the entry value.
            mailTree = fug((CTree*)mailValue);
            ((int*) pThis)[6] = 1;
            fwg((co*) (((int*) pThis) + 7), null);
            retval = (ushort) FT2GoByMail(pThis, 0, imail);
            // Recovery runs only on a zero result. TM2Clear gets the slot's address and may leave
            // it zero, in which case the slot is refilled from fug's result or from slot 1.
            if (retval == 0)
            {
                TM2Clear((CTree**)currentTree);
                if (*currentTree == 0)
                {
                    if (mailTree != null)
                    {
                        fallbackTree = mailTree;
                    }
                    else
                    {
                        fallbackTree = (CTree*) ((int*) pThis)[1];
                    }

                    *currentTree = (int) fallbackTree;
                }

            }

            return retval;
        }
    }

    /// <summary>
    /// Marks the cache dirty and calls kgv on the current tree in slot 2. Only when kgv returns 0
    /// is pTreeItem passed to fwg on the slot-7 sub-object.
    /// </summary>
    internal static ushort fvv(CForest* pThis, int* nIndex, CTreeItem* pTreeItem)
    {
        unchecked
        {
            ((int*) pThis)[6] = 1;
            ushort retval = (ushort) kgv((CTree*)((int*) pThis)[2], nIndex, pTreeItem);
            if (retval == 0)
            {
                fwg((co*) (((int*) pThis) + 7), pTreeItem);
            }

            return retval;
        }
    }

    /// <summary>
    /// Returns the cached value in slot 5. It recomputes that value through the two-argument fvw on
    /// the slot-1 tree only while the dirty flag in slot 6 is set, and then clears the flag. Two
    /// calls with no change between them therefore recompute at most once.
    /// </summary>
    internal static int fvw(CForest* pThis)
    {
        if (((int*) pThis)[6] != 0)
        {
            ((int*) pThis)[5] = fvw(pThis, (CTree*)((int*) pThis)[1]);
            ((int*) pThis)[6] = 0;
        }

        return ((int*) pThis)[5];
    }

    /// <summary>
    /// Marks the cache dirty, calls kgw with the raw slot-2 value and lIndex, and then calls fwg on
    /// slot 7 with null.
    /// </summary>
    internal static void fvy(CForest* pThis, int lIndex)
    {
        ((int*) pThis)[6] = 1;
        kgw(((int*) pThis)[2], lIndex);
        fwg((co*) (((int*) pThis) + 7), null);
    }

    /// <summary>
    /// Like fvy, but calls kgx with the item and passes that item, not null, to fwg.
    /// </summary>
    internal static void fvz(CForest* pThis, CTreeItem* pTreeItem)
    {
        ((int*) pThis)[6] = 1;
        kgx(((int*) pThis)[2], pTreeItem);
        fwg((co*) (((int*) pThis) + 7), pTreeItem);
    }

    /// <summary>
    /// Calls jif on the item first, then sets the dirty flag so that the next fvw recomputes.
    /// </summary>
    internal static void fwb(CForest* pThis, CTreeItem* TreeItem, CVirtualizer* pVirtualizer, int bVirtual)
    {
        jif((CTLTreeItem*)TreeItem, pVirtualizer, bVirtual);
        ((int*) pThis)[6] = 1;
    }

    /// <summary>
    /// Tree counterpart of fwb: calls kaf on the tree, then sets the dirty flag.
    /// </summary>
    internal static void fwb(CForest* pThis, CTree* Tree, CVirtualizer* pVirtualizer, int bVirtual)
    {
        unchecked
        {
            kaf((CTLTree*)Tree, pVirtualizer, bVirtual);
            ((int*) pThis)[6] = 1;
        }
    }

    /// <summary>
    /// Calls jih with lCount on the item and then marks the cache dirty. When fus returns 0 for the
    /// item, jif with bVirtual 1 runs first, so jif always comes before jih.
    /// </summary>
    internal static void fwc(CForest* pThis, CTreeItem* TreeItem, CVirtualizer* pVirtualizer, int lCount)
    {
        unchecked
        {
            if (fus((CTLTreeItem*)TreeItem) == 0)
            {
                jif((CTLTreeItem*)TreeItem, pVirtualizer, 1);
            }

            jih((CTLTreeItem*)TreeItem, lCount);
            ((int*) pThis)[6] = 1;
        }
    }

    /// <summary>
    /// Unlike the item overload, this reads slot 24 of Tree directly with no null check, so Tree
    /// must not be null.
    /// </summary>
    internal static void fwc(CForest* pThis, CTree* Tree, CVirtualizer* pVirtualizer, int lCount)
    {
        unchecked
        {
            if (((int*) Tree)[24] == 0)
            {
                kaf((CTLTree*)Tree, pVirtualizer, 1);
            }

            kah((CTLTree*)Tree, lCount);
            ((int*) pThis)[6] = 1;
        }
    }

    /// <summary>
    /// Creates the object on first use and keeps its pointer in the first int of pThis; later calls
    /// return the stored pointer.
    /// </summary>
    internal static CTLSortOpts* fwd(ck* pThis)
    {
        unchecked
        {
            if (*(int*) pThis == 0)
            {
                // Allocates 20 bytes and hands the memory to icy for construction.
                CTLSortOpts* memory = (CTLSortOpts*) @new(20u);
                bool constructed = false;
                CTLSortOpts* sortOpts;
                try
                {
                    if (memory != null)
                    {
                        sortOpts = icy(memory);
                        constructed = true;
                    }
                    else
                    {
                        sortOpts = null;
                        constructed = true;
                    }
                }
                finally
                {
                    // constructed is still false only when icy throws, so the raw memory is freed
                    // only then. If @new returns null, null is stored and the next call tries
                    // again.
                    if (!constructed)
                    {
                        delete((void*)memory);
                    }
                }

                *(int*) pThis = (int) sortOpts;
            }

            return (CTLSortOpts*) (*(int*) pThis);
        }
    }

    /// <summary>
    /// Calls fwg on the same memory with pif and returns pThis, so the result can be used in the
    /// same expression.
    /// </summary>
    internal static bf* fwe(bf* pThis, CTreeItem* pif)
    {
        unchecked
        {
            fwg((co*) pThis, pif);
            return pThis;
        }
    }

    /// <summary>
    /// Reads the first int of the object as an item pointer.
    /// </summary>
    internal static CTreeItem* fwf(co* pThis)
    {
        unchecked
        {
            return (CTreeItem*) (*(int*) pThis);
        }
    }

    /// <summary>
    /// Calls fwm on the value in slot 5 when that value is non-zero, and returns 0 when it is zero.
    /// </summary>
    internal static int fwn(CBTGridCell* pThis)
    {
        return unchecked((((uint) ((int*) pThis)[5]) != 0U) ? Module1.fwm((uint) ((int*) pThis)[5]) : 0);
    }

    /// <summary>
    /// Goes through the cell pointer in slot 2, the same slot fzk returns, and gives 0 when there
    /// is no cell.
    /// </summary>
    internal static int fwp(CGrdCellGraphicID* pThis)
    {
        return unchecked((((uint) ((int*) pThis)[2]) != 0U) ? Module1.fwn((CBTGridCell*) ((uint) ((int*) pThis)[2])) : 0);
    }

    /// <summary>
    /// Forwards both pointers, recast, to edo and returns pThis.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static br* ecp(br* pThis, br* si)
    {
        edo((eg*) pThis, (eg*) si);
        return pThis;
    }

    /// <summary>
    /// Forwards both pointers, recast, to edq and returns pThis.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static bs* ecr(bs* pThis, bs* si)
    {
        edq((ei*) pThis, (ei*) si);
        return pThis;
    }

    /// <summary>
    /// Returns -1 whatever the cell holds.
    /// </summary>
    internal static int fwt(CSpecGridCell* pThis)
    {
        return unchecked(- 1);
    }

    /// <summary>
    /// Returns slot 5 as an int pointer, while fwv returns slot 6.
    /// </summary>
    internal static int* fwu(CRectRef* pThis)
    {
        unchecked
        {
            return (int*) ((int*) pThis)[5];
        }
    }

    internal static int* fwv(CRectRef* pThis)
    {
        unchecked
        {
            return (int*) ((int*) pThis)[6];
        }
    }

    /// <summary>
    /// Returns false for every column title cell.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fwz(CGridColTitleCell* pThis)
    {
        return false;
    }

    /// <summary>
    /// Returns false for every row title cell.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fxg(CGridRowTitleCell* pThis)
    {
        return false;
    }

    /// <summary>
    /// The 16-bit tag is at offset 0, and the payload sits at 16-bit slot 4, which is byte offset
    /// 8.
    /// </summary>
    internal static void fha(CVariant* pThis, short nSrc)
    {
        unchecked
        {
            ushort variantType = ((ushort*) pThis)[0];
            // With tag 2, the value is stored as is and the tag is not changed.
            if (variantType == 2)
            {
                ((short*) pThis)[4] = nSrc;
            }
            else if (variantType == 11)
            {
                // With tag 11, the value is reduced to 0 or -1, so nSrc 5 is stored as -1.
                if (nSrc == 0)
                {
                    ((short*) pThis)[4] = 0;
                }
                else
                {
                    ((short*) pThis)[4] = -1;
                }
            }
            else
            {
                // For any other tag, ksb runs before the tag is set to 2, so it still sees the old
                // contents.
                ksb(pThis);
                ((short*) pThis)[0] = 2;
                ((short*) pThis)[4] = nSrc;
            }
        }
    }

    /// <summary>
    /// Writes the float at float slot 2, which is the same byte offset 8 that the short overload
    /// uses. When the tag is not 4, ksb runs first and the tag becomes 4.
    /// </summary>
    internal static void fha(CVariant* pThis, float fltSrc)
    {
        unchecked
        {
            if (((ushort*) pThis)[0] != 4)
            {
                ksb(pThis);
                ((short*) pThis)[0] = 4;
            }

            ((float*) pThis)[2] = fltSrc;
        }
    }

    internal static int fxm(CColDef* pThis)
    {
        unchecked
        {
            // Returns 1 only when slot 7 is non-zero and slot 6 is positive. A column with slot 6
            // equal to 0 or below counts as not visible in every walk below.
            return ((((uint) ((int*) pThis)[7]) != 0U) && (((int*) pThis)[6] > 0)) ? 1 : 0;
        }
    }

    /// <summary>
    /// Returns slot 18. fyr and fys start their column walk at index 0 when this is non-zero and at
    /// index 1 when it is zero.
    /// </summary>
    internal static int fxp(CGrid* pThis)
    {
        return unchecked(((int*) pThis)[18]);
    }

    internal static int fxq(CGrid* pThis)
    {
        return unchecked(((int*) pThis)[25]);
    }

    /// <summary>
    /// Returns 1 when the mode in slot 8 is 2, 3, 5 or 6. fxs accepts 1, 3, 4 or 6, so modes 3 and
    /// 6 pass both tests and any other value passes neither.
    /// </summary>
    internal static int fxr(CGrid* pThis)
    {
        unchecked
        {
            switch (((int*) pThis)[8])
            {
            case 3:
            case 2:
            case 5:
            case 6:
                return 1;
            default:
                return 0;
            }
        }
    }

    internal static int fxs(CGrid* pThis)
    {
        unchecked
        {
            switch (((int*) pThis)[8])
            {
            case 3:
            case 1:
            case 4:
            case 6:
                return 1;
            default:
                return 0;
            }
        }
    }

    internal static int fxt(CGrid* pThis)
    {
        return unchecked(((int*) pThis)[9]);
    }

    internal static int fxu(CGrid* pThis)
    {
        return unchecked(((int*) pThis)[13]);
    }

    internal static uint fxv(CGrid* pThis)
    {
        return (uint) unchecked(((int*) pThis)[10]);
    }

    internal static uint fxw(CGrid* pThis)
    {
        return (uint) unchecked(((int*) pThis)[14]);
    }

    /// <summary>
    /// Fetches the column definition at lIndex from the collection in slot 7 through frt.
    /// </summary>
    internal static CColDef* fxx(CGrid* pThis, int lIndex)
    {
        unchecked
        {
            return (CColDef*) Module1.frt((CFlexCollection*)((int*) pThis)[7], lIndex);
        }
    }

    /// <summary>
    /// Does nothing, as does fyc.
    /// </summary>
    internal static void fyb(CGrid* pThis)
    {
    }

    internal static void fyc(CGrid* pThis)
    {
    }

    /// <summary>
    /// Returns 0 for any grid.
    /// </summary>
    internal static int fyl(CGrid* pThis)
    {
        return 0;
    }

    /// <summary>
    /// Reads slot 6 of column 0, and gives 0 when frt returns no column.
    /// </summary>
    internal static int fym(CGrid* pThis)
    {
        unchecked
        {
            CColDef* colDef = (CColDef*) Module1.frt((CFlexCollection*)((int*) pThis)[7], 0);
            return unchecked((0 != ((int) (void*) colDef)) ? ((int*) colDef)[6] : 0);
        }
    }

    /// <summary>
    /// Applies fas to column 0 only when that column exists; otherwise the call does nothing.
    /// </summary>
    internal static void fyn(CGrid* pThis, int lData)
    {
        unchecked
        {
            CColDef* colDef = (CColDef*) Module1.frt((CFlexCollection*)((int*) pThis)[7], 0);
            if (colDef != null)
            {
                fas(colDef, lData);
            }

        }
    }

    /// <summary>
    /// Returns the slot-20 value with -1 passed through, every other value of 0 or below mapped to
    /// 0, and positive values unchanged. Example: -5 gives 0 and 7 gives 7.
    /// </summary>
    internal static int fyo(CGrid* pThis)
    {
        unchecked
        {
            int value = ((int*) pThis)[20];
            if (value == - 1)
            {
                return - 1;
            }

            if (value <= 0)
            {
                return 0;
            }

            return value;
        }
    }

    /// <summary>
    /// Tells whether lVIndex is the last visible column. The element count comes from int slot 4 of
    /// the collection in slot 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fyr(CGrid* pThis, int lVIndex)
    {
        if (lVIndex < 0)
        {
            return false;
        }

        int firstIndex;
        int visibleCount;
        int index;
        int count;
        CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
        count = ((int*) colDefs)[4];
        visibleCount = 0;
        // Column 0 is left out of the walk when slot 18 is zero.
        if (((int*) pThis)[18] == 0)
        {
            firstIndex = 1;
        }
        else
        {
            firstIndex = 0;
        }

        index = firstIndex;
        if (index < count)
        {
            do
            {
                if (fxm((CColDef*) Module1.frt((CFlexCollection*) colDefs, index)) != 0)
                {
                    // At this point visibleCount is the index of the visible column just found. If
                    // lVIndex is already below it, a later visible column exists, so the answer is
                    // false. Example: with 3 visible columns and lVIndex 1, the third one triggers
                    // this.
                    if (lVIndex < visibleCount)
                    {
                        return false;
                    }

                    visibleCount++;
                }

                index++;
            }
            while (index < count)
                ;
        }

        // After a full walk, the answer is true only for the last visible index, so with 3 visible
        // columns only lVIndex 2 gives true.
        return (lVIndex == (visibleCount - 1));
    }

    /// <summary>
    /// Counts the visible columns, using the same starting index rule as fyr.
    /// </summary>
    internal static int fys(CGrid* pThis)
    {
        int firstIndex;
        int visibleCount;
        int index;
        int count;
        CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
        count = ((int*) colDefs)[4];
        visibleCount = 0;
        if (((int*) pThis)[18] == 0)
        {
            firstIndex = 1;
        }
        else
        {
            firstIndex = 0;
        }

        index = firstIndex;
        if (index < count)
        {
            do
            {
                if (fxm((CColDef*) Module1.frt((CFlexCollection*) colDefs, index)) != 0)
                {
                    visibleCount++;
                }

                index++;
            }
            while (index < count)
                ;
        }

        return visibleCount;
    }

    /// <summary>
    /// Returns the visible position of the first visible column whose slot 5 equals pAttribute. The
    /// walk always starts at index 0, with no slot-18 rule. The result is -1 for a null attribute,
    /// when no column matches, or when every match is hidden.
    /// </summary>
    internal static int fyt(CGrid* pThis, CAttribute* pAttribute)
    {
        int index;
        int visibleCount;
        CColDef* colDef;
        int count;
        if (0 != ((int) (void*) pAttribute))
        {
            CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
            count = ((int*) colDefs)[4];
            visibleCount = 0;
            index = 0;
            if (0 < count)
            {
                do
                {
                    colDef = (CColDef*) Module1.frt((CFlexCollection*) colDefs, index);
                    if (fxm(colDef) != 0)
                    {
                        // A hidden column that matches is skipped without being counted, and the
                        // search goes on to later columns.
                        if (((int*) colDef)[5] == (int) (void*) pAttribute)
                        {
                            return visibleCount;
                        }

                        visibleCount++;
                    }

                    index++;
                }
                while (index < count)
                    ;
            }

            return - 1;
        }
        else
        {
            return - 1;
        }
    }

    /// <summary>
    /// Returns the real index of the first column whose slot 5 equals pAttribute, whether or not it
    /// is visible, and -1 for null or no match.
    /// </summary>
    internal static int fyu(CGrid* pThis, CAttribute* pAttribute)
    {
        int index;
        int count;
        if (0 != ((int) (void*) pAttribute))
        {
            CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
            count = ((int*) colDefs)[4];
            index = 0;
            if (0 < count)
            {
                do
                {
                    if (((int*) Module1.frt((CFlexCollection*) colDefs, index))[5] == (int) (void*) pAttribute)
                    {
                        return index;
                    }

                    index++;
                }
                while (index < count)
                    ;
            }

            return - 1;
        }
        else
        {
            return - 1;
        }
    }

    /// <summary>
    /// Maps a visible position to a real column index. Example: with column 0 hidden and columns 1
    /// and 2 visible, lVisibleIndex 1 gives 2. A negative or too large position gives -1.
    /// </summary>
    internal static int fyv(CGrid* pThis, int lVisibleIndex)
    {
        int index;
        int visibleCount;
        int count;
        if (0 <= lVisibleIndex)
        {
            CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
            count = ((int*) colDefs)[4];
            visibleCount = 0;
            index = 0;
            if (0 < count)
            {
                do
                {
                    if (fxm((CColDef*) Module1.frt((CFlexCollection*) colDefs, index)) != 0)
                    {
                        var currentVisible = visibleCount;
                        var wantedVisible = lVisibleIndex;
                        visibleCount++;
                        // The position is compared before the increment, so the visible column
                        // numbered wantedVisible is the one returned.
                        if (currentVisible == wantedVisible)
                        {
                            return index;
                        }
                    }

                    index++;
                }
                while (index < count)
                    ;
            }

            return - 1;
        }
        else
        {
            return - 1;
        }
    }

    /// <summary>
    /// Inverse of fyv: returns the visible position of real column lRealIndex, or -1 when the index
    /// is out of range or the column is hidden.
    /// </summary>
    internal static int fyw(CGrid* pThis, int lRealIndex)
    {
        int index;
        int visibleIndex;
        CColDef* colDef;
        int count;
        CColDefs* colDefs = (CColDefs*) ((int*) pThis)[7];
        count = ((int*) colDefs)[4];
        if ((0 <= lRealIndex) && (lRealIndex < count))
        {
            visibleIndex = - 1;
            index = 0;
            do
            {
                if (index >= count)
                {
                    return - 1;
                }

                colDef = (CColDef*) Module1.frt((CFlexCollection*) colDefs, index);
                // A null column definition is skipped just like a hidden one and does not move
                // visibleIndex.
                if ((colDef != null) && (fxm(colDef) != 0))
                {
                    visibleIndex++;
                    if (index == lRealIndex)
                    {
                        return visibleIndex;
                    }
                }

                index++;
            }
            // The walk stops right after lRealIndex. Example: with columns 0 visible, 1 hidden and
            // 2 visible, lRealIndex 2 gives 1, and lRealIndex 1 ends here and gives -1.
            while (index <= lRealIndex)
                ;

            return - 1;
        }

        return - 1;
    }

    /// <summary>
    /// Always stores mode in slot 22. Mode 2 sets byte 92, which is the first byte of int slot 23,
    /// to 1, and mode 1 sets it to 0. Other modes leave that byte as it is.
    /// </summary>
    internal static void fyx(CGrid* pThis, int mode)
    {
        unchecked
        {
            if (2 == mode)
            {
                ((sbyte*) pThis)[92] = 1;
            }

            if (1 == mode)
            {
                ((sbyte*) pThis)[92] = 0;
            }

            ((int*) pThis)[22] = mode;
        }
    }

    /// <summary>
    /// Turns the column count in slot 29 into a visible-column count for lVisCount. A value of 0 or
    /// below gives 0.
    /// </summary>
    internal static int fyy(CGrid* pThis, int lVisCount)
    {
        int frozenCols = ((int*) pThis)[29];
        if (0 < frozenCols)
        {
            // When the first visible column's real index, as given by fyv, is below the count, the
            // result is the visible position of real column count-1 plus one, or lVisCount when
            // that column is hidden. Example: count 3 with columns 0 to 2 all visible gives 3.
            // When fyv returns -1 because nothing is visible, this branch is still taken.
            frozenCols = (Module1.fyv(pThis, 0) < frozenCols) ? ((Module1.fyw(pThis, frozenCols - 1) != (- 1)) ? Module1.fyw(pThis, frozenCols - 1) + 1 : lVisCount) : 0;
        }
        else
        {
            frozenCols = 0;
        }

        return frozenCols;
    }

    /// <summary>
    /// When slot 31 is non-zero, calls fzb with that address plus 8 and 0; otherwise nothing
    /// happens.
    /// </summary>
    internal static void fza(CGrid* pThis)
    {
        unchecked
        {
            uint owner = (uint) ((int*) pThis)[31];
            if (owner != 0)
            {
                fzb(owner + 8, 0);
            }
        }
    }

    /// <summary>
    /// True when the first int is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fze(cm* pThis)
    {
        return unchecked(((int*) pThis)[0] == 0);
    }

    /// <summary>
    /// Returns the static cgj.
    /// </summary>
    internal static CAttribute* fzg()
    {
        return unchecked(cgj);
    }

    /// <summary>
    /// Slot 3 holds the metric pointer and slot 2 holds the cell pointer that fzk and fwp read.
    /// </summary>
    internal static CBorderCellMetric* fzj(CGrdCellGraphicID* pThis)
    {
        return unchecked((CBorderCellMetric*) ((int*) pThis)[3]);
    }

    internal static CBTGridCell* fzk(CGrdCellGraphicID* pThis)
    {
        return unchecked((CBTGridCell*) ((int*) pThis)[2]);
    }

    /// <summary>
    /// Dispatches on slot 8 of rMData: 0 or 1 go to gac, 2 goes to gad, and negative values or
    /// values above 2 do nothing.
    /// </summary>
    internal static void fzn(CGridRowMetrics* pThis, CMeasureData* rMData)
    {
        unchecked
        {
            int measureMode = ((int*) rMData)[8];
            if (measureMode >= 0)
            {
                if (measureMode > 1)
                {
                    if (measureMode == 2)
                    {
                        gad(pThis, rMData);
                    }
                }
                else
                {
                    gac(pThis, rMData);
                }
            }

        }
    }

    /// <summary>
    /// The four getters all return the same constant whatever the row metrics hold, and the six
    /// setters below ignore their argument.
    /// </summary>
    internal static uint fzr(CGridRowMetrics* pThis)
    {
        unchecked
        {
            return 16777215;
        }
    }

    internal static uint fzs(CGridRowMetrics* pThis)
    {
        unchecked
        {
            return 16777215;
        }
    }

    internal static uint fzt(CGridRowMetrics* pThis)
    {
        unchecked
        {
            return 16777215;
        }
    }

    internal static uint fzu(CGridRowMetrics* pThis)
    {
        unchecked
        {
            return 16777215;
        }
    }

    internal static void fzv(CGridRowMetrics* pThis, uint clr)
    {
    }

    internal static void fzw(CGridRowMetrics* pThis, uint clr)
    {
    }

    internal static void fzx(CGridRowMetrics* pThis, uint clr)
    {
    }

    internal static void fzy(CGridRowMetrics* pThis, uint clr)
    {
    }

    internal static void fzz(CGridRowMetrics* pThis, uint clr)
    {
    }

    internal static void gaa(CGridRowMetrics* pThis, uint clr)
    {
    }

    /// <summary>
    /// Reads the first int as a grid pointer.
    /// </summary>
    internal static CTListGrid* gag(cq* pThis)
    {
        unchecked
        {
            return (CTListGrid*) (*(int*) pThis);
        }
    }

    /// <summary>
    /// Forwards both pointers, recast, to edi and returns pThis.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static bg* ebv(bg* pThis, bg* si)
    {
        edi((cr*) pThis, (cr*) si);
        return pThis;
    }

    /// <summary>
    /// True when frs, called with hiIndex and 1, returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gam(ej* pThis, int hiIndex)
    {
        unchecked
        {
            return ((Module1.frs((CFlexCollection*) pThis, hiIndex, 1) == 0) ? 1 : 0) != 0;
        }
    }

    /// <summary>
    /// Fetches the element at hiIndex through frt and casts it to a cell graphic id.
    /// </summary>
    internal static CGrdCellGraphicID* gan(ej* pThis, int hiIndex)
    {
        unchecked
        {
            return (CGrdCellGraphicID*) Module1.frt((CFlexCollection*) pThis, hiIndex);
        }
    }

    internal static CRangeBase* gap(CRangeBase* pThis)
    {
        unchecked
        {
            return (CRangeBase*) gao((CIndxElement*) pThis);
        }
    }

    internal static CRangeBase* gat(CRangeArray* pThis)
    {
        unchecked
        {
            return (CRangeBase*) ghy((CIndxCollection*) pThis);
        }
    }

    /// <summary>
    /// Returns -1 when gia yields no key, and otherwise slot 3 of that key.
    /// </summary>
    internal static int gau(CRangeArray2Cnt* pThis)
    {
        unchecked
        {
            CRangeKey2* rangeKey = (CRangeKey2*) gia((CIndxCollection*) pThis);
            return unchecked((0 == ((int) (void*) rangeKey)) ? (- 1) : ((int*) rangeKey)[3]);
        }
    }

    /// <summary>
    /// False only when slots 2 and 3 are both non-zero; a zero in either gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gav(CRangeArray2Cnt* pThis)
    {
        return unchecked((((0 != ((int*) pThis)[3]) && (((int*) pThis)[2] != 0)) ? 0 : 1) != 0);
    }

    internal static void gaw(CRangeArrayNx2* pThis)
    {
        unchecked
        {
            ghv((CIndxCollection*) pThis);
        }
    }

    /// <summary>
    /// True when the range data that starts at int slot 10 passes gav and slot 16 is 0 or below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gax(CGridSelection* pThis)
    {
        return unchecked(gav((CRangeArray2Cnt*) (((int*) pThis) + 10)) && ((0 < ((int*) pThis)[16] ? 0 : 1) != 0));
    }

    /// <summary>
    /// Slot 3 holds the last row index, so the current row count is that value plus one.
    /// </summary>
    internal static void gbc(CGridSelection* pThis, int lRows)
    {
        unchecked
        {
            int rowCount = ((int*) pThis)[3] + 1;
            // When growing, hqt receives the new last row and gbv then covers only the added rows.
            // Example: 5 rows to 8 calls hqt(7) and gbv(5, 7).
            if (lRows > rowCount)
            {
                int lastRow = lRows - 1;
                hqt((CRangeArray*) pThis, lastRow);
                gbv(pThis, rowCount, lastRow);
            }
            else if (lRows < rowCount)
            {
                int colCount = gay(pThis);
                // When shrinking, rowCount becomes the old last row. Every column first gets hqv
                // over rows lRows to that row, and only then do hqt and gcn run. Example: 5 rows
                // to 3 runs hqv over rows 3 to 4, then hqt(2). An equal count does nothing.
                rowCount--;
                int col;
                col = 0;
                if (0 < colCount)
                {
                    do
                    {
                        hqv((CRangeArray*) pThis, col, col, lRows, rowCount);
                        col++;
                    }
                    while (col < colCount)
                        ;
                }

                hqt((CRangeArray*) pThis, lRows - 1);
                gcn(pThis, lRows, 0);
            }

        }
    }

    /// <summary>
    /// Passes int.MaxValue as the upper column bound, so gbt covers every column from lCols on.
    /// </summary>
    internal static void gbd(CGridSelection* pThis, int lCols)
    {
        gbt(pThis, lCols, int.MaxValue);
    }

    /// <summary>
    /// When slot 2 is not positive, the only step is hqt with the last row index minus one.
    /// Otherwise gbq, gcm and gcn run in that order for the one row.
    /// </summary>
    internal static void gbf(CGridSelection* pThis, int lRow)
    {
        unchecked
        {
            if (0 >= ((int*) pThis)[2])
            {
                hqt((CRangeArray*) pThis, ((int*) pThis)[3] - 1);
            }
            else
            {
                gbq(pThis, lRow);
                gcm(pThis, lRow, 1);
                gcn(pThis, lRow, 0);
            }

        }
    }

    /// <summary>
    /// The non-empty path passes rows lRow to lRow+lCount-1 across every column to gbk, for example
    /// lRow 4 and lCount 3 give rows 4 to 6. gcm and gcn follow. The empty path only calls hqt.
    /// </summary>
    internal static void gbg(CGridSelection* pThis, int lRow, int lCount)
    {
        unchecked
        {
            if (0 >= ((int*) pThis)[2])
            {
                hqt((CRangeArray*) pThis, ((int*) pThis)[3] - lCount);
            }
            else
            {
                gbk(pThis, lRow, 0, (lCount + lRow) - 1, gay(pThis) - 1);
                gcm(pThis, lRow, lCount);
                gcn(pThis, lRow, 0);
            }

        }
    }

    internal static void gbh(CGridSelection* pThis, int lFrom, int lTo)
    {
    }

    /// <summary>
    /// The anchor is kept in slots 6 and 7 (row and column), the end in slots 8 and 9, and byte 20
    /// records whether the last call was cell by cell. A negative column is raised to 0.
    /// </summary>
    internal static void gbi(CGridSelection* pThis, int lRow, int lCol, [MarshalAs(UnmanagedType.U1)] bool bCellByCell, [MarshalAs(UnmanagedType.U1)] bool bAddSelect)
    {
        unchecked
        {
            if (lCol < 0)
            {
                lCol = 0;
            }

            int* endRow;
            int startRow = ((int*) pThis)[6];
            // Extending needs bAddSelect and a non-negative anchor row. The old anchor-to-end span
            // first goes to gbk (cells) or gbv (rows), chosen by the mode in byte 20. The end then
            // moves to the new spot, and gbj or gbu runs from the anchor to it.
            if ((0 <= startRow) && bAddSelect)
            {
                if (((byte*) pThis)[20] != 0)
                {
                    endRow = ((int*) pThis) + 8;
                    gbk(pThis, startRow, ((int*) pThis)[7], endRow[0], ((int*) pThis)[9]);
                }
                else
                {
                    endRow = ((int*) pThis) + 8;
                    gbv(pThis, startRow, endRow[0]);
                }

                endRow[0] = lRow;
                ((int*) pThis)[9] = lCol;
                // Otherwise the anchor and end both become the new cell, and only gbw or gbp runs.
                if (bCellByCell)
                {
                    gbj(pThis, ((int*) pThis)[6], ((int*) pThis)[7], lRow, lCol);
                }
                else
                {
                    gbu(pThis, ((int*) pThis)[6], lRow);
                }
            }
            else
            {
                ((int*) pThis)[6] = lRow;
                ((int*) pThis)[8] = lRow;
                ((int*) pThis)[7] = lCol;
                ((int*) pThis)[9] = lCol;
                if (bCellByCell)
                {
                    gbw(pThis, lRow, lCol);
                }
                else
                {
                    gbp(pThis, lRow);
                }
            }

            ((byte*) pThis)[20] = (byte) (bCellByCell ? 1 : 0);
        }
    }

    /// <summary>
    /// Calls ivg on slot 4 first, then swaps the corners so that start is at most end. Example:
    /// (5,3) to (2,1) becomes rows 2 to 5 and columns 1 to 3.
    /// </summary>
    internal static void gbj(CGridSelection* pThis, int lStartRow, int lStartCol, int lEndRow, int lEndCol)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            if (lStartCol > lEndCol)
            {
                int swapCol = lStartCol;
                lStartCol = lEndCol;
                lEndCol = swapCol;
            }

            if (lStartRow > lEndRow)
            {
                int swapRow = lStartRow;
                lStartRow = lEndRow;
                lEndRow = swapRow;
            }

            int col;
            bool changed = false;
            col = lStartCol;
            if (lStartCol <= lEndCol)
            {
                do
                {
                    int result;
                    // hqu is called before changed is tested, so it runs for every column even
                    // after an earlier change. changed stays true once set, and gcn runs once with
                    // the top-left corner after the swap.
                    if ((hqu((CRangeArray*) pThis, col, col, lStartRow, lEndRow)) || changed)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }

                    changed = result != 0;
                    col++;
                }
                while (col <= lEndCol)
                    ;
                if (changed)
                {
                    gcn(pThis, lStartRow, lStartCol);
                }
            }

        }
    }

    /// <summary>
    /// Same flow as gbj, with hqv applied to each column's row span.
    /// </summary>
    internal static void gbk(CGridSelection* pThis, int lStartRow, int lStartCol, int lEndRow, int lEndCol)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            if (lStartCol > lEndCol)
            {
                int swapCol = lStartCol;
                lStartCol = lEndCol;
                lEndCol = swapCol;
            }

            if (lStartRow > lEndRow)
            {
                int swapRow = lStartRow;
                lStartRow = lEndRow;
                lEndRow = swapRow;
            }

            int col;
            bool changed = false;
            col = lStartCol;
            if (lStartCol <= lEndCol)
            {
                do
                {
                    int result;
                    if ((hqv((CRangeArray*) pThis, col, col, lStartRow, lEndRow)) || changed)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }

                    changed = result != 0;
                    col++;
                }
                while (col <= lEndCol)
                    ;
                if (changed)
                {
                    gcn(pThis, lStartRow, lStartCol);
                }
            }

        }
    }

    /// <summary>
    /// Calls the two-argument hqu for every column of lRow, and calls gcn at column 0 once if any
    /// of those calls returned true.
    /// </summary>
    internal static void gbp(CGridSelection* pThis, int lRow)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            int col;
            bool changed;
            int colCount;
            colCount = gay(pThis);
            changed = false;
            col = 0;
            if (0 < colCount)
            {
                do
                {
                    int result;
                    if ((hqu((CRangeArray*) pThis, col, lRow)) || changed)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }

                    changed = result != 0;
                    col++;
                }
                while (col < colCount)
                    ;
                if (changed)
                {
                    gcn(pThis, lRow, 0);
                }
            }

        }
    }

    /// <summary>
    /// A negative row returns false before ivg runs. Otherwise hqv is called for each column of the
    /// row, and the result tells whether any of those calls returned true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gbq(CGridSelection* pThis, int lRow)
    {
        unchecked
        {
            if (0 <= lRow)
            {
                ivg(((int*) pThis)[4]);
                int col;
                bool changed = false;
                int colCount;
                colCount = gay(pThis);
                col = 0;
                if (0 < colCount)
                {
                    do
                    {
                        int result;
                        if ((hqv((CRangeArray*) pThis, col, lRow)) || changed)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                        }

                        changed = result != 0;
                        col++;
                    }
                    while (col < colCount)
                        ;
                    if (changed)
                    {
                        gcn(pThis, lRow, 0);
                    }
                }

                return changed;
            }

            return false;
        }
    }

    /// <summary>
    /// Covers rows 0 to the last row in slot 3 of a single column, and calls gcn at row 0 when hqu
    /// returns true.
    /// </summary>
    internal static void gbr(CGridSelection* pThis, int lCol)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            int lastRow = ((int*) pThis)[3];
            if (hqu((CRangeArray*) pThis, lCol, lCol, 0, lastRow))
            {
                gcn(pThis, 0, lCol);
            }

        }
    }

    /// <summary>
    /// A negative column returns false before ivg runs. Otherwise the result is hqv's outcome over
    /// the whole column.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gbs(CGridSelection* pThis, int lCol)
    {
        if (0 <= lCol)
        {
            ivg(((int*) pThis)[4]);
            unchecked
            {
                int lastRow = ((int*) pThis)[3];
                if (hqv((CRangeArray*) pThis, lCol, lCol, 0, lastRow))
                {
                    gcn(pThis, 0, lCol);
                    return true;
                }

            }
        }

        return false;
    }

    /// <summary>
    /// Covers columns lColFrom to lColTo over every row. There is no range check here, and gbd
    /// passes int.MaxValue as lColTo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gbt(CGridSelection* pThis, int lColFrom, int lColTo)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            int lastRow = ((int*) pThis)[3];
            if (hqv((CRangeArray*) pThis, lColFrom, lColTo, 0, lastRow))
            {
                gcn(pThis, 0, lColFrom);
                return true;
            }

        }

        return false;
    }

    /// <summary>
    /// After swapping so that lRowFrom is at most lRowTo, gcn runs before the loop, whatever hqu
    /// reports. The hqu results are ignored.
    /// </summary>
    internal static void gbu(CGridSelection* pThis, int lRowFrom, int lRowTo)
    {
        unchecked
        {
            if (lRowFrom > lRowTo)
            {
                int swapRow = lRowFrom;
                lRowFrom = lRowTo;
                lRowTo = swapRow;
            }

            ivg(((int*) pThis)[4]);
            gcn(pThis, lRowFrom, 0);
            int col;
            int colCount;
            colCount = gay(pThis);
            col = 0;
            if (0 < colCount)
            {
                do
                {
                    hqu((CRangeArray*) pThis, col, col, lRowFrom, lRowTo);
                    col++;
                }
                while (col < colCount)
                    ;
            }

        }
    }

    /// <summary>
    /// Same as gbu, with hqv in place of hqu.
    /// </summary>
    internal static void gbv(CGridSelection* pThis, int lRowFrom, int lRowTo)
    {
        unchecked
        {
            if (lRowFrom > lRowTo)
            {
                int swapRow = lRowFrom;
                lRowFrom = lRowTo;
                lRowTo = swapRow;
            }

            ivg(((int*) pThis)[4]);
            gcn(pThis, lRowFrom, 0);
            int col;
            int colCount;
            colCount = gay(pThis);
            col = 0;
            if (0 < colCount)
            {
                do
                {
                    hqv((CRangeArray*) pThis, col, col, lRowFrom, lRowTo);
                    col++;
                }
                while (col < colCount)
                    ;
            }

        }
    }

    /// <summary>
    /// Calls two-argument hqu on one cell and calls gcn only when it returns true.
    /// </summary>
    internal static void gbw(CGridSelection* pThis, int lRow, int lCol)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            if (hqu((CRangeArray*) pThis, lCol, lRow))
            {
                gcn(pThis, lRow, lCol);
            }

        }
    }

    /// <summary>
    /// Negative indexes return false without calling ivg. Otherwise the result is hqv's outcome for
    /// the cell, and gcn follows only when that is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gbx(CGridSelection* pThis, int lRow, int lCol)
    {
        if ((0 <= lCol) && (0 <= lRow))
        {
            ivg(((int*) pThis)[4]);
            bool removed;
            unchecked
            {
                removed = hqv((CRangeArray*) pThis, lCol, lRow);
                if (removed)
                {
                    gcn(pThis, lRow, lCol);
                }

                return removed;
            }
        }

        return false;
    }

    /// <summary>
    /// Finds the lSelIndex-th column for which gbo is true, writes it to *lCol and returns
    /// lSelIndex. Example: if gbo is true for columns 1 and 4, lSelIndex 1 gives column 4.
    /// </summary>
    internal static int gcb(CGridSelection* pThis, int lSelIndex, int* lCol)
    {
        unchecked
        {
            ivg(((int*) pThis)[4]);
            int col;
            int selIndex;
            int colCount;
            colCount = gay(pThis);
            selIndex = 0;
            col = 0;
            if (0 < colCount)
            {
                do
                {
                    if (gbo(pThis, col))
                    {
                        if (lSelIndex == selIndex)
                        {
                            lCol[0] = col;
                            return lSelIndex;
                        }

                        selIndex++;
                    }

                    col++;
                }
                while (col < colCount)
                    ;
            }

            // When there is no such column, -1 is written and the count of matching columns is
            // returned, which is 2 in the example above for lSelIndex 5.
            lCol[0] = - 1;
            return selIndex;
        }
    }

    /// <summary>
    /// Calls gbs on each column for which gbo is true. The result tells whether such a column was
    /// found, not what gbs returned, and ivg runs inside each gbs call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gce(CGridSelection* pThis)
    {
        unchecked
        {
            int col;
            bool changed;
            int colCount;
            colCount = gay(pThis);
            changed = false;
            col = 0;
            if (0 < colCount)
            {
                do
                {
                    if (gbo(pThis, col))
                    {
                        gbs(pThis, col);
                        changed = true;
                    }

                    col++;
                }
                while (col < colCount)
                    ;
            }

            return changed;
        }
    }
}
