/*
 * Static helpers that work on native objects by reading and writing fields at fixed byte offsets,
 * with pointers and handles held as 32-bit ints. One group writes level definitions and marks to a
 * TStream; the writer handle sits at stream offset 4, and equ(Stream) being nonzero stops the
 * writing. Other groups cover tree-selection and mouse-action checks, item-size bookkeeping for
 * memory media storage, and metafile holders built on the Win32 GDI calls. The rest are GCHandle
 * slots that tie a native int field to a managed Stream or callback object, and property setters
 * that pass a field address and fixed constants to jzy, kaa, kah or kaf.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using WELRONEX.TList;

internal partial class Module1
{
    /// <summary>
    /// Writes one level definition, recursing for the nested definition at +88. The order is a
    /// presence byte for +88, then that object when present, then the int at +84, then a legacy
    /// block only while the stream word at +32 is at most 21, and last a presence byte for +92 and
    /// its sort options. Any change to this order changes the byte layout written.
    /// </summary>
    internal unsafe static void eqw(TStream* Stream, CLevelDef* LevelDef)
    {
        int nestedFlag;
        if (*(int*)((IntPtr)LevelDef + 88) == 0)
        {
            nestedFlag = 0;
        }
        else
        {
            nestedFlag = 1;
        }
        byte sortOptsFlag;
        CLevelDef* sortOptsSlot;
        int num = nestedFlag;
        // The flag is written before the nested object so the byte stream records whether a nested
        // definition follows.
        etv(*(int*)((IntPtr)Stream + 4), (byte)num);
        if (num != 0)
        {
            // The int field is handed to the eqw overload that takes an int, not to this method.
            eqw(Stream, *(int*)((IntPtr)LevelDef + 88));
        }
        etv(*(int*)((IntPtr)Stream + 4), *(int*)((IntPtr)LevelDef + 84));
        // The block below is written only when the ushort at stream offset 32 is 21 or less; at 22
        // or above these four values are left out.
        if (*(ushort*)((IntPtr)Stream + 32) <= 21u)
        {
            int levelValue;
            byte levelFlag = (byte)(gzx(LevelDef) ? 1 : 0);
            etv(*(int*)((IntPtr)Stream + 4), levelFlag);
            ushort levelWord = (ushort)hab(LevelDef, 0);
            etv(*(int*)((IntPtr)Stream + 4), levelWord);
            eqw(Stream, haa(LevelDef, 0));
            levelValue = gzz(LevelDef, 0);
            etv(*(int*)((IntPtr)Stream + 4), levelValue);
        }
        // The field at +92 is used both as the presence test and as the cu slot that gjl reads
        // before ity writes the options.
        sortOptsSlot = (CLevelDef*)((IntPtr)LevelDef + 92);
        if (*(int*)sortOptsSlot == 0)
        {
            sortOptsFlag = 0;
        }
        else
        {
            sortOptsFlag = 1;
        }
        byte b = sortOptsFlag;
        etv(*(int*)((IntPtr)Stream + 4), b);
        if (b != 0)
        {
            ity(gjl((cu*)sortOptsSlot), Stream);
        }
    }

    /// <summary>
    /// Frees the sort options referenced by the int in the slot: gzv runs on the object first, then
    /// delete releases its memory. A zero slot does nothing, and the slot itself is not cleared
    /// afterwards.
    /// </summary>
    internal unsafe static void hax(cu* a)
    {
        ulong address = (uint)(*(int*)a);
        CTLSortOpts* sortOpts;
        if (address != 0uL)
        {
            sortOpts = (CTLSortOpts*)address;
            gzv(sortOpts);
            delete((void*)sortOpts);
        }
    }

    internal unsafe static void hbb(CLevelDefs.XLevelDefSink* a)
    {
        hbe((CLevelDefSink*)a);
    }

    internal unsafe static void hbe(CLevelDefSink* a)
    {
        lkv((CUnknown*)a);
    }

    internal unsafe static void hbh(CLevelDefs* a)
    {
        itg((CSinkHolder*)((IntPtr)a + 64));
    }

    /// <summary>
    /// Returns null for any negative index instead of passing it to fnw; indexes of zero or more go
    /// to fnw unchanged.
    /// </summary>
    internal unsafe static CLevelDef* hbi(CLevelDefs* a, int lIndent)
    {
        if (lIndent < 0)
        {
            return null;
        }
        return (CLevelDef*)fnw((TCollection*)a, lIndent);
    }

    /// <summary>
    /// Always returns 0 and ignores its argument.
    /// </summary>
    internal unsafe static int hbm(CLevelDefs.XLevelDefSink* a)
    {
        return 0;
    }

    /// <summary>
    /// Writes the count from +8, then for each index a presence byte through etw, followed by the
    /// definition when fnw returned non-null. The loop checks equ(Stream) before each item, so when
    /// the stream reports a stop the count already written can be larger than the number of entries
    /// that follow. A count of zero or less writes only the count.
    /// </summary>
    internal unsafe static void eqw(TStream* Stream, CLevelDefs* LevelDefs)
    {
        int num = *(int*)((IntPtr)LevelDefs + 8);
        etv(*(int*)((IntPtr)Stream + 4), num);
        int num2 = 0;
        if (0 < num)
        {
            while (equ(Stream) == 0)
            {
                CLevelDef* levelDef = (CLevelDef*)fnw((TCollection*)LevelDefs, num2);
                int presentFlag;
                if (levelDef == null)
                {
                    presentFlag = 0;
                }
                else
                {
                    presentFlag = 1;
                }
                int num3 = presentFlag;
                // The presence byte goes through etw(Stream, ...) here, while the count above uses
                // etv on the stream's handle at +4.
                etw(Stream, (byte)num3);
                if (num3 != 0)
                {
                    eqw(Stream, levelDef);
                }
                num2++;
                if (num2 >= num)
                {
                    break;
                }
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hbr(CTListGrid* a)
    {
        // Tests bit 21 of the jmt value; for example 0x200000 gives true and 0x100000 gives false.
        return 0uL != (ulong)(jmt(a) >> 21 & 1u);
    }

    internal unsafe static CCellID* hbv(TTList* a)
    {
        // The view interface at +52 is null only when a itself is null; the CTLView at +1072 is
        // computed from a in either case.
        CITLView* view = (a != null) ? (CITLView*)((IntPtr)a + 52) : null;
        return eqh((CTLView*)((IntPtr)a + 1072), view);
    }

    internal unsafe static CTLTreeItem* hbw(TTList* a)
    {
        CITLView* view = (a != null) ? (CITLView*)((IntPtr)a + 52) : null;
        return hbs((CTLView*)((IntPtr)a + 1072), view);
    }

    /// <summary>
    /// Asks the view at +1072 for a cell and checks the int at offset 12 of that result. When it is
    /// nonzero, eqh is called again and its result returned; when it is zero, the cell stored
    /// inside the list at +1596 is returned.
    /// </summary>
    internal unsafe static CCellID* hca(TTList* a)
    {
        CTLView* view = (CTLView*)((IntPtr)a + 1072);
        CCellID* cell = eqh(view, null);
        if (0 != *(int*)((IntPtr)cell + 12))
        {
            return eqh(view, null);
        }
        return (CCellID*)((IntPtr)a + 1596);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hcd(TTList* a, CCellID* objCellID)
    {
        bool result;
        // hby runs only when elf accepts the cell, and the result reports whether it ran.
        if (elf(a, objCellID))
        {
            hby(a, objCellID);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    internal unsafe static int hcg(TTList* a)
    {
        CITLView* view = (a != null) ? (CITLView*)((IntPtr)a + 52) : null;
        // Gets the tree item the same way as hbw and converts it to an int through jqz.
        CTreeItem* treeItem = (CTreeItem*)hbs((CTLView*)((IntPtr)a + 1072), view);
        return jqz(a, treeItem);
    }

    internal unsafe static int hck(TTList* a)
    {
        CTreeItem* treeItem = (CTreeItem*)hbw(a);
        return jrp(a, treeItem);
    }

    internal unsafe static void hcs(TObjectList* a)
    {
        geg((CFlexCollection*)a);
    }

    internal unsafe static void _FreeObject(void* pItem)
    {
        delete(pItem);
    }

    /// <summary>
    /// Reads the key as the first int stored in the item and returns it as a pointer-sized value.
    /// </summary>
    internal unsafe static void* hcx(TObjectList* a, void* pItem)
    {
        return (void*)(*(int*)pItem);
    }

    /// <summary>
    /// Orders two keys by address and returns 1, 0 or -1. When pKey1 is greater it returns 1.
    /// Otherwise num starts at -1 and, when pKey1 is also at least pKey2 (so the two are equal),
    /// ~(-1) turns it into 0. For example 0x20 and 0x10 give 1, 0x10 and 0x10 give 0, and 0x10 and
    /// 0x20 give -1.
    /// </summary>
    internal unsafe static int hcy(TObjectList* a, void* pKey1, void* pKey2)
    {
        if (((IntPtr)pKey1).ToInt64() > ((IntPtr)pKey2).ToInt64())
        {
            return 1;
        }
        int num = -1;
        if (((IntPtr)pKey1).ToInt64() >= ((IntPtr)pKey2).ToInt64())
        {
            num = ~num;
        }
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hda(CTreeSelection* a, CCellID* objCellID)
    {
        int match;
        // Both conditions are needed: the mode int at +40 must be 2 and the cell stored at +44
        // must match objCellID according to faz.
        if (2 == *(int*)((IntPtr)a + 40) && faz(objCellID, (CCellID*)((IntPtr)a + 44)))
        {
            match = 1;
        }
        else
        {
            match = 0;
        }
        return (byte)match != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hdb(CTreeSelection* a, CCellID* objCellID)
    {
        int match;
        // Same test as hda, but it matches mode 1 instead of mode 2.
        if (1 == *(int*)((IntPtr)a + 40) && faz(objCellID, (CCellID*)((IntPtr)a + 44)))
        {
            match = 1;
        }
        else
        {
            match = 0;
        }
        return (byte)match != 0;
    }

    /// <summary>
    /// Acts only when the int at +8 is 1 and the owner at +12 is nonzero. It then sets the
    /// selection mode at owner+1632+40 to 0 and resets the selection's stored cell at +44 through
    /// faw.
    /// </summary>
    internal unsafe static void hdd(CMouseActInfo* a)
    {
        if (1 != *(int*)((IntPtr)a + 8))
        {
            return;
        }
        // The owner is read as a 32-bit value and widened to 64 bits without sign extension, so
        // the offset 1632 is added to an unsigned address.
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        CTreeSelection* selection;
        if (owner != 0uL)
        {
            selection = (CTreeSelection*)(owner + 1632uL);
            *(int*)((IntPtr)selection + 40) = 0;
            faw((CCellID*)((IntPtr)selection + 44));
        }
    }

    internal unsafe static void hde(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            iqx(owner, a);
        }
    }

    internal unsafe static void hdf(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            iqz(owner, a);
        }
    }

    internal unsafe static void hdg(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            ira(owner, a);
        }
    }

    internal unsafe static void hdh(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            irb(owner, a);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hdj(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            // The cell to test is the pointer held in the first int of the mouse info; with no
            // owner the answer is false.
            return hda((CTreeSelection*)(owner + 1632uL), (CCellID*)(*(int*)a));
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hdk(CMouseActInfo* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 12));
        if (owner != 0uL)
        {
            return hdb((CTreeSelection*)(owner + 1632uL), (CCellID*)(*(int*)a));
        }
        return false;
    }

    /// <summary>
    /// Returns the key byte at +40 of the mark, or 0 when the mark is null; hdz and hea sort marks
    /// by this byte.
    /// </summary>
    internal unsafe static byte hdn(TMark* a)
    {
        int key;
        if (a != null)
        {
            key = *(byte*)((IntPtr)a + 40);
        }
        else
        {
            key = 0;
        }
        return (byte)key;
    }

    internal unsafe static void hdp(TMark* a)
    {
        ibh((CPictureWrapperX*)((IntPtr)a + 44));
        eua((CBstr*)((IntPtr)a + 48));
    }

    internal unsafe static void hdq(TMark* a, char* bstrTag)
    {
        if (a == null)
        {
            return;
        }
        eug((CBstr*)((IntPtr)a + 48), bstrTag);
    }

    /// <summary>
    /// Writes one mark: the key byte, a presence byte and the picture, a presence byte and the tag,
    /// then the low byte of the int at +52. Nothing at all is written when equ(Stream) is already
    /// nonzero on entry.
    /// </summary>
    internal unsafe static void hdr(TMark* a, TStream* Stream)
    {
        if (equ(Stream) != 0)
        {
            return;
        }
        etv(*(int*)((IntPtr)Stream + 4), *(byte*)((IntPtr)a + 40));
        TMark* pictureSlot = (TMark*)((IntPtr)a + 44);
        int pictureFlag;
        // The picture counts as present when eti returns 0, so the flag is the reverse of eti's
        // result.
        if (eti((CPictureWrapperX*)pictureSlot) != 0)
        {
            pictureFlag = 0;
        }
        else
        {
            pictureFlag = 1;
        }
        int num = pictureFlag;
        etv(*(int*)((IntPtr)Stream + 4), (byte)num);
        if (num != 0)
        {
            // The picture is passed as the int in its slot, through the eqw overload that takes an
            // int.
            eqw(Stream, *(int*)pictureSlot);
        }
        TMark* tagSlot = (TMark*)((IntPtr)a + 48);
        int tagFlag;
        if (*(int*)tagSlot == 0)
        {
            tagFlag = 0;
        }
        else
        {
            tagFlag = 1;
        }
        int num2 = tagFlag;
        etv(*(int*)((IntPtr)Stream + 4), (byte)num2);
        if (num2 != 0)
        {
            eqw(Stream, (CBstr*)tagSlot);
        }
        // Only the low 8 bits of the int at +52 are written; for example 0x1FF is stored as 0xFF.
        etv(*(int*)((IntPtr)Stream + 4), (byte)(*(int*)((IntPtr)a + 52)));
    }

    /// <summary>
    /// Returns the item's key byte as a pointer-sized value, or 0 for a null item; hea compares
    /// only the low byte of that value.
    /// </summary>
    internal unsafe static void* hdz(TMarkList* a, void* item)
    {
        int key;
        if (item != null)
        {
            key = hdn((TMark*)item);
        }
        else
        {
            key = 0;
        }
        return (void*)key;
    }

    /// <summary>
    /// Compares the low bytes of the two keys as unsigned values and returns 1, 0 or -1, with the
    /// same ~(-1) step as hcy. For example keys 5 and 3 give 1, 4 and 4 give 0, and 2 and 9 give
    /// -1.
    /// </summary>
    internal unsafe static int hea(TMarkList* a, void* b, void* c)
    {
        byte key1 = (byte)(int)b;
        byte b2 = (byte)(int)c;
        if ((uint)key1 > (uint)b2)
        {
            return 1;
        }
        int num = -1;
        if ((uint)key1 >= (uint)b2)
        {
            num = ~num;
        }
        return num;
    }

    /// <summary>
    /// Writes the fixed marker 19277 and the count as a ushort, then each non-null mark. A null
    /// entry is skipped without any placeholder, so fewer marks than the count written can follow.
    /// </summary>
    internal unsafe static void heb(TMarkList* a, TStream* Stream)
    {
        if (equ(Stream) != 0)
        {
            return;
        }
        etv(*(int*)((IntPtr)Stream + 4), (ushort)19277);
        // The count at +8 is cut to 16 bits; for example a count of 70000 is written as 4464.
        etv(*(int*)((IntPtr)Stream + 4), (ushort)(*(int*)((IntPtr)a + 8)));
        int num = 0;
        if (0 >= *(int*)((IntPtr)a + 8))
        {
            return;
        }
        do
        {
            TMark* mark = (TMark*)fnw((TCollection*)a, num);
            if (mark != null)
            {
                hdr(mark, Stream);
            }
            num++;
        }
        while (num < *(int*)((IntPtr)a + 8));
    }

    internal unsafe static void hee(CMouseCursorLoader* a)
    {
        *(int*)a = 0;
        *(int*)((IntPtr)a + 4) = 0;
    }

    /// <summary>
    /// Returns early when b is already the storage stored at +20. Otherwise it calls hex(a) on the
    /// media before storing the new storage pointer.
    /// </summary>
    internal unsafe static void hew(TMemMedia* a, TMemMediaStorage* b)
    {
        if ((int)b == *(int*)((IntPtr)a + 20))
        {
            return;
        }
        hex(a);
        *(int*)((IntPtr)a + 20) = (int)b;
    }

    /// <summary>
    /// After fnv, it zeroes the running total at +28 and the field at +32.
    /// </summary>
    internal unsafe static void hff(TMemMediaStorage* a)
    {
        fnv((TCollection*)a);
        *(int*)((IntPtr)a + 28) = 0;
        *(int*)((IntPtr)a + 32) = 0;
    }

    internal unsafe static int hfg(TMemMediaStorage* a)
    {
        return *(int*)((IntPtr)a + 24);
    }

    internal unsafe static int hfh(TMemMediaStorage* a)
    {
        return *(int*)((IntPtr)a + 8);
    }

    /// <summary>
    /// Inserts through fob with index -1. The per-item size at +24 is added to the total at +28
    /// only when fob returns 0, so a nonzero result leaves the total unchanged. For example, with
    /// an item size of 512, three successful adds bring the total to 1536.
    /// </summary>
    internal unsafe static ushort hfi(TMemMediaStorage* a, void* b)
    {
        ushort num = fob((TCollection*)a, -1, b);
        if (num == 0)
        {
            *(int*)((IntPtr)a + 28) = *(int*)((IntPtr)a + 28) + *(int*)((IntPtr)a + 24);
        }
        return num;
    }

    /// <summary>
    /// Removes the last item and subtracts one item size from the total, so 1536 drops to 1024 with
    /// size 512. It also zeroes the field at +32. An empty list is left as it is.
    /// </summary>
    internal unsafe static void hfj(TMemMediaStorage* a)
    {
        int num = *(int*)((IntPtr)a + 8);
        if (num != 0)
        {
            foa((TCollection*)a, num - 1);
            *(int*)((IntPtr)a + 28) = *(int*)((IntPtr)a + 28) - *(int*)((IntPtr)a + 24);
            *(int*)((IntPtr)a + 32) = 0;
        }
    }

    /// <summary>
    /// Returns the entry at index b straight from fnw, with no range check here.
    /// </summary>
    internal unsafe static void* hfk(TMemMediaStorage* a, int b)
    {
        return fnw((TCollection*)a, b);
    }

    /// <summary>
    /// Stores the metafile handle at +12 and c, e and h at +0, +4 and +8. When bom is zero it reads
    /// device capabilities 88 and 90 from a screen device context into boo and bon, then releases
    /// the DC.
    /// </summary>
    internal unsafe static TMeta* hfp(TMeta* a, HMETAFILE__* b, int c, int e, int h)
    {
        *(int*)((IntPtr)a + 12) = (int)b;
        *(int*)a = c;
        *(int*)((IntPtr)a + 4) = e;
        *(int*)((IntPtr)a + 8) = h;
        if (bom == 0)
        {
            HDC__* hDC = GetDC(0);
            boo = GetDeviceCaps(hDC, 88);
            bon = GetDeviceCaps(hDC, 90);
            ReleaseDC(0, hDC);
        }
        return a;
    }

    /// <summary>
    /// Fills a METAFILEPICT in its field order (mm, xExt, yExt, hMF): mm comes from +8, the extents
    /// from +0 and +4, and the handle from +12.
    /// </summary>
    internal unsafe static void hfq(TMeta* a, tagMETAFILEPICT* lpmfp)
    {
        *(int*)lpmfp = *(int*)((IntPtr)a + 8);
        *(int*)((IntPtr)lpmfp + 4) = *(int*)a;
        *(int*)((IntPtr)lpmfp + 8) = *(int*)((IntPtr)a + 4);
        *(int*)((IntPtr)lpmfp + 12) = *(int*)((IntPtr)a + 12);
    }

    /// <summary>
    /// Deletes the metafile only when its handle is nonzero and then zeroes that handle. The three
    /// int fields are zeroed in every case.
    /// </summary>
    internal unsafe static void hfr(TMeta* a)
    {
        uint num = (uint)(*(int*)((IntPtr)a + 12));
        if (num != 0u)
        {
            DeleteMetaFile(num);
            *(int*)((IntPtr)a + 12) = 0;
        }
        *(int*)a = 0;
        *(int*)((IntPtr)a + 4) = 0;
        *(int*)((IntPtr)a + 8) = 0;
    }

    /// <summary>
    /// Works like hfp for an enhanced metafile, using bop as the test and boo's counterparts bor
    /// and boq as the targets.
    /// </summary>
    internal unsafe static TMetaEnh* hfu(TMetaEnh* a, HENHMETAFILE__* b, int c, int e, int h)
    {
        *(int*)((IntPtr)a + 12) = (int)b;
        *(int*)a = c;
        *(int*)((IntPtr)a + 4) = e;
        *(int*)((IntPtr)a + 8) = h;
        if (bop == 0)
        {
            HDC__* hDC = GetDC(0);
            bor = GetDeviceCaps(hDC, 88);
            boq = GetDeviceCaps(hDC, 90);
            ReleaseDC(0, hDC);
        }
        return a;
    }

    /// <summary>
    /// Frees the enhanced metafile and zeroes its handle. The fields at +0 to +8 keep their values,
    /// unlike in hfr.
    /// </summary>
    internal unsafe static void hfv(TMetaEnh* a)
    {
        uint num = (uint)(*(int*)((IntPtr)a + 12));
        if (num != 0u)
        {
            DeleteEnhMetaFile(num);
            *(int*)((IntPtr)a + 12) = 0;
        }
    }

    /// <summary>
    /// Plays the stored enhanced metafile into hdc within rcLimit and returns PlayEnhMetaFile's
    /// result, which is zero when it fails.
    /// </summary>
    internal unsafe static int hfx(TMetaEnh* a, HDC__* hdc, tagRECT* rcLimit)
    {
        return PlayEnhMetaFile(hdc, *(int*)((IntPtr)a + 12), rcLimit);
    }

    /// <summary>
    /// Each of these setters writes into the data object returned by fhj for the ed at +20 (the
    /// options int at +4, or the CVariant at +24, +40 or +56) and then calls hfy so change sinks
    /// hear of it.
    /// </summary>
    internal unsafe static void hfz(CEdObjCheckbox* a, int lNewOptions)
    {
        *(int*)((IntPtr)fhj((ed*)((IntPtr)a + 20)) + 4) = lNewOptions;
        hfy((CEdObjectChangeSinkHolder*)a);
    }

    internal unsafe static void hga(CEdObjCheckbox* a, CVariant* vNewData)
    {
        ftp((CVariant*)((IntPtr)fhj((ed*)((IntPtr)a + 20)) + 24), vNewData);
        hfy((CEdObjectChangeSinkHolder*)a);
    }

    internal unsafe static void hgb(CEdObjCheckbox* a, CVariant* vNewData)
    {
        ftp((CVariant*)((IntPtr)fhj((ed*)((IntPtr)a + 20)) + 40), vNewData);
        hfy((CEdObjectChangeSinkHolder*)a);
    }

    internal unsafe static void hgc(CEdObjCheckbox* a, CVariant* vNewData)
    {
        ftp((CVariant*)((IntPtr)fhj((ed*)((IntPtr)a + 20)) + 56), vNewData);
        hfy((CEdObjectChangeSinkHolder*)a);
    }

    internal unsafe static void hgd(jv* a)
    {
        hgg((jx*)a);
    }

    internal unsafe static void hge(jw* a)
    {
        hgj((jy*)a);
    }

    internal unsafe static jv* hgf(jv* a, CPictureX* pif)
    {
        hgl((jx*)a, pif);
        return a;
    }

    internal unsafe static jw* hgi(jw* a, CFontX* pif)
    {
        hgm((jy*)a, pif);
        return a;
    }

    internal unsafe static void hgp(CEdObjComboItems* a)
    {
        // Clears the two CFlexCollections embedded at +52 and +104.
        gem((CFlexCollection*)((IntPtr)a + 52));
        gem((CFlexCollection*)((IntPtr)a + 104));
    }

    internal static void System_OutOfMemoryException()
    {
        throw new OutOfMemoryException("Not enough memory to continue the execution.");
    }

    /// <summary>
    /// Returns 1 when the GCHandle slot at +20 holds no Stream and 0 when it holds one.
    /// </summary>
    internal unsafe static int hhi(XMediaOnGCStream* a)
    {
        int noStream;
        if (hhp((kb*)((IntPtr)a + 20)) != null)
        {
            noStream = 0;
        }
        else
        {
            noStream = 1;
        }
        return noStream;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores it in the slot as a 32-bit int.
    /// hho later sets the target, and hhn must free the handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static kb* hhm(kb* a)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)intPtr.ToPointer();
        return a;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Calling it again on a zeroed slot throws, because
    /// converting a zero IntPtr to a GCHandle raises InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hhn(kb* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static kb* hho(kb* a, Stream t)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return a;
    }

    [SecuritySafeCritical]
    internal unsafe static Stream hhp(kb* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (Stream)handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static Stream hhq(kb* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (Stream)handle.Target;
    }

    /// <summary>
    /// Deletes the object whose address is stored in the first int, unless that address is zero.
    /// The slot keeps its old value afterwards.
    /// </summary>
    internal unsafe static void hhr(kc* a)
    {
        ulong address = (uint)(*(int*)a);
        if (address != 0uL)
        {
            delete(address);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hhs(CTLShowTooltip* a)
    {
        // Reads the single byte at +21 as a flag.
        return *(byte*)((IntPtr)a + 21) != 0;
    }

    internal unsafe static CCellDef* hhu(CGrid* a)
    {
        return (CCellDef*)(*(int*)((IntPtr)a + 48));
    }

    internal unsafe static CCellDef* hhv(CGrid* a)
    {
        return (CCellDef*)(*(int*)((IntPtr)a + 52));
    }

    internal unsafe static CCellDef* hhw(CTListSubject* a)
    {
        return (CCellDef*)(*(int*)((IntPtr)a + 60));
    }

    internal unsafe static CTListCellDef* hhx(TTList* a)
    {
        return (CTListCellDef*)(*(int*)((IntPtr)a + 2216));
    }

    /// <summary>
    /// True only when the int at +16 is exactly 1; any other value counts as false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hhz(CTopView* a)
    {
        int active;
        if (1 == *(int*)((IntPtr)a + 16))
        {
            active = 1;
        }
        else
        {
            active = 0;
        }
        return (byte)active != 0;
    }

    /// <summary>
    /// Resets the int at +16 to 0 only when it is 1, so other values are left unchanged.
    /// </summary>
    internal unsafe static void hia(CTopView* a)
    {
        int active;
        if (1 == *(int*)((IntPtr)a + 16))
        {
            active = 1;
        }
        else
        {
            active = 0;
        }
        if ((byte)active == 0)
        {
            return;
        }
        *(int*)((IntPtr)a + 16) = 0;
    }

    internal unsafe static int hic(TTList* a)
    {
        int present;
        if (*(int*)((IntPtr)a + 1716) == 0)
        {
            present = 0;
        }
        else
        {
            present = 1;
        }
        return present;
    }

    /// <summary>
    /// Returns the window handle stored at +1444, or null when the list itself is null.
    /// </summary>
    internal unsafe static HWND__* hid(TTList* a)
    {
        int window;
        if (a != null)
        {
            window = *(int*)((IntPtr)a + 1444);
        }
        else
        {
            window = 0;
        }
        return (HWND__*)window;
    }

    /// <summary>
    /// Calls itg on the sink holder at +64 of the object referenced from +2172, and does nothing
    /// when that reference is zero.
    /// </summary>
    internal unsafe static void hie(TTList* a)
    {
        ulong owner = (uint)(*(int*)((IntPtr)a + 2172));
        if (owner != 0uL)
        {
            itg((CSinkHolder*)(owner + 64uL));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hif(TTList* a, HWND__* hwnd)
    {
        // hhy is called only when both the tooltip at +1716 and hwnd are non-null; in every other
        // case the result is false.
        uint tooltip = (uint)(*(int*)((IntPtr)a + 1716));
        ulong tooltipAddress = (ulong)tooltip;
        bool result;
        if (tooltipAddress != 0uL && hwnd != null)
        {
            result = hhy(tooltip, hwnd);
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Builds a modifier mask with GetKeyState, whose result is negative while a key is held. Key
    /// 16 adds 4 and key 17 adds 8, so the result is 0, 4, 8 or 12; with both held, 4 | 8 gives 12.
    /// </summary>
    internal static short hig()
    {
        short shiftState;
        if (GetKeyState(16) < 0)
        {
            shiftState = 4;
        }
        else
        {
            shiftState = 0;
        }
        int controlState;
        short num = shiftState;
        if (GetKeyState(17) < 0)
        {
            controlState = 8;
        }
        else
        {
            controlState = 0;
        }
        return (short)((int)num | controlState);
    }

    /// <summary>
    /// Replaces the target of an already allocated GCHandle in the slot; hik does the same for an
    /// IBridgeSinkMG.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static fc* hij(fc* a, IEventSinkMG t)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static fd* hik(fd* a, IBridgeSinkMG t)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return a;
    }

    internal unsafe static void hio(cn* a)
    {
        hip((cl*)a);
    }

    internal unsafe static CTLShowTooltip* his(bm* a)
    {
        return (CTLShowTooltip*)(*(int*)a);
    }

    internal unsafe static CVariant* hit(CTreeItem* a)
    {
        return (CVariant*)((IntPtr)a + 56);
    }

    /// <summary>
    /// Prefers the tree from ghm and falls back to lei only when ghm returns null.
    /// </summary>
    internal unsafe static CTree* hiu(CTreeItem* a)
    {
        CTree* tree = ghm(a);
        CTree* result;
        if (tree != null)
        {
            result = tree;
        }
        else
        {
            result = lei(a);
        }
        return result;
    }

    internal unsafe static CTLTreeItem* hiv(CViewInfo* a)
    {
        // Converts the cell id at +8 of the view info to a tree item through fax.
        return (CTLTreeItem*)fax((CCellID*)((IntPtr)a + 8));
    }

    internal unsafe static short hix(CTListSubject* a)
    {
        return *(short*)((IntPtr)a + 272);
    }

    internal unsafe static void hiy(CReport* a, int bNewValue)
    {
        *(int*)((IntPtr)a + 144) = bNewValue;
    }

    internal unsafe static int hjb(TTList* a, CPoint __unnamed000, int uType)
    {
        CTreeItem* treeItem = (CTreeItem*)jwa(a, __unnamed000, uType);
        return jqz(a, treeItem);
    }

    internal unsafe static CReportSink* hjc(TTList* a)
    {
        return (CReportSink*)((IntPtr)a + 2224);
    }

    /// <summary>
    /// Returns -1 for a null item. Otherwise ldu gives the tree item and jqz turns it into an int.
    /// </summary>
    internal unsafe static int hje(TTList* a, CTreeItem* pTreeItem)
    {
        int result;
        if (pTreeItem != null)
        {
            CTreeItem* treeItem = (CTreeItem*)ldu((CExpandedTreeItem*)pTreeItem);
            result = jqz(a, treeItem);
        }
        else
        {
            result = -1;
        }
        return result;
    }

    internal unsafe static void hji(CExpSaver* a)
    {
        ern((CBitArray*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsShiftPressed()
    {
        // GetKeyState is negative while the key is held, so this is true exactly when key 16 is
        // down.
        return (byte)((0 <= GetKeyState(16)) ? ((ushort)0) : ((ushort)1)) != 0;
    }

    /// <summary>
    /// Null text gives false. Otherwise it searches with wcschr for the delimiter as a character. A
    /// delimiter of 0 matches the terminator, so any non-null text then gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hjk(char* pTextW, short iColDelimiter)
    {
        if (pTextW != null)
        {
            int found;
            if (null == (ushort*)wcschr(pTextW, (char)iColDelimiter))
            {
                found = 0;
            }
            else
            {
                found = 1;
            }
            return (byte)found != 0;
        }
        return false;
    }

    /// <summary>
    /// Allocates a normal GCHandle pointing at t and stores it in the slot as a 32-bit int. It must
    /// be released with hjm, which frees it and zeroes the slot.
    /// </summary>
    internal unsafe static ej* hjl(ej* a, IRedrawMG t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)intPtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hjm(ej* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical]
    internal unsafe static IRedrawMG hjn(ej* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (IRedrawMG)handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static IRedrawMG hjo(ej* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (IRedrawMG)handle.Target;
    }

    internal unsafe static CReport* hjr(ke* a)
    {
        return (CReport*)(*(int*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hju(CGetTltpData* a)
    {
        // Always returns false and ignores its argument.
        return false;
    }

    internal unsafe static uint hjz(CTltpDataUnk* a)
    {
        return llb((CUnk*)a);
    }

    internal unsafe static uint hka(CTltpDataUnk* a)
    {
        return llc((CUnk*)a);
    }

    /// <summary>
    /// Returns the string pointer at +8 only when the type word is 8 (VT_BSTR); for any other type
    /// it returns null.
    /// </summary>
    internal unsafe static char* hkg(CVariant* a)
    {
        int text;
        if (*(ushort*)a == 8)
        {
            text = *(int*)((IntPtr)a + 8);
        }
        else
        {
            text = 0;
        }
        return (char*)text;
    }

    /// <summary>
    /// Each setter below passes the address of one field of the subject, the new value and fixed
    /// constants to jzy, kaa, kae, kaf or kah, and returns that helper's ushort. The constants
    /// differ for each property and are passed on unchanged, so changing one changes only how the
    /// helper treats that single field.
    /// </summary>
    internal unsafe static ushort hkh(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 76), b, 5, 0);
    }

    internal unsafe static ushort hki(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 80), b, 1, 12);
    }

    internal unsafe static ushort hkj(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 84), b, 0, 15);
    }

    internal unsafe static ushort hkk(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 96), b, 1, 9);
    }

    /// <summary>
    /// Reads the int at +112 directly; hkm writes the same field through jzy.
    /// </summary>
    internal unsafe static int hkl(CTListSubject* a)
    {
        return *(int*)((IntPtr)a + 112);
    }

    internal unsafe static ushort hkm(CTListSubject* a, int bValue)
    {
        return jzy(a, (int*)((IntPtr)a + 112), bValue, 0, 18);
    }

    internal unsafe static ushort hkn(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 120), b, 0, 20);
    }

    internal unsafe static ushort hko(CTListSubject* a, int b)
    {
        return jzy(a, (int*)((IntPtr)a + 128), b, 1, 3);
    }

    internal unsafe static ushort hkp(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 184), Value, 0, 5, 0, bGenExcept, 0);
    }

    internal unsafe static ushort hkq(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 186), Value, 0, 4, 0, bGenExcept, 0);
    }

    internal unsafe static ushort hkr(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 188), Value, 0, 12, 1, bGenExcept, 3);
    }

    /// <summary>
    /// The getters kag and setters kah here address a property through a shared value such as coe,
    /// cms, cnk or coh instead of a field address. Each getter passes a fixed last argument of 0, 5
    /// or 2.
    /// </summary>
    internal unsafe static short hks(CTListSubject* a)
    {
        return kag(a, coe, 0);
    }

    internal unsafe static ushort hkt(CTListSubject* a, short Value, int bGenExcept)
    {
        return kah(a, coe, Value, 0, 4, 1, bGenExcept, 0);
    }

    internal unsafe static short hku(CTListSubject* a)
    {
        return kag(a, cms, 0);
    }

    internal unsafe static ushort hkv(CTListSubject* a, short Value, int bGenExcept)
    {
        return kah(a, cms, Value, 0, 5, 1, bGenExcept, 0);
    }

    internal unsafe static short hkw(CTListSubject* a)
    {
        return kag(a, cnk, 5);
    }

    internal unsafe static ushort hkx(CTListSubject* a, short Value, int bGenExcept)
    {
        return kah(a, cnk, Value, 0, 13, 1, bGenExcept, 0);
    }

    internal unsafe static short hky(CTListSubject* a)
    {
        return kag(a, coh, 2);
    }

    internal unsafe static ushort hkz(CTListSubject* a, short Value, int bGenExcept)
    {
        return kah(a, coh, Value, 0, 10, 1, bGenExcept, 0);
    }

    internal unsafe static ushort hla(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 198), Value, 0, 6, 5, bGenExcept, 0);
    }

    internal unsafe static ushort hlb(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 200), Value, 0, 7, 7, bGenExcept, 0);
    }

    internal unsafe static ushort hlc(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 204), Value, 0, 4, 0, bGenExcept, 14);
    }

    internal unsafe static ushort hld(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 210), Value, 0, 4, 0, bGenExcept, 11);
    }

    internal unsafe static ushort hle(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 212), Value, 0, 4, 0, bGenExcept, 0);
    }

    internal unsafe static ushort hlf(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 214), Value, 0, 3, 8, bGenExcept, 0);
    }

    internal unsafe static ushort hlg(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 216), Value, 0, 2, 0, bGenExcept, 0);
    }

    /// <summary>
    /// Reads the short at +218 directly; hli writes the same field through kaa.
    /// </summary>
    internal unsafe static short hlh(CTListSubject* a)
    {
        return *(short*)((IntPtr)a + 218);
    }

    internal unsafe static ushort hli(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 218), Value, 0, 3, 0, bGenExcept, 17);
    }

    internal unsafe static ushort hlj(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 222), Value, 0, 6, 1, bGenExcept, 0);
    }

    internal unsafe static ushort hlk(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 224), Value, 0, 4, 1, bGenExcept, 0);
    }

    internal unsafe static ushort hll(CTListSubject* a, short Value, int bGenExcept)
    {
        return kaa(a, (short*)((IntPtr)a + 226), Value, 0, 5, 0, bGenExcept, 21);
    }

    internal unsafe static ushort hlm(CTListSubject* a, int lNewVal, int bGenExcept)
    {
        return kae(a, (int*)((IntPtr)a + 228), lNewVal, 0, 2, 15, bGenExcept, 0);
    }

    internal unsafe static ushort hln(CTListSubject* a, int Value, int bGenExcept)
    {
        return kaf(a, (int*)((IntPtr)a + 240), Value, 0, 32767, 5, bGenExcept, 16);
    }

    internal unsafe static ushort hlo(CTListSubject* a, int Value, int bGenExcept)
    {
        return kaf(a, (int*)((IntPtr)a + 244), Value, 0, 32767, 5, bGenExcept, 0);
    }

    internal unsafe static ushort hlp(CTListSubject* a, int Value, int bGenExcept)
    {
        // Calls the kaf overload without the final argument that hln and hlo pass.
        return kaf(a, (int*)((IntPtr)a + 248), Value, 0, 32767, 7, bGenExcept);
    }
}
