/*
 * Provides static helpers on Module that read and write fields of native tree-list structures at
 * fixed byte offsets: flag bits, display modes, picture slots, row heights, grid line and column
 * settings, edit state and window handles. Most take a TTList pointer and reach embedded parts by
 * fixed offsets (view at +972, tooltips at +1658, edit data from +1566 to +1626). Others receive a
 * pointer to an embedded part and step back by 46, 50 or 108 bytes to reach the enclosing object.
 * Index lookups run through visitor callbacks that add to a counter field and return 0 or 1. gkw
 * stores the window handle at +1305 and gkx clears it; glg and fzv check it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
    /// <summary>
    /// Sets or clears the bits of awd in the 32-bit flag word at offset 112 of the cell data and
    /// leaves the other bits alone. With a word of 0x5, a mask of 0x4 and bSet false, the result is
    /// 0x1.
    /// </summary>
    public unsafe static void fyy(CTreeCellData* cellData, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        CTreeCellData* flags;
        int value;
        if (bSet)
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = *(int*)flags | awd;
        }
        else
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = ~awd & *(int*)flags;
        }

        *(int*)flags = value;
    }

    /// <summary>
    /// Does the same as fyy, but with the mask awc on the flag word at offset 112.
    /// </summary>
    public unsafe static void fyz(CTreeCellData* cellData, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        CTreeCellData* flags;
        int value;
        if (bSet)
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = *(int*)flags | awc;
        }
        else
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = ~awc & *(int*)flags;
        }

        *(int*)flags = value;
    }

    /// <summary>
    /// Does the same as fyy, but with the mask awb on the flag word at offset 112.
    /// </summary>
    public unsafe static void fza(CTreeCellData* cellData, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        CTreeCellData* flags;
        int value;
        if (bSet)
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = *(int*)flags | awb;
        }
        else
        {
            flags = (CTreeCellData*)((nint)cellData + 112);
            value = ~awb & *(int*)flags;
        }

        *(int*)flags = value;
    }

    /// <summary>
    /// Reads the 16-bit mode at offset 220. It returns false only for modes 2 and 3, and true for
    /// every other value, including negative ones.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool fzb(CTListSubject* subject)
    {
        short mode = *(short*)((nint)subject + 220);
        switch (mode)
        {
        case 3:
        case 2:
            return false;
        }

        return true;
    }

    /// <summary>
    /// The result is the difference between hgs of the item and hgs of the root from eep, less one.
    /// For hgs values of 5 and 2, it returns 2.
    /// </summary>
    public unsafe static int fzc(CTListSubject* subject, CTreeItem* pTreeItem)
    {
        CTreeItem* root = eep(subject);
        return hgs(pTreeItem) - hgs(root) - 1;
    }

    /// <summary>
    /// Uses the same 16-bit mode at +226 as fze. This returns false for 0 and 1, while fze returns
    /// 1 for 1 and 2, so mode 1 is the only value where both give their "0/false" and "1" answers
    /// together.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool fzd(TTList* list)
    {
        short mode = *(short*)((nint)list + 226);
        switch (mode)
        {
        case 0:
        case 1:
            return false;
        }

        return true;
    }

    public unsafe static int fze(TTList* list)
    {
        short mode = *(short*)((nint)list + 226);
        switch (mode)
        {
        case 2:
        case 1:
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Maps the 16-bit mode at +210 to a result from 0 to 3. Modes 1 to 4 map straight to 0 to 3,
    /// and any mode not listed keeps the starting value 3. Only mode 0 looks at the item.
    /// </summary>
    public unsafe static int fzg(TTList* list, CTreeItem* pTreeItem)
    {
        int result = 3;
        int mode = *(short*)((nint)list + 210);
        switch (mode)
        {
        case 0:
            // The item gets 0 only when hgs is 0 and the int at +110 is also 0. Otherwise a
            // positive ffr picks between 1 (bsp nonzero) and 2, and everything else falls to 3.
            if (hgs(pTreeItem) == 0 && *(int*)((nint)list + 110) == 0)
            {
                result = 0;
            }
            else if (ffr(pTreeItem) > 0)
            {
                int state;
                if (bsp(pTreeItem) != 0)
                {
                    state = 1;
                }
                else
                {
                    state = 2;
                }

                result = state;
            }
            else
            {
                result = 3;
            }

            break;
        case 1:
            result = 0;
            break;
        case 2:
            result = 1;
            break;
        case 3:
            result = 2;
            break;
        case 4:
            result = 3;
            break;
        }

        return result;
    }

    /// <summary>
    /// Fills three consecutive ints. The first comes from fzc, using the subject found 46 bytes
    /// before the list pointer. The second and third are copied from +200 and +208.
    /// </summary>
    public unsafe static void fzi(TTList* list, CTLTreeItem* pTreeItem, CItemOffsets* objItemOffsets)
    {
        *(int*)objItemOffsets = fzc((CTListSubject*)((nint)list - 46), (CTreeItem*)pTreeItem);
        *(int*)((nint)objItemOffsets + 4) = *(int*)((nint)list + 200);
        *(int*)((nint)objItemOffsets + 8) = *(int*)((nint)list + 208);
    }

    /// <summary>
    /// The eight picture wrappers sit 4 bytes apart from +288, so index i gives +288+4*i. Any index
    /// outside 0 to 7, including negative values, falls back to the first slot.
    /// </summary>
    public unsafe static CPictureWrapperX* fzl(TTList* list, int pictureIndex)
    {
        switch (pictureIndex)
        {
        case 0:
            return (CPictureWrapperX*)((nint)list + 288);
        case 1:
            return (CPictureWrapperX*)((nint)list + 292);
        case 2:
            return (CPictureWrapperX*)((nint)list + 296);
        case 3:
            return (CPictureWrapperX*)((nint)list + 300);
        case 4:
            return (CPictureWrapperX*)((nint)list + 304);
        case 5:
            return (CPictureWrapperX*)((nint)list + 308);
        case 6:
            return (CPictureWrapperX*)((nint)list + 312);
        case 7:
            return (CPictureWrapperX*)((nint)list + 316);
        default:
            return (CPictureWrapperX*)((nint)list + 288);
        }
    }

    /// <summary>
    /// Resolves the height in three steps. First it asks gcl for the item, using the list 50 bytes
    /// back. A result of -1 means that step gave nothing, so it tries the grid's float at +12, but
    /// only when the grid is non-null and its int at +24 is set. If the value is still -1, it uses
    /// the list default from gmw. The final cast truncates toward zero, so 17.8 becomes 17.
    /// </summary>
    public unsafe static int fzm(TTList* list, CTLTreeItem* pTreeItem, CTListGrid* pGrid)
    {
        float height;
        TTList* owner = (TTList*)((nint)list - 50);
        height = gcl(owner, (CTreeItem*)pTreeItem);
        if (height == -1f)
        {
            if (!(0 == (nint)pGrid) && *(int*)((nint)pGrid + 24) != 0)
            {
                height = *(float*)((nint)pGrid + 12);
            }

            if (height == -1f)
            {
                height = gmw(owner);
            }
        }

        return (int)(double)height;
    }

    /// <summary>
    /// Converts the point to client coordinates first, because ecn is then passed the converted
    /// value. The result of ecn is stored at +1331.
    /// </summary>
    public unsafe static void fzo(TTList* list, CPoint* pt)
    {
        fzq(list, pt);
        *(int*)((nint)list + 1331) = ecn(list, *pt, 1);
    }

    public unsafe static void fzq(TTList* list, CPoint* point)
    {
        // Converts the point in place, treating the CPoint memory as a Win32 POINT relative to the
        // window from eca.
        ScreenToClient(eca(list), (tagPOINT*)point);
    }

    /// <summary>
    /// Returns true only when the int at +1566 is set, the window from eca exists, and
    /// ChildWindowFromPoint gives a window other than the list window itself. Win32 returns the
    /// parent itself when the point lies in no child, and null when the point is outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool fzu(TTList* list, CPoint pt)
    {
        if (*(int*)((nint)list + 1566) == 0)
        {
            return false;
        }

        HWND__* hwnd = eca(list);
        if (!(0 != (nint)hwnd))
        {
            return false;
        }

        int isChild;
        HWND__* child;
        tagPOINT point = *(tagPOINT*)&pt;
        child = ChildWindowFromPoint(hwnd, point);
        if (!(0 == (nint)child) && (nint)hwnd != (nint)child)
        {
            isChild = 1;
        }
        else
        {
            isChild = 0;
        }

        return (byte)isChild != 0;
    }

    public unsafe static void fzv(TTList* list)
    {
        // When a window handle is stored at +1305, it calls fku with the start-editing block at
        // +1626 and then gli. Without a window, it calls only fks.
        if (0 != *(int*)((nint)list + 1305))
        {
            fku((CStartEditing*)((nint)list + 1626), list);
            gli(list);
        }
        else
        {
            fks((CStartEditing*)((nint)list + 1626));
        }
    }

    /// <summary>
    /// Resets the edit state held from +1582 to +1614 in four steps. gad always ends with this
    /// call.
    /// </summary>
    public unsafe static void fzw(TTList* list)
    {
        djm((z*)((nint)list + 1582), 0);
        hkg((CVariant*)((nint)list + 1586));
        fib((CSafeOleGridCell*)((nint)list + 1602));
        *(int*)((nint)list + 1614) = 0;
    }

    /// <summary>
    /// Clears the flag at +1614 in three cases: when there was no edit, when eeMode is 0 or 1 and
    /// +1566 is zero, or when eeMode is 2 and the previous item differs from the one stored at
    /// +1582. A negative eeMode or one above 2 leaves the flag as it is.
    /// </summary>
    public unsafe static void gab(TTList* list, CTreeItem* pPrevEditTreeItem, int bWasEdit, int eeMode)
    {
        if (bWasEdit == 0)
        {
            *(int*)((nint)list + 1614) = 0;
        }
        else if (eeMode >= 0)
        {
            if (eeMode > 1)
            {
                if (eeMode == 2 && !((nint)pPrevEditTreeItem == *(int*)((nint)list + 1582)))
                {
                    *(int*)((nint)list + 1614) = 0;
                }
            }
            else if (*(int*)((nint)list + 1566) == 0)
            {
                *(int*)((nint)list + 1614) = 0;
            }
        }
    }

    public unsafe static void gad(TTList* list)
    {
        // When +1566 is set, it passes the stored item at +1582 to htw, or calls htx(view, 0, -1)
        // if no item is stored. fzw then runs in every case.
        if (*(int*)((nint)list + 1566) != 0)
        {
            int editItem = *(int*)((nint)list + 1582);
            if (editItem != 0)
            {
                htw((CTLView*)((nint)list + 972), editItem);
            }
            else
            {
                htx((CTLView*)((nint)list + 972), 0, -1);
            }
        }

        fzw(list);
    }

    /// <summary>
    /// Returns the float at offset 8 only when the 16-bit tag at the start is 4. Any other tag
    /// returns fDefault unchanged.
    /// </summary>
    public unsafe static float gao(CVariant* variant, float fDefault)
    {
        float value;
        if (*(ushort*)variant == 4)
        {
            value = *(float*)((nint)variant + 8);
        }
        else
        {
            value = fDefault;
        }

        return value;
    }

    /// <summary>
    /// When the pointer at +40 of the item is nonzero, it looks up lOrder through djl and fil.
    /// Without that pointer, it returns the shared avl attribute, so callers never get null from
    /// this branch.
    /// </summary>
    public unsafe static CAttribute* gap(CTreeItem* treeItem, int lOrder)
    {
        CTreeItem* levels = (CTreeItem*)((nint)treeItem + 40);
        CAttribute* attribute;
        if (*(int*)levels != 0)
        {
            attribute = fil(djl((eu*)levels), lOrder);
        }
        else
        {
            attribute = avl;
        }

        return attribute;
    }

    /// <summary>
    /// The text pointer is stored at byte offset 13 of the mark, which is not aligned to 4. A null
    /// mark yields a null pointer.
    /// </summary>
    public unsafe static ushort* gaq(TMark* mark)
    {
        int text;
        if (mark != null)
        {
            text = *(int*)((nint)mark + 13);
        }
        else
        {
            text = 0;
        }

        return (ushort*)text;
    }

    /// <summary>
    /// The picture pointer sits at byte offset 9 of the mark. A null mark gives null.
    /// </summary>
    public unsafe static CPictureX* gar(TMark* mark)
    {
        int picture;
        if (mark != null)
        {
            picture = *(int*)((nint)mark + 9);
        }
        else
        {
            picture = 0;
        }

        return (CPictureX*)picture;
    }

    /// <summary>
    /// Reads the 16-bit mode at +210 of the subject. It returns 1 only for modes 2 and 3.
    /// </summary>
    public unsafe static int gas(CTListSubject* subject)
    {
        short mode = *(short*)((nint)subject + 210);
        switch (mode)
        {
        case 2:
        case 3:
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Returns 1 when hgs of the item is below the limit held at +4 of the filter. With a limit of
    /// 2, hgs 1 gives 1 and hgs 2 gives 0.
    /// </summary>
    public unsafe static int gat(CLevelFilter* filter, CTreeItem* TreeItem)
    {
        return (hgs(TreeItem) < *(int*)((nint)filter + 4)) ? 1 : 0;
    }

    /// <summary>
    /// Returns 1 unconditionally. This is the same value the counting visitors below return while
    /// their target has not been reached.
    /// </summary>
    public unsafe static int gaw(CLevelVisitor* visitor)
    {
        return 1;
    }

    /// <summary>
    /// Uses an exact float comparison, so htx(view, 0, -1) runs only when the stored default at
    /// +1876 actually changes.
    /// </summary>
    public unsafe static void gaz(TTList* list, float fDefItemHeight)
    {
        if (*(float*)((nint)list + 1876) != fDefItemHeight)
        {
            *(float*)((nint)list + 1876) = fDefItemHeight;
            htx((CTLView*)((nint)list + 972), 0, -1);
        }
    }

    /// <summary>
    /// Returns 1 unconditionally, the same as gaw.
    /// </summary>
    public unsafe static int gba(CTListExpandVisitor* visitor)
    {
        return 1;
    }

    public unsafe static int gbd(CTListCollapseVisitor* visitor)
    {
        return 1;
    }

    public unsafe static int gbh(CExpandTreeToLevelVisitor* visitor)
    {
        return 1;
    }

    /// <summary>
    /// Returns 0 for a null item or when hgp gives no value. Otherwise it returns the value's type
    /// tag from gxd after ConvertObsoleteDataType.
    /// </summary>
    public unsafe static int gbk(TTList* list, CTreeItem* treeItem)
    {
        if (treeItem != null)
        {
            TTListItemValue* itemValue = (TTListItemValue*)hgp(treeItem);
            if (itemValue != null)
            {
                return ConvertObsoleteDataType(*(ushort*)gxd(itemValue));
            }
        }

        return 0;
    }

    /// <summary>
    /// The converted type must equal vType, but the branch is chosen by the raw tag. Raw tags 2 and
    /// 3 use hkl(...,0), tag 4 reads the int at +8, tag 8 uses hkx and tag 9 uses hks. Every other
    /// raw tag, and any mismatch, returns 0.
    /// </summary>
    public unsafe static int gbl(TTList* list, CTreeItem* treeItem, ushort vType)
    {
        TTListItemValue* itemValue;
        int type;
        int result = 0;
        if (treeItem != null)
        {
            itemValue = (TTListItemValue*)hgp(treeItem);
            if (itemValue != null && ConvertObsoleteDataType(*(ushort*)gxd(itemValue)) == vType)
            {
                type = *(ushort*)gxd(itemValue);
                if (type >= 2)
                {
                    if (type > 3)
                    {
                        switch (type)
                        {
                        case 4:
                            result = *(int*)((nint)gxd(itemValue) + 8);
                            break;
                        case 8:
                            result = hkx(gxd(itemValue));
                            break;
                        case 9:
                            result = hks(gxd(itemValue));
                            break;
                        }
                    }
                    else
                    {
                        result = hkl(gxd(itemValue), 0);
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the variant embedded at offset 20 of the item from dyu, or null when dyu gives no
    /// item. gey reads the same offset.
    /// </summary>
    public unsafe static CVariant* gbr(TTList* list)
    {
        CTLTreeItem* treeItem = dyu(list);
        nint variant;
        if (treeItem != null)
        {
            variant = (nint)treeItem + 20;
        }
        else
        {
            variant = 0;
        }

        return (CVariant*)variant;
    }

    /// <summary>
    /// Widens the byte at offset 50 of the item. A null item returns 0.
    /// </summary>
    public unsafe static ushort gbt(TTList* list, CTreeItem* treeItem, ushort* result)
    {
        int value;
        if (treeItem != null)
        {
            value = *(byte*)((nint)treeItem + 50);
        }
        else
        {
            value = 0;
        }

        return (ushort)value;
    }

    /// <summary>
    /// Returns 0 for a null item. When bVisuallyOpen is set, a negative ghs also returns 0 before
    /// bsp is consulted. gca passes 0 to skip that check.
    /// </summary>
    public unsafe static int gbz(TTList* list, CTreeItem* treeItem, int bVisuallyOpen)
    {
        if (treeItem != null)
        {
            if (bVisuallyOpen != 0 && ghs(list, treeItem) < 0)
            {
                return 0;
            }

            return bsp(treeItem);
        }

        return 0;
    }

    public unsafe static int gca(TTList* list, CTreeItem* treeItem)
    {
        return gbz(list, treeItem, 0);
    }

    public unsafe static int egf(TTList* list, CTreeItem* pTreeItem)
    {
        // A null item falls back to glo for the whole list. Otherwise it calls dje with the int at
        // +74 and the tree from dhp, or returns 0 when the item has no tree.
        if (pTreeItem == null)
        {
            return glo(list);
        }

        CTree* tree = dhp(pTreeItem);
        int result;
        if (tree != null)
        {
            result = dje(*(int*)((nint)list + 74), tree);
        }
        else
        {
            result = 0;
        }

        return result;
    }

    public unsafe static int gck(TTList* list, CTreeItem* treeItem)
    {
        int value;
        if (treeItem != null)
        {
            // Shifting left by 28 and then arithmetically right by 28 sign-extends the low 4 bits
            // of the int at byte +51. Low bits 0x7 give 7, 0x8 give -8 and 0xF give -1.
            value = *(int*)((nint)treeItem + 51) << 28 >> 28;
        }
        else
        {
            value = 0;
        }

        return value;
    }

    /// <summary>
    /// An index of -1 means the list-wide default from gmw. Any other index is turned into a row by
    /// ghh and passed to the gcl overload for a tree item.
    /// </summary>
    public unsafe static float gcl(TTList* list, int lIndex)
    {
        if (-1 == lIndex)
        {
            return gmw(list);
        }

        return gcl(list, ghh(list, lIndex));
    }

    /// <summary>
    /// Heights below -1 are rejected with 20244, while -1 itself is accepted. Index -1 updates the
    /// default through gaz. Otherwise an unknown row returns 20245, and success returns 0.
    /// </summary>
    public unsafe static ushort gcm(TTList* list, int lIndex, float fHeight)
    {
        if (fHeight < -1f)
        {
            return 20244;
        }

        if (lIndex == -1)
        {
            gaz(list, fHeight);
        }
        else
        {
            CTreeItem* treeItem = ghg(list, lIndex);
            if (treeItem == null)
            {
                return 20245;
            }

            gcm(list, treeItem, fHeight);
        }

        return 0;
    }

    /// <summary>
    /// Returns the 16-bit value at +8. gcq reports 1 when that value is 0.
    /// </summary>
    public unsafe static ushort gcp(TSetProp* setProp)
    {
        return *(ushort*)((nint)setProp + 8);
    }

    public unsafe static int gcq(TSetProp* setProp)
    {
        return (*(ushort*)((nint)setProp + 8) == 0) ? 1 : 0;
    }

    /// <summary>
    /// Reads the int at +32. It returns 1 for 2, 3, 5 and 6, while gcx returns 1 for 1, 3, 4 and 6.
    /// Values 3 and 6 satisfy both, and 0 satisfies neither.
    /// </summary>
    public unsafe static int gcw(CGrid* grid)
    {
        int lines = *(int*)((nint)grid + 32);
        switch (lines)
        {
        case 3:
        case 2:
        case 5:
        case 6:
            return 1;
        }

        return 0;
    }

    public unsafe static int gcx(CGrid* grid)
    {
        int lines = *(int*)((nint)grid + 32);
        switch (lines)
        {
        case 3:
        case 1:
        case 4:
        case 6:
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// gcy, gcz, gda and gdb are plain reads at +36, +50, +40 and +54. The last two reinterpret the
    /// int as unsigned.
    /// </summary>
    public unsafe static int gcy(CGrid* grid)
    {
        return *(int*)((nint)grid + 36);
    }

    public unsafe static int gcz(CGrid* grid)
    {
        return *(int*)((nint)grid + 50);
    }

    public unsafe static uint gda(CGrid* grid)
    {
        return (uint)(*(int*)((nint)grid + 40));
    }

    public unsafe static uint gdb(CGrid* grid)
    {
        return (uint)(*(int*)((nint)grid + 54));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool gdd(CViewInfo* viewInfo)
    {
        int result;
        int mode = *(int*)((nint)viewInfo + 20);
        if (4 != mode && 3 != mode)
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
    /// Each sink release helper casts the embedded sink to its base sink type and forwards it to
    /// gdo, cpl or hhx.
    /// </summary>
    public unsafe static void gdh(CTListGrid.XColDefsSink* sink)
    {
        gdo((CColDefsSink*)sink);
    }

    public unsafe static void gdj(CTListGrid.XDefaultCellSink* sink)
    {
        cpl((CValuesSink*)sink);
    }

    public unsafe static void gdl(CTListGrid.XDefaultColTitleCellSink* sink)
    {
        cpl((CValuesSink*)sink);
    }

    public unsafe static void gdo(CColDefsSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    /// <summary>
    /// The owner at +242, the item at +136 and the int at +140 are zeroed after gdy runs, so
    /// nothing gdy leaves in them survives the reset.
    /// </summary>
    public unsafe static void gdv(CTListGrid* grid)
    {
        ieb((CSinkHolder*)((nint)grid + 104));
        iea((CSinkHolder*)((nint)grid + 132), 0);
        gdy(grid);
        *(int*)((nint)grid + 242) = 0;
        *(int*)((nint)grid + 136) = 0;
        *(int*)((nint)grid + 140) = 0;
    }

    /// <summary>
    /// Returns the count at +14 of the column definitions at +28. It returns -1 when there are no
    /// column definitions, so that case stays distinct from a count of 0.
    /// </summary>
    public unsafe static int ged(CTListGrid* grid)
    {
        CColDefs* colDefs = (CColDefs*)*(int*)((nint)grid + 28);
        int count;
        if (colDefs != null)
        {
            count = *(int*)((nint)colDefs + 14);
        }
        else
        {
            count = -1;
        }

        return count;
    }

    /// <summary>
    /// A negative column or missing column definitions leaves the grid untouched. Otherwise cqz
    /// runs and then frw.
    /// </summary>
    public unsafe static void gee(CTListGrid* grid, int column)
    {
        CColDefs* colDefs = (CColDefs*)*(int*)((nint)grid + 28);
        if (colDefs != null && column >= 0)
        {
            cqz(colDefs, column);
            frw(grid);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool gef(CTListGrid* grid)
    {
        if (*(int*)((nint)grid + 24) == 0)
        {
            return false;
        }

        gdy(grid);
        CTreeItem* treeItem = (CTreeItem*)*(int*)((nint)grid + 136);
        uint owner = (uint)(*(int*)((nint)grid + 242));
        if (0u == owner)
        {
            return false;
        }

        if (!(0 != (nint)treeItem))
        {
            return true;
        }

        if ((nint)treeItem == (nint)eep((CTListSubject*)(owner + 4u)))
        {
            return true;
        }

        if (bsp(treeItem) == 0)
        {
            return false;
        }

        return (nint)iac((TTList*)owner, (CTLTreeItem*)treeItem) == (nint)treeItem;
    }

    /// <summary>
    /// Returns -1 when gdy leaves no owner at +242. Otherwise ghf gives the index of the item
    /// cached at +136.
    /// </summary>
    public unsafe static int gek(CTListGrid* grid)
    {
        gdy(grid);
        uint owner = (uint)(*(int*)((nint)grid + 242));
        int index;
        if (owner != 0u)
        {
            int treeItem = *(int*)((nint)grid + 136);
            index = ghf((TTList*)owner, (CTreeItem*)treeItem);
        }
        else
        {
            index = -1;
        }

        return index;
    }

    /// <summary>
    /// Returns 1 when no item is cached at +136 after gdy.
    /// </summary>
    public unsafe static int gel(CTListGrid* grid)
    {
        gdy(grid);
        return (*(int*)((nint)grid + 136) == 0) ? 1 : 0;
    }

    /// <summary>
    /// Looks up an existing value only, through gfd, gev and hjq, so any null step returns null.
    /// gey and gez use gew and hjw instead.
    /// </summary>
    public unsafe static CValue* gex(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CValues* values;
        CAttribute* attribute;
        CValue* value = null;
        attribute = gfd(grid, lColIndex);
        if (attribute != null)
        {
            values = gev(grid, lRowIndex);
            if (values != null)
            {
                value = hjq(values, attribute);
            }
        }

        return value;
    }

    /// <summary>
    /// For the two attributes avl and aua, it builds a new 40-byte value on each call from the row
    /// item's variant at +20, instead of looking one up in the row values. The finally block frees
    /// the memory only if hig throws, because the flag is set only after construction.
    /// </summary>
    public unsafe static CValue* gey(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CAttribute* attribute;
        void* memory;
        CValue* value = null;
        attribute = gfd(grid, lColIndex);
        if (attribute != null)
        {
            CValue* created;
            CTreeItem* treeItem;
            if ((nint)attribute != (nint)avl && (nint)attribute != (nint)aua)
            {
                CValues* values = gew(grid, lRowIndex);
                if (values != null)
                {
                    value = hjw(values, attribute);
                }
            }
            else
            {
                treeItem = gep(grid, lRowIndex);
                if (treeItem != null)
                {
                    memory = @new(40u);
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            created = hig((CValue*)memory, (CVariant*)((nint)treeItem + 20), attribute, 0, 0);
                        }
                        else
                        {
                            created = null;
                        }

                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            delete(memory);
                        }
                    }

                    value = created;
                }
            }
        }

        return value;
    }

    /// <summary>
    /// Calls hio on the cell's value. It does nothing when the column attribute, the row values or
    /// the value is missing.
    /// </summary>
    public unsafe static void gez(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CValue* value;
        CValues* values;
        CAttribute* attribute = gfd(grid, lColIndex);
        if (attribute != null)
        {
            values = gew(grid, lRowIndex);
            if (values != null)
            {
                value = hjw(values, attribute);
                if (value != null)
                {
                    hio(value);
                }
            }
        }
    }

    /// <summary>
    /// The cell definition pointer is read from offset 16 of the value found for the row and
    /// column. It is null when any lookup fails.
    /// </summary>
    public unsafe static CCellDef* gfb(CTListGrid* grid, int lRowIndex, int lColIndex)
    {
        CValue* value;
        CAttribute* attribute;
        CValues* values;
        CCellDef* cellDef = null;
        values = gew(grid, lRowIndex);
        if (values != null)
        {
            attribute = gfd(grid, lColIndex);
            if (attribute != null)
            {
                value = hjw(values, attribute);
                if (value != null)
                {
                    cellDef = (CCellDef*)*(int*)((nint)value + 16);
                }
            }
        }

        return cellDef;
    }

    /// <summary>
    /// Takes the attribute from offset 20 of the column definition that dfc returns. It returns
    /// null when dfc gives no definition.
    /// </summary>
    public unsafe static CAttribute* gfd(CTListGrid* grid, int lColIndex)
    {
        CColDef* colDef = (CColDef*)dfc((CColDefs*)*(int*)((nint)grid + 28), lColIndex);
        int attribute;
        if (colDef != null)
        {
            attribute = *(int*)((nint)colDef + 20);
        }
        else
        {
            attribute = 0;
        }

        return (CAttribute*)attribute;
    }

    /// <summary>
    /// Unlike gex, the values come from gff and not from a row index. Both lookups run before the
    /// null check.
    /// </summary>
    public unsafe static CValue* gfe(CTListGrid* grid, int lColIndex)
    {
        CValues* values;
        CAttribute* attribute;
        CValue* value = null;
        attribute = gfd(grid, lColIndex);
        values = gff(grid);
        if (values != null && attribute != null)
        {
            value = hjq(values, attribute);
        }

        return value;
    }

    /// <summary>
    /// Returns -1 unless both the owning list and the column definition exist. A width from ftb is
    /// stored with cqa only when it is 0 or more, and a negative width is returned without being
    /// stored.
    /// </summary>
    public unsafe static int gfm(CTListGrid* grid, int lCol, int lFlags)
    {
        int width;
        CColDef* colDef;
        TTList* list = cfs(grid);
        colDef = (CColDef*)dfc((CColDefs*)*(int*)((nint)grid + 28), lCol);
        width = -1;
        if (!(0 == (nint)list) && !(0 == (nint)colDef))
        {
            width = ftb(list, grid, lCol, lFlags);
            if (0 <= width)
            {
                cqa(colDef, width);
            }
        }

        return width;
    }

    public unsafe static int gfq(CTListGrid.XColDefsSink* sink)
    {
        return 0;
    }

    /// <summary>
    /// The column definition sink is embedded 108 bytes into the grid, so subtracting 108 gives
    /// back the grid. gfw uses the same adjustment.
    /// </summary>
    public unsafe static int gfv(CTListGrid.XColDefsSink* sink)
    {
        return gek((CTListGrid*)((nint)sink - 108));
    }

    public unsafe static CGrid* gfw(CTListGrid.XColDefsSink* sink)
    {
        return (CGrid*)((nint)sink - 108);
    }

    public unsafe static int gga(CTListGrid.XDefaultCellSink* sink)
    {
        return 0;
    }

    /// <summary>
    /// Has an empty body, so default cell notifications have no effect. ggi is the same for column
    /// titles.
    /// </summary>
    public unsafe static void ggc(CTListGrid.XDefaultCellSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    public unsafe static int ggg(CTListGrid.XDefaultColTitleCellSink* sink)
    {
        return 0;
    }

    public unsafe static void ggi(CTListGrid.XDefaultColTitleCellSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }

    /// <summary>
    /// Returns the index recorded at +8 by ggw when the target was found.
    /// </summary>
    public unsafe static int ggv(CFindIndexByTreeItemVisitor* visitor)
    {
        return *(int*)((nint)visitor + 8);
    }

    /// <summary>
    /// The counter at +12 is incremented before the comparison. If the counter is 4 on entry and
    /// the item equals the target at +16, then 5 is stored at +8 and 0 is returned. Non-matching
    /// items return 1.
    /// </summary>
    public unsafe static int ggw(CFindIndexByTreeItemVisitor* visitor, CTreeItem* TreeItem)
    {
        *(int*)((nint)visitor + 12) = *(int*)((nint)visitor + 12) + 1;
        int counter = *(int*)((nint)visitor + 12);
        if (!((nint)TreeItem != (nint)(nuint)(uint)(*(int*)((nint)visitor + 16))))
        {
            *(int*)((nint)visitor + 8) = counter;
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Adds the size of a whole range without visiting its items. lFrom 10 and lTo 14 add 5.
    /// </summary>
    public unsafe static int ggx(CFindIndexByTreeItemVisitor* visitor, CTree* objTree, int lFrom, int lTo)
    {
        *(int*)((nint)visitor + 12) = *(int*)((nint)visitor + 12) + (lTo - lFrom + 1);
        return 1;
    }

    /// <summary>
    /// Returns 0 once the counter at +8 passes the limit at +12. With a limit of 3, counts 1 to 3
    /// return 1 and count 4 returns 0.
    /// </summary>
    public unsafe static int ghc(CFindIndexCountVisitor* visitor, CTreeItem* TreeItem)
    {
        *(int*)((nint)visitor + 8) = *(int*)((nint)visitor + 8) + 1;
        int counter = *(int*)((nint)visitor + 8);
        int proceed;
        if (*(int*)((nint)visitor + 12) < counter)
        {
            proceed = 0;
        }
        else
        {
            proceed = 1;
        }

        return proceed;
    }

    /// <summary>
    /// Adds a whole range and then applies the same limit. A counter of 2 plus range 5 to 9 gives
    /// 7, which is past a limit of 3, so it returns 0.
    /// </summary>
    public unsafe static int ghd(CFindIndexCountVisitor* visitor, CTree* objTree, int lFrom, int lTo)
    {
        *(int*)((nint)visitor + 8) = *(int*)((nint)visitor + 8) + (lTo - lFrom + 1);
        int counter = *(int*)((nint)visitor + 8);
        int proceed;
        if (*(int*)((nint)visitor + 12) < counter)
        {
            proceed = 0;
        }
        else
        {
            proceed = 1;
        }

        return proceed;
    }

    /// <summary>
    /// Discards the item from ghk when dih returns null for it.
    /// </summary>
    public unsafe static CTreeItem* ghi(TTList* list, int nIndex)
    {
        CTreeItem* treeItem = ghk(list, nIndex);
        if (treeItem != null && dih(treeItem) == null)
        {
            treeItem = null;
        }

        return treeItem;
    }

    /// <summary>
    /// Each of the two caches is touched only when its int (+417 or +529) is set. They receive the
    /// index one past ghp or ghs, so an index of 4 passes 5 and -1 passes 0.
    /// </summary>
    public unsafe static void ghq(TTList* list, CTreeItem* treeItem)
    {
        int visibleIndex;
        if (*(int*)((nint)list + 417) != 0)
        {
            int index = ghp(list, treeItem) + 1;
            dps((CIndexToIfAssocCache*)((nint)list + 399), index);
        }

        if (*(int*)((nint)list + 529) != 0)
        {
            visibleIndex = ghs(list, treeItem) + 1;
            dps((CIndexToIfAssocCache*)((nint)list + 511), visibleIndex);
        }
    }

    /// <summary>
    /// These four wrappers receive a pointer 50 bytes into the list and step back to the list
    /// itself before calling iae, iag, ghs or ghr.
    /// </summary>
    public unsafe static CTLTreeItem* ght(TTList* list, CTLTreeItem* pTreeItem)
    {
        return iae((TTList*)((nint)list - 50), pTreeItem, false, true);
    }

    public unsafe static CTLTreeItem* ghu(TTList* list, CTLTreeItem* pTreeItem)
    {
        return iag((TTList*)((nint)list - 50), pTreeItem, false);
    }

    public unsafe static int ghv(TTList* list, CTLTreeItem* pTreeItem)
    {
        return ghs((TTList*)((nint)list - 50), (CTreeItem*)pTreeItem);
    }

    public unsafe static CTLTreeItem* ghw(TTList* list, int lVIndex)
    {
        return (CTLTreeItem*)ghr((TTList*)((nint)list - 50), lVIndex);
    }

    /// <summary>
    /// All four of ghy, ghz, gib and gic require the counter at +507 to be 0 or more and hzx to
    /// accept the item, so -1 disables them. ghy increments the counter before gia, and gib
    /// decrements it before gid.
    /// </summary>
    public unsafe static void ghy(TTList* list, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((nint)list + 507) && hzx(list, (CTLTreeItem*)pTreeItem))
        {
            *(int*)((nint)list + 507) = *(int*)((nint)list + 507) + 1;
            gia(list, pTreeItem);
        }
    }

    public unsafe static void ghz(TTList* list, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((nint)list + 507) && hzx(list, (CTLTreeItem*)pTreeItem))
        {
            gia(list, pTreeItem);
        }
    }

    public unsafe static void gib(TTList* list, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((nint)list + 507) && hzx(list, (CTLTreeItem*)pTreeItem))
        {
            *(int*)((nint)list + 507) = *(int*)((nint)list + 507) + -1;
            gid(list, pTreeItem);
        }
    }

    public unsafe static void gic(TTList* list, CTreeItem* pTreeItem)
    {
        if (-1 < *(int*)((nint)list + 507) && hzx(list, (CTLTreeItem*)pTreeItem))
        {
            gid(list, pTreeItem);
        }
    }

    public unsafe static void gih(CTreeItem* treeItem, ushort AuOpts, int bSet)
    {
        // Only the high byte of AuOpts takes effect. For 0x0304, only 0x0300 is set or cleared in
        // the 16-bit word at +48.
        AuOpts = (ushort)(AuOpts & 65280u);
        if (bSet != 0)
        {
            *(short*)((nint)treeItem + 48) = (short)(AuOpts | *(ushort*)((nint)treeItem + 48));
        }
        else
        {
            *(short*)((nint)treeItem + 48) = (short)(~AuOpts & *(ushort*)((nint)treeItem + 48));
        }
    }

    /// <summary>
    /// Returns null for null. When ffr is nonzero, it returns hcq of the item's tree from dhp.
    /// Otherwise it returns the item itself.
    /// </summary>
    public unsafe static CTreeItem* gii(CTreeItem* treeItem)
    {
        if (treeItem == null)
        {
            return null;
        }

        CTreeItem* result;
        if (ffr(treeItem) != 0)
        {
            result = hcq(dhp(treeItem));
        }
        else
        {
            result = treeItem;
        }

        return result;
    }

    public unsafe static void gil(CTreeIndexCache* cache)
    {
        dpn((CIndexToIfAssocCache*)cache);
    }

    /// <summary>
    /// Zeroes the two leading ints, initializes the picture wrapper at +8 with ety, and returns the
    /// same pointer.
    /// </summary>
    [SpecialName]
    public unsafe static CMouseCursorLoader* gip(CMouseCursorLoader* loader)
    {
        *(int*)loader = 0;
        *(int*)((nint)loader + 4) = 0;
        ety((CPictureWrapperX*)((nint)loader + 8));
        return loader;
    }

    public unsafe static void gir(CBTPalette* palette)
    {
        ett(palette);
    }

    /// <summary>
    /// Writes the window data block at view+196. The parent handle from GetParent goes to +12, or 0
    /// for a null window, and the window handle goes to +16. +8 is set to 1 after each write.
    /// </summary>
    public unsafe static void git(CTLView* view, HWND__* hwnd)
    {
        CTLView* hwndInfo;
        CTLView* parentInfo;
        CTLView* windowInfo;
        int parentHandle;
        if (hwnd != null)
        {
            parentHandle = (int)GetParent(hwnd);
        }
        else
        {
            parentHandle = 0;
        }

        windowInfo = (CTLView*)((nint)view + 196);
        parentInfo = windowInfo;
        *(int*)((nint)parentInfo + 12) = parentHandle;
        *(int*)((nint)parentInfo + 8) = 1;
        hwndInfo = windowInfo;
        *(int*)((nint)hwndInfo + 16) = (int)hwnd;
        *(int*)((nint)hwndInfo + 8) = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool fhi(TTList* list, int lVisIndex)
    {
        return fhi(list, ghr(list, lVisIndex));
    }

    /// <summary>
    /// Returns 1 only for methods 0, 1 and 2.
    /// </summary>
    public static int IsIndexationMethod(int method)
    {
        int result;
        if (method >= 0 && method < 3)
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
    /// Passes the int at visitor+8 to gwg for each tree visited, and always returns 1.
    /// </summary>
    public unsafe static int gjd(CSetVirtualizerTreesVisitor* visitor, CTree* Tree)
    {
        gwg((CTLTree*)Tree, *(int*)((nint)visitor + 8));
        return 1;
    }

    public unsafe static void gjj(TTList.XTreeToTListConnectorSink* sink)
    {
        gjy((CTreeConnectorSink*)sink);
    }

    public unsafe static void gjl(TTList.XTreeGridToTListConnectorSink* sink)
    {
        gkb((CGridConnectorSink*)sink);
    }

    public unsafe static void gjn(TTList.XTListGridSink* sink)
    {
        gke((CTListGridSink*)sink);
    }

    public unsafe static void gjp(TTList.XItemValueSink* sink)
    {
        gkh((CItemValueSink*)sink);
    }

    public unsafe static void gjr(TTList.XLevelDefsSink* sink)
    {
        gkk((CLevelDefsSink*)sink);
    }

    public unsafe static void gjt(TTList.XDefItemCellDefSink* sink)
    {
        cpl((CValuesSink*)sink);
    }

    public unsafe static void gjv(TTList.XReportSink* sink)
    {
        gko((CReportSink*)sink);
    }

    public unsafe static void gjy(CTreeConnectorSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    public unsafe static void gkb(CGridConnectorSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    public unsafe static void gke(CTListGridSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    public unsafe static void gkh(CItemValueSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    public unsafe static void gkk(CLevelDefsSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    public unsafe static void gko(CReportSink* sink)
    {
        hhx((CUnknown*)sink);
    }

    /// <summary>
    /// The handle is stored at +1305 before hap runs, because hap reads it back from there. fxo
    /// then uses the same tooltip block at +1658.
    /// </summary>
    public unsafe static void gkw(TTList* list, HWND__* hwnd)
    {
        *(int*)((nint)list + 1305) = (int)hwnd;
        git((CTLView*)((nint)list + 972), hwnd);
        TTList* toolTips = (TTList*)((nint)list + 1658);
        hap((CBTToolTips*)toolTips, (HWND__*)*(int*)((nint)list + 1305));
        fxo((CBTTimesToolTips*)toolTips);
    }

    /// <summary>
    /// Undoes gkw: it runs fvd, detaches the tooltips and view window data, and clears +1305 only
    /// after those steps, and then calls fzx.
    /// </summary>
    public unsafe static void gkx(TTList* list)
    {
        fvd(list);
        hap((CBTToolTips*)((nint)list + 1658), null);
        git((CTLView*)((nint)list + 972), null);
        *(int*)((nint)list + 1305) = 0;
        fzx(list);
    }

    public unsafe static void gky(TTList* list)
    {
        gsb(list);
    }

    public unsafe static int gla(TTList* list, CTreeItem* treeItem)
    {
        return ghf(list, treeItem);
    }

    /// <summary>
    /// hfx copies into the buffer only when flf reports nonzero. The bzu result of the stream is
    /// returned in every case.
    /// </summary>
    public unsafe static ushort glb(TTList* list, TStream* stream, CTreeBuffer* treeBuffer, int bCopyKids)
    {
        if (flf(stream) != 0)
        {
            hfx(treeBuffer, stream, bCopyKids);
        }

        return bzu(stream);
    }

    /// <summary>
    /// The two format values at +8 are handled the same way: the int at +4 goes through gys and is
    /// written with bzu. Any other format writes nothing.
    /// </summary>
    public unsafe static void gld(TTList* list, CTreeBuffer* TreeBufferSrc, TStream* Stream, IMAIL* lpimail)
    {
        int item;
        int format = *(int*)((nint)TreeBufferSrc + 8);
        if (format != 18772)
        {
            if (format == 21076)
            {
                int textItem;
                textItem = *(int*)((nint)TreeBufferSrc + 4);
                bzu(Stream, gys(list, lpimail, textItem));
            }
        }
        else
        {
            item = *(int*)((nint)TreeBufferSrc + 4);
            bzu(Stream, gys(list, lpimail, item));
        }
    }

    /// <summary>
    /// Returns 0 when no window is stored. Otherwise it returns the position of the horizontal
    /// scroll bar (bar code 0 is SB_HORZ) of the eca window.
    /// </summary>
    public unsafe static int glg(TTList* list)
    {
        if (0 == *(int*)((nint)list + 1305))
        {
            return 0;
        }

        return GetScrollPos(eca(list), 0);
    }

    /// <summary>
    /// Calls glh only for a column at +1618 that is 0 or more, and only while +1566 is zero.
    /// </summary>
    public unsafe static void gli(TTList* list)
    {
        int column = *(int*)((nint)list + 1618);
        if (column >= 0 && *(int*)((nint)list + 1566) == 0)
        {
            glh(list, column);
        }
    }

    /// <summary>
    /// Takes the tree item from fef on the view at +972 and returns its index from ghf.
    /// </summary>
    public unsafe static int glj(TTList* list)
    {
        CTLTreeItem* treeItem = fef((CTLView*)((nint)list + 972));
        return ghf(list, (CTreeItem*)treeItem);
    }

    public unsafe static void gln(TTList* list)
    {
        hzn((CVirtualizer*)((nint)list + 4));
    }
}
