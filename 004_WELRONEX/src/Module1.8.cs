/*
 * Static helpers that work on native objects through raw pointers and fixed byte offsets. They
 * read and set flag bits and kind codes on grids, cell metrics, view info, list subjects and
 * version info, and they route key codes to per-key handlers. They also turn change notifications
 * from sink objects embedded in a list into repaint requests on the list's view, which sits at
 * offset 1072. Each sink handler gets back its owning list by subtracting a fixed offset from the
 * sink pointer, so those offsets must match the containing object's layout. When the int at list
 * offset 60 is nonzero, most handlers skip per-item repaints.
 */
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualC;

internal unsafe partial class Module1
{
    /// <summary>
    /// Finds a value by attribute name on the list item that owns access and hands its variant to
    /// lnz for pValueData. Returns 1 on success. Returns 0 when either pointer argument is null,
    /// when ldt yields no item, or when kwh finds no value for the attribute.
    /// </summary>
    internal static int kdx(CTLTreeItem.XDirectItemDataAccess* access, char* strValueName, tagVARIANT* pValueData)
    {
        if (strValueName != null && pValueData != null)
        {
            CValue* value;
            // The access interface sits 180 bytes into its tree item, so stepping back 180 bytes
            // gives the item pointer that ldt expects.
            TTListItemValue* itemValue = (TTListItemValue*)ldt((CTreeItem*)((byte*)access - 180));
            if (itemValue != null)
            {
                CAttribute* pAttribute = GetAttributeFromSTRING(strValueName);
                value = kwh(itemValue, pAttribute);
                if (value != null)
                {
                    // A value's variant payload starts at offset 56, the same offset kio uses for
                    // the variant inside a tree item.
                    lnz((CVariant*)((byte*)value + 56), pValueData);
                    return 1;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 when the int at offset 1800 is 1 or 3, and 0 for any other value (2 gives 0, for
    /// example). kel and kem use it as a gate before acting on the current item.
    /// </summary>
    internal static int ked(TTList* list)
    {
        int result;
        int state = *(int*)((byte*)list + 1800);
        if (1 != state && 3 != state)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Sends a key code to a handler, but only when jru(list, 0) allows it. Shift state is sampled
    /// once with GetKeyState(0x10) (VK_SHIFT) and passed to each handler that takes it. Codes 32 to
    /// 40 go through the switch, 106 goes to ken, 107 to kel and 109 to kem; every other code does
    /// nothing.
    /// </summary>
    internal static void kee(TTList* list, uint up)
    {
        uint uShift = (uint)GetKeyState(0x10);
        if (jru(list, 0))
        {
            if (up <= 106u)
            {
                if (up != 106u)
                {
                    // Subtracting 32 maps codes 32 to 40 onto cases 0 to 8. Codes below 32 turn
                    // negative and fall to default, as do 41 to 105. For example, up = 35 gives
                    // case 3 and calls keg.
                    switch ((int)up - 32)
                    {
                        case 0:
                        {
                            keq(list);
                            return;
                        }
                        case 1:
                        {
                            kek(list, uShift);
                            return;
                        }
                        case 2:
                        {
                            kej(list, uShift);
                            return;
                        }
                        case 3:
                        {
                            keg(list, uShift);
                            return;
                        }
                        case 4:
                        {
                            kef(list, uShift);
                            return;
                        }
                        case 5:
                        {
                            keo(list, uShift, false);
                            return;
                        }
                        case 6:
                        {
                            kei(list, uShift, false);
                            return;
                        }
                        case 7:
                        {
                            kep(list, uShift, false);
                            return;
                        }
                        case 8:
                        {
                            keh(list, uShift, false);
                            return;
                        }
                        default:
                        {
                            return;
                        }
                    }
                }
                // Reached only when up equals 106, since every smaller code has already returned
                // from the switch.
                ken(list, uShift);
                return;
            }
            // Here up is above 106: 107 goes to kel, 109 to kem, and 108 or anything above 109 is
            // ignored.
            if (up != 107u)
            {
                if (up == 109u)
                {
                    kem(list, uShift);
                }
                return;
            }
            kel(list, uShift);
        }
    }

    /// <summary>
    /// When ked allows it and hbw returns a current item, calls kxf with 1. kem is the same path
    /// with 0.
    /// </summary>
    internal static void kel(TTList* list, uint uShift)
    {
        if (ked(list) != 0)
        {
            CTLTreeItem* pTreeItem = hbw(list);
            if (!(null == pTreeItem))
            {
                kxf(list, (CTreeItem*)pTreeItem, 1);
            }
        }
    }

    internal static void kem(TTList* list, uint uShift)
    {
        if (ked(list) != 0)
        {
            CTLTreeItem* pTreeItem = hbw(list);
            if (!(null == pTreeItem))
            {
                kxf(list, (CTreeItem*)pTreeItem, 0);
            }
        }
    }

    /// <summary>
    /// ket, keu and kev each mask one bit of the short at offset 80 (values 1, 4 and 2). The result
    /// is the masked value itself, so keu returns 4 and kev returns 2 when set; callers must test
    /// for nonzero rather than compare with 1.
    /// </summary>
    internal static int ket(CGrid* grid)
    {
        return *(short*)((byte*)grid + 80) & 1;
    }

    internal static int keu(CGrid* grid)
    {
        return *(short*)((byte*)grid + 80) & 4;
    }

    internal static int kev(CGrid* grid)
    {
        return *(short*)((byte*)grid + 80) & 2;
    }

    /// <summary>
    /// kew is 1 when the int at offset 64 is 2 or 3, and kex is 1 when it is 1 or 3. A value of 3
    /// passes both tests and 0 passes neither.
    /// </summary>
    internal static int kew(CGrid* grid)
    {
        int result;
        int kind = *(int*)((byte*)grid + 64);
        if (kind == 3 || kind == 2)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static int kex(CGrid* grid)
    {
        int result;
        int kind = *(int*)((byte*)grid + 64);
        if (kind == 3 || kind == 1)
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
    /// Passes the sub-object at offset 32 of the metric to ezn, together with the inside-cell
    /// argument.
    /// </summary>
    internal static void kez(CBorderCellMetric* metric, bq* siInsideCell)
    {
        ezn((dp*)((byte*)metric + 32), (dp*)siInsideCell);
    }

    /// <summary>
    /// kfa and kfb store colours at offsets 44 and 48. The uint is reinterpreted as int bit for
    /// bit, so colours above int.MaxValue are stored as negative ints with the same bits.
    /// </summary>
    internal static void kfa(CBorderCellMetric* metric, uint clr)
    {
        *(int*)((byte*)metric + 44) = (int)clr;
    }

    internal static void kfb(CBorderCellMetric* metric, uint clr)
    {
        *(int*)((byte*)metric + 48) = (int)clr;
    }

    /// <summary>
    /// kfc to kfh share one pattern: each sets or clears its own mask (anv, anu, ant, ans, anr,
    /// anq) in the flag byte at offset 60 and leaves the other bits alone. For example, flags 0x05
    /// with mask 0x04 and bSet false gives ~4 &amp; 5 = 0x01. The result is truncated to a byte on
    /// write, so only the low 8 bits of each mask have any effect.
    /// </summary>
    internal static void kfc(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | anv;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~anv & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    internal static void kfd(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | anu;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~anu & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    internal static void kfe(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | ant;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~ant & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    internal static void kff(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | ans;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~ans & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    internal static void kfg(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | anr;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~anr & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    internal static void kfh(CBorderCellMetric* metric, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        byte* flags;
        int value;
        if (bSet)
        {
            flags = (byte*)metric + 60;
            value = *flags | anq;
        }
        else
        {
            flags = (byte*)metric + 60;
            value = ~anq & *flags;
        }
        *(sbyte*)flags = (sbyte)value;
    }

    /// <summary>
    /// Stores the style code as a plain int at offset 64, next to the flag byte that kfc to kfh
    /// change.
    /// </summary>
    internal static void kfi(CBorderCellMetric* metric, int eStyle)
    {
        *(int*)((byte*)metric + 64) = eStyle;
    }

    internal static void kfk(ce* metrics)
    {
        kgg((ew*)metrics);
    }

    internal static void kfl(cg* rowMetrics)
    {
        kgi((ey*)rowMetrics);
    }

    /// <summary>
    /// True when the short at offset 368 is nonzero; the int result is turned into a one-byte bool
    /// for marshalling.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kfn(TTList* list)
    {
        int result;
        if (0 == *(short*)((byte*)list + 368))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// Fills objChain for one tree item. Through nested frf calls it adds, in order: the item's cmw
    /// values, the item's cog values, the cell definition of the item's level, the list data object
    /// at offset 64, and the default item at offset 2216. Each provider pointer is its object's
    /// address plus 44. A missing object contributes null rather than 44, which is why every source
    /// is checked before the offset is added. frf returns the chain, so each call feeds the next.
    /// </summary>
    internal static void kfp(TTList* list, CTLTreeItem* pTreeItem, CDataProvidersChain* objChain)
    {
        CCellDef* levelCellDef;
        CValues* cellValuesProvider;
        CValues* valuesProvider;
        CCellDef* cellDefProvider;
        int listProvider;
        int listData;
        int defItemProvider;
        int defItemData;
        CValues* itemCellValues;
        CValues* itemValues;
        CLevelDef* levelDef;
        // Object pointers in these structures are stored as 32-bit ints and cast back to pointers.
        CLevelDefs* levelDefs = (CLevelDefs*)*(int*)((byte*)list + 2172);
        levelCellDef = null;
        if (levelDefs != null)
        {
            // hbi selects the level definition for the item's level number from ldw. The level's
            // cell definition pointer is at offset 88 of that definition.
            levelDef = hbi(levelDefs, ldw((CTreeItem*)pTreeItem));
            if (levelDef != null)
            {
                levelCellDef = (CCellDef*)*(int*)((byte*)levelDef + 88);
            }
        }
        itemValues = GetIValuesXXX((CTreeItem*)pTreeItem, cog);
        itemCellValues = GetIValuesXXX((CTreeItem*)pTreeItem, cmw);
        defItemData = *(int*)((byte*)list + 2216);
        if (defItemData != 0)
        {
            defItemProvider = defItemData + 44;
        }
        else
        {
            defItemProvider = 0;
        }
        listData = *(int*)((byte*)list + 64);
        if (listData != 0)
        {
            listProvider = listData + 44;
        }
        else
        {
            listProvider = 0;
        }
        if (levelCellDef != null)
        {
            cellDefProvider = (CCellDef*)((byte*)levelCellDef + 44);
        }
        else
        {
            cellDefProvider = null;
        }
        if (itemValues != null)
        {
            valuesProvider = (CValues*)((byte*)itemValues + 44);
        }
        else
        {
            valuesProvider = null;
        }
        if (itemCellValues != null)
        {
            cellValuesProvider = (CValues*)((byte*)itemCellValues + 44);
        }
        else
        {
            cellValuesProvider = null;
        }
        frf(frf(frf(frf(frf(objChain, (CDataProvider*)cellValuesProvider, true), (CDataProvider*)valuesProvider, true), (CDataProvider*)cellDefProvider, true), (CDataProvider*)listProvider, true), (CDataProvider*)defItemProvider, true);
    }

    internal static void kgd(mq* specCell)
    {
        kgk((ms*)specCell);
    }

    /// <summary>
    /// Reads the first 32-bit field of the holder and returns it as the metric pointer.
    /// </summary>
    internal static CBorderCellMetric* kge(eu* holder)
    {
        return (CBorderCellMetric*)*(int*)holder;
    }

    /// <summary>
    /// kgf, kgh and kgj fill their first argument from pif and return that same pointer, so a call
    /// can be nested in an expression.
    /// </summary>
    internal static ce* kgf(ce* metrics, CItemMetrics* pif)
    {
        kgn((ew*)metrics, pif);
        return metrics;
    }

    internal static cg* kgh(cg* rowMetrics, CTreeGridRowMetrics* pif)
    {
        kgo((ey*)rowMetrics, pif);
        return rowMetrics;
    }

    internal static mq* kgj(mq* specCell, CSpecGridCell* pif)
    {
        kgp((ms*)specCell, pif);
        return specCell;
    }

    /// <summary>
    /// Fetches the item at nIndex and lets knw check it first. A nonzero error code from knw is
    /// returned unchanged and kxd is not called. Otherwise kxd runs and the method returns 0.
    /// </summary>
    internal static ushort kgr(TTList* list, int nIndex)
    {
        ushort error;
        CTLTreeItem* pTreeItem = (CTLTreeItem*)jra(list, nIndex);
        error = knw(list, (CTreeItem*)pTreeItem);
        if (error != 0)
        {
            return error;
        }
        kxd(list, (CTreeItem*)pTreeItem);
        return 0;
    }

    /// <summary>
    /// kgu and kgv test bits 0 and 2 of the int at offset 116. kgx and kgy test bits 0 and 1 of the
    /// int at offset 152. Unlike ket and kev, these turn the bit into a true/false result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kgu(CGrid* grid)
    {
        return (*(int*)((byte*)grid + 116) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kgv(CGrid* grid)
    {
        return (*(int*)((byte*)grid + 116) >> 2 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kgx(CGrid* grid)
    {
        return (*(int*)((byte*)grid + 152) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kgy(CGrid* grid)
    {
        return (*(int*)((byte*)grid + 152) >> 1 & 1) != 0;
    }

    /// <summary>
    /// Compares pointers, not contents: true only when fbp returns the very attribute object passed
    /// in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kgz(CCellID* cell, CAttribute* pAttribute, [MarshalAs(UnmanagedType.U1)] bool bTreeGridExist)
    {
        return (void*)fbp(cell, bTreeGridExist) == (void*)pAttribute;
    }

    /// <summary>
    /// True when the int at offset 20 is 4 or 6. khb and khc instead test the int at offset 4, for
    /// 2 or 3 and for 7 or 8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kha(CViewInfo* view)
    {
        int result;
        int kind = *(int*)((byte*)view + 20);
        if (4 != kind && 6 != kind)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool khb(CViewInfo* view)
    {
        int result;
        int kind = *(int*)((byte*)view + 4);
        if (2 != kind && 3 != kind)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool khc(CViewInfo* view)
    {
        int result;
        int kind = *(int*)((byte*)view + 4);
        if (7 != kind && 8 != kind)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// Uses the cell id embedded at offset 8 of the view info. Returns false only when gxh and fap
    /// are both false and fbm gives a negative result. The &amp;&amp; chain stops at the first
    /// condition that fails, so fbm is called only when both earlier checks are false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool khf(CViewInfo* view, CTListGrid* pGrid)
    {
        CCellID* cid = (CCellID*)((byte*)view + 8);
        if (!gxh(cid) && !fap(cid) && fbm(cid, pGrid) < 0)
        {
            return false;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool khg(CTListSubject* subject)
    {
        // Reads bit 17 of the int at offset 332.
        return (*(int*)((byte*)subject + 332) >> 17 & 1) != 0;
    }

    /// <summary>
    /// khh, khi, khj and khk decode the mode int at offset 348. khh needs bits 0x01 and 0x10 both
    /// set. khi needs 0x01 set and 0x10 clear. khj tests 0x10 alone. khk needs any nonzero value
    /// with 0x10 clear. For example, 0x11 gives khh=1, khi=0, khj=1, khk=0, and 0x02 gives only
    /// khk=1.
    /// </summary>
    internal static int khh(CTListSubject* subject)
    {
        int selectMode = *(int*)((byte*)subject + 348);
        if ((selectMode & 1) != 0 && (selectMode & 0x10) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static int khi(CTListSubject* subject)
    {
        int selectMode = *(int*)((byte*)subject + 348);
        if ((selectMode & 1) != 0 && (selectMode & 0x10) == 0)
        {
            return 1;
        }
        return 0;
    }

    internal static int khj(CTListSubject* subject)
    {
        return (*(int*)((byte*)subject + 348) >> 4) & 1;
    }

    internal static int khk(CTListSubject* subject)
    {
        int selectMode = *(int*)((byte*)subject + 348);
        if (selectMode != 0 && (selectMode & 0x10) == 0)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 when the short at offset 188 is 1 or 2, and 0 otherwise.
    /// </summary>
    internal static int khl(TTList* list)
    {
        int flag2;
        switch (*(short*)((byte*)list + 188))
        {
            case 1:
            case 2:
            {
                flag2 = 1;
                break;
            }
            default:
            {
                flag2 = 0;
                break;
            }
        }
        return flag2;
    }

    /// <summary>
    /// Uses the same short at offset 188 as khl. States 1 and 3 return 1 unless eCellType is 4, and
    /// state 4 returns 1 for any cell type. For example, state 3 with type 4 gives 0, while state 4
    /// with type 4 gives 1.
    /// </summary>
    internal static int khm(TTList* list, int eCellType)
    {
        int flag2;
        short state = *(short*)((byte*)list + 188);
        if ((state == 1 || state == 3) && 4 != eCellType)
        {
            flag2 = 1;
        }
        else
        {
            if (state == 4)
            {
                flag2 = 1;
            }
            else
            {
                flag2 = 0;
            }
        }
        return flag2;
    }

    /// <summary>
    /// khs and khu only raise the int flags at offsets 420 and 424; the point and key arguments are
    /// not read.
    /// </summary>
    internal static void khs(TTList* list, CPoint point, ushort fwKeys)
    {
        *(int*)((byte*)list + 420) = 1;
    }

    internal static void khu(TTList* list, CPoint point, ushort fwKeys)
    {
        *(int*)((byte*)list + 424) = 1;
    }

    /// <summary>
    /// Returns 0 only when ipk(item) is 0, the int at item offset 96 is 0, and jwh returns
    /// something other than 1 or 2. Every other combination returns 1.
    /// </summary>
    internal static int khy(TTList* list, CTreeItem* item)
    {
        if (0 == ipk(item) && 0 == *(int*)((byte*)item + 96))
        {
            switch (jwh(list, item))
            {
                case 1:
                case 2:
                {
                    break;
                }
                default:
                {
                    return 0;
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// The grid sink is embedded 2052 bytes into the list, so subtracting 2052 gets back the list.
    /// A null grid item repaints the whole view through lxe. Otherwise, unless the int at offset 60
    /// is set, the item's row index from jrp goes to lxd. lxd is also called when jrp gives -1 but
    /// the item is the one hlx returns, so lxd can receive -1 as its index.
    /// </summary>
    internal static void kif(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, int lNewCols)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null != pGridItem)
        {
            if (0 == *(int*)((byte*)thiz + 60))
            {
                int nIndex = jrp(thiz, pGridItem);
                if (-1 != nIndex || (void*)pGridItem == (void*)hlx((CTListSubject*)((byte*)thiz + 4)))
                {
                    lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
                }
            }
        }
        else
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
    }

    /// <summary>
    /// Same repaint logic as kif, for column definition changes.
    /// </summary>
    internal static void kig(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null != pGridItem)
        {
            if (0 == *(int*)((byte*)thiz + 60))
            {
                int nIndex = jrp(thiz, pGridItem);
                if (-1 != nIndex || (void*)pGridItem == (void*)hlx((CTListSubject*)((byte*)thiz + 4)))
                {
                    lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
                }
            }
        }
        else
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
    }

    /// <summary>
    /// Unlike kif, a null grid item here means index 0 and no lxe, and only an index of -1 skips
    /// lxd. The clm check runs even while the offset-60 flag blocks repainting, so iry still sees
    /// every clm attribute change.
    /// </summary>
    internal static void kih(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (0 == *(int*)((byte*)thiz + 60))
        {
            int nIndex;
            if (null != pGridItem)
            {
                nIndex = jrp(thiz, pGridItem);
            }
            else
            {
                nIndex = 0;
            }
            if (-1 != nIndex)
            {
                lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
            }
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    /// <summary>
    /// When the grid item has no owning tree from ghv, lwt is called on the view. When it has one,
    /// lxc repaints that single item, but only while the offset-60 flag is clear. A null item
    /// repaints the whole view.
    /// </summary>
    internal static void kii(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CColDefs* pColDefs, CColDef* pColDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null != pGridItem)
        {
            if (null == ghv(pGridItem))
            {
                lwt((CTLView*)((byte*)thiz + 1072));
            }
            else if (0 == *(int*)((byte*)thiz + 60))
            {
                lxc((CTLView*)((byte*)thiz + 1072), (CTLTreeItem*)pGridItem);
            }
        }
        else
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    /// <summary>
    /// Same repaint logic as kif.
    /// </summary>
    internal static void kij(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null != pGridItem)
        {
            if (0 == *(int*)((byte*)thiz + 60))
            {
                int nIndex = jrp(thiz, pGridItem);
                if (-1 != nIndex || (void*)pGridItem == (void*)hlx((CTListSubject*)((byte*)thiz + 4)))
                {
                    lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
                }
            }
        }
        else
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
    }

    /// <summary>
    /// Same index handling as kih: a null item maps to index 0, and iry runs for clm regardless of
    /// the offset-60 flag.
    /// </summary>
    internal static void kik(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (0 == *(int*)((byte*)thiz + 60))
        {
            int nIndex;
            if (null != pGridItem)
            {
                nIndex = jrp(thiz, pGridItem);
            }
            else
            {
                nIndex = 0;
            }
            if (-1 != nIndex)
            {
                lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
            }
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    /// <summary>
    /// Repaints the single item through lxc instead of by row index, and calls iry for clm changes.
    /// </summary>
    internal static void kil(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null != pGridItem)
        {
            if (0 == *(int*)((byte*)thiz + 60))
            {
                lxc((CTLView*)((byte*)thiz + 1072), (CTLTreeItem*)pGridItem);
            }
        }
        else
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    /// <summary>
    /// kim and kin follow kif's repaint rule and add kih's clm check. They test for a null item
    /// first, so the offset-60 flag is read only when an item is present.
    /// </summary>
    internal static void kim(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null == pGridItem)
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
        else if (0 == *(int*)((byte*)thiz + 60))
        {
            int nIndex = jrp(thiz, pGridItem);
            if (-1 != nIndex || (void*)pGridItem == (void*)hlx((CTListSubject*)((byte*)thiz + 4)))
            {
                lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
            }
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    internal static void kin(TTList.XTListGridSink* sink, CTreeItem* pGridItem, CGrid* pGrid, CCellDef* pCellDef, CAttribute* pAttr)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2052);
        if (null == pGridItem)
        {
            lxe((CTLView*)((byte*)thiz + 1072));
        }
        else if (0 == *(int*)((byte*)thiz + 60))
        {
            int nIndex = jrp(thiz, pGridItem);
            if (-1 != nIndex || (void*)pGridItem == (void*)hlx((CTListSubject*)((byte*)thiz + 4)))
            {
                lxd((CTLView*)((byte*)thiz + 1072), nIndex, -1);
            }
        }
        if ((void*)clm == (void*)pAttr)
        {
            iry(thiz, pGrid, pGridItem);
        }
    }

    /// <summary>
    /// The item value sink sits 2092 bytes into the list. flag tracks whether the item itself
    /// should be repainted. It becomes true when the changed value's name is cog or cmv, in which
    /// case ftp receives the item's variant at offset 56 and the value's variant.
    /// </summary>
    internal static void kio(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2092);
        bool flag = false;
        if (!(null == pValue))
        {
            int nameIndex = *(int*)((byte*)pValue + 52);
            if ((void*)nameIndex == (void*)cog || (void*)(uint)nameIndex == (void*)cmv)
            {
                ftp((CVariant*)((byte*)pTreeItem + 56), (CVariant*)((byte*)pValue + 56));
                flag = true;
            }
        }
        CTree* owner;
        if (null != pTreeItem)
        {
            owner = ghv(pTreeItem);
        }
        else
        {
            owner = null;
        }
        CTreeItem* parentItem = ldu(pTreeItem);
        // When the value did not set flag and jht allows it, the item is still repainted if the
        // int at list offset 2048 is nonzero, or if a parent exists with a nonzero int at its
        // offset 96.
        if (flag == false && jht(thiz))
        {
            bool flag3;
            if (0 == *(int*)((byte*)thiz + 2048))
            {
                flag3 = false;
            }
            else
            {
                flag3 = true;
            }
            if (flag3 == false && (null == parentItem || 0 == *(int*)((byte*)parentItem + 96)))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
        }
        // An owning tree for which ghp is true is handled as a whole through jje. In that case the
        // single-item repaint is skipped even when flag is true.
        if (null != owner && ghp(owner))
        {
            jje(thiz, owner);
        }
        else if (0 == *(int*)((byte*)thiz + 60) && flag == true)
        {
            lxc((CTLView*)((byte*)thiz + 1072), (CTLTreeItem*)pTreeItem);
        }
        if (!(null == pValue) && (void*)(uint)*(int*)((byte*)pValue + 52) == (void*)clm)
        {
            iry(thiz, (CTLTreeItem*)pTreeItem);
        }
    }

    /// <summary>
    /// Repaints the item unless the offset-60 flag is set, and calls iry when the changed cell
    /// definition value is named clm and an item is present.
    /// </summary>
    internal static void kip(TTList.XItemValueSink* sink, CTreeItem* pTreeItem, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
        TTList* thiz = (TTList*)((byte*)sink - 2092);
        if (0 == *(int*)((byte*)thiz + 60))
        {
            lxc((CTLView*)((byte*)thiz + 1072), (CTLTreeItem*)pTreeItem);
        }
        if (!(null == pCellDefValue) && (void*)clm == (void*)(uint)*(int*)((byte*)pCellDefValue + 52) && !(null == pTreeItem))
        {
            iry(thiz, (CTLTreeItem*)pTreeItem);
        }
    }

    /// <summary>
    /// The level definitions sink sits 1060 bytes past the view's start. Any level definition
    /// change repaints the view from index 0.
    /// </summary>
    internal static void kiq(TTList.XLevelDefsSink* sink, CLevelDefs* pLevelDefs, CLevelDef* pLevelDef)
    {
        lxd((CTLView*)((byte*)sink - 1060), 0, -1);
    }

    /// <summary>
    /// These offsets agree with the sink handlers. The tree connector sits at list+1968, so +84
    /// reaches the grid sink at list+2052 and +124 reaches the item value sink at list+2092. The
    /// tree grid connector sits at list+2008, so +44 also reaches list+2052.
    /// </summary>
    internal static CTListGridSink* kis(TTList.XTreeToTListConnectorSink* sink)
    {
        return (CTListGridSink*)((byte*)sink + 84);
    }

    internal static CItemValueSink* kit(TTList.XTreeToTListConnectorSink* sink)
    {
        return (CItemValueSink*)((byte*)sink + 124);
    }

    internal static TTList* kiu(TTList.XTreeToTListConnectorSink* sink)
    {
        return (TTList*)((byte*)sink - 1968);
    }

    internal static CTListGridSink* kiv(TTList.XTreeGridToTListConnectorSink* sink)
    {
        return (CTListGridSink*)((byte*)sink + 44);
    }

    internal static TTList* kiw(TTList.XTreeGridToTListConnectorSink* sink)
    {
        return (TTList*)((byte*)sink - 2008);
    }

    internal static CTreeItem* kix(TTList.XTreeGridToTListConnectorSink* sink)
    {
        return null;
    }

    /// <summary>
    /// The default item cell definition sink sits 1104 bytes past the view. kiz, kja and kjb each
    /// repaint the view from index 0, whichever change arrives.
    /// </summary>
    internal static void kiz(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue)
    {
        lxd((CTLView*)((byte*)sink - 1104), 0, -1);
    }

    internal static void kja(TTList.XDefItemCellDefSink* sink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
        lxd((CTLView*)((byte*)sink - 1104), 0, -1);
    }

    internal static void kjb(TTList.XDefItemCellDefSink* sink)
    {
        lxd((CTLView*)((byte*)sink - 1104), 0, -1);
    }

    internal static void kjc(TTList.XReportSink* sink)
    {
    }

    /// <summary>
    /// False when the stored word is all ones. Otherwise bits 8 to 11 are extracted and the result
    /// is true for 8 or 1. For example, 0x0812 gives (0x812 &gt;&gt; 8) &amp; 15 = 8, so true,
    /// while 0x0312 gives 3, so false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool kjd(CVersionInfo* info)
    {
        bool flag = false;
        uint num = (uint)(*(int*)info);
        if (uint.MaxValue != num)
        {
            uint kind = (num >> 8) & 15u;
            if (kind == 8u || kind == 1u)
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Runs only while the int at offset 2352 is 0 and the static des is nonzero. It needs a
    /// TDemoAndLicense object at offset 404 for which lof on the version info at +48 returns 0 and
    /// the int at +52 is nonzero. It then calls fqn with the list's window handle and clears des.
    /// Because des is static, later controls skip this block.
    /// </summary>
    internal static void kjh(CTListCtrl* ctrl)
    {
        if (0 == *(int*)((byte*)ctrl + 2352) && des != 0)
        {
            TDemoAndLicense* demo = (TDemoAndLicense*)*(int*)((byte*)ctrl + 404);
            if (demo != null && 0 == lof((CVersionInfo*)((byte*)demo + 48)) && 0 != *(int*)((byte*)demo + 52))
            {
                fqn(demo, hid((TTList*)((byte*)ctrl + 40)));
                des = 0;
            }
        }
    }

    /// <summary>
    /// jvi is called on the list before TList_ThrowException, so that step runs before the error
    /// code is raised.
    /// </summary>
    internal static void kjm(CTListCtrl* ctrl, ushort err)
    {
        jvi((TTList*)((byte*)ctrl - 4));
        TList_ThrowException(err);
    }

    /// <summary>
    /// The widths at offsets 2236 and 2240 are cached, and a negative value means not yet computed.
    /// Any value of 0 or more, including 0, is returned directly. Otherwise kjp recomputes on the
    /// control 92 bytes back and the field is read again, so kjp must fill it.
    /// </summary>
    internal static int kjn(CTListCtrl* ctrl)
    {
        int uncheckedLeftColsWidth = *(int*)((byte*)ctrl + 2236);
        if (-1 < uncheckedLeftColsWidth)
        {
            return uncheckedLeftColsWidth;
        }
        kjp((CTListCtrl*)((byte*)ctrl - 92));
        return *(int*)((byte*)ctrl + 2236);
    }

    internal static int kjo(CTListCtrl* ctrl)
    {
        int uncheckedRightColsWidth = *(int*)((byte*)ctrl + 2240);
        if (-1 < uncheckedRightColsWidth)
        {
            return uncheckedRightColsWidth;
        }
        kjp((CTListCtrl*)((byte*)ctrl - 92));
        return *(int*)((byte*)ctrl + 2240);
    }

    /// <summary>
    /// Asks kjt to invalidate the whole client area; a null rectangle passed to InvalidateRect
    /// covers all of it.
    /// </summary>
    internal static void kjq(CTListCtrl* ctrl)
    {
        kjt((CTListCtrl*)((byte*)ctrl - 40), null, 1);
    }

    internal static void kjr(CTListCtrl* ctrl, CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize)
    {
        if (null != eqi((TTList*)((byte*)ctrl + 40)))
        {
            eqt((fc*)((byte*)ctrl + 1836)).Fire_TitlesResize(pGrid, pGridItem, eRowOrColFlag, lRowOrColIndex, lSize);
        }
    }

    /// <summary>
    /// The bErase argument does not reach InvalidateRect, which is always called with 0, so the
    /// background is not erased. Nothing happens until the list has a window handle.
    /// </summary>
    internal static void kjt(CTListCtrl* ctrl, tagRECT* lpRect, int bErase)
    {
        HWND__* hwnd = hid((TTList*)((byte*)ctrl + 40));
        if (null != hwnd)
        {
            InvalidateRect(hwnd, lpRect, 0);
        }
    }

    /// <summary>
    /// Returns the same buffer so the call can be chained, after passing pszSrc and edt(pszSrc) to
    /// jag.
    /// </summary>
    internal static ATL.bb* jaf(ATL.bb* buffer, char* pszSrc)
    {
        jag(buffer, pszSrc, edt(pszSrc));
        return buffer;
    }

    /// <summary>
    /// Acts only for a non-null item when bit 0x10 of the int at offset 336 is set. It looks up the
    /// level definition one deeper than the item's level. When gzx accepts that definition, iuj
    /// gets the int at its offset 92, the view repaints from index 0, and jrm runs for the item.
    /// </summary>
    internal static void kjz(CTListCtrl* ctrl, CTreeItem* pTreeItem)
    {
        if (null != pTreeItem && (*(int*)((byte*)ctrl + 336) & 16) != 0)
        {
            CLevelDef* pClientLevelDef;
            CLevelDefs* m_pLevelDefs = (CLevelDefs*)*(int*)((byte*)ctrl + 2172);
            if (null != m_pLevelDefs)
            {
                pClientLevelDef = hbi(m_pLevelDefs, (short)(ldw(pTreeItem) + 1));
                if (null != pClientLevelDef && gzx(pClientLevelDef))
                {
                    iuj(pTreeItem, *(int*)((byte*)pClientLevelDef + 92));
                    lxd((CTLView*)((byte*)ctrl + 1072), 0, -1);
                    jrm((TTList*)ctrl, pTreeItem);
                }
            }
        }
    }

    internal static void kka(CTListCtrl* ctrl, CTreeItem* pTreeItem)
    {
    }

    internal static void kkb(CTListCtrl* ctrl, CTreeItem* pTreeItem)
    {
    }

    internal static void kkc(CTListCtrl* ctrl)
    {
    }

    /// <summary>
    /// Uses the same 0x10 bit at offset 336 as kjz. When the bit is set it delegates to kkg on the
    /// control 40 bytes back; when it is clear it returns 0 without calling anything.
    /// </summary>
    internal static int kkd(CTListCtrl* ctrl, IMAIL* pIMAIL)
    {
        int result;
        if ((*(int*)((byte*)ctrl + 336) & 16) != 0)
        {
            result = kkg((CTListCtrl*)((byte*)ctrl - 40), pIMAIL, null);
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static int kkf(CTListCtrl* ctrl, IMAIL* pIMAIL)
    {
        return 0;
    }

    /// <summary>
    /// jvg receives the window handle before kjh runs, and kjh passes the handle from hid to fqn.
    /// The short at offset 408 then goes to kki on the subject at offset 44.
    /// </summary>
    internal static void kku(CTListCtrl* ctrl, HWND__* hWnd)
    {
        jvg((TTList*)((byte*)ctrl + 40), hWnd);
        kjh(ctrl);
        kki((CTListSubject*)((byte*)ctrl + 44), *(short*)((byte*)ctrl + 408));
    }

    /// <summary>
    /// When the int at offset 1484 is nonzero, jvh runs first. Then each of the two objects found
    /// through the pointers at 1472 and 1476 (plus 4) has imx called on its window at +4 and its
    /// int at +8 zeroed.
    /// </summary>
    internal static void kkv(CTListCtrl* ctrl)
    {
        if (0 != *(int*)((byte*)ctrl + 1484))
        {
            jvh((TTList*)((byte*)ctrl + 40));
            dn* pRTF1 = (dn*)(*(int*)((byte*)ctrl + 1472) + 4);
            imx((CRTFWindow*)((byte*)pRTF1 + 4));
            *(int*)((byte*)pRTF1 + 8) = 0;
            dn* pRTF2;
            pRTF2 = (dn*)(*(int*)((byte*)ctrl + 1476) + 4);
            imx((CRTFWindow*)((byte*)pRTF2 + 4));
            *(int*)((byte*)pRTF2 + 8) = 0;
        }
    }

    /// <summary>
    /// With a nonzero group id at offset 1756, only kko runs. Otherwise, on a palette device the
    /// flag at offset 1348 is raised and the whole window is invalidated, and then jwu runs in
    /// either case.
    /// </summary>
    internal static void kkx(CTListCtrl* ctrl, HWND__* hOldWnd)
    {
        uint groupID = (uint)(*(int*)((byte*)ctrl + 1756));
        if (0u != groupID)
        {
            kko(groupID);
        }
        else
        {
            if (g_bPaletteDevice != 0)
            {
                *(int*)((byte*)ctrl + 1348) = 1;
                InvalidateRect(hid((TTList*)((byte*)ctrl + 40)), null, 0);
            }
            jwu((TTList*)((byte*)ctrl + 40));
        }
    }

    internal static void kky(CTListCtrl* ctrl)
    {
        jwv((TTList*)((byte*)ctrl + 40));
    }

    /// <summary>
    /// Compares the timer id with the two ids stored at 1920 and 1932, checking them in that order.
    /// The first match drives the tooltip object at 1848 through lkr or lks. Any other id goes to
    /// knn on the list.
    /// </summary>
    internal static void kla(CTListCtrl* ctrl, uint nIDEvent)
    {
        if (*(int*)((byte*)ctrl + 1920) == (int)nIDEvent)
        {
            lkr((CBTTimesToolTips*)((byte*)ctrl + 1848));
        }
        else if (*(int*)((byte*)ctrl + 1932) == (int)nIDEvent)
        {
            lks((CBTTimesToolTips*)((byte*)ctrl + 1848));
        }
        else
        {
            knn((TTList*)((byte*)ctrl + 40), nIDEvent);
        }
    }

    /// <summary>
    /// Handles the measure request only for control id 100 and only while a group id is set.
    /// Returning true means kkk has filled lpMeasureItemStruct; false leaves the request to other
    /// code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool klf(CTListCtrl* ctrl, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        uint groupID = (uint)(*(int*)((byte*)ctrl + 1756));
        if (0u != groupID && 100 == nIDCtl)
        {
            kkk(groupID, lpMeasureItemStruct, 100u);
            return true;
        }
        return false;
    }
}
