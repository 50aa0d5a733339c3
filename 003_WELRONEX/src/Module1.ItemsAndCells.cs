/*
 * Reads and writes fields at fixed byte offsets inside native objects for a tree-list grid, its
 * cells, timers, rectangles and variants, reached through raw pointers. Many methods add or
 * subtract a constant from the pointer they receive to reach an embedded sub-object or its
 * enclosing object, so each caller must pass a pointer of the layout that method assumes. Several
 * groups share fields: the timer methods share an active flag, and the flag setters share one flag
 * word. The editing helpers share an item pointer, a variant and a counter. The provider-chain
 * builder gathers cell definitions from item, level, list and default sources in a fixed order.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when the row from eqa lies in [0, count at offset 48) and is not below
    /// ihx(self); e.g. count 10 and ihx 3: row 5 gives true, row 2 false, row 10 false.
    /// </summary>
    internal static unsafe bool ihv(CTreeGridRowMetrics* self, CCellID* objCellID)
    {
        // A negative row such as -1 fails the first test and gives false without calling ihx.
        int rowIndex = eqa(objCellID, null);
        if (-1 < rowIndex && *(int*)((nint)self + 48) > rowIndex)
        {
            int isOutside;
            if (rowIndex < ihx(self))
            {
                isOutside = 0;
            }
            else
            {
                isOutside = 1;
            }
            return (byte)isOutside != 0;
        }
        return false;
    }

    /// <summary>
    /// Stores the id at +4 and the timeout at +8 and clears the active flag at +0, so the first iia
    /// call will start the timer; returns the same pointer for chaining.
    /// </summary>
    internal unsafe static CTimer* ihz(CTimer* self, uint uIDTimer, uint uTimeOut)
    {
        *(int*)((nint)self + 4) = (int)uIDTimer;
        *(int*)((nint)self + 8) = (int)uTimeOut;
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void iia(CTimer* self, HWND__* hWnd)
    {
        // The flag keeps a second call from calling SetTimer again while the timer runs, which
        // would restart its countdown.
        if (*(int*)self == 0)
        {
            *(int*)self = 1;
            // With a null callback, Win32 posts WM_TIMER messages to hWnd with this id.
            SetTimer(hWnd, (uint)(*(int*)((nint)self + 4)), (uint)(*(int*)((nint)self + 8)), null);
        }
    }

    internal unsafe static void iib(CTimer* self, HWND__* hWnd)
    {
        // Only an active timer is killed; the flag is cleared first so a repeat call does nothing.
        if (*(int*)self != 0)
        {
            *(int*)self = 0;
            // Win32 identifies the timer by window plus id, so hWnd must be the window passed to
            // iia.
            KillTimer(hWnd, (uint)(*(int*)((nint)self + 4)));
        }
    }

    internal unsafe static void iic(CGetReleaseDC* self)
    {
        // The device context handle is held at +0 and its window at +4.
        uint hdc = (uint)(*(int*)self);
        // Zero means no context was obtained, so ReleaseDC is skipped.
        if (0 != hdc)
        {
            ReleaseDC(*(int*)((nint)self + 4), hdc);
        }
    }

    internal unsafe static void iig(CTListCaptionView* self)
    {
        *(int*)((nint)self + 292) = 0;
        // The field at +292 is cleared before the base-metrics part of the object is handled by
        // eld.
        eld((CCellMetrics*)self);
    }

    internal static unsafe void iih(CTListCaptionView* self, CMeasureData* rMData)
    {
        // After exm measures the cell, the byte at +368 is set; iii draws only when that byte is
        // nonzero, so nothing is drawn before the first measure on this object.
        exm((CTxtAndPicCell*)self, rMData);
        *(sbyte*)((nint)self + 368) = 1;
    }

    internal static unsafe void iii(CTListCaptionView* self, CDrawData* rDData)
    {
        if (*(byte*)((nint)self + 368) != 0)
        {
            ewu((CTxtAndPicCell*)self, rDData);
        }
    }

    /// <summary>
    /// The hit test reports no hit for any point.
    /// </summary>
    internal static unsafe bool iil(CTListCaptionView* self, CPoint* pt, CViewInfoEx* objVInfoEx)
    {
        return false;
    }

    /// <summary>
    /// The four colour getters return the same fixed constant whatever the object holds.
    /// </summary>
    internal static unsafe uint iim(CTListCaptionView* self)
    {
        return 16777215u;
    }

    internal static unsafe uint iin(CTListCaptionView* self)
    {
        return 16777215u;
    }

    internal static unsafe uint iio(CTListCaptionView* self)
    {
        return 16777215u;
    }

    internal static unsafe uint iip(CTListCaptionView* self)
    {
        return 16777215u;
    }

    /// <summary>
    /// The six setters ignore their value, so they leave the getters' results unchanged.
    /// </summary>
    internal static unsafe void iiq(CTListCaptionView* self, uint clr)
    {
    }

    internal static unsafe void iir(CTListCaptionView* self, uint clr)
    {
    }

    internal static unsafe void iis(CTListCaptionView* self, uint clr)
    {
    }

    internal static unsafe void iit(CTListCaptionView* self, uint clr)
    {
    }

    internal static unsafe void iiu(CTListCaptionView* self, uint clr)
    {
    }

    internal static unsafe void iiv(CTListCaptionView* self, uint clr)
    {
    }

    /// <summary>
    /// True for any mode at +222 below 4, negatives included; ikk reads the same field and is false
    /// for 2 and 3, where this one is true.
    /// </summary>
    internal static unsafe bool iiw(CTListSubject* self)
    {
        return (byte)(*(short*)((nint)self + 222) < 4 ? 1u : 0u) != 0;
    }

    /// <summary>
    /// The three editor getters read 32-bit pointers stored at +388, +392 and +396; a zero field
    /// yields null.
    /// </summary>
    internal static unsafe CEdObjSpin* iix(CTListSubject* self)
    {
        return (CEdObjSpin*)(*(int*)((nint)self + 388));
    }

    internal static unsafe CEdObjCombobox* iiy(CTListSubject* self)
    {
        return (CEdObjCombobox*)(*(int*)((nint)self + 392));
    }

    internal static unsafe CEdObjDateTime* iiz(CTListSubject* self)
    {
        return (CEdObjDateTime*)(*(int*)((nint)self + 396));
    }

    /// <summary>
    /// Clears the cell-definition pointer at +64, the field ijn reads for the list-wide provider.
    /// </summary>
    internal static unsafe void ijb(CTListCellDef* self)
    {
        *(int*)((nint)self + 64) = 0;
    }

    /// <summary>
    /// These three handlers do nothing with their arguments.
    /// </summary>
    internal static unsafe void ijc(CTListCellDef* self, uint nNewValue, CAttribute* pAttribute)
    {
    }

    internal static unsafe void ije(CTListCellDef* self, CPictureX* pPicture, CAttribute* pAttribute)
    {
    }

    internal static unsafe void ijg(CTListCellDef* self, CFontX* pFont)
    {
    }

    /// <summary>
    /// Appends providers to dpChain in this order: inner cell definition (only when
    /// bGetInnerCellDef is nonzero), item cell definition, a value built from the item's variant,
    /// level definition, list definition at +64, default definition at +1984. Each definition's
    /// provider sits at offset 44 inside it; a missing definition passes a null provider to few.
    /// </summary>
    internal static unsafe void ijn(TTList* self, CTreeItem* pTreeItem, CDataProvidersChain* dpChain, int bGetInnerCellDef)
    {
        CValue* value;
        if (pTreeItem != null)
        {
            // With no item value, both cell-definition lookups are skipped, but the value and
            // level steps still run.
            TTListItemValue* itemValue = (TTListItemValue*)kiu(pTreeItem);
            if (itemValue != null)
            {
                if (bGetInnerCellDef != 0)
                {
                    // The inner and the plain item definitions come from kbw with cfa and cgk
                    // respectively.
                    CCellDef* innerCellDef = kbw(itemValue, cfa);
                    CCellDef* innerProvider;
                    if (innerCellDef != null)
                    {
                        innerProvider = (CCellDef*)((nint)innerCellDef + 44);
                    }
                    else
                    {
                        innerProvider = null;
                    }
                    few(dpChain, (CDataProvider*)innerProvider, false);
                }
                CCellDef* cellDef = kbw(itemValue, cgk);
                CCellDef* cellProvider;
                if (cellDef != null)
                {
                    cellProvider = (CCellDef*)((nint)cellDef + 44);
                }
                else
                {
                    cellProvider = null;
                }
                few(dpChain, (CDataProvider*)cellProvider, false);
            }
            // 40 bytes are allocated and set up by kqb; this value is the only provider created
            // here and the only one appended with true.
            CValue* allocated = (CValue*)@new(40u);
            bool constructed = false;
            // The finally block frees the block only when constructed is still false, which
            // happens only if kqb throws; after a normal return the value goes on to the chain.
            try
            {
                if (allocated != null)
                {
                    value = kqb(allocated, cfb, 0);
                    constructed = true;
                }
                else
                {
                    value = null;
                    constructed = true;
                }
            }
            finally
            {
                // A null allocation sets value to null and marks it constructed, so nothing is
                // freed.
                if (!constructed)
                {
                    delete((void*)allocated);
                }
            }
            // The item's variant sits at offset 24 inside the tree item, the same offset ior uses.
            kqh(value, (CVariant*)((nint)pTreeItem + 24));
            few(dpChain, (CDataProvider*)value, true);
            // The level-definitions pointer at +1972 is a 32-bit field; zero skips the level step,
            // otherwise the level is chosen by kix(pTreeItem).
            int levelDefs = *(int*)((nint)self + 1972);
            if (levelDefs != 0)
            {
                CLevelDef* levelDef = gnt((CLevelDefs*)levelDefs, kix(pTreeItem));
                if (levelDef != null)
                {
                    // The level's cell definition is held at offset 24 of the level definition.
                    int levelCellDef = *(int*)((nint)levelDef + 24);
                    int levelProvider;
                    if (levelCellDef != 0)
                    {
                        levelProvider = levelCellDef + 44;
                    }
                    else
                    {
                        levelProvider = 0;
                    }
                    few(dpChain, (CDataProvider*)levelProvider, false);
                }
            }
        }
        // This step and the default step run even for a null item, so a null item yields a chain
        // of just the list and default providers.
        int listCellDef = *(int*)((nint)self + 64);
        int listProvider;
        if (listCellDef != 0)
        {
            listProvider = listCellDef + 44;
        }
        else
        {
            listProvider = 0;
        }
        few(dpChain, (CDataProvider*)listProvider, false);
        // The default cell definition at +1984 is appended last, after every more specific source.
        int defaultCellDef = *(int*)((nint)self + 1984);
        int defaultProvider;
        if (defaultCellDef != 0)
        {
            defaultProvider = defaultCellDef + 44;
        }
        else
        {
            defaultProvider = 0;
        }
        few(dpChain, (CDataProvider*)defaultProvider, false);
    }

    /// <summary>
    /// Routes a cell by position: row 0 goes to ijp with the column, column 0 of any other row to
    /// ijr, the rest to ijq; e.g. (0,3) goes to ijp, (5,0) to ijr, (5,2) to ijq.
    /// </summary>
    internal static unsafe void ijo(TTList* self, CTListGrid* pGrid, int lRowIndex, int lColIndex, CDataProvidersChain* dpChain)
    {
        switch (lRowIndex)
        {
            case 0:
                ijp(self, pGrid, lColIndex, dpChain);
                break;
            // Negative rows take this branch as well.
            default:
                if (lColIndex == 0)
                {
                    ijr(self, pGrid, lRowIndex, dpChain);
                }
                else
                {
                    ijq(self, pGrid, lRowIndex, lColIndex, dpChain);
                }
                break;
        }
    }

    /// <summary>
    /// The picture wrapper is embedded at +12; inq reads the first int there as the picture
    /// pointer. The caller's size buffer is filled and returned.
    /// </summary>
    internal unsafe static CSize* ijs(TMark* self, CSize* size)
    {
        eit((CPictureWrapperX*)((nint)self + 12), size);
        return size;
    }

    /// <summary>
    /// Swaps in the new start delay at +76 (68 + 8) and returns the old one, so a caller can
    /// restore it later.
    /// </summary>
    internal static unsafe uint ijt(CBTTimesToolTips* self, uint uStartTimerDelay)
    {
        int previousDelay = *(int*)((nint)self + 68 + 8);
        *(int*)((nint)self + 68 + 8) = (int)uStartTimerDelay;
        return (uint)previousDelay;
    }

    /// <summary>
    /// Shifting left 28 then arithmetic right 28 sign-extends the low 4 bits to -8..7; e.g. low
    /// bits 0x7 give 7, 0x9 give -7, 0xF give -1.
    /// </summary>
    internal static unsafe int ijv(CTreeItem* self)
    {
        return *(int*)((nint)self + 56) << 28 >> 28;
    }

    /// <summary>
    /// Only the high byte of the mask counts; e.g. options 0x0301 with mask 0x0101 gives 0x0100, so
    /// 1, while mask 0x0001 gives 0.
    /// </summary>
    internal unsafe static int ijw(CTreeItem* self, ushort AuOpts)
    {
        if ((ushort)(*(ushort*)((nint)self + 52) & AuOpts & 65280) == 0)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Unlike ijw, low-byte bits are kept, and a result with bit 15 set comes back negative.
    /// </summary>
    internal unsafe static short ijx(CTreeItem* self, ushort AuOptsMask)
    {
        return (short)(*(ushort*)((nint)self + 52) & AuOptsMask);
    }

    /// <summary>
    /// Tests the flag that ikh sets and clears in the word at +112.
    /// </summary>
    internal static unsafe bool ijy(CTreeCellData* self)
    {
        if ((*(int*)((nint)self + 112) & chi) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each of the ten setters that follow changes one flag constant in the word at +112: OR sets
    /// it, AND with its complement clears it, and every other bit is kept.
    /// </summary>
    internal unsafe static void ijz(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chq;
        }
        else
        {
            newFlags = ~chq & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void ika(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chp;
        }
        else
        {
            newFlags = ~chp & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void ikb(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | cho;
        }
        else
        {
            newFlags = ~cho & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal unsafe static void ikc(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chn;
        }
        else
        {
            newFlags = ~chn & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void ikd(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chm;
        }
        else
        {
            newFlags = ~chm & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void ike(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chl;
        }
        else
        {
            newFlags = ~chl & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal unsafe static void ikf(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chk;
        }
        else
        {
            newFlags = ~chk & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal unsafe static void ikg(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chj;
        }
        else
        {
            newFlags = ~chj & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    /// <summary>
    /// This is the flag ijy reads back.
    /// </summary>
    internal static unsafe void ikh(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chi;
        }
        else
        {
            newFlags = ~chi & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void iki(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chh;
        }
        else
        {
            newFlags = ~chh & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    internal static unsafe void ikj(CTreeCellData* self, bool bSet)
    {
        CTreeCellData* flags = (CTreeCellData*)((nint)self + 112);
        int newFlags;
        if (bSet)
        {
            newFlags = *(int*)flags | chg;
        }
        else
        {
            newFlags = ~chg & *(int*)flags;
        }
        *(int*)flags = newFlags;
    }

    /// <summary>
    /// False for modes 2 and 3; true for every other value of +222, including negatives and values
    /// from 4 up.
    /// </summary>
    internal unsafe static bool ikk(CTListSubject* self)
    {
        short mode = *(short*)((nint)self + 222);
        switch (mode)
        {
        case 3:
            return false;
        case 2:
            return false;
        default:
            return true;
        }
    }

    /// <summary>
    /// Offset of the item relative to the root from gxu; e.g. kix 3 for the item and 0 for the root
    /// gives 2.
    /// </summary>
    internal static unsafe int ikl(CTListSubject* self, CTreeItem* pTreeItem)
    {
        CTreeItem* rootItem = gxu(self);
        return kix(pTreeItem) - kix(rootItem) - 1;
    }

    /// <summary>
    /// The unsigned shift takes bit 13 of +332 whatever the sign bit is; ilr reads bit 14 of the
    /// same word.
    /// </summary>
    internal unsafe static bool ikm(CTListSubject* self)
    {
        return (byte)(*(int*)((nint)self + 332) >>> 13 & 1) != 0;
    }

    /// <summary>
    /// Mode at +228: false for 0 and 1, true otherwise; iko gives 1 for 1 and 2, so mode 1 gives
    /// false here but 1 there.
    /// </summary>
    internal static unsafe bool ikn(TTList* self)
    {
        short mode = *(short*)((nint)self + 228);
        switch (mode)
        {
        case 0:
            return false;
        case 1:
            return false;
        default:
            return true;
        }
    }

    /// <summary>
    /// Returns 1 only for modes 1 and 2 of the field at +228; every other value gives 0.
    /// </summary>
    internal unsafe static int iko(TTList* self)
    {
        short mode = *(short*)((nint)self + 228);
        switch (mode)
        {
        case 2:
            return 1;
        case 1:
            return 1;
        default:
            return 0;
        }
    }

    /// <summary>
    /// Gives a state from 0 to 3 from the mark mode at +212; modes 1 to 4 map straight to 0 to 3,
    /// and values outside 0 to 4 keep the starting 3.
    /// </summary>
    internal unsafe static int ikq(TTList* self, CTreeItem* pTreeItem)
    {
        int state = 3;
        int markMode = *(short*)((nint)self + 212);
        // E.g. mode 3 gives state 2 without looking at the item.
        switch (markMode)
        {
        case 0:
            // In mode 0 the item is checked in turn: kix 0 with a zero field at +112 gives 0;
            // otherwise a positive hzm gives 1 when dwe is nonzero or 2 when it is zero; else 3.
            if (kix(pTreeItem) == 0 && *(int*)((nint)self + 112) == 0)
            {
                state = 0;
            }
            else if (hzm(pTreeItem) > 0)
            {
                int openState;
                if (dwe(pTreeItem) != 0)
                {
                    openState = 1;
                }
                else
                {
                    openState = 2;
                }
                state = openState;
            }
            else
            {
                state = 3;
            }
            break;
        // Modes 1 to 4 ignore the item entirely.
        case 1:
            state = 0;
            break;
        case 2:
            state = 1;
            break;
        case 3:
            state = 2;
            break;
        case 4:
            state = 3;
            break;
        }
        return state;
    }

    /// <summary>
    /// self points 48 bytes into the enclosing subject object, so subtracting 48 reaches it for
    /// ikl; the fields at +200 and +208 are read relative to the pointer as passed.
    /// </summary>
    internal unsafe static void iks(TTList* self, CTLTreeItem* pTreeItem, CItemOffsets* objItemOffsets)
    {
        *(int*)objItemOffsets = ikl((CTListSubject*)((nint)self - 48), (CTreeItem*)pTreeItem);
        *(int*)((nint)objItemOffsets + 4) = *(int*)((nint)self + 200);
        *(int*)((nint)objItemOffsets + 8) = *(int*)((nint)self + 208);
    }

    /// <summary>
    /// Index 1 to 7 pick consecutive 4-byte slots from +296 to +320; 0 and any other index,
    /// negatives and 8 or more included, fall back to +292, e.g. 3 gives +304 and 9 gives +292.
    /// </summary>
    internal static unsafe CPictureWrapperX* ikv(TTList* self, int nIndex)
    {
        switch (nIndex)
        {
            default:
                return (CPictureWrapperX*)((nint)self + 292);
            case 1:
                return (CPictureWrapperX*)((nint)self + 296);
            case 2:
                return (CPictureWrapperX*)((nint)self + 300);
            case 3:
                return (CPictureWrapperX*)((nint)self + 304);
            case 4:
                return (CPictureWrapperX*)((nint)self + 308);
            case 5:
                return (CPictureWrapperX*)((nint)self + 312);
            case 6:
                return (CPictureWrapperX*)((nint)self + 316);
            case 7:
                return (CPictureWrapperX*)((nint)self + 320);
        }
    }

    /// <summary>
    /// A height of -1 means unset, so the search goes from item, to grid, to list default.
    /// </summary>
    internal unsafe static int ikw(TTList* self, CTLTreeItem* pTreeItem, CTListGrid* pGrid)
    {
        float height;
        // self points 52 bytes into the list, so the enclosing list is reached by subtracting 52.
        TTList* list = (TTList*)((nint)self - 52);
        height = ipl(list, (CTreeItem*)pTreeItem);
        // The grid's float at +12 is used only when the grid is non-null and its flag at +24 is
        // nonzero.
        if (height == -1f)
        {
            // jda supplies the list default when the grid gave no height.
            if (!(0 == (nint)pGrid) && *(int*)((nint)pGrid + 24) != 0)
            {
                height = *(float*)((nint)pGrid + 12);
            }
            if (height == -1f)
            {
                height = jda(list);
            }
        }
        // The cast drops the fraction, so e.g. 17.9 becomes 17.
        return (int)(double)height;
    }

    /// <summary>
    /// ila converts the point to client coordinates in place before guy uses it; guy's result is
    /// stored at +1432.
    /// </summary>
    internal unsafe static void iky(TTList* self, CPoint* pt)
    {
        ila(self, pt);
        *(int*)((nint)self + 1432) = guy(self, *pt, 1);
    }

    internal unsafe static void ila(TTList* self, CPoint* pt)
    {
        ScreenToClient(gua(self), (tagPOINT*)pt);
    }

    /// <summary>
    /// Returns the inverse of ilc, so it is 1 when the types differ or ksv returns nonzero.
    /// </summary>
    internal unsafe static int ilb(CVariant* self, CVariant* varCmp)
    {
        return ilc(self, varCmp) == 0 ? 1 : 0;
    }

    /// <summary>
    /// The leading ushort is the variant type; different types give 0 without calling ksv,
    /// otherwise 1 when ksv returns 0.
    /// </summary>
    internal unsafe static int ilc(CVariant* self, CVariant* varCmp)
    {
        if (*(ushort*)self != *(ushort*)varCmp)
        {
            return 0;
        }
        return ksv(self, varCmp, 0) == 0 ? 1 : 0;
    }

    /// <summary>
    /// The source wrapper's first int is passed to fsa as the font pointer.
    /// </summary>
    internal static unsafe void ild(CFontWrapperX* self, CFontWrapperX* source)
    {
        fsa(self, (CFontX*)*(int*)source);
    }

    /// <summary>
    /// The column definition comes by index from the collection at +28; a missing definition or
    /// zero fxm both give false.
    /// </summary>
    internal static unsafe bool ile(CGrid* self, int lCol)
    {
        CColDef* colDef = (CColDef*)frt((CFlexCollection*)*(int*)((nint)self + 28), lCol);
        int result;
        if (colDef != null && fxm(colDef) != 0)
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
    /// Aligns horizontally on left (+0) and right (+8) of the Win32 RECT layout; ilg does the same
    /// on top (+4) and bottom (+12). hwq updates the rect's pair through the pointers.
    /// </summary>
    internal unsafe static void ilf(CRect* rcArea, CRect* rect, int ahHAlign, int lExtend)
    {
        hwq(*(int*)rcArea, *(int*)((nint)rcArea + 8), (int*)rect, (int*)((nint)rect + 8), ahHAlign, lExtend);
    }

    internal unsafe static void ilg(CRect* rcArea, CRect* rect, int ahVAlign, int lExtend)
    {
        hwq(*(int*)((nint)rcArea + 4), *(int*)((nint)rcArea + 12), (int*)((nint)rect + 4), (int*)((nint)rect + 12), ahVAlign, lExtend);
    }

    internal unsafe static int ili(CTxtAndPicCell* self)
    {
        return *(int*)((nint)self + 168);
    }

    /// <summary>
    /// Returns the address of the font wrapper embedded at +204, not a pointer read from there.
    /// </summary>
    internal static unsafe CFontWrapperX* ilj(CTxtAndPicCell* self)
    {
        return (CFontWrapperX*)((nint)self + 204);
    }

    /// <summary>
    /// The cell id is embedded at +8. When both gjr and epe are false the id is mapped through the
    /// grid with iul, and a null grid gives -1; otherwise epu gives the result directly.
    /// </summary>
    internal unsafe static int ilp(CViewInfo* self, CTListGrid* pGrid)
    {
        CViewInfo* cellId = (CViewInfo*)((nint)self + 8);
        if (!gjr((CCellID*)cellId) && !epe((CCellID*)cellId))
        {
            int result;
            // iul is called only here, so a null grid never reaches it.
            if (!(0 == (nint)pGrid))
            {
                result = iul(pGrid, epm((CCellID*)cellId));
            }
            else
            {
                result = -1;
            }
            return result;
        }
        return epu((CCellID*)cellId);
    }

    /// <summary>
    /// Same split as ilp, but eqc receives the grid even when it is null.
    /// </summary>
    internal unsafe static int ilq(CViewInfo* self, CTListGrid* pGrid)
    {
        CViewInfo* cellId = (CViewInfo*)((nint)self + 8);
        if (!gjr((CCellID*)cellId))
        {
            if (!epe((CCellID*)cellId))
            {
                return eqc((CCellID*)cellId, pGrid);
            }
        }
        return epy((CCellID*)cellId);
    }

    /// <summary>
    /// Bit 14 of +332, next to the bit ikm reads.
    /// </summary>
    internal unsafe static bool ilr(CTListSubject* self)
    {
        return (byte)(*(int*)((nint)self + 332) >>> 14 & 1) != 0;
    }

    /// <summary>
    /// Returns the negation of ick.
    /// </summary>
    internal unsafe static bool ils(CSafeOleGridCell* self)
    {
        return (byte)(!ick(self) ? 1 : 0) != 0;
    }

    /// <summary>
    /// The GCHandle for the sink object is stored as a 32-bit int at +2016.
    /// </summary>
    internal static unsafe WELRONEX.TList.IBridgeSinkMG ilt(TTList* self)
    {
        return iml((et*)((nint)self + 2016));
    }

    /// <summary>
    /// Ends editing through inc and returns 0 in every case.
    /// </summary>
    internal unsafe static ushort ilx(TTList* self)
    {
        inc(self);
        return 0;
    }

    /// <summary>
    /// Option bits at +348 enable areas: 2 for data cells (row and column both above 0), 8 for row
    /// 0, 4 for column 0; no matching area returns 0.
    /// </summary>
    internal unsafe static int imc(TTList* self, CGrid* pGrid, int lRow, int lCol)
    {
        int options = *(int*)((nint)self + 348);
        int result;
        // E.g. options 0x8 with row 0 enables any column, while the same options with row 3,
        // column 2 returns 0.
        if ((options & 0xE) != 0 && ((options & 2) != 0 && lRow > 0 && lCol > 0 || ((options & 8) != 0 && lRow == 0) || ((options & 4) != 0) && lCol == 0))
        {
            result = 1;
        }
        else
        {
            return 0;
        }
        // For a data cell, when bit 14 of +336 is clear and the column's epc attribute is cgk, the
        // result becomes bit 0 of the options; e.g. options 0x2 give 0 and 0x3 give 1.
        if (lRow > 0 && lCol > 0 && (byte)(*(int*)((nint)self + 336) >>> 14 & 1) == 0)
        {
            CAttribute* defaultAttribute = cgk;
            if ((nint)epc(pGrid, lCol) == (nint)defaultAttribute)
            {
                result = *(int*)((nint)self + 348) & 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Splits a 1 to 9 code into horizontal (a-1)/3+1 and vertical a%3, with remainder 0 mapped to
    /// 3; e.g. 1 gives (1,1), 5 gives (2,2), 6 gives (2,3), 9 gives (3,3).
    /// </summary>
    internal static unsafe void imf(int alignText, int* ralignHor, int* ralignVer)
    {
        *ralignHor = (alignText - 1) / 3 + 1;
        // For 0, C# integer division truncates (-1)/3 to 0, so the result is (1,3).
        int remainder = alignText % 3;
        int alignVer;
        if (remainder > 0)
        {
            alignVer = remainder;
        }
        else
        {
            alignVer = 3;
        }
        *ralignVer = alignVer;
    }

    /// <summary>
    /// img and imh both report whether the first int of the object is nonzero.
    /// </summary>
    internal unsafe static bool img(co* self)
    {
        int result;
        if (*(int*)self == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    internal unsafe static bool imh(dn* self)
    {
        int result;
        if (*(int*)self == 0)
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
    /// Delegates to imn with both viewed as dz and returns self for chaining.
    /// </summary>
    internal unsafe static hl* imi(hl* self, hl* si)
    {
        imn((dz*)self, (dz*)si);
        return self;
    }

    /// <summary>
    /// imj and imk read the first int of the object as a pointer.
    /// </summary>
    internal static unsafe CTxtAndPicCell* imj(hl* self)
    {
        return (CTxtAndPicCell*)(*(int*)self);
    }

    internal static unsafe CCellMetrics* imk(bi* self)
    {
        return (CCellMetrics*)(*(int*)self);
    }

    /// <summary>
    /// The stored int becomes a GCHandle through the explicit IntPtr conversion; the cast of Target
    /// throws InvalidCastException if the object is not the sink type.
    /// </summary>
    internal static unsafe WELRONEX.TList.IBridgeSinkMG iml(et* self)
    {
        nint value = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)value;
        return (WELRONEX.TList.IBridgeSinkMG)gCHandle.Target;
    }

    /// <summary>
    /// Intersects in place; per Win32, rectangles that do not overlap leave self as an empty
    /// all-zero rectangle.
    /// </summary>
    internal unsafe static void imo(CRect* self, tagRECT* rect)
    {
        IntersectRect((tagRECT*)self, (tagRECT*)self, rect);
    }

    /// <summary>
    /// Swaps edges so left &lt;= right and top &lt;= bottom; e.g. (10,5,2,8) becomes (2,5,10,8).
    /// </summary>
    internal unsafe static void imp(CRect* self)
    {
        int left = *(int*)self;
        int right = *(int*)((nint)self + 8);
        if (left > right)
        {
            *(int*)self = right;
            *(int*)((nint)self + 8) = left;
        }
        int top = *(int*)((nint)self + 4);
        int bottom = *(int*)((nint)self + 12);
        if (top > bottom)
        {
            *(int*)((nint)self + 4) = bottom;
            *(int*)((nint)self + 12) = top;
        }
    }

    /// <summary>
    /// Reports whether pt falls on a child window, checked only while the flag at +1676 is set and
    /// the window exists.
    /// </summary>
    internal unsafe static bool imt(TTList* self, CPoint pt)
    {
        if (*(int*)((nint)self + 1676) == 0)
        {
            return false;
        }
        HWND__* hWnd = gua(self);
        if (!(0 != (nint)hWnd))
        {
            return false;
        }
        int result;
        // ChildWindowFromPoint expects client coordinates of hWnd.
        HWND__* hWndChild = ChildWindowFromPoint(hWnd, *(tagPOINT*)&pt);
        // Win32 returns the parent itself for a point on no child and null for a point outside, so
        // both give false.
        if (!(0 == (nint)hWndChild) && (nint)hWnd != (nint)hWndChild)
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
    /// A nonzero +1404 makes the editing helper at +1736 run ifg and then jbm; zero makes it run
    /// ife.
    /// </summary>
    internal static unsafe void imu(TTList* self)
    {
        if (0 != *(int*)((nint)self + 1404))
        {
            ifg((CStartEditing*)((nint)self + 1736), self);
            jbm(self);
        }
        else
        {
            ife((CStartEditing*)((nint)self + 1736));
        }
    }

    /// <summary>
    /// Resets the edit state: the item pointer at +1692 through fwg with null, the variant at
    /// +1696, the cell at +1712 and the counter at +1724.
    /// </summary>
    internal static unsafe void imv(TTList* self)
    {
        fwg((co*)((nint)self + 1692), null);
        ksb((CVariant*)((nint)self + 1696));
        icj((CSafeOleGridCell*)((nint)self + 1712));
        *(int*)((nint)self + 1724) = 0;
    }

    /// <summary>
    /// Clears the counter at +1724 when no edit happened; for mode 0 or 1 it clears only while
    /// +1676 is zero; mode 2 clears only when the previous item differs from the one at +1692;
    /// other modes leave it.
    /// </summary>
    internal static unsafe void ina(TTList* self, CTreeItem* pPrevEditTreeItem, int bWasEdit, int eeMode)
    {
        if (bWasEdit == 0)
        {
            *(int*)((nint)self + 1724) = 0;
        }
        else if (eeMode >= 0)
        {
            if (eeMode > 1)
            {
                // The stored item is a 32-bit field compared to the pointer value.
                if (eeMode == 2 && (nint)pPrevEditTreeItem != *(int*)((nint)self + 1692))
                {
                    *(int*)((nint)self + 1724) = 0;
                }
            }
            else if (*(int*)((nint)self + 1676) == 0)
            {
                *(int*)((nint)self + 1724) = 0;
            }
        }
    }

    /// <summary>
    /// Only while +1676 is set is the view at +1032 given the stored item through lbt, or lbu(0,-1)
    /// when none is stored.
    /// </summary>
    internal static unsafe void inc(TTList* self)
    {
        if (*(int*)((nint)self + 1676) != 0)
        {
            // The item is read before imv clears +1692, so this order is needed.
            int editItem = *(int*)((nint)self + 1692);
            if (editItem != 0)
            {
                lbt((CTLView*)((nint)self + 1032), (CTLTreeItem*)editItem);
            }
            else
            {
                lbu((CTLView*)((nint)self + 1032), 0, -1);
            }
        }
        // Runs whatever the flag, so edit state is always reset.
        imv(self);
    }

    /// <summary>
    /// Variant type 4 is VT_R4, whose float sits at offset 8; any other type returns fDefault with
    /// no conversion.
    /// </summary>
    internal unsafe static float inn(CVariant* self, float fDefault)
    {
        float result;
        if (*(ushort*)self == 4)
        {
            result = *(float*)((nint)self + 8);
        }
        else
        {
            result = fDefault;
        }
        return result;
    }

    /// <summary>
    /// The attribute holder is embedded at +44; with a zero first field the fallback cgk is
    /// returned for any order.
    /// </summary>
    internal unsafe static CAttribute* ino(CTreeItem* self, int lOrder)
    {
        CTreeItem* attributes = (CTreeItem*)((nint)self + 44);
        int hasAttributes;
        if (*(int*)attributes == 0)
        {
            hasAttributes = 0;
        }
        else
        {
            hasAttributes = 1;
        }
        CAttribute* result;
        if ((byte)hasAttributes != 0)
        {
            result = idc(fwd((ck*)attributes), lOrder);
        }
        else
        {
            // cgk is the same attribute that ijn and imc use.
            result = cgk;
        }
        return result;
    }

    /// <summary>
    /// inp and inq accept null and return null; the text pointer is at +16 and the picture pointer
    /// at +12.
    /// </summary>
    internal unsafe static char* inp(TMark* self)
    {
        int text;
        if (self != null)
        {
            text = *(int*)((nint)self + 16);
        }
        else
        {
            text = 0;
        }
        return (char*)text;
    }

    internal unsafe static CPictureX* inq(TMark* self)
    {
        int picture;
        if (self != null)
        {
            picture = *(int*)((nint)self + 12);
        }
        else
        {
            picture = 0;
        }
        return (CPictureX*)picture;
    }

    /// <summary>
    /// Mode at +212 gives 1 for 2 and 3, else 0.
    /// </summary>
    internal static unsafe int inr(CTListSubject* self)
    {
        short mode = *(short*)((nint)self + 212);
        switch (mode)
        {
        case 2:
            return 1;
        case 3:
            return 1;
        default:
            return 0;
        }
    }

    /// <summary>
    /// True when the int at +60 is zero.
    /// </summary>
    internal unsafe static bool inu(TTList* self)
    {
        return (byte)(*(int*)((nint)self + 60) == 0 ? 1u : 0u) != 0;
    }

    /// <summary>
    /// The default item height at +2004 changes only on a new value, and only then is lbu(0,-1)
    /// called on the view.
    /// </summary>
    internal unsafe static void inv(TTList* self, float fDefItemHeight)
    {
        // Compared as doubles; a NaN never equals itself, so passing NaN always stores and calls
        // lbu.
        if ((double)(*(float*)((nint)self + 2004)) != (double)fDefItemHeight)
        {
            *(float*)((nint)self + 2004) = fDefItemHeight;
            lbu((CTLView*)((nint)self + 1032), 0, -1);
        }
    }

    /// <summary>
    /// The three visitors return 1 unconditionally.
    /// </summary>
    internal static unsafe int inx(CTListExpandVisitor* self)
    {
        return 1;
    }

    internal static unsafe int iob(CTListCollapseVisitor* self)
    {
        return 1;
    }

    internal static unsafe int ioh(CExpandTreeToLevelVisitor* self)
    {
        return 1;
    }

    /// <summary>
    /// The item's stored variant type is passed through ConvertObsoleteDataType; a null item or
    /// value gives 0.
    /// </summary>
    internal unsafe static int iok(TTList* self, CTreeItem* pTreeItem)
    {
        if (pTreeItem != null)
        {
            TTListItemValue* itemValue = (TTListItemValue*)kiu(pTreeItem);
            if (itemValue != null)
            {
                return ConvertObsoleteDataType(*(ushort*)kbx((CTSubjectValue*)itemValue));
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads the value only when the converted type equals vType; the switch then uses the raw
    /// type, so any raw type other than 2, 3, 4, 8 or 9 gives 0.
    /// </summary>
    internal static unsafe int iol(TTList* self, CTreeItem* pTreeItem, ushort vType)
    {
        int result = 0;
        if (pTreeItem != null)
        {
            TTListItemValue* itemValue = (TTListItemValue*)kiu(pTreeItem);
            if (itemValue != null)
            {
                if (ConvertObsoleteDataType(*(ushort*)kbx((CTSubjectValue*)itemValue)) == vType)
                {
                    // Types 2 and 3 go through ksg, 8 through kss and 9 through ksn.
                    switch (*(ushort*)kbx((CTSubjectValue*)itemValue))
                    {
                    case 2:
                    case 3:
                        result = ksg(kbx((CTSubjectValue*)itemValue), 0);
                        break;
                    case 4:
                        // For type 4 the stored bits at offset 8 are read directly as an int.
                        result = *(int*)((nint)kbx((CTSubjectValue*)itemValue) + 8);
                        break;
                    case 8:
                        result = kss(kbx((CTSubjectValue*)itemValue));
                        break;
                    case 9:
                        result = ksn(kbx((CTSubjectValue*)itemValue));
                        break;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the address of the variant embedded at +24 of the item from goh, or null when there
    /// is no item.
    /// </summary>
    internal unsafe static CVariant* ior(TTList* self)
    {
        CTLTreeItem* treeItem = goh(self);
        nint result;
        if (treeItem != null)
        {
            result = (nint)treeItem + 24;
        }
        else
        {
            result = 0;
        }
        return (CVariant*)result;
    }

    /// <summary>
    /// Returns the byte at +54 of the item, or 0 for a null item.
    /// </summary>
    internal unsafe static ushort iot(TTList* self, CTreeItem* pTreeItem, ushort* pValue)
    {
        int result;
        if (pTreeItem != null)
        {
            result = *(byte*)((nint)pTreeItem + 54);
        }
        else
        {
            result = 0;
        }
        return (ushort)result;
    }

    /// <summary>
    /// With bVisuallyOpen set, a negative ixj gives 0 before dwe is consulted; ipa passes 0 to skip
    /// that check.
    /// </summary>
    internal unsafe static int ioz(TTList* self, CTreeItem* pTreeItem, int bVisuallyOpen)
    {
        if (pTreeItem != null)
        {
            if (bVisuallyOpen != 0)
            {
                if (ixj(self, pTreeItem) < 0)
                {
                    return 0;
                }
                return dwe(pTreeItem);
            }
            return dwe(pTreeItem);
        }
        return 0;
    }

    internal unsafe static int ipa(TTList* self, CTreeItem* pTreeItem)
    {
        return ioz(self, pTreeItem, 0);
    }

    /// <summary>
    /// A null item falls back to jbs; otherwise the item's tree goes to fvw with the value at +76,
    /// and a missing tree gives 0.
    /// </summary>
    internal unsafe static int hac(TTList* self, CTreeItem* pTreeItem)
    {
        if (pTreeItem == null)
        {
            return jbs(self);
        }
        CTree* tree = fuf(pTreeItem);
        int result;
        if (tree != null)
        {
            result = fvw(*(int*)((nint)self + 76), tree);
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same sign-extended low 4 bits as ijv, but a null item gives 0.
    /// </summary>
    internal unsafe static int ipk(TTList* self, CTreeItem* pTreeItem)
    {
        int result;
        if (pTreeItem != null)
        {
            result = *(int*)((nint)pTreeItem + 56) << 28 >> 28;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// -1 asks for the list default from jda; other indexes are resolved to an item by iwy and
    /// passed to the item overload.
    /// </summary>
    internal unsafe static float ipl(TTList* self, int lIndex)
    {
        float result;
        if (-1 == lIndex)
        {
            result = jda(self);
        }
        else
        {
            result = ipl(self, iwy(self, lIndex));
        }
        return result;
    }

    /// <summary>
    /// Returns 0 on success or one of two distinct nonzero codes.
    /// </summary>
    internal unsafe static ushort ipm(TTList* self, int lIndex, float fHeight)
    {
        // Heights below -1 are rejected first; -1 itself is allowed, as it marks an unset height.
        if (fHeight < -1f)
        {
            return 20244;
        }
        // Index -1 sets the list default through inv; otherwise the item comes from iwx, and a
        // missing item returns the second code, e.g. index 4 with no item.
        if (lIndex == -1)
        {
            inv(self, fHeight);
        }
        else
        {
            CTreeItem* treeItem = iwx(self, lIndex);
            if (treeItem == null)
            {
                return 20245;
            }
            ipm(self, treeItem, fHeight);
        }
        return 0;
    }

    /// <summary>
    /// Returns the ushort at +8; ipr turns it into 1 when it is zero.
    /// </summary>
    internal unsafe static ushort ipq(TSetProp* self)
    {
        return *(ushort*)((nint)self + 8);
    }

    /// <summary>
    /// Returns 1 when the ushort at +8 is zero, else 0.
    /// </summary>
    internal unsafe static int ipr(TSetProp* self)
    {
        int result;
        if (*(ushort*)((nint)self + 8) == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
}
