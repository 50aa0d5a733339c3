/*
 * Static helpers that work on native objects by reading and writing fields at fixed byte offsets,
 * and that store object pointers in 4-byte slots. Flag getters and setters cover tree items,
 * grids, border cell metrics, view infos, list subjects and the list control. Keyboard input goes
 * through jju, which sends each key code to a navigation helper, but only after ixo accepts the
 * list. The event sinks are embedded in a TTList at fixed offsets, and each one gets its owner
 * back by subtracting that offset. They then ask the CTLView at list+1032 to repaint one row (lbu
 * or lbt) or the whole view (lbv), and they skip row repaints while the int at list+60 is nonzero.
 * When the changed attribute is cdr, they also call ibz.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // === CTLTreeItem ===
    internal static int jin(CTLTreeItem* item)
    {
        int flag;
        // The item counts as 1 if any of three tests passes: fuf returns non-null, the 4-byte slot
        // at +64 is nonzero, or one of bits 12–13 (mask 12288, 0x3000) of the ushort at +52 is
        // set. For example, a ushort of 0x1000 with a null fuf result and a zero slot still gives
        // 1.
        if (fuf((CTreeItem*)item) == null && *(int*)((byte*)item + 64) == 0 && (ushort)(*(ushort*)((byte*)item + 52) & 12288) == 0)
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }
        return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jis(CTLTreeItem* item)
    {
        // Without an fuo result there is nothing to pass to kho, so the answer is false.
        if (fuo((CTreeItem*)item) == null)
        {
            return false;
        }
        int num;
        // kho gets both the fuo result and the item. The answer is true only when kho returns
        // non-null and jhj accepts that result as a CTLTreeItem.
        CTreeItem* current = kho(fuo((CTreeItem*)item), (CTreeItem*)item);
        if (current != null && jhj((CTLTreeItem*)current))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    internal static CTListGrid* jit(CTLTreeItem* item)
    {
        // The grid pointer is the 4-byte slot at +64 of the item that kiv returns, not of the item
        // passed in. When kiv yields null the result is null.
        CTreeItem* treeItem = kiv((CTreeItem*)item);
        CTListGrid* grid;
        if (treeItem != null)
        {
            grid = (CTListGrid*)*(int*)((byte*)treeItem + 64);
        }
        else
        {
            grid = null;
        }
        return grid;
    }

    internal static void jiv(CTLTreeItem* item, int lIndex)
    {
        // The slot at +64 of the item itself holds the grid here. A zero slot means there is no
        // grid, so isk is not called.
        uint grid = (uint)(*(int*)((byte*)item + 64));
        if (grid != 0)
        {
            isk((CTListGrid*)grid, lIndex);
        }
    }

    internal static void jiw(CTLTreeItem* item, int lFrom, int lTo)
    {
        // Same guard as jiv: ism gets the range only when the +64 slot is nonzero.
        uint grid = (uint)(*(int*)((byte*)item + 64));
        if (grid != 0)
        {
            ism((CTListGrid*)grid, lFrom, lTo);
        }
    }

    internal static CTreeItem* jje(CTLTreeItem.XGridConnectorSink* sink)
    {
        // This sink interface sits 68 bytes into its tree item, so stepping back 68 bytes gives
        // the containing item.
        return (CTreeItem*)((byte*)sink - 68);
    }

    internal static CTree* jjf(CTLTreeItem.XGridConnectorSink* sink)
    {
        // Same 68-byte step back as jje, then fuf is applied to the recovered item.
        return fuf((CTreeItem*)((byte*)sink - 68));
    }

    internal static CTreeItem* jjj(CTLTreeItem.XItemValueConnectorSink* sink)
    {
        // The item value connector sink sits 76 bytes into the tree item.
        return (CTreeItem*)((byte*)sink - 76);
    }

    internal static int jjn(CTLTreeItem.XDirectItemDataAccess* sink, char* strValueName, tagVARIANT* pValueData)
    {
        // A return of 0 means no value was delivered. The same 0 is used for null arguments, a
        // missing item value table and an unknown attribute.
        if (strValueName == null || pValueData == null)
        {
            return 0;
        }
        // The direct-access sink sits 84 bytes into the tree item. kiu's result is read as a
        // TTListItemValue table.
        var itemVal = (TTListItemValue*)kiu((CTreeItem*)((byte*)sink - 84));
        if (itemVal == null)
        {
            return 0;
        }
        CAttribute* attr = GetAttributeFromSTRING(strValueName);
        // The attribute is looked up from its string name, and kbu then finds that attribute's
        // value in the item's table.
        CValue* value = kbu(itemVal, attr);
        if (value == null)
        {
            return 0;
        }
        // The variant stored at +24 inside the CValue is copied out to the caller's VARIANT
        // through ksu. Only then is 1 returned.
        ksu((CVariant*)((byte*)value + 24), pValueData);
        return 1;
    }

    internal static int jjt(TTList* list)
    {
        int flag;
        // The state int at +1760 gives 1 only for values 1 and 3. Any other value, 0 included,
        // gives 0.
        int state = *(int*)((byte*)list + 1760);
        if (state == 1 || state == 3)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        return flag;
    }

    internal static void jju(TTList* list, uint up)
    {
        // shift holds the raw GetKeyState result for key code 16, widened to uint. A negative
        // short sign-extends, so a down state sets the high bits. Every handler gets this raw
        // value, not a boolean.
        uint shift = (uint)GetKeyState(16);
        // No key is handled unless ixo accepts the list with argument 0.
        if (ixo(list, 0))
        {
            if (up <= 106u)
            {
                if (up != 106u)
                {
                    // Codes 32 to 40 map to cases 0 to 8. For example, up = 37 gives 37 − 32 = 5,
                    // so jke(list, shift, false) runs. Codes below 32 wrap around in unsigned
                    // subtraction, match no case and are ignored.
                    switch (up - 32u)
                    {
                        case 0u: jkg(list); break;
                        case 1u: jka(list, shift); break;
                        case 2u: jjz(list, shift); break;
                        case 3u: jjw(list, shift); break;
                        case 4u: jjv(list, shift); break;
                        case 5u: jke(list, shift, false); break;
                        case 6u: jjy(list, shift, false); break;
                        case 7u: jkf(list, shift, false); break;
                        case 8u: jjx(list, shift, false); break;
                    }
                }
                else
                {
                    // Code 106 is caught before the subtraction and goes to jkd.
                    jkd(list, shift);
                }
            }
            else if (up != 107u)
            {
                // Above 106, only 107 (jkb) and 109 (jkc) are handled. 108 and everything higher
                // do nothing.
                if (up == 109u)
                {
                    jkc(list, shift);
                }
            }
            else
            {
                jkb(list, shift);
            }
        }
    }

    internal static void jkb(TTList* list, uint uShift)
    {
        // Acts only in the states that jjt accepts (list state 1 or 3). Otherwise the key is
        // ignored.
        if (jjt(list) == 0)
        {
            return;
        }
        CTLTreeItem* v2 = goh(list);
        if (v2 != null)
        {
            // kco gets flag 1 here, while jkc passes 0 for the same item taken from goh.
            kco(list, (CTreeItem*)v2, 1);
        }
    }

    internal static void jkc(TTList* list, uint uShift)
    {
        if (jjt(list) == 0)
        {
            return;
        }
        CTLTreeItem* v2 = goh(list);
        if (v2 != null)
        {
            kco(list, (CTreeItem*)v2, 0);
        }
    }

    internal static int jkj(CGrid* grid)
    {
        // Returns the masked bit itself (0 or 1) of the short flags at +48. jkk returns 0 or 4 and
        // jkl returns 0 or 2, so callers must test for nonzero rather than compare with 1.
        return *(short*)((byte*)grid + 48) & 1;
    }

    internal static int jkk(CGrid* grid)
    {
        return *(short*)((byte*)grid + 48) & 4;
    }

    internal static int jkl(CGrid* grid)
    {
        return *(short*)((byte*)grid + 48) & 2;
    }

    internal static int jkm(CGrid* grid)
    {
        int r;
        // The mode int at +32 passes here for 2 or 3. jkn accepts 1 or 3, so mode 3 satisfies
        // both.
        switch (*(int*)((byte*)grid + 32))
        {
            case 3:
            case 2:
                r = 1;
                break;
            default:
                r = 0;
                break;
        }
        return r;
    }

    internal static int jkn(CGrid* grid)
    {
        int r;
        switch (*(int*)((byte*)grid + 32))
        {
            case 3:
            case 1:
                r = 1;
                break;
            default:
                r = 0;
                break;
        }
        return r;
    }

    /// <summary>
    /// eoe gets the region at +32 of the metric as its first argument and siInsideCell as its
    /// second.
    /// </summary>
    internal static void jkp(CBorderCellMetric* metric, bi* siInsideCell) => eoe((de*)((byte*)metric + 32), (de*)siInsideCell);

    /// <summary>
    /// The color is stored as its raw 32-bit pattern. The slot at +48 (jkr) takes the second color.
    /// </summary>
    internal static void jkq(CBorderCellMetric* metric, uint clr) => *(int*)((byte*)metric + 44) = (int)clr;

    internal static void jkr(CBorderCellMetric* metric, uint clr) => *(int*)((byte*)metric + 48) = (int)clr;

    internal static void jks(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        // Each of the six setters jks..jkx sets or clears one mask bit (alo, aln, alm, all, alk,
        // alj) in the shared flag byte at +60. The other bits are kept.
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | alo);
        }
        else
        {
            *flags = (byte)(~alo & *flags);
        }
    }

    internal static void jkt(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | aln);
        }
        else
        {
            *flags = (byte)(~aln & *flags);
        }
    }

    internal static void jku(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | alm);
        }
        else
        {
            *flags = (byte)(~alm & *flags);
        }
    }

    internal static void jkv(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | all);
        }
        else
        {
            *flags = (byte)(~all & *flags);
        }
    }

    internal static void jkw(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | alk);
        }
        else
        {
            *flags = (byte)(~alk & *flags);
        }
    }

    internal static void jkx(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags = (byte*)metric + 60;
        if (bSet)
        {
            *flags = (byte)(*flags | alj);
        }
        else
        {
            *flags = (byte)(~alj & *flags);
        }
    }

    /// <summary>
    /// The style int lives at +64, right after the flag byte's 4-byte slot.
    /// </summary>
    internal static void jky(CBorderCellMetric* metric, int eStyle) => *(int*)((byte*)metric + 64) = eStyle;

    internal static void jla(bt* metrics) => jlw((ek*)metrics);

    internal static void jlb(bv* metrics) => jly((em*)metrics);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jld(TTList* list)
    {
        // Any nonzero short at +364 counts as true.
        var isSmartMouseNavigation = *(short*)((byte*)list + 364);
        bool r = (isSmartMouseNavigation != 0) ? true : false;
        return r;
    }

    internal static void jlf(TTList* list, CTLTreeItem* pTreeItem, CDataProvidersChain* objChain)
    {
        CCellDef* cCellDef;
        // The level definitions pointer sits at +1972. If it is null, no cell definition takes
        // part in the chain.
        var levelDefs = (CLevelDefs*)*(int*)((byte*)list + 1972);
        cCellDef = null;
        if (levelDefs != null)
        {
            // kix of the item picks the level. That level's cell definition pointer is stored at
            // +24 of the CLevelDef.
            CLevelDef* levelDef = gnt(levelDefs, kix((CTreeItem*)pTreeItem));
            if (levelDef != null)
            {
                cCellDef = (CCellDef*)*(int*)((byte*)levelDef + 24);
            }
        }
        // Two value sets of the item are fetched by attribute: cgk first, then cfa.
        var itemValues = (CValues*)GetIValuesXXX((CTreeItem*)pTreeItem, cgk);
        CValues* r = (CValues*)GetIValuesXXX((CTreeItem*)pTreeItem, cfa);
        var dw1 = *(int*)((byte*)list + 1984);
        CDataProvider* num;
        if (dw1 != 0)
        {
            // Each object's data provider part sits 44 bytes inside it. The null checks keep a
            // missing object null; without them, adding 44 would turn it into a non-null bad
            // pointer.
            num = (CDataProvider*)(dw1 + 44);
        }
        else
        {
            num = null;
        }
        var tl = *(int*)((byte*)list + 64);
        CDataProvider* num2;
        if (tl != 0)
        {
            num2 = (CDataProvider*)(tl + 44);
        }
        else
        {
            num2 = null;
        }
        CCellDef* cCellDef2;
        if (cCellDef != null)
        {
            cCellDef2 = (CCellDef*)((byte*)cCellDef + 44);
        }
        else
        {
            cCellDef2 = null;
        }
        CValues* valDefine;
        if (itemValues != null)
        {
            valDefine = (CValues*)((byte*)itemValues + 44);
        }
        else
        {
            valDefine = null;
        }
        CValues* r2;
        if (r != null)
        {
            r2 = (CValues*)((byte*)r + 44);
        }
        else
        {
            r2 = null;
        }
        // Providers are added one after another, each few call returning the chain for the next.
        // The order is: cfa values, cgk values, level cell definition, list+64 provider, list+1984
        // provider. All are passed with flag true, null entries included.
        few(few(few(few(few(objChain, (CDataProvider*)r2, true), (CDataProvider*)valDefine, true), (CDataProvider*)cCellDef2, true), num2, true), num, true);
    }

    internal static void jlt(lb* cell)
    {
        jma((lc*)cell);
    }

    internal static CBorderCellMetric* jlu(ei* entry)
    {
        // The first 4 bytes of the entry are read as the metric pointer.
        return (CBorderCellMetric*)*(int*)entry;
    }

    internal static bt* jlv(bt* metrics, CItemMetrics* pif)
    {
        // Returns the same pointer after jmd has worked on it, so the call can be used as an
        // expression. jlx and jlz follow the same pattern.
        jmd((ek*)metrics, pif);
        return metrics;
    }

    internal static bv* jlx(bv* metrics, CTreeGridRowMetrics* pif)
    {
        jme((em*)metrics, pif);
        return metrics;
    }

    internal static lb* jlz(lb* cell, CSpecGridCell* pif)
    {
        jmf((lc*)cell, pif);
        return cell;
    }

    internal static ushort jmh(TTList* list, int nIndex)
    {
        // iwx maps the index to an item. jtk's nonzero result is passed straight back; on zero,
        // kcm is run on that item first and 0 is returned.
        var lastItem = (CTLTreeItem*)iwx(list, nIndex);
        ushort lastSortableItemExceptDefItem = jtk(list, (CTreeItem*)lastItem);
        ushort r;
        if (lastSortableItemExceptDefItem != 0)
        {
            r = lastSortableItemExceptDefItem;
        }
        else
        {
            kcm(list, (CTreeItem*)lastItem);
            r = 0;
        }
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmk(CGrid* grid)
    {
        // Bit 0 of the int at +84 is read here, and jml reads bit 2 of the same int.
        byte isAllowUseRowHeight = (byte)(*(int*)((byte*)grid + 84) & 1);
        bool r = (isAllowUseRowHeight != 0) ? true : false;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jml(CGrid* grid)
    {
        var isAllowUseColWidth = (byte)((*(int*)((byte*)grid + 84) >> 2) & 1);
        bool r = (isAllowUseColWidth != 0) ? true : false;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmn(CGrid* grid)
    {
        // Bits 0 and 1 of the int at +120 back jmn and jmo respectively.
        byte iNoSizable = (byte)(*(int*)((byte*)grid + 120) & 1);
        bool r = (iNoSizable != 0) ? true : false;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmo(CGrid* grid)
    {
        var iNoScrollable = (byte)((*(int*)((byte*)grid + 120) >> 1) & 1);
        bool r = (iNoScrollable != 0) ? true : false;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmp(CCellID* cell, CAttribute* pAttribute, [MarshalAs(UnmanagedType.U1)] bool bTreeGridExist)
    {
        // The match is by pointer identity: the attribute eqd reports for the cell must be the
        // exact CAttribute object passed in.
        var attr = eqd(cell, bTreeGridExist);
        bool r = (attr == pAttribute) ? true : false;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmq(CViewInfo* view)
    {
        int r;
        // The int at +20 gives true for 4 or 6 only. The int at +4 is tested by jmr (2 or 3) and
        // jms (7 or 8).
        int saveType = *(int*)((byte*)view + 20);
        if (saveType == 4 || saveType == 6)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        bool b = ((byte)r) != 0;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmr(CViewInfo* view)
    {
        int r;
        int viewType = *(int*)((byte*)view + 4);
        if (viewType == 2 || viewType == 3)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        bool b = ((byte)r) != 0;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jms(CViewInfo* view)
    {
        int r;
        int viewType = *(int*)((byte*)view + 4);
        if (viewType == 7 || viewType == 8)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        bool b = ((byte)r) != 0;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmv(CViewInfo* view, CTListGrid* pGrid)
    {
        // The cell sits embedded at +8 of the view info.
        var cell = (CCellID*)((byte*)view + 8);
        int r;
        // The result is false only when gjr and epe both reject the cell and eqa returns a
        // negative value for the grid. Any one of the other outcomes gives true.
        if (!gjr(cell) && !epe(cell) && eqa(cell, pGrid) < 0)
        {
            r = 0;
        }
        else
        {
            r = 1;
        }
        bool b = ((byte)r) != 0;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jmw(CTListSubject* subject)
    {
        // Bit 17 of the int at +332.
        var isNeedToEnableTTListWindowAfterTreeOrTreeGridGotFocus = (byte)(((uint)*(int*)((byte*)subject + 332) >> 17) & 1);
        bool r = isNeedToEnableTTListWindowAfterTreeOrTreeGridGotFocus != 0;
        return r;
    }

    internal static int jmx(CTListSubject* subject)
    {
        int r;
        // The four helpers jmx..jna all read the flag int at +344 and test bits 0 and 4
        // differently. For flags 0x11: jmx 1, jmy 0, jmz 1, jna 0. For flags 0x01: jmx 0, jmy 1,
        // jna 1. For 0x02: only jna gives 1.
        int flags = *(int*)((byte*)subject + 344);
        if ((flags & 1) != 0 && (flags & 16) != 0)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r;
    }

    internal static int jmy(CTListSubject* subject)
    {
        int r;
        int flags = *(int*)((byte*)subject + 344);
        if ((flags & 1) != 0 && (flags & 16) == 0)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r;
    }

    internal static int jmz(CTListSubject* subject)
    {
        return (int)(((uint)*(int*)((byte*)subject + 344) >> 4) & 1);
    }

    internal static int jna(CTListSubject* subject)
    {
        int r;
        int flags = *(int*)((byte*)subject + 344);
        // Any set bit counts here, not just bit 0, as long as bit 4 is clear.
        if (flags != 0 && (flags & 16) == 0)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r;
    }

    internal static int jnb(TTList* list)
    {
        // The short mode at +188 gives 1 for values 1 and 2.
        short mode = *(short*)((byte*)list + 188);
        return ((mode == 1 || mode == 2) ? 1 : 0);
    }

    internal static int jnc(TTList* list, int eCellType)
    {
        short mode = *(short*)((byte*)list + 188);
        int r;
        // With mode 1 or 3, every cell type except 4 gives 1. Outside that, only mode 4 gives 1.
        // For example, mode 3 with type 4 gives 0, and mode 4 with any type gives 1.
        if ((mode != 1 && mode != 3) || eCellType == 4)
        {
            r = ((mode == 4) ? 1 : 0);
        }
        else
        {
            r = 1;
        }
        return r;
    }

    /// <summary>
    /// Stores 1 in the int at +416 whatever the point and keys are. jnk does the same for +420.
    /// </summary>
    internal static void jni(TTList* list, CPoint __unnamed000, ushort fwKeys)
    {
        *(int*)((byte*)list + 416) = 1;
    }

    internal static void jnk(TTList* list, CPoint __unnamed000, ushort fwKeys)
    {
        *(int*)((byte*)list + 420) = 1;
    }

    internal static int jno(TTList* list, CTreeItem* pTreeItem)
    {
        // The item passes at once when hzm is nonzero or its +64 slot is set. Otherwise jca must
        // report 1 or 2.
        if (hzm(pTreeItem) == 0 && *(int*)((byte*)pTreeItem + 64) == 0)
        {
            short num = jca(list, pTreeItem);
            if (num != 1 && num != 2)
            {
                return 0;
            }
        }
        return 1;
    }

    internal static void jnv(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, int lNewCols)
    {
        // The grid sink sits 1948 bytes into the TTList. jnv, jnw, jnz, joc and jod share the same
        // shape: a null grid item repaints the whole view, and otherwise only that item's row is
        // repainted, and only while list+60 is zero.
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem != null)
        {
            if (*(int*)((byte*)list + 60) == 0)
            {
                // ixj gives the item's row index, or -1 if it has none. The row is still repainted
                // with -1 when the item is the one gxu returns for the subject at list+4.
                var num = ixj(list, pGridItem);
                if (num != -1 || pGridItem == gxu((CTListSubject*)((byte*)list + 4)))
                {
                    lbu((CTLView*)((byte*)list + 1032), num, -1);
                }
            }
        }
        else
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
    }

    internal static void jnw(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem != null)
        {
            if (*(int*)((byte*)list + 60) == 0)
            {
                var num = ixj(list, pGridItem);
                if (num != -1 || pGridItem == gxu((CTListSubject*)((byte*)list + 4)))
                {
                    lbu((CTLView*)((byte*)list + 1032), num, -1);
                }
            }
        }
        else
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
    }

    internal static void jnx(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (*(int*)((byte*)list + 60) == 0)
        {
            int num;
            if (pGridItem != null)
            {
                // Unlike jnv, a null grid item is treated as row 0 here instead of triggering a
                // full repaint, and a -1 index is skipped.
                num = ixj(list, pGridItem);
            }
            else
            {
                num = 0;
            }
            if (num != -1)
            {
                lbu((CTLView*)((byte*)list + 1032), num, -1);
            }
        }
        // A change to the cdr attribute also reaches ibz, even when the repaint was skipped.
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void jny(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem != null)
        {
            // An item without an fuo result gets lbk on the view; other items get a single-item
            // repaint through lbt.
            if (fuo(pGridItem) == null)
            {
                lbk((CTLView*)((byte*)list + 1032));
            }
            else if (*(int*)((byte*)list + 60) == 0)
            {
                lbt((CTLView*)((byte*)list + 1032), (CTLTreeItem*)pGridItem);
            }
        }
        else
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void jnz(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem != null)
        {
            if (*(int*)((byte*)list + 60) == 0)
            {
                var num = ixj(list, pGridItem);
                if (num != -1 || pGridItem == gxu((CTListSubject*)((byte*)list + 4)))
                {
                    lbu((CTLView*)((byte*)list + 1032), num, -1);
                }
            }
        }
        else
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
    }

    internal static void joa(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (*(int*)((byte*)list + 60) == 0)
        {
            int num;
            if (pGridItem != null)
            {
                num = ixj(list, pGridItem);
            }
            else
            {
                num = 0;
            }
            if (num != -1)
            {
                lbu((CTLView*)((byte*)list + 1032), num, -1);
            }
        }
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void job(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem != null)
        {
            if (*(int*)((byte*)list + 60) == 0)
            {
                // A null grid item repaints everything. Otherwise the item is repainted only while
                // list+60 is zero.
                lbt((CTLView*)((byte*)list + 1032), (CTLTreeItem*)pGridItem);
            }
        }
        else
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void joc(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem == null)
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
        else if (*(int*)((byte*)list + 60) == 0)
        {
            var num = ixj(list, pGridItem);
            if (num != -1 || pGridItem == gxu((CTListSubject*)((byte*)list + 4)))
            {
                lbu((CTLView*)((byte*)list + 1032), num, -1);
            }
        }
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void jod(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        var list = (TTList*)((byte*)sink - 1948);
        if (pGridItem == null)
        {
            lbv((CTLView*)((byte*)list + 1032));
        }
        else if (*(int*)((byte*)list + 60) == 0)
        {
            var num = ixj(list, pGridItem);
            if (num != -1 || pGridItem == gxu((CTListSubject*)((byte*)list + 4)))
            {
                lbu((CTLView*)((byte*)list + 1032), num, -1);
            }
        }
        if (cdr == pAttr)
        {
            ibz(list, pGrid, pGridItem);
        }
    }

    internal static void joe(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue)
    {
        // The item value sink sits 1956 bytes into the TTList.
        var list = (TTList*)((byte*)sink - 1956);
        var bRedraw = 0;
        if (pValue != null)
        {
            // The value's attribute pointer is read from its +20 slot.
            var eTag = (CAttribute*)*(uint*)((byte*)pValue + 20);
            if (eTag == cgk || eTag == cez)
            {
                // For cgk or cez values, the item's own variant at +24 is updated from the value's
                // variant at +24, and a redraw is forced.
                fha((CVariant*)((byte*)pTreeItem + 24), (CVariant*)((byte*)pValue + 24));
                bRedraw = 1;
            }
        }
        CTree* tree;
        if (pTreeItem != null)
        {
            tree = fuo(pTreeItem);
        }
        else
        {
            tree = null;
        }
        CTreeItem* gridItem = kiv(pTreeItem);
        // If no redraw has been forced yet and inu accepts the list, a redraw is still needed when
        // list+1944 is nonzero or kiv finds a grid item with a set +64 slot.
        if (bRedraw == 0 && inu(list))
        {
            if (*(int*)((byte*)list + 1944) == 0 && (gridItem == null || *(int*)((byte*)gridItem + 64) == 0))
            {
                bRedraw = 0;
            }
            else
            {
                bRedraw = 1;
            }
        }
        // When fui accepts the item's tree, ipd handles the whole tree. The single-row repaint
        // happens only in the other case, and only while list+60 is zero.
        if (tree != null && fui(tree))
        {
            ipd(list, tree);
        }
        else if (*(int*)((byte*)list + 60) == 0 && bRedraw != 0)
        {
            lbt((CTLView*)((byte*)list + 1032), (CTLTreeItem*)pTreeItem);
        }
        if (pValue != null)
        {
            var eTag2 = (CAttribute*)*(uint*)((byte*)pValue + 20);
            if (eTag2 == cdr)
            {
                ibz(list, (CTLTreeItem*)pTreeItem);
            }
        }
    }

    internal static void jof(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
        var list = (TTList*)((byte*)sink - 1956);
        // The row is repainted before the cdr check, so ibz runs after the view has been asked to
        // redraw.
        if (*(int*)((byte*)list + 60) == 0)
        {
            lbt((CTLView*)((byte*)list + 1032), (CTLTreeItem*)pTreeItem);
        }
        if (pCellDefValue != null)
        {
            var eTag = (CAttribute*)*(uint*)((byte*)pCellDefValue + 20);
            if (eTag == cdr)
            {
                if (pTreeItem != null)
                {
                    ibz(list, (CTLTreeItem*)pTreeItem);
                }
            }
        }
    }

    internal static void jog(TTList.XLevelDefsSink* sink, CLevelDefs* pLevelDefs, CLevelDef* pLevelDef)
    {
        // This sink is embedded 932 bytes into the CTLView. A level definition change repaints
        // starting from row 0, using the same call form as the grid sinks.
        lbu((CTLView*)((byte*)sink - 932), 0, -1);
    }

    internal static CTListGridSink* joi(TTList.XTreeToTListConnectorSink* sink)
    {
        // Sibling sinks are found by offset. The connector is at TTList+1928, so +20 reaches the
        // grid sink at 1948, the same offset jnv uses.
        return (CTListGridSink*)((byte*)sink + 20);
    }

    internal static CItemValueSink* joj(TTList.XTreeToTListConnectorSink* sink)
    {
        // +28 from the connector reaches TTList+1956, where joe and jof expect the item value
        // sink.
        return (CItemValueSink*)((byte*)sink + 28);
    }

    internal static TTList* jok(TTList.XTreeToTListConnectorSink* sink)
    {
        return (TTList*)((byte*)sink - 1928);
    }

    internal static CTListGridSink* jol(TTList.XTreeGridToTListConnectorSink* sink)
    {
        // This connector sits at TTList+1936, so +12 again reaches the grid sink at 1948.
        return (CTListGridSink*)((byte*)sink + 12);
    }

    internal static TTList* jom(TTList.XTreeGridToTListConnectorSink* sink)
    {
        return (TTList*)((byte*)sink - 1936);
    }

    internal static CTreeItem* jon(TTList.XTreeGridToTListConnectorSink* sink)
    {
        // This connector has no item to give and always returns null.
        return null;
    }

    internal static void jop(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue)
    {
        // The default-item cell definition sink is 944 bytes into the view. jop, joq and jor all
        // repaint from row 0 on any change.
        lbu((CTLView*)((byte*)sink - 944), 0, -1);
    }

    internal static void joq(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
        lbu((CTLView*)((byte*)sink - 944), 0, -1);
    }

    internal static void jor(TTList.XDefItemCellDefSink* sink)
    {
        lbu((CTLView*)((byte*)sink - 944), 0, -1);
    }

    internal static void jos(TTList.XReportSink* sink) { }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jot(CVersionInfo* version)
    {
        // The first 4 bytes of the version record. All bits set means none is present, which gives
        // false.
        var num = (uint)(*(int*)version);
        int r;
        if (num != uint.MaxValue)
        {
            // Bits 8–11 are tested, and only 8 or 1 give true. For example, 0x00000800 gives 8
            // (true) and 0x00000200 gives 2 (false).
            var num2 = (num >> 8) & 15u;
            int num3;
            if (num2 != 8u)
            {
                num3 = ((num2 == 1u) ? 1 : 0);
            }
            else
            {
                num3 = 1;
            }
            r = num3;
        }
        else
        {
            r = 0;
        }
        bool b = ((byte)r) != 0;
        return b;
    }

    internal static void jox(CTListCtrl* ctlCtrl)
    {
        // Runs only while the int at ctlCtrl+2056 is zero and the static cxg is nonzero.
        if (*(int*)((byte*)ctlCtrl + 2056) == 0 && cxg != 0)
        {
            var license = (TDemoAndLicense*)*(int*)((byte*)ctlCtrl + 368);
            // The object at +368 must exist, kta must return 0 for the version record at its +16,
            // and its +20 slot must be nonzero.
            if (license != null && kta((CVersionInfo*)((byte*)license + 16)) == 0 && *(int*)((byte*)license + 20) != 0)
            {
                fem(license, gua((TTList*)((byte*)ctlCtrl + 8)));
                // Clearing cxg keeps the fem call from repeating until cxg is set again.
                cxg = 0;
            }
        }
    }

    internal static void jpc(CTListCtrl* ctlCtrl, ushort err)
    {
        // jbc runs on the list 4 bytes before the control pointer first. This has to happen before
        // TList_ThrowException, because the throw leaves the method.
        jbc((TTList*)((byte*)ctlCtrl - 4));
        TList_ThrowException(err);
    }

    internal static int jpd(CTListCtrl* ctlCtrl)
    {
        var iT = *(int*)((byte*)ctlCtrl + 1972);
        // A negative value in the slot at +1972 means it has not been filled yet. A non-negative
        // value is returned straight away.
        if (-1 < iT)
        {
            return iT;
        }
        // jpf receives the pointer moved back 60 bytes. The slot is read again without a second
        // check, so a value still negative is returned as is. jpe does the same for +1976.
        jpf((CTListCtrl*)((byte*)ctlCtrl - 60));
        return *(int*)((byte*)ctlCtrl + 1972);
    }

    internal static int jpe(CTListCtrl* ctlCtrl)
    {
        var iU = *(int*)((byte*)ctlCtrl + 1976);
        if (-1 < iU)
        {
            return iU;
        }
        jpf((CTListCtrl*)((byte*)ctlCtrl - 60));
        return *(int*)((byte*)ctlCtrl + 1976);
    }

    internal static void jpg(CTListCtrl* ctlCtrl)
    {
        // Passes a null rectangle, which InvalidateRect treats as the whole client area.
        jpj((CTListCtrl*)((byte*)ctlCtrl - 8), null, 1);
    }

    internal static void jph(CTListCtrl* ctlCtrl, CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize)
    {
        var list = (TTList*)((byte*)ctlCtrl + 8);
        // The event fires only when efz returns non-null for the list at +8. The source object
        // comes from egk on the region at +1764.
        if (efz(list) != null)
        {
            egk((es*)((byte*)ctlCtrl + 1764)).Fire_TitlesResize(pGrid, pGridItem, eRowOrColFlag, lRowOrColIndex, lSize);
        }
    }

    internal static void jpj(CTListCtrl* ctlCtrl, tagRECT* lpRect, int bErase)
    {
        var hWnd = gua((TTList*)((byte*)ctlCtrl + 8));
        // Without a window there is nothing to invalidate. The erase argument given to
        // InvalidateRect is always 0, and bErase does not reach the call.
        if (hWnd != null)
        {
            InvalidateRect(hWnd, lpRect, 0);
        }
    }

    internal static ATL.at* igq(ATL.at* str, char* pszSrc)
    {
        // dty supplies the length passed with the source to igr. The same string object is
        // returned for chaining.
        igr(str, pszSrc, dty(pszSrc));
        return str;
    }

    internal static void jpp(CTListCtrl* ctlCtrl, CTreeItem* pTreeItem)
    {
        // Requires a non-null item and bit 4 (mask 16) of the int at +336.
        if (pTreeItem != null && (*(int*)((byte*)ctlCtrl + 336) & 16) != 0)
        {
            var levelDefs = (CLevelDefs*)*(int*)((byte*)ctlCtrl + 1972);
            if (levelDefs != null)
            {
                // The level definition one below the item's own level (kix + 1) is used. gmi must
                // accept it before anything changes.
                CLevelDef* levelDef = gnt(levelDefs, kix(pTreeItem) + 1);
                if (levelDef != null && gmi(levelDef))
                {
                    // The sort options pointer at +28 of that level definition is applied to the
                    // item through idr. Then all rows are repainted and ixh runs on the item.
                    idr(pTreeItem, (CTLSortOpts*)*(int*)((byte*)levelDef + 28));
                    lbu((CTLView*)((byte*)ctlCtrl + 1032), 0, -1);
                    ixh((TTList*)ctlCtrl, pTreeItem);
                }
            }
        }
    }

    internal static void jpq(CTListCtrl* ctlCtrl, CTreeItem* pTreeItem) { }

    internal static void jpr(CTListCtrl* ctlCtrl, CTreeItem* pTreeItem) { }

    internal static void jps(CTListCtrl* ctlCtrl) { }

    internal static int jpt(CTListCtrl* ctlCtrl, IMAIL* pIMAIL)
    {
        int r;
        // Same bit 16 of the int at +336 as in jpp. When it is clear, jpw is not called and 0 is
        // returned.
        if ((*(int*)((byte*)ctlCtrl + 336) & 16) != 0)
        {
            r = jpw((CTListCtrl*)((byte*)ctlCtrl - 8), pIMAIL, 0);
        }
        else
        {
            r = 0;
        }
        return r;
    }

    internal static int jpv(CTListCtrl* ctlCtrl, IMAIL* pIMAIL) { return 0; }

    internal static void jqk(CTListCtrl* ctlCtrl, HWND__* hWnd)
    {
        // The order matters: the window is handed to the list through jba first, jox then checks
        // its conditions and calls gua to fetch the window handle for fem, and jpy last gets the
        // short at +372 for the subject at +12.
        jba((TTList*)((byte*)ctlCtrl + 8), hWnd);
        jox(ctlCtrl);
        jpy((CTListSubject*)((byte*)ctlCtrl + 12), *(short*)((byte*)ctlCtrl + 372));
    }
}
