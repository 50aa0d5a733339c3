/*
 * Reads and writes fields of list-control objects at fixed byte offsets. CTListSubject setters
 * pass a field's address, the new value and some constant arguments to shared helpers (jfr, jfv,
 * jfw, jfu, jft, jfq, jfp, jfs) and return the helper's ushort status; a few setters check and
 * store the value themselves. The checkbox and combobox editor objects keep their settings in
 * fixed slots, and after most changes they call grw on the object so that its registered sinks are
 * notified. A checkbox state number is worked out from a kind field and stored variants, and that
 * number then picks a picture or a data variant. Each combo item keeps a value variant at +8 and
 * an attribute block at +0x18, and the load, save, assign and attribute accessors all use these
 * two slots.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// The number in each Subject accessor name is the field's byte offset in decimal (0xD8 = 216).
    /// Each setter passes the field's address and the value to a helper instead of storing the
    /// value here. The trailing integers are per-field constants that this code passes along
    /// without reading.
    /// </summary>
    internal static ushort SetSubjectShort216(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xD8), Value, 0, 2, 0, bGenExcept, 0);
    }

    /// <summary>
    /// Reads the short at 0xDA directly, with no check. SetSubjectShort218 writes the same field.
    /// </summary>
    internal static short GetSubjectShort218(CTListSubject* subject)
    {
        return *(short*)((byte*)subject + 0xDA);
    }

    internal static ushort SetSubjectShort218(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xDA), Value, 0, 3, 0, bGenExcept, 17);
    }

    internal static ushort SetSubjectShort222(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xDE), Value, 0, 6, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectShort224(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xE0), Value, 0, 4, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectShort226(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xE2), Value, 0, 5, 0, bGenExcept, 21);
    }

    /// <summary>
    /// Int fields go through jfv, jfw or jfu, and each field has its own helper and constants. When
    /// adding a similar setter, copy the exact argument list of the field it resembles.
    /// </summary>
    internal static ushort SetSubjectInt228(CTListSubject* subject, int lNewVal, int bGenExcept)
    {
        return jfv(subject, (int*)((byte*)subject + 0xE4), lNewVal, 0, 2, 15, bGenExcept, 0);
    }

    internal static ushort SetSubjectInt240(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfw(subject, (int*)((byte*)subject + 0xF0), Value, 0, 32767, 5, bGenExcept, 16);
    }

    internal static ushort SetSubjectInt244(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfw(subject, (int*)((byte*)subject + 0xF4), Value, 0, 32767, 5, bGenExcept, 0);
    }

    internal static ushort SetSubjectInt248(CTListSubject* subject, int Value, int bGenExcept)
    {
        // This call and the two jfu calls below pass one argument fewer than the jfw calls just
        // above.
        return jfw(subject, (int*)((byte*)subject + 0xF8), Value, 0, 32767, 7, bGenExcept);
    }

    internal static ushort SetSubjectInt252(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfu(subject, (int*)((byte*)subject + 0xFC), Value, 0, 32000, 5, bGenExcept);
    }

    internal static ushort SetSubjectInt256(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfu(subject, (int*)((byte*)subject + 0x100), Value, 0, 2048, 5, bGenExcept);
    }

    /// <summary>
    /// Returns status 20107 and leaves the stored string unchanged when lpsz is null or its first
    /// UTF-16 unit is 0 or 46. Otherwise it returns 0.
    /// </summary>
    internal static ushort SetSubjectString260(CTListSubject* subject, char* lpsz)
    {
        if (lpsz != null)
        {
            // Reading only the first unit is enough for both checks; a first unit of 0 means the
            // string is empty.
            ushort head = *(ushort*)lpsz;
            if (head != 46 && head != 0)
            {
                // The old pointer at 0x104 is passed to delete before the field is overwritten
                // with the pointer SafeStrDup returns. Reversing these two steps would lose the
                // old pointer.
                delete(*(void**)((byte*)subject + 0x104));
                *(char**)((byte*)subject + 0x104) = SafeStrDup(lpsz, -1);
                return 0;
            }
        }
        return 20107;
    }

    internal static ushort SetSubjectShort268(CTListSubject* subject, int Value, int bGenExcept)
    {
        // Value arrives as an int although the field at 0x10C is a short, and jft receives both.
        // This is the only setter whose lower constant is -2 instead of 0.
        return jft(subject, (short*)((byte*)subject + 0x10C), Value, -2, 32000, 5, bGenExcept);
    }

    internal static ushort SetSubjectShort270(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jft(subject, (short*)((byte*)subject + 0x10E), Value, 0, 32000, 5, bGenExcept);
    }

    internal static ushort SetToolTipsDelay(CTListSubject* subject, int lToolTipsDelay, int bGenExcept)
    {
        // The upper constant here is int.MaxValue, the largest passed by any setter.
        return jfv(subject, (int*)((byte*)subject + 0x11C), lToolTipsDelay, 0, int.MaxValue, 4, bGenExcept, 22);
    }

    internal static ushort SetAutoDragMode(CTListSubject* subject, short enumAutoDragMode, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0x148), enumAutoDragMode, 0, 2, 0, bGenExcept, 23);
    }

    internal static int GetSubjectInt332(CTListSubject* subject)
    {
        // Reads the int at 0x14C (offset 332) directly.
        return *(int*)((byte*)subject + 0x14C);
    }

    internal static ushort SetSubjectFlags340(CTListSubject* subject, int lFlags)
    {
        // Only values 0 to 31 pass, because -32 is ~31: any bit above the low five makes the AND
        // non-zero, and 20244 is returned without storing. For example, 33 & -32 = 32 is rejected,
        // while 17 & -32 = 0 is stored.
        if ((lFlags & -32) != 0)
        {
            return 20244;
        }
        *(int*)((byte*)subject + 0x154) = lFlags;
        return 0;
    }

    internal static ushort SetSubjectFlags344(CTListSubject* subject, int lFlags)
    {
        if ((lFlags & -32) != 0)
        {
            return 20244;
        }
        *(int*)((byte*)subject + 0x158) = lFlags;
        return 0;
    }

    internal static ushort SetSubjectFlags348(CTListSubject* subject, int lFlags)
    {
        // Same check with -16, which is ~15, so only 0 to 15 pass. For example, 16 & -16 = 16 is
        // rejected.
        if ((lFlags & -16) != 0)
        {
            return 20244;
        }
        *(int*)((byte*)subject + 0x15C) = lFlags;
        return 0;
    }

    internal static ushort SetSubjectShort360(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0x168), Value, 0, 3, 8, bGenExcept, 25);
    }

    /// <summary>
    /// True only when both the int at 0x3C and the int at 0x414 are zero; &amp;&amp; skips the
    /// second read once the first is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTListInactive(TTList* tlist)
    {
        return *(int*)((byte*)tlist + 0x3C) == 0 && *(int*)((byte*)tlist + 0x414) == 0;
    }

    internal static int GetCurrentItemIndex(TTList* tlist)
    {
        // Finds the current tree item through the view at tlist+0x408, the same lookup
        // GetCurrentTreeItem makes, and then iww converts that item into an index.
        CTLTreeItem* current = gyb((CTLView*)((byte*)tlist + 0x408));
        return iww(tlist, (CTreeItem*)current);
    }

    internal static CTLTreeItem* GetCurrentTreeItem(TTList* tlist)
    {
        return gyb((CTLView*)((byte*)tlist + 0x408));
    }

    internal static char* GetForestName(TTList* tlist)
    {
        // Follows two links: first the CForest pointer at tlist+0x4C, then the int at forest+8,
        // which is cast to a CTree pointer. fuh's result is then passed with tlist to jcg, and
        // jcg's char pointer is returned.
        CForest* forest = *(CForest**)((byte*)tlist + 0x4C);
        return jcg(tlist, fuh((CTree*)*(int*)((byte*)forest + 8)));
    }

    internal static void ReleaseItemHolder(jx* holder)
    {
        // Thin wrappers: the holder is either passed on under another pointer type or its first
        // pointer slot is read.
        gyk((jz*)holder);
    }

    internal static CTltpDProvider* GetDProvider(jy* holder)
    {
        return *(CTltpDProvider**)holder;
    }

    internal static CTltpDValProvider* GetDValProvider(ka* holder)
    {
        return *(CTltpDValProvider**)holder;
    }

    internal static void SetFontWrapperProperty1(CFontWrapperX* wrapper, int bData)
    {
        // The wrapper's first int holds the font. When it is zero the call does nothing, so
        // setting a property on an empty wrapper is ignored silently.
        uint font = (uint)(*(int*)wrapper);
        if (font != 0u)
        {
            ftp(font, bData);
        }
    }

    internal static void SetFontWrapperProperty2(CFontWrapperX* wrapper, int bData)
    {
        // Same zero guard as SetFontWrapperProperty1, but forwarding to ftr.
        uint font = (uint)(*(int*)wrapper);
        if (font != 0u)
        {
            ftr(font, bData);
        }
    }

    internal static void SetFontWrapperProperty3(CFontWrapperX* wrapper, int bData)
    {
        // Same zero guard again, forwarding to ftt.
        uint font = (uint)(*(int*)wrapper);
        if (font != 0u)
        {
            ftt(font, bData);
        }
    }

    internal static ushort SetSubjectColor136(CTListSubject* subject, uint clr)
    {
        // Colour setters pass the field and value to jfq with one or two extra constants. Offsets
        // 136, 144 and 148 pass two constants; the other five pass one.
        return jfq(subject, (uint*)((byte*)subject + 0x88), clr, 7, 1);
    }

    internal static ushort SetSubjectColor140(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0x8C), value, 7);
    }

    internal static ushort SetSubjectColor144(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0x90), value, 1, 3);
    }

    internal static ushort SetSubjectColor148(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0x94), value, 1, 3);
    }

    internal static ushort SetSubjectColor152(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0x98), value, 7);
    }

    internal static ushort SetSubjectColor156(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0x9C), value, 7);
    }

    internal static ushort SetSubjectColor160(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0xA0), value, 4);
    }

    internal static ushort SetSubjectColor164(CTListSubject* subject, uint value)
    {
        return jfq(subject, (uint*)((byte*)subject + 0xA4), value, 4);
    }

    internal static ushort SetSubjectShort196(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xC4), Value, 0, 5, 1, bGenExcept, 3);
    }

    internal static ushort SetSubjectBool100(CTListSubject* subject, int value)
    {
        // Boolean fields are int-sized and go through jfp. The value is passed as given, with no
        // conversion to 0 or 1 here.
        return jfp(subject, (int*)((byte*)subject + 0x64), value, 7, 0);
    }

    internal static ushort SetSubjectBool108(CTListSubject* subject, int bValue)
    {
        return jfp(subject, (int*)((byte*)subject + 0x6C), bValue, 1, 0);
    }

    internal static short GetSubjectShort206(CTListSubject* subject)
    {
        return *(short*)((byte*)subject + 0xCE);
    }

    internal static ushort SetSubjectShort206(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xCE), Value, 0, 3, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectShort208(CTListSubject* subject, short Value, int bGenExcept)
    {
        return jfr(subject, (short*)((byte*)subject + 0xD0), Value, 0, 5, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectInt232(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfw(subject, (int*)((byte*)subject + 0xE8), Value, 0, 32767, 5, bGenExcept, 0);
    }

    internal static ushort SetSubjectInt236(CTListSubject* subject, int Value, int bGenExcept)
    {
        return jfw(subject, (int*)((byte*)subject + 0xEC), Value, 0, 32767, 5, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture288(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        // Picture slots are four bytes apart, from 0x120 to 0x144, and each setter passes its slot
        // and hpicValue to jfs. Only offsets 312, 320 and 324 pass a non-zero last constant.
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x120), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture292(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x124), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture296(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x128), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture300(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x12C), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture304(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x130), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture308(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x134), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture316(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x13C), hpicValue, 1, bGenExcept, 0);
    }

    internal static ushort SetSubjectPicture324(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x144), hpicValue, 1, bGenExcept, 3);
    }

    internal static ushort SetSubjectPicture312(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x138), hpicValue, 1, bGenExcept, 7);
    }

    internal static ushort SetSubjectPicture320(CTListSubject* subject, CPictureX* hpicValue, int bGenExcept)
    {
        return jfs(subject, (CPictureWrapperX*)((byte*)subject + 0x140), hpicValue, 1, bGenExcept, 3);
    }

    internal static CLevelDefs* GetLevelDefs(TTList* tlist)
    {
        // Reads the CLevelDefs pointer stored at tlist+0x7B4.
        return *(CLevelDefs**)((byte*)tlist + 0x7B4);
    }

    internal static int GetTreeItemChild(CTreeItem* item, int lOrder)
    {
        // The child holder sits at item+0x2C. If its first int is zero, 0 is returned without
        // calling fwd or icz; otherwise icz looks up lOrder in what fwd returns.
        CTreeItem* children = (CTreeItem*)((byte*)item + 0x2C);
        bool hasChildren = *(int*)children != 0;
        int result;
        if (hasChildren)
        {
            result = icz(fwd((ck*)children), lOrder);
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static int GetItemValue(TTList* tlist, int nIndex)
    {
        // Converts nIndex to an item with ixb, then calls the GetItemValue overload that takes
        // that item.
        return GetItemValue(tlist, ixb(tlist, nIndex));
    }

    internal static ushort SelectItem(TTList* tlist, int nIndex, int bSelect)
    {
        // Same pattern using iwx: index to item, then the item-based SelectItem overload supplies
        // the status.
        CTreeItem* item = iwx(tlist, nIndex);
        return SelectItem(tlist, item, bSelect);
    }

    internal static int GetTreeItemNumber(TTList* tlist, CTreeItem* pTreeItem)
    {
        int result;
        // A null item gives 0 without calling kix, so callers cannot tell a null item from an item
        // whose kix result is 0.
        if (pTreeItem != null)
        {
            result = kix(pTreeItem);
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static void AddGridConnectorSink(CTListGrid* grid, CGridConnectorSink* sink)
    {
        // The sink is registered in the holder at grid+0x9C before its(grid) is called, so its
        // runs with the new sink already in place.
        icn((CSinkHolder*)((byte*)grid + 0x9C), (CSink*)sink);
        its(grid);
    }

    internal static CTransformCoords* ConstructTransformCoords(CTransformCoords* coords, HDC__* hdc)
    {
        // Sets up storage supplied by the caller in place through knd, then returns the same
        // pointer, as a constructor would.
        knd(coords, hdc);
        return coords;
    }

    internal static void DestroyWrapper(bz* wrapper)
    {
        han((bw*)wrapper);
    }

    internal static void DetectLegacyWindows()
    {
        // GetVersion puts the major version in the low byte and the minor version in the next
        // byte, and sets the top bit on non-NT platforms. The low word therefore equals 4 only for
        // version 4.0 and 3 only for 3.0. Since && binds tighter than ||, bni becomes 1 for a
        // non-NT 4.0 system or an NT 3.0 system, and 0 for anything else.
        if ((GetVersion() & 0x80000000u) != 0u && (ushort)GetVersion() == 4 || (GetVersion() & 0x80000000u) == 0u && (ushort)GetVersion() == 3)
        {
            bni = 1;
        }
        else
        {
            bni = 0;
        }
    }

    internal static WELRONEX.TList.CSaveMSOutline* ConstructSaveMSOutline(WELRONEX.TList.CSaveMSOutline* outline, TTList* pTList)
    {
        *(TTList**)((byte*)outline + 4) = pTList;
        // Stores pTList at offset 4 and copies the list's int at +0x6C into offset 0. If that int
        // was non-zero it is then zeroed in the list, so the earlier value remains only in the
        // outline's first field.
        int saved = *(int*)((byte*)pTList + 0x6C);
        *(int*)outline = saved;
        if (saved != 0)
        {
            *(int*)((byte*)pTList + 0x6C) = 0;
        }
        return outline;
    }

    internal static void AddParentSink(CEdObjBase* obj, CEdObjectChangeSink* pParentSink)
    {
        // Adds pParentSink to the sink holder located at obj+4.
        icn((CSinkHolder*)((byte*)obj + 4), (CSink*)pParentSink);
    }

    internal static CPictureWrapperX* GetChkPic0(CChkPics* pics)
    {
        // CChkPics is six picture wrappers four bytes apart, at offsets 0 to 0x14, and slot 0 is
        // the CChkPics address itself. Each getter returns its slot; if eir reports non-zero for
        // that slot, ezl is first called on it with the slot's id.
        if (eir((CPictureWrapperX*)pics) != 0)
        {
            ezl(pics, (CPictureWrapperX*)pics, 219);
        }
        return (CPictureWrapperX*)pics;
    }

    internal static CPictureWrapperX* GetChkPic1(CChkPics* pics)
    {
        // Slot at +4, filled with id 220.
        CChkPics* slot = (CChkPics*)((byte*)pics + 4);
        if (eir((CPictureWrapperX*)slot) != 0)
        {
            ezl(pics, (CPictureWrapperX*)slot, 220);
        }
        return (CPictureWrapperX*)slot;
    }

    internal static CPictureWrapperX* GetChkPic2(CChkPics* pics)
    {
        CChkPics* slot = (CChkPics*)((byte*)pics + 8);
        if (eir((CPictureWrapperX*)slot) != 0)
        {
            ezl(pics, (CPictureWrapperX*)slot, 221);
        }
        return (CPictureWrapperX*)slot;
    }

    internal static CPictureWrapperX* GetChkPic3(CChkPics* pics)
    {
        CChkPics* slot = (CChkPics*)((byte*)pics + 0xC);
        if (eir((CPictureWrapperX*)slot) != 0)
        {
            ezl(pics, (CPictureWrapperX*)slot, 240);
        }
        return (CPictureWrapperX*)slot;
    }

    internal static CPictureWrapperX* GetChkPic4(CChkPics* pics)
    {
        // Slots 4 and 5 use ids 243 and 242, which are not in ascending order, so keep each id
        // paired with its slot when editing.
        CChkPics* slot = (CChkPics*)((byte*)pics + 0x10);
        if (eir((CPictureWrapperX*)slot) != 0)
        {
            ezl(pics, (CPictureWrapperX*)slot, 243);
        }
        return (CPictureWrapperX*)slot;
    }

    internal static CPictureWrapperX* GetChkPic5(CChkPics* pics)
    {
        CChkPics* slot = (CChkPics*)((byte*)pics + 0x14);
        if (eir((CPictureWrapperX*)slot) != 0)
        {
            ezl(pics, (CPictureWrapperX*)slot, 242);
        }
        return (CPictureWrapperX*)slot;
    }

    internal static void AssignCheckbox(CEdObjCheckbox* checkbox, CEdObjCheckbox* pObj)
    {
        // Copies every checkbox setting from pObj: kind, mode, the three picture slots, the three
        // data variants and the appearance. A null source or assigning an object to itself changes
        // nothing.
        if (pObj != null && checkbox != pObj)
        {
            // Both objects keep their settings behind a dq at +0x14, reached through evy. The
            // layout is kind at +0, mode at +4, pictures at +8, +0xC and +0x10, 16-byte variants
            // at +0x18, +0x28 and +0x38, and appearance at +0x48.
            dq* source = (dq*)((byte*)pObj + 0x14);
            int kind = *(int*)evy(source);
            dq* target = (dq*)((byte*)checkbox + 0x14);
            *(int*)evy(target) = kind;
            int mode = *(int*)((byte*)evy(source) + 4);
            *(int*)((byte*)evy(target) + 4) = mode;
            // Pictures are taken from pObj's hbn, hbp and hbr accessors, not by reading its slots,
            // and go into slots +8, +0xC and +0x10 in that order.
            hmk((CPictureWrapperX*)((byte*)evy(target) + 8), hbn(pObj));
            hmk((CPictureWrapperX*)((byte*)evy(target) + 0xC), hbp(pObj));
            hmk((CPictureWrapperX*)((byte*)evy(target) + 0x10), hbr(pObj));
            CVariant* checkedData = (CVariant*)((byte*)evy(source) + 0x18);
            // The variants are copied through fha rather than by copying bytes.
            fha((CVariant*)((byte*)evy(target) + 0x18), checkedData);
            CVariant* uncheckedData = (CVariant*)((byte*)evy(source) + 0x28);
            fha((CVariant*)((byte*)evy(target) + 0x28), uncheckedData);
            CVariant* grayedData = (CVariant*)((byte*)evy(source) + 0x38);
            fha((CVariant*)((byte*)evy(target) + 0x38), grayedData);
            int appearance = *(int*)((byte*)evy(source) + 0x48);
            *(int*)((byte*)evy(target) + 0x48) = appearance;
        }
    }

    internal static void SetCheckboxCheckedPicture(CEdObjCheckbox* checkbox, CPictureX* pPictX)
    {
        // The checked, unchecked and grayed picture setters store through hmn into +8, +0xC and
        // +0x10 of the evy data respectively, then call grw to notify.
        hmn((CPictureWrapperX*)((byte*)evy((dq*)((byte*)checkbox + 0x14)) + 8), pPictX);
        grw((CEdObjectChangeSinkHolder*)checkbox);
    }

    internal static void SetCheckboxUncheckedPicture(CEdObjCheckbox* checkbox, CPictureX* pPictX)
    {
        hmn((CPictureWrapperX*)((byte*)evy((dq*)((byte*)checkbox + 0x14)) + 0xC), pPictX);
        grw((CEdObjectChangeSinkHolder*)checkbox);
    }

    internal static void SetCheckboxGrayedPicture(CEdObjCheckbox* checkbox, CPictureX* pPictX)
    {
        hmn((CPictureWrapperX*)((byte*)evy((dq*)((byte*)checkbox + 0x14)) + 0x10), pPictX);
        grw((CEdObjectChangeSinkHolder*)checkbox);
    }

    internal static void SetCheckboxAppearance(CEdObjCheckbox* checkbox, int sAppearance)
    {
        dq* data = (dq*)((byte*)checkbox + 0x14);
        // When sAppearance equals the stored value, nothing changes and grw is not called.
        if (*(int*)((byte*)evy(data) + 0x48) != sAppearance)
        {
            // For appearance 2, the three picture slots are refilled from the checkbox's own hbn,
            // hbp and hbr. This happens before the new value is stored, so those calls still find
            // the old appearance at +0x48.
            if (sAppearance == 2)
            {
                hmk((CPictureWrapperX*)((byte*)evy(data) + 8), hbn(checkbox));
                hmk((CPictureWrapperX*)((byte*)evy(data) + 0xC), hbp(checkbox));
                hmk((CPictureWrapperX*)((byte*)evy(data) + 0x10), hbr(checkbox));
            }
            *(int*)((byte*)evy(data) + 0x48) = sAppearance;
            grw((CEdObjectChangeSinkHolder*)checkbox);
        }
    }

    internal static int GetCheckboxState(CEdObjCheckbox* checkbox, [MarshalAs(UnmanagedType.U1)] bool bDataExist, CVariant* vData)
    {
        // Without data the state is 0. For kind 0, a non-zero ksv against the +0x18 variant gives
        // 1, otherwise 0. Any kind other than 0 or 1 gives 3.
        if (!bDataExist)
        {
            return 0;
        }
        dq* data = (dq*)((byte*)checkbox + 0x14);
        int kind = *(int*)evy(data);
        switch (kind)
        {
            case 0:
                if (ksv((CVariant*)((byte*)evy(data) + 0x18), vData, 0) != 0)
                {
                    return 1;
                }
                return 0;
            // For kind 1, a zero ksv against +0x18 gives 0; otherwise ksv against +0x28 decides
            // between 2 (non-zero) and 1. Example: ksv(+0x18) returning 5 and ksv(+0x28) returning
            // 0 gives 1, while two non-zero results give 2.
            case 1:
                if (ksv((CVariant*)((byte*)evy(data) + 0x18), vData, 0) == 0)
                {
                    return 0;
                }
                if (ksv((CVariant*)((byte*)evy(data) + 0x28), vData, 0) != 0)
                {
                    return 2;
                }
                return 1;
        }
        return 3;
    }

    internal static CPictureX* GetCheckboxStatePicture(CEdObjCheckbox* checkbox, int state)
    {
        // State 0 maps to hbp, 1 to hbn and 2 to hbr. Any other state, including the 3 that
        // GetCheckboxState can return, gives null.
        switch (state)
        {
            case 0:
                return hbp(checkbox);
            case 1:
                return hbn(checkbox);
            case 2:
                return hbr(checkbox);
        }
        return null;
    }

    internal static CVariant* GetCheckboxStateData(CEdObjCheckbox* checkbox, int eState, CVariant* vUndefData)
    {
        // State 0 returns the +0x18 variant and state 1 the +0x28 variant. State 2 returns the
        // +0x38 variant only when kind is non-zero. Kind 0 with state 2, or any other state, hands
        // back vUndefData, so callers get their own default pointer back.
        switch (eState)
        {
            case 0:
                return (CVariant*)((byte*)evy((dq*)((byte*)checkbox + 0x14)) + 0x18);
            case 1:
                return (CVariant*)((byte*)evy((dq*)((byte*)checkbox + 0x14)) + 0x28);
            case 2:
                dq* data = (dq*)((byte*)checkbox + 0x14);
                if (*(int*)evy(data) == 0)
                {
                    return vUndefData;
                }
                return (CVariant*)((byte*)evy(data) + 0x38);
        }
        return vUndefData;
    }

    internal static int GetCheckboxStateIndex(CEdObjCheckbox* checkbox, int state)
    {
        // Under kind 0, state 0 maps to 1 and every other state to 0. Under other kinds, 0 maps to
        // 1, 1 to 2 and anything else to 0. Example: state 1 gives 0 under kind 0 but 2 under kind
        // 1.
        if (*(int*)evy((dq*)((byte*)checkbox + 0x14)) == 0)
        {
            if (state != 0)
            {
                return 0;
            }
            return 1;
        }
        switch (state)
        {
            case 0:
                return 1;
            case 1:
                return 2;
        }
        return 0;
    }

    internal static void DeleteCheckData(dq* holder)
    {
        // Reads the CChkData pointer from the holder. When it is non-null, hbh is called on it
        // before delete frees it.
        CChkData* data = *(CChkData**)holder;
        if (data != null)
        {
            hbh(data);
            delete(data);
        }
    }

    internal static uint ComboItemsSinkAddRef(CEdObjCombobox.XComboItemsSink* sink)
    {
        // The combobox's embedded items sink keeps no reference count: AddRef and Release both
        // return 0, and Status returns 0.
        return 0u;
    }

    internal static uint ComboItemsSinkRelease(CEdObjCombobox.XComboItemsSink* sink)
    {
        return 0u;
    }

    internal static int ComboItemsSinkStatus(CEdObjCombobox.XComboItemsSink* sink)
    {
        return 0;
    }

    internal static void ComboItemsSinkOnChange(CEdObjCombobox.XComboItemsSink* sink)
    {
        // The sink sits 0x3C bytes into its CEdObjCombobox, so subtracting 0x3C gives the owner,
        // which grw then notifies. Moving the sink within the object would break this.
        grw((CEdObjectChangeSinkHolder*)((byte*)sink - 0x3C));
    }

    internal static void ComboItemsSinkDestroy(CEdObjCombobox.XComboItemsSink* sink)
    {
        // Forwards to DestroyComboItemsSink, which passes the sink as a CUnknown to kps.
        DestroyComboItemsSink((CEdObjComboItemsSink*)sink);
    }

    internal static void DestroyComboItemsSink(CEdObjComboItemsSink* sink)
    {
        kps((CUnknown*)sink);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SaveCombobox(CEdObjCombobox* combobox, TStream* rStream)
    {
        // Writes six ints through the stream handle at rStream+4: the field at +0xC, a literal 0,
        // then the fields at +0x10, +0x14, +0x18 and +0x1C. Any reader of this format must take
        // the values in this same order.
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combobox + 0xC));
        eje(*(int*)((byte*)rStream + 4), 0);
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combobox + 0x10));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combobox + 0x14));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combobox + 0x18));
        eje(*(int*)((byte*)rStream + 4), *(int*)((byte*)combobox + 0x1C));
        // hgq is called with the value at +0x30, then igu with the size limits at +0x20. Because
        // of &&, igu is skipped when hgq returns false, and that false becomes the result.
        return hgq(*(int*)((byte*)combobox + 0x30), rStream) &&
            igu((CSizeLimits*)((byte*)combobox + 0x20), rStream);
    }

    internal static void SetComboboxStyle(CEdObjCombobox* combobox, int newStyle)
    {
        *(int*)((byte*)combobox + 0x14) = newStyle;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong32(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x20) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong24(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x18) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong28(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x1C) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong40(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x28) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong44(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x2C) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong48(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x30) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong52(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x34) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static void SetComboboxLong36(CEdObjCombobox* combobox, int lNewVal)
    {
        *(int*)((byte*)combobox + 0x24) = lNewVal;
        grw((CEdObjectChangeSinkHolder*)combobox);
    }

    internal static uint ComboItemAddRef(CEdObjComboItem* item)
    {
        *(int*)((byte*)item + 0x1C) = *(int*)((byte*)item + 0x1C) + 1;
        return (uint)(*(int*)((byte*)item + 0x1C));
    }

    internal static void AssignComboItem(CEdObjComboItem* item, CEdObjComboItem* pObj)
    {
        // Skips a null source and assignment to itself. Otherwise it copies the value variant with
        // fha and the attribute block at +0x18 with krk.
        if (pObj != null && item != pObj)
        {
            fha((CVariant*)((byte*)item + 8), GetComboItemValue(pObj));
            krk(*(int*)((byte*)item + 0x18), *(int*)((byte*)pObj + 0x18));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LoadComboItem(CEdObjComboItem* item, TStream* rStream)
    {
        // Reads the value variant and then the attribute block, the same order SaveComboItem
        // writes them. Both methods return true unconditionally.
        egn(rStream, (CVariant*)((byte*)item + 8));
        egn(rStream, *(int*)((byte*)item + 0x18));
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SaveComboItem(CEdObjComboItem* item, TStream* rStream)
    {
        ego(rStream, (CVariant*)((byte*)item + 8));
        ego(rStream, (CVariant*)*(int*)((byte*)item + 0x18));
        return true;
    }

    internal static void RemoveComboItemAttributes(CEdObjComboItem* item, CAttribute* pAttribute1, CAttribute* pAttribute2)
    {
        uint attributes = (uint)(*(int*)((byte*)item + 0x18));
        // A zero attribute block means there is nothing to remove, and hdo is not called.
        // Otherwise pAttribute1 is removed, pAttribute2 as well if it is non-null, and hdo(item,
        // 0) follows.
        if (attributes != 0u)
        {
            kre((CValues*)attributes, pAttribute1);
            if (pAttribute2 != null)
            {
                kre((CValues*)*(int*)((byte*)item + 0x18), pAttribute2);
            }
            hdo(item, 0);
        }
    }

    internal static void SetComboItemValue(CEdObjComboItem* item, CVariant* vCellValue)
    {
        // Stores the value with fha, then calls hdo(item, 1); RemoveComboItemAttributes passes 0
        // here instead.
        fha((CVariant*)((byte*)item + 8), vCellValue);
        hdo(item, 1);
    }

    internal static CVariant* GetComboItemValue(CEdObjComboItem* item)
    {
        return (CVariant*)((byte*)item + 8);
    }

    internal static void GetComboItemDisplay(CEdObjComboItem* item, CVariant* vDisplay)
    {
        hdp(item, cgn, vDisplay);
    }

    internal static void SetComboItemDisplay(CEdObjComboItem* item, CVariant* vDisplayValue)
    {
        ushort variantType = *(ushort*)vDisplayValue;
        // A display variant whose type tag is 0 or 10 (VT_EMPTY or VT_ERROR in the OLE VARIANT
        // layout) clears the cgn and cgh attributes instead of being stored. Any other type is
        // stored under cgn, together with cgh and 1, through hdq.
        if (variantType == 10 || variantType == 0)
        {
            RemoveComboItemAttributes(item, cgn, cgh);
        }
        else
        {
            hdq(item, cgn, vDisplayValue, cgh, 1);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasComboItemDisplayFlag(CEdObjComboItem* item, CVariant* vDisplay)
    {
        // True only when hdp with the cgh key returns exactly 1.
        return hdp(item, cgh, vDisplay) == 1;
    }

    internal static CPictureX* GetComboItemPicture(CEdObjComboItem* item)
    {
        // Pictures are read and written by attribute key through hds and hdt, using cfq for the
        // first picture and cfp for the second.
        return hds(item, cfq);
    }

    internal static void SetComboItemPicture(CEdObjComboItem* item, CPictureX* pPictX)
    {
        hdt(item, cfq, pPictX);
    }

    internal static CPictureX* GetComboItemSecondPicture(CEdObjComboItem* item)
    {
        return hds(item, cfp);
    }

    internal static void SetComboItemSecondPicture(CEdObjComboItem* item, CPictureX* pPictX)
    {
        hdt(item, cfp, pPictX);
    }

    internal static uint GetComboItemUIntAttribute1(CEdObjComboItem* item)
    {
        // Numeric attributes go through hdu and hdv by key. Some setters pass a second attribute
        // (cey, cex, ceo, cen) and the others pass null.
        return hdu(item, cgr);
    }

    internal static void SetComboItemUIntAttribute1(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cgr, cey);
    }

    internal static uint GetComboItemUIntAttribute2(CEdObjComboItem* item)
    {
        return hdu(item, cgs);
    }

    internal static void SetComboItemUIntAttribute2(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cgs, null);
    }

    internal static uint GetComboItemUIntAttribute3(CEdObjComboItem* item)
    {
        return hdu(item, cgp);
    }

    internal static void SetComboItemUIntAttribute3(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cgp, null);
    }

    internal static uint GetComboItemUIntAttribute4(CEdObjComboItem* item)
    {
        return hdu(item, cgq);
    }

    internal static void SetComboItemUIntAttribute4(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cgq, null);
    }

    internal static short GetComboItemShortAttribute1(CEdObjComboItem* item)
    {
        // hdw's result is narrowed to short. The getter passes -1 with the key, and the matching
        // setter passes the same -1 to hdx, along with cew or cep for attributes 4 and 5.
        return (short)hdw(item, cfo, -1);
    }

    internal static void SetComboItemShortAttribute1(CEdObjComboItem* item, short newValue)
    {
        hdx(item, newValue, -1, cfo, null);
    }

    internal static short GetComboItemShortAttribute2(CEdObjComboItem* item)
    {
        return (short)hdw(item, cgl, -1);
    }

    internal static void SetComboItemShortAttribute2(CEdObjComboItem* item, short newValue)
    {
        hdx(item, newValue, -1, cgl, null);
    }

    internal static short GetComboItemShortAttribute3(CEdObjComboItem* item)
    {
        return (short)hdw(item, cgi, -1);
    }

    internal static void SetComboItemShortAttribute3(CEdObjComboItem* item, short newValue)
    {
        hdx(item, newValue, -1, cgi, null);
    }

    internal static short GetComboItemShortAttribute4(CEdObjComboItem* item)
    {
        return (short)hdw(item, cfx, -1);
    }

    internal static void SetComboItemShortAttribute4(CEdObjComboItem* item, short newValue)
    {
        hdx(item, newValue, -1, cfx, cew);
    }

    internal static uint GetComboItemUIntAttribute5(CEdObjComboItem* item)
    {
        return hdu(item, cfu);
    }

    internal static void SetComboItemUIntAttribute5(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cfu, cex);
    }

    internal static short GetComboItemShortAttribute5(CEdObjComboItem* item)
    {
        return (short)hdw(item, ces, -1);
    }

    internal static void SetComboItemShortAttribute5(CEdObjComboItem* item, short newValue)
    {
        hdx(item, newValue, -1, ces, cep);
    }

    internal static uint GetComboItemUIntAttribute6(CEdObjComboItem* item)
    {
        return hdu(item, cer);
    }

    internal static void SetComboItemUIntAttribute6(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, cer, ceo);
    }

    internal static uint GetComboItemUIntAttribute7(CEdObjComboItem* item)
    {
        return hdu(item, ceq);
    }

    internal static void SetComboItemUIntAttribute7(CEdObjComboItem* item, uint nNewValue)
    {
        hdv(item, nNewValue, ceq, cen);
    }

    internal static uint ComboItemsAddRef(CEdObjComboItems* items)
    {
        *(int*)((byte*)items + 8) = *(int*)((byte*)items + 8) + 1;
        return (uint)(*(int*)((byte*)items + 8));
    }

    internal static uint ComboItemSinkAddRef(CEdObjComboItems.XComboItemSink* sink)
    {
        // Like the combobox sink, this embedded sink ignores AddRef and Release and reports status
        // 0.
        return 0u;
    }

    internal static uint ComboItemSinkRelease(CEdObjComboItems.XComboItemSink* sink)
    {
        return 0u;
    }

    internal static int ComboItemSinkStatus(CEdObjComboItems.XComboItemSink* sink)
    {
        return 0;
    }

    internal static void ComboItemSinkOnChange(CEdObjComboItems.XComboItemSink* sink)
    {
        // The sink sits 0xC bytes into CEdObjComboItems; stepping back that far gives the
        // collection, which is passed to hgn.
        hgn((CEdObjComboItems*)((byte*)sink - 0xC));
    }

    internal static CVariant* GetComboItemKey(CComboItems* items, CEdObjComboItem* pEntry)
    {
        // An entry's lookup key is its value variant at +8; the items argument is not used.
        return GetComboItemValue(pEntry);
    }

    internal static int CompareComboItemKeys(CComboItems* items, CVariant* pKey1, CVariant* pKey2)
    {
        // Compares keys with ksv, passing the flag 0x1000000 where the checkbox code passes 0.
        return ksv(pKey1, pKey2, 0x1000000);
    }
}
