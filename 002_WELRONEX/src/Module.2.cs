internal unsafe partial class Module
{
    /// <summary>
    /// Reports true for every cell and ignores its argument; the U1 attribute makes the result
    /// cross to native callers as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool cnj(CTxtAndPicCell* a)
    {
        return true;
    }
    /// <summary>
    /// Reports false for every cell and ignores its argument, with the same single-byte return as
    /// cnj.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool cnk(CTxtAndPicCell* a)
    {
        return false;
    }
    /// <summary>
    /// The four getters read adjacent four-byte slots at byte offsets 270, 274, 278 and 282 of the
    /// cell. The setters write the same slots: cnq goes with cnm (270), cns with cno (274), cnp
    /// with cnl (278) and cnr with cnn (282).
    /// </summary>
    public static uint cnl(CTxtAndPicCell* a)
    {
        uint num = *((uint*)((byte*)a + 278));
        return num;
    }
    public static uint cnm(CTxtAndPicCell* a)
    {
        uint num = *((uint*)((byte*)a + 270));
        return num;
    }
    public static uint cnn(CTxtAndPicCell* a)
    {
        uint num = *((uint*)((byte*)a + 282));
        return num;
    }
    public static uint cno(CTxtAndPicCell* a)
    {
        uint num = *((uint*)((byte*)a + 274));
        return num;
    }
    /// <summary>
    /// Stores clr into the slot read by cnl, reinterpreting the unsigned value as int without
    /// changing its bits.
    /// </summary>
    public static void cnp(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 278)) = (int)clr;
    }
    public static void cnq(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 270)) = (int)clr;
    }
    public static void cnr(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 282)) = (int)clr;
    }
    public static void cns(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 274)) = (int)clr;
    }
    /// <summary>
    /// cnt and cnu write the slots at offsets 257 and 261, which no getter here reads back.
    /// </summary>
    public static void cnt(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 257)) = (int)clr;
    }
    public static void cnu(CTxtAndPicCell* a, uint clr)
    {
        *((int*)((byte*)a + 261)) = (int)clr;
    }
    /// <summary>
    /// Refreshes a cached handle at offset 253. Any previous nonzero value is first handed to cgz
    /// together with the font wrapper embedded at offset 200. A new value from dfk then overwrites
    /// the cache and is returned, so each call replaces the stored handle.
    /// </summary>
    public static HFONT__* cnv(CTxtAndPicCell* a)
    {
        int num = *((int*)((byte*)a + 253));
        if (num != 0)
        {
            cgz((CFontWrapperX*)((byte*)a + 200), num);
        }
        int num2 = dfk((CFontWrapperX*)((byte*)a + 200));
        *((int*)((byte*)a + 253)) = num2;
        return (HFONT__*)num2;
    }
    /// <summary>
    /// Both cnw overloads forward to cny and return the same pointer, so a call can be chained.
    /// </summary>
    public static ce* cnw(ce* a, IUnknown* pif)
    {
        cny((ca*)a, pif);
        return a;
    }
    public static ce* cnw(ce* a, ce* si)
    {
        cny((ca*)a, (ca*)si);
        return a;
    }
    /// <summary>
    /// Returns null when pAttribute is null or hjw finds no value for it. Otherwise hks converts
    /// the variant at offset 24 of the found value.
    /// </summary>
    public static CPictureX* cod(CCellDef* a, CAttribute* pAttribute)
    {
        CPictureX* result = null;
        if (pAttribute != (CAttribute*)0)
        {
            CValue* value = hjw((CValues*)a, pAttribute);
            if (value != (CValue*)0)
            {
                result = hks((CVariant*)((byte*)value + 24));
            }
        }
        return result;
    }
    /// <summary>
    /// Gives 1 when hjw finds a value for the attribute held in avg, and 0 otherwise.
    /// </summary>
    public static int cog(CCellDef* a)
    {
        return (hjw((CValues*)a, avg) != (CValue*)0) ? 1 : 0;
    }
    /// <summary>
    /// Writes lNum as a zero-terminated run of letters A to Z, so 0 gives A, 25 gives Z and 26
    /// gives AA. A negative lNum leaves only the terminator. The buffer must hold one char per
    /// letter plus the terminator.
    /// </summary>
    public static void GetCharNum(int lNum, ushort* lpszNumChar)
    {
        if (lNum < 0)
        {
            *((short*)lpszNumChar) = 0;
        }
        else
        {
            *((short*)lpszNumChar) = (short)(lNum % 26 + 65);
            // Letters are produced least significant first. For 27 the loop writes B and then A,
            // and MakeReverse receives "BA", which reads "AB" once reversed.
            ushort* ptr = lpszNumChar + 1;
            if (lNum >= 26)
            {
                do
                {
                    // Subtracting 1 after each division leaves no zero digit. For 702 this writes
                    // A (702 % 26 = 0), then 26 gives A, then 0 gives A, so the result is AAA. For
                    // 701 it writes Z and then 25 gives Z, so the result is ZZ.
                    lNum = lNum / 26 - 1;
                    *((short*)ptr) = (short)(lNum % 26 + 65);
                    ptr += 1;
                }
                while (lNum >= 26);
            }
            *((short*)ptr) = 0;
            MakeReverse(lpszNumChar);
        }
    }
    public static void coi(CSingleLockX* a)
    {
        fly(a);
    }
    /// <summary>
    /// Hands the rectangle embedded at offset 20 of the clipper back to cot along with the clipper
    /// itself.
    /// </summary>
    public static void cos(CClipper* a)
    {
        cot(a, (CRect*)((byte*)a + 20));
    }
    /// <summary>
    /// cox and coy pass the int stored at offset 4 of the stream to ccj or cck. Every write in this
    /// file reaches the stream through that field.
    /// </summary>
    public static void cox(TStream* a, byte* __unnamed000)
    {
        ccj(*((int*)((byte*)a + 4)), __unnamed000);
    }
    public static void coy(TStream* a, byte __unnamed000)
    {
        cck(*((int*)((byte*)a + 4)), __unnamed000);
    }
    public static void cpg(CColDef.XDefaultCellSink* a)
    {
        cpl((CValuesSink*)a);
    }
    public static void cpi(CColDef.XCaptionSink* a)
    {
        buq((CValueSink*)a);
    }
    public static void cpl(CValuesSink* a)
    {
        hhx((CUnknown*)a);
    }
    public static void cpp(CColDef* a)
    {
        ieb((CSinkHolder*)((byte*)a + 8));
    }
    /// <summary>
    /// Passes the value at offset 16 to hio only when it is nonzero, so a zero field makes no call.
    /// </summary>
    public static void cpu(CColDef* a)
    {
        uint num = *((uint*)((byte*)a + 16));
        if (num != 0)
        {
            hio(num);
        }
    }
    public static int cqd(CColDef.XDefaultCellSink* a)
    {
        return 0;
    }
    public static void cqf(CColDef.XDefaultCellSink* a, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
    {
    }
    public static int cqj(CColDef.XCaptionSink* a)
    {
        return 0;
    }
    /// <summary>
    /// Serializes a column definition in a fixed order that a reader must follow. First comes a
    /// presence byte for the field at 12, then that field only if it is nonzero. The field at 16 is
    /// written the same way. The field at 20 is always written, then the int at 24.
    /// </summary>
    public static void bzw(TStream* Stream, CColDef* ColDef)
    {
        int num = (*((int*)((byte*)ColDef + 12)) != 0) ? 1 : 0;
        cck(*((int*)((byte*)Stream + 4)), (byte)num);
        if (num != 0)
        {
            bzw(Stream, *((int*)((byte*)ColDef + 12)));
        }
        int num2 = (*((int*)((byte*)ColDef + 16)) != 0) ? 1 : 0;
        cck(*((int*)((byte*)Stream + 4)), (byte)num2);
        if (num2 != 0)
        {
            bzw(Stream, *((int*)((byte*)ColDef + 16)));
        }
        bzw(Stream, *((int*)((byte*)ColDef + 20)));
        cck(*((int*)((byte*)Stream + 4)), *((int*)((byte*)ColDef + 24)));
        // Only the low eight bits of the int at offset 28 reach the stream. A value of 300, for
        // example, is stored as 44.
        cck(*((int*)((byte*)Stream + 4)), (byte)*((int*)((byte*)ColDef + 28)));
    }
    public static void cqs(CColDefs.XColDefSink* a)
    {
        cqv((CColDefSink*)a);
    }
    public static void cqv(CColDefSink* a)
    {
        hhx((CUnknown*)a);
    }
    public static void cqy(CColDefs* a)
    {
        // The sink holder for the collection sits at byte offset 50, unlike the one at offset 8 in
        // a single column definition.
        ieb((CSinkHolder*)((byte*)a + 50));
    }
    public static void crb(CColDefs* a, int lIndex)
    {
        dfb((CFlexCollection*)a, lIndex, 1);
    }
    /// <summary>
    /// Scans every slot up to the count at offset 14 and compares the field at offset 20 of each
    /// non-null entry with the attribute pointer. There is no early exit, so when several entries
    /// match, the last one wins. A null attribute or no match returns null.
    /// </summary>
    public static CColDef* crd(CColDefs* a, CAttribute* pAttribute)
    {
        CColDef* result = null;
        if (pAttribute != (CAttribute*)0)
        {
            for (int i = 0; i < *((int*)((byte*)a + 14)); i++)
            {
                if (dfc((CFlexCollection*)a, i) != null)
                {
                    uint num = *((uint*)((byte*)dfc((CFlexCollection*)a, i) + 20));
                    if (num == (uint)pAttribute)
                    {
                        result = (CColDef*)dfc((CFlexCollection*)a, i);
                    }
                }
            }
        }
        return result;
    }
    public static int crh(CColDefs.XColDefSink* a)
    {
        return 0;
    }
    /// <summary>
    /// Writes the entry count first, then for each index the index itself, a presence byte and, if
    /// the entry is non-null, the entry. With a count of zero or less, only the count is written.
    /// </summary>
    public static void bzw(TStream* Stream, CColDefs* ColDefs)
    {
        int num = *((int*)((byte*)ColDefs + 14));
        cck(*((int*)((byte*)Stream + 4)), num);
        int lIndex = 0;
        if (0 < num)
        {
            // The loop ends as soon as bzu reports nonzero for the stream, even if fewer than num
            // entries have been written.
            while (bzu(Stream) == 0)
            {
                cck(*((int*)((byte*)Stream + 4)), lIndex);
                CColDef* ptr = (CColDef*)dfc((CFlexCollection*)ColDefs, lIndex);
                int num2 = (ptr != (CColDef*)0) ? 1 : 0;
                cck(*((int*)((byte*)Stream + 4)), (byte)num2);
                if (num2 != 0)
                {
                    bzw(Stream, ptr);
                }
                lIndex++;
                if (lIndex >= num)
                {
                    return;
                }
            }
        }
    }
    public static void crr(TCollection* a)
    {
        cry(a);
        cru(a);
    }
    /// <summary>
    /// Returns 0 without calling csb when the array pointer at offset 4 is zero. Otherwise it
    /// passes the count at offset 8 to csb and truncates the result to 16 bits.
    /// </summary>
    public static ushort cru(TCollection* a)
    {
        int num = (*((int*)((byte*)a + 4)) == 0) ? 0 : csb(a, *((uint*)((byte*)a + 8)));
        return (ushort)num;
    }
    /// <summary>
    /// Removes the slot at the given index from an array of four-byte entries, with the base at
    /// offset 4 and the count at offset 8. It returns 0 on success and 20004 when the index is
    /// negative or not below the count. The entry itself is not deleted here.
    /// </summary>
    public static ushort crv(TCollection* a, int __unnamed000)
    {
        if (__unnamed000 >= 0)
        {
            int num = *((int*)((byte*)a + 8));
            if (__unnamed000 < num)
            {
                int num2 = num - 1;
                *((int*)((byte*)a + 8)) = num2;
                if (num2 != __unnamed000)
                {
                    // With a count of 5 and index 1, the new count is 4. The move targets base+4
                    // from base+8 for (4-1)*4 = 12 bytes, which shifts entries 2 to 4 down by one.
                    // Removing the last slot only lowers the count.
                    int __destination0 = __unnamed000 * 4 + *((int*)((byte*)a + 4));
                    memmove((void*)__destination0, (void*)(__destination0 + 4), (uint)((num2 - __unnamed000 << 2) + 0));
                }
                return 0;
            }
        }
        return 20004;
    }
    public static void crz(TCollection* a, void* __unnamed000)
    {
        delete(__unnamed000);
    }
    /// <summary>
    /// Allocates room for __unnamed000 four-byte pointers, since shifting left by 2 multiplies by
    /// four. csd releases such a block.
    /// </summary>
    public static void** csc(TCollection* a, uint __unnamed000)
    {
        return (void**)ihh(__unnamed000 << 2);
    }
    public static void csd(TCollection* a, void** __unnamed000)
    {
        delete((void*)__unnamed000);
    }
    public static void cse()
    {
        // Caches the result of CheckPaletteDevice in the global g_bPaletteDevice; it is not
        // recomputed until cse runs again.
        g_bPaletteDevice = CheckPaletteDevice();
    }
    /// <summary>
    /// Returns 1 at once when the top bit of the color value is set, without querying the device.
    /// Otherwise it returns 1 only if GetNearestColor on the device handle at offset 8 returns
    /// exactly the same value.
    /// </summary>
    public static int IsPureColor(uint clrColor, CDCX* dc)
    {
        int result;
        if ((clrColor & 2147483648u) != 0u)
        {
            result = 1;
        }
        else
        {
            uint nearestColor = GetNearestColor(*((int*)((byte*)dc + 8)), clrColor);
            result = ((clrColor == nearestColor) ? 1 : 0);
        }
        return result;
    }
    /// <summary>
    /// Picks a comparison by flag. Bit 0x08000000 compares only the first lbstr2 chars, bit
    /// 0x04000000 searches for bstr2 inside bstr1, and otherwise both strings are compared in full.
    /// lbstr1 is used only by the search path.
    /// </summary>
    public static int CompareBSTRStrings(ushort* bstr1, int lbstr1, ushort* bstr2, int lbstr2, int lFlags)
    {
        int result;
        if ((lFlags & 134217728) != 0)
        {
            result = wcsncmp(bstr1, bstr2, (uint)lbstr2);
        }
        else if ((lFlags & 67108864) != 0)
        {
            result = strstrBSTR(bstr1, lbstr1, bstr2, lbstr2, lFlags);
        }
        else
        {
            result = wcscmp(bstr1, bstr2);
        }
        return result;
    }
    /// <summary>
    /// Returns -1 when bstr1 is shorter than bstr2, 0 when bstr2 occurs at some position in bstr1,
    /// and 1 otherwise.
    /// </summary>
    public static int strstrBSTR(ushort* bstr1, int lbstr1, ushort* bstr2, int lbstr2, int lFlags)
    {
        if (lbstr1 < lbstr2)
        {
            return -1;
        }
        // Clearing 0x04000000 and setting 0x08000000 makes each recursive CompareBSTRStrings call
        // a prefix check instead of another search, which stops endless recursion.
        lFlags = ((lFlags & -67108865) | 134217728);
        int num = 0;
        int num2 = lbstr1 - lbstr2;
        // Tries every start position from 0 to lbstr1-lbstr2. For "abcd" and "cd", positions 0 and
        // 1 fail and position 2 matches, so the result is 0.
        if (0 <= num2)
        {
            ushort* pch = bstr1;
            int nLength = lbstr1;
            do
            {
                if (CompareBSTRStrings(pch, nLength, bstr2, lbstr2, lFlags) == 0)
                {
                    return 0;
                }
                num++;
                nLength--;
                pch += 1;
            }
            while (num <= num2);
        }
        return 1;
    }
    /// <summary>
    /// Null pointers sort first: both null gives 0, only lp1 null gives -1 and only lp2 null gives
    /// 1. For non-null strings, the first flag that is set chooses the mode, tested in this order:
    /// prefix, substring, floating-point, numeric, case-insensitive. With none set, the strings are
    /// compared ordinally.
    /// </summary>
    public static int CompareStrings(ushort* lp1, ushort* lp2, int lFlags)
    {
        int result;
        if (lp1 == (ushort*)0)
        {
            result = ((lp2 == (ushort*)0) ? 0 : -1);
        }
        else if (lp2 == (ushort*)0)
        {
            result = 1;
        }
        else if ((lFlags & 134217728) != 0)
        {
            result = strcmpStartsWith(lp1, (int)wcslen(lp1), lp2, (int)wcslen(lp2), lFlags);
        }
        else if ((lFlags & 67108864) != 0)
        {
            result = strstrCS(lp1, lp2, lFlags);
        }
        else if ((lFlags & 536870912) != 0)
        {
            result = FloatNumCompareStrings(lp1, lp2, lFlags);
        }
        else if ((lFlags & 16777216) != 0)
        {
            result = NumCompareStrings(lp1, lp2, lFlags);
        }
        else if ((lFlags & 1) != 0)
        {
            // CompareStringW returns 1, 2 or 3 for less, equal or greater, so subtracting 2 yields
            // -1, 0 or 1. A return of 0 means the call failed, and _wcsicmp is used instead. Only
            // the bits of lFlags within the mask 200711 are passed as comparison flags.
            int num = CompareStringW(1024u, (uint)(lFlags & 200711), lp1, -1, lp2, -1);
            result = ((num != 0) ? (num - 2) : _wcsicmp(lp1, lp2));
        }
        else
        {
            result = wcscmp(lp1, lp2);
        }
        return result;
    }
    /// <summary>
    /// Returns -1 when lp1 is shorter than lp2. Otherwise only the first len2 chars of each string
    /// are compared, so "abcdef" against "abc" gives 0.
    /// </summary>
    public static int strcmpStartsWith(ushort* lp1, int len1, ushort* lp2, int len2, int lFlags)
    {
        if (len1 < len2)
        {
            return -1;
        }
        if ((lFlags & 1) != 0)
        {
            // The locale comparison limits both strings to len2 chars, and _wcsnicmp over the same
            // count is used when CompareStringW fails.
            int num = CompareStringW(1024u, (uint)(lFlags & 200711), lp1, len2, lp2, len2);
            return (num != 0) ? (num - 2) : _wcsnicmp(lp1, lp2, (uint)len2);
        }
        return wcsncmp(lp1, lp2, (uint)len2);
    }
    /// <summary>
    /// Like strstrBSTR, but lengths come from wcslen and each candidate position is checked with
    /// strcmpStartsWith. An empty lp2 returns 1 (not found) rather than matching at position 0.
    /// </summary>
    public static int strstrCS(ushort* lp1, ushort* lp2, int lFlags)
    {
        int num = (int)wcslen(lp1);
        int num2 = (int)wcslen(lp2);
        if (num < num2)
        {
            return -1;
        }
        if (num2 == 0)
        {
            return 1;
        }
        lFlags = ((lFlags & -67108865) | 134217728);
        int num3 = 0;
        int num4 = num - num2;
        if (0 <= num4)
        {
            // num5 holds the length of lp1 remaining from the current position. It shrinks as lp1
            // advances, so the length check inside strcmpStartsWith stays correct.
            int num5 = num;
            do
            {
                if (strcmpStartsWith(lp1, num5, lp2, num2, lFlags) == 0)
                {
                    return 0;
                }
                lp1 += 1;
                num3++;
                num5--;
            }
            while (num3 <= num4);
        }
        return 1;
    }
    /// <summary>
    /// Fills the native rectangle with edge coordinates (left, top, right, bottom) taken from the
    /// managed rectangle, and returns the same pointer.
    /// </summary>
    public static WELRONEX.TList.RectCvt* csg(WELRONEX.TList.RectCvt* a, ref System.Drawing.Rectangle rcNewData)
    {
        SetRect((tagRECT*)a, rcNewData.Left, rcNewData.Top, rcNewData.Right, rcNewData.Bottom);
        return a;
    }
    public static CRect* csh(WELRONEX.TList.RectCvt* a)
    {
        return (CRect*)a;
    }
    /// <summary>
    /// Converts stored edges, read as left, top, right and bottom at offsets 0, 4, 8 and 12, into
    /// position and size. Edges (10, 20, 110, 70) become x 10, y 20, width 100, height 50.
    /// </summary>
    public static System.Drawing.Rectangle* csi(WELRONEX.TList.RectCvt* a, System.Drawing.Rectangle* __result0)
    {
        System.Drawing.Rectangle rectangle = default(System.Drawing.Rectangle);
        int num = *((int*)((byte*)a + 4));
        int num2 = *((int*)a);
        rectangle = new System.Drawing.Rectangle(num2, num, *((int*)((byte*)a + 8)) - num2, *((int*)((byte*)a + 12)) - num);
        *__result0 = rectangle;
        return __result0;
    }
    /// <summary>
    /// Returns null for a null pointer; otherwise it copies a zero-terminated UTF-16 string into a
    /// managed string.
    /// </summary>
    public static string csj(ushort* pNativeStr)
    {
        string result = null;
        if (pNativeStr != (ushort*)0)
        {
            result = System.Runtime.InteropServices.Marshal.PtrToStringUni(new System.IntPtr(pNativeStr));
        }
        return result;
    }
    /// <summary>
    /// Copies the managed string into a temporary unmanaged buffer, hands it to ccu for the native
    /// string, then frees the buffer. A null string leaves strNative untouched. The result is 0 in
    /// every case.
    /// </summary>
    public static int csk(string pMGStr, ATL.d* strNative)
    {
        if (pMGStr != null)
        {
            System.IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pMGStr);
            ushort* ptr = (ushort*)p.ToPointer();
            ccu((ATL.ap*)strNative, ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(ptr));
        }
        return 0;
    }
    /// <summary>
    /// Returns null for a null pointer; otherwise it reads the string as a BSTR, taking its length
    /// from the BSTR length prefix.
    /// </summary>
    public static string csl(ushort* bstrSrc)
    {
        string result = null;
        if (bstrSrc != (ushort*)0)
        {
            result = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(new System.IntPtr(bstrSrc));
        }
        return result;
    }
    /// <summary>
    /// Allocates 16 bytes and builds a native picture from the image with euk. If euk throws, flag
    /// is still false, so the finally block deletes the raw block before the exception continues. A
    /// null image or a zero allocation gives null.
    /// </summary>
    public static CPictureX* csn(System.Drawing.Image pPictMG)
    {
        CPictureX* result = null;
        if (!(pPictMG == null))
        {
            int num = @new(16u);
            bool flag = false;
            CPictureX* result2;
            try
            {
                if (num != 0)
                {
                    result2 = euk(num, pPictMG);
                    flag = true;
                }
                else
                {
                    result2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete(num);
                }
            }
            result = result2;
        }
        return result;
    }
    public static System.Drawing.Image cso(CPictureX* pPictX)
    {
        System.Drawing.Image result = null;
        if (pPictX != (CPictureX*)0)
        {
            result = euo(pPictX);
        }
        return result;
    }
    /// <summary>
    /// The wrapper's first field holds the native picture pointer. When that field is zero, the
    /// result is null, the same as for a null wrapper.
    /// </summary>
    public static System.Drawing.Image csp(CPictureWrapperX* pPictWrapX)
    {
        System.Drawing.Image result = null;
        if (pPictWrapX != (CPictureWrapperX*)0)
        {
            int num = *((int*)pPictWrapX);
            if (num != 0)
            {
                result = euo((CPictureX*)num);
            }
        }
        return result;
    }
    /// <summary>
    /// Colors cross between native and managed code in OLE color form in both directions.
    /// </summary>
    public static System.Drawing.Color csq(uint clrNative)
    {
        return System.Drawing.ColorTranslator.FromOle((int)clrNative);
    }
    public static uint csr(System.Drawing.Color clrMG)
    {
        return (uint)System.Drawing.ColorTranslator.ToOle(clrMG);
    }
    /// <summary>
    /// Adds modifier keys from the shift mask: bit 1 adds Shift, bit 2 adds Control and bit 4 adds
    /// Alt. Key code 65 with mask 3 yields A plus Shift plus Control.
    /// </summary>
    public static System.Windows.Forms.Keys css(int iKeyCode, int iShift)
    {
        System.Windows.Forms.Keys num = (System.Windows.Forms.Keys)iKeyCode;
        if ((iShift & 1) != 0)
        {
            num = (System.Windows.Forms.Keys)(iKeyCode + (int)System.Windows.Forms.Keys.Shift);
        }
        if ((iShift & 2) != 0)
        {
            num += (int)System.Windows.Forms.Keys.Control;
        }
        if ((iShift & 4) != 0)
        {
            num += (int)System.Windows.Forms.Keys.Alt;
        }
        return num;
    }
    /// <summary>
    /// Reports a single button even when several bits are set. Later tests overwrite earlier ones,
    /// so Right beats Middle and Middle beats Left. Flags 3 give Right.
    /// </summary>
    public static System.Windows.Forms.MouseButtons cst(short iButtonFlags)
    {
        System.Windows.Forms.MouseButtons num = System.Windows.Forms.MouseButtons.None;
        if ((iButtonFlags & 1) != 0)
        {
            num = System.Windows.Forms.MouseButtons.Left;
        }
        if ((iButtonFlags & 16) != 0)
        {
            num = System.Windows.Forms.MouseButtons.Middle;
        }
        if ((iButtonFlags & 2) != 0)
        {
            num = System.Windows.Forms.MouseButtons.Right;
        }
        return num;
    }
    /// <summary>
    /// Destroys the window whose handle is stored at offset 4, if any, and clears the field in
    /// every case. It returns the DestroyWindow result, or 0 when there was no window.
    /// </summary>
    public static int cti(CDateTimeCtrlEx* a)
    {
        int result = 0;
        int num = *((int*)((byte*)a + 4));
        if (num != 0)
        {
            result = DestroyWindow(num);
        }
        *((int*)((byte*)a + 4)) = 0;
        return result;
    }
    /// <summary>
    /// Sends message 4104 to the control at offset 4. When that returns a window, dwStyle is added
    /// to that window's style at index -16, and ModifyWindowStyle receives flag 1 so the window is
    /// repositioned.
    /// </summary>
    public static void ctk(CDateTimeCtrlEx* a, uint dwStyle)
    {
        HWND__* ptr = (HWND__*)SendMessageW(*((int*)((byte*)a + 4)), 4104u, 0u, 0);
        if (ptr != (HWND__*)0)
        {
            ModifyWindowStyle(ptr, -16, 0u, dwStyle, 1u);
        }
    }
    public static int ctl(CDateTimeCtrlEx* a, ushort* pstrFormat)
    {
        return SendMessageW(*((int*)((byte*)a + 4)), 4146u, 0u, pstrFormat);
    }
    /// <summary>
    /// The new style is (old &amp; ~dwRemove) | dwAdd. Old 0x50 with remove 0x10 and add 0x08 gives
    /// 0x48. When the value would not change, nothing is written and 0 is returned.
    /// </summary>
    public static int ModifyWindowStyle(HWND__* hWnd, int nStyleOffset, uint dwRemove, uint dwAdd, uint nFlags)
    {
        uint num = (uint)GetWindowLongW(hWnd, nStyleOffset);
        uint num2 = (~dwRemove & num) | dwAdd;
        int result;
        if (num == num2)
        {
            result = 0;
        }
        else
        {
            SetWindowLongW(hWnd, nStyleOffset, (int)num2);
            if (nFlags != 0u)
            {
                // SetWindowPos is called only when the caller passes flags. It receives zero
                // position and size arguments, with bits 23 ORed into the caller's flags.
                SetWindowPos(hWnd, 0, 0, 0, 0, 0, nFlags | 23u);
            }
            result = 1;
        }
        return result;
    }
    public static int cty(CDialogX* a)
    {
        return 1;
    }
    /// <summary>
    /// Calls SelectObject with the device context at offset 4 and the object at offset 0.
    /// </summary>
    public static void cub(CSelectFont2HDC* a)
    {
        SelectObject(*((int*)((byte*)a + 4)), *((int*)a));
    }
    /// <summary>
    /// These CEditWnd handlers do nothing; they return 0 or have no body.
    /// </summary>
    public static int cuc(CEditWnd* a, HWND__* hwnd, uint nCtrlID)
    {
        return 0;
    }
    public static int cud(CEditWnd* a, HWND__* hwnd, uint nCtrlID)
    {
        return 0;
    }
    public static int cuf(CEditWnd* a, tagDRAWITEMSTRUCT* lpDIS, uint nCtrlID)
    {
        return 0;
    }
    public static int cug(CEditWnd* a, tagMEASUREITEMSTRUCT* lpMIS, uint nCtrlID)
    {
        return 0;
    }
    public static void cuh(CEditWnd* a, HWND__* hwnd)
    {
    }
    public static void cui(CEditWnd* a)
    {
    }
    public static void cuj(CEditWnd* a)
    {
    }
    /// <summary>
    /// Runs ddi first, then calls cup only when the byte flag at offset 112 or 114 is nonzero.
    /// </summary>
    public static void cun(CEditAutoResizeWnd* a)
    {
        ddi((CEditWnd*)a);
        if (*((byte*)a + 112) != 0 || *((byte*)a + 114) != 0)
        {
            cup(a);
        }
    }
    /// <summary>
    /// Applies the upper bound before the lower bound, so the lower bound wins when lMin &gt; lMax.
    /// cur(15, 0, 10) is 10, and cur(5, 8, 3) first drops to 3 and then rises to 8.
    /// </summary>
    public static int cur(int lV, int lMin, int lMax)
    {
        if (lV > lMax)
        {
            lV = lMax;
        }
        if (lV < lMin)
        {
            lV = lMin;
        }
        return lV;
    }
    public static void cux(s* a)
    {
        bxm((al*)a);
    }
    /// <summary>
    /// Wraps the object pointer stored at offset 26 of the notifier into the caller's result
    /// through cvi.
    /// </summary>
    public static cz* cuy(CEditNotify* a, cz* __result0)
    {
        int pObj = *((int*)((byte*)a + 26));
        cvi(__result0, (de*)pObj);
        return __result0;
    }
    public static void cuz(cz* a)
    {
        cvh((dd*)a);
    }
    /// <summary>
    /// Fires the key-up event through the managed sink that bzt returns for the owner pointer at
    /// offset 9. The caller's key code pointer and the current shift state go with it. *bCancel
    /// becomes 1 when the sink returns 0. When there is no sink, *bCancel is not written.
    /// </summary>
    public static void cva(CEditCellNotify* a, int* bCancel, int* iKeyCode)
    {
        int keyState = GetKeyState();
        if (bzt(*((int*)((byte*)a + 9)) + 1646) != null)
        {
            WELRONEX.TList.IEventSinkMG eventSinkMG = bzt(*((int*)((byte*)a + 9)) + 1646);
            *bCancel = (eventSinkMG.Fire_GCEditingKeyUp(*((int*)((byte*)a + 9)) + 1602, iKeyCode, keyState) == 0) ? 1 : 0;
        }
    }
    /// <summary>
    /// Same pattern as cva for a key press, but no shift state is read or passed.
    /// </summary>
    public static void cvb(CEditCellNotify* a, int* bCancel, int* iKeyChar)
    {
        if (bzt(*((int*)((byte*)a + 9)) + 1646) != null)
        {
            WELRONEX.TList.IEventSinkMG eventSinkMG = bzt(*((int*)((byte*)a + 9)) + 1646);
            *bCancel = (eventSinkMG.Fire_GCEditingKeyPress(*((int*)((byte*)a + 9)) + 1602, iKeyChar) == 0) ? 1 : 0;
        }
    }
    /// <summary>
    /// Same as cva for key down, except that the shift state is read only once a sink exists.
    /// </summary>
    public static void cvc(CEditCellNotify* a, int* bCancel, int* iKeyCode)
    {
        if (bzt(*((int*)((byte*)a + 9)) + 1646) != null)
        {
            int keyState = GetKeyState();
            WELRONEX.TList.IEventSinkMG eventSinkMG = bzt(*((int*)((byte*)a + 9)) + 1646);
            *bCancel = (eventSinkMG.Fire_GCEditingKeyDown(*((int*)((byte*)a + 9)) + 1602, iKeyCode, keyState) == 0) ? 1 : 0;
        }
    }
    public static s* bxl(s* a, CEditChanges* pif)
    {
        bye((al*)a, pif);
        return a;
    }
    public static cz* cvi(cz* a, de* pObj)
    {
        cvl((dd*)a, pObj);
        return a;
    }
    /// <summary>
    /// Returns the pointer stored at offset 4 as the notifier.
    /// </summary>
    public static CEditNotify* cvm(df* a)
    {
        return (CEditNotify*)*((int*)((byte*)a + 4));
    }
    /// <summary>
    /// Passes the variants at offsets 24 and 8 to cvx and copies the range pair at 44 and 48 into
    /// 52 and 56. After this, cvs reports the same range that cvr reports.
    /// </summary>
    public static void cvq(CEditChanges* a)
    {
        cvx((CVariant*)((byte*)a + 24), (CVariant*)((byte*)a + 8));
        *((int*)((byte*)a + 52)) = *((int*)((byte*)a + 44));
        *((int*)((byte*)a + 56)) = *((int*)((byte*)a + 48));
    }
    /// <summary>
    /// cvr reads the pair at 44 and 48, and cvs reads the pair at 52 and 56. Both pass the pair
    /// through cvt before returning it.
    /// </summary>
    public static void cvr(CEditChanges* a, int* lStart, int* lLen)
    {
        *lStart = *((int*)((byte*)a + 44));
        *lLen = *((int*)((byte*)a + 48));
        cvt(a, lStart, lLen);
    }
    public static void cvs(CEditChanges* a, int* lStart, int* lLen)
    {
        *lStart = *((int*)((byte*)a + 52));
        *lLen = *((int*)((byte*)a + 56));
        cvt(a, lStart, lLen);
    }
    /// <summary>
    /// Treats the pair as two positions and turns it into a start and a length. The pair (-1, -1)
    /// is left unchanged. Otherwise negatives become 0 and the smaller value becomes the start. So
    /// (7, 3) becomes start 3, length 4, and (-5, 4) becomes start 0, length 4.
    /// </summary>
    public static void cvt(CEditChanges* a, int* lStart, int* lLen)
    {
        int num = *lStart;
        if ((-1 != num) || (-1 != *lLen))
        {
            if (num < 0)
            {
                *lStart = 0;
            }
            if (*lLen < 0)
            {
                *lLen = 0;
            }
            num = *lStart;
            int num2 = *lLen;
            if (num > num2)
            {
                int num3 = num;
                *lStart = num2;
                *lLen = num3;
            }
            *lLen -= *lStart;
        }
    }
    /// <summary>
    /// Initializes the variant and sets its type word to 0 before cvx stores the string.
    /// </summary>
    public static CVariant* brb(CVariant* a, ATL.d* strSrc)
    {
        VariantInitX((tagVARIANT*)a);
        *((short*)a) = 0;
        cvx(a, strSrc);
        return a;
    }
    /// <summary>
    /// Keeps the variant's type when it is VT_I4 or VT_ERROR and stores the int in the data field
    /// at offset 8. For VT_BOOL, a nonzero value is stored as -1 (true) and zero as 0. Any other
    /// type is cleared with hkg and becomes VT_I4.
    /// </summary>
    public static void cvx(CVariant* a, int lSrc)
    {
        ushort num = *((ushort*)a);
        if (num == 3)
        {
            *((int*)((byte*)a + 8)) = lSrc;
        }
        else if (num == 10)
        {
            *((int*)((byte*)a + 8)) = lSrc;
        }
        else if (num == 11)
        {
            if (lSrc == 0)
            {
                *((short*)((byte*)a + 8)) = 0;
            }
            else
            {
                *((short*)((byte*)a + 8)) = -1;
            }
        }
        else
        {
            hkg(a);
            *((short*)a) = 3;
            *((int*)((byte*)a + 8)) = lSrc;
        }
    }
    public static void cvy(CMeasureData* a)
    {
        btp((CCellID*)a);
    }
    public static r* cvz(CTxtAndPicCell* a, r* __result0)
    {
        bxj(__result0, (r*)((byte*)a + 56));
        return __result0;
    }
    public static dg* cwa(CEditWnd* a, dg* __result0)
    {
        int pObj = *((int*)((byte*)a + 84));
        cxk(__result0, (dn*)pObj);
        return __result0;
    }
    public static void cwb(dg* a)
    {
        cxj((dm*)a);
    }
    public static void cwe(dh* a)
    {
        ckg((bm*)a);
    }
    /// <summary>
    /// True only when the low four bits of the int at offset 68 are 3 or 7. For example, 0x23 gives
    /// true and 0x25 gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool cwh(CEditCombo* a)
    {
        int num = (*((int*)((byte*)a + 68)) & 15) switch
        {
            3 or 7 => 1,
            _ => 0,
        };
        return (byte)num != 0;
    }
    /// <summary>
    /// Sends message 323 to the window at offset 24, with pData as the last argument.
    /// </summary>
    public static void cwm(CEditCombo* a, void* pData)
    {
        SendMessageW(*((int*)((byte*)a + 24)), 323u, 0u, pData);
    }
    /// <summary>
    /// Sets the item height, the fifth field at byte offset 16 of the measure structure, to the
    /// value cwq returns for the item.
    /// </summary>
    public static void cws(CEditCombo* a, int lIndex, tagMEASUREITEMSTRUCT* lpMIS)
    {
        *((int*)((byte*)lpMIS + 16)) = cwq(a, lIndex);
    }
    public static int cww(CEditCombo* a)
    {
        return 1;
    }
    /// <summary>
    /// Passes vNewText and the variant at offset 144 to cvx, then the variants at 144 and 128,
    /// before handing the new text to the base edit window through dcv.
    /// </summary>
    public static void cwz(CEditCombo* a, CVariant* vNewText)
    {
        CEditCombo* ptr = (CEditCombo*)((byte*)a + 144);
        cvx((CVariant*)ptr, vNewText);
        cvx((CVariant*)((byte*)a + 128), (CVariant*)ptr);
        dcv((CEditWnd*)a, vNewText);
    }
    /// <summary>
    /// cxc and cxd pass the selection range through to the object at offset 28.
    /// </summary>
    public static void cxc(CEditCombo* a, int* lStart, int* lEnd)
    {
        dcx(*((int*)((byte*)a + 28)), lStart, lEnd);
    }
    public static void cxd(CEditCombo* a, int lStart, int lEnd)
    {
        dcy(*((int*)((byte*)a + 28)), lStart, lEnd);
    }
    public static bp* cji(bp* a, bp* si)
    {
        cjm((br*)a, (br*)si);
        return a;
    }
    public static dg* cxk(dg* a, dn* pObj)
    {
        cxq((dm*)a, pObj);
        return a;
    }
    public static dh* cxm(dh* a, bl* pif)
    {
        ckf((bm*)a, pif);
        return a;
    }
    public static CEditWnd* cxn(dp* a)
    {
        return (CEditWnd*)*((int*)((byte*)a + 4));
    }
    /// <summary>
    /// Each string object's first field is its character pointer, so the two texts are compared
    /// ordinally; the result is true only when they are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool cxi(ATL.d* str1, ATL.d* str2)
    {
        return wcscmp((ushort*)*((int*)str1), (ushort*)*((int*)str2)) == 0;
    }
    /// <summary>
    /// Moves the pointer at offset 52 back by 8 bytes to reach the date-time object, but passes
    /// zero through unchanged so that a null pointer stays null. A stored 0x1008 becomes 0x1000.
    /// </summary>
    public static du* cxr(CTxtAndPicCell* a, du* __result0)
    {
        int num2 = *((int*)((byte*)a + 52));
        cza(__result0, (CEdObjDateTime*)((num2 == 0) ? 0 : (num2 - 8)));
        return __result0;
    }
    public static void cxs(du* a)
    {
        czc((eb*)a);
    }
    /// <summary>
    /// Builds the result string from the string embedded at offset 168 of the cell.
    /// </summary>
    public static ATL.d* cxt(CTxtAndPicCell* a, ATL.d* __result0)
    {
        bwr(__result0, (ATL.d*)((byte*)a + 168));
        return __result0;
    }
    public static void cye(CEditDateTime* a, CVariant* vNewText)
    {
        cyc(a, vNewText, false);
    }
    /// <summary>
    /// While the byte flag at offset 136 is set, Result is returned unchanged; otherwise ddh
    /// handles the notification.
    /// </summary>
    public static int cyf(CEditDateTime* a, int Result, HWND__* hwnd)
    {
        return (*((byte*)a + 136) == 0) ? ddh((CEditWnd*)a, Result, hwnd) : Result;
    }
    /// <summary>
    /// Sets the flag that cyf checks. Unless bit 2048 is set in the first field of the date-time
    /// data, style bit 8 is added to the control embedded at offset 124. The data comes through cyz
    /// from offset 20 of the object at 132, which may create it.
    /// </summary>
    public static void cyg(CEditDateTime* a, HWND__* hwnd)
    {
        *((sbyte*)((byte*)a + 136)) = 1;
        if ((*((int*)cyz((ea*)(*((int*)((byte*)a + 132)) + 20))) & 2048) == 0)
        {
            ctk((CDateTimeCtrlEx*)((byte*)a + 124), 8u);
        }
    }
    public static void cyh(CEditDateTime* a)
    {
        *((sbyte*)((byte*)a + 136)) = 0;
    }
    /// <summary>
    /// Converts option bits: 32 passes through as 32, and a clear 1024 bit adds 1. For example, 32
    /// gives 33, 1024 gives 0 and 1056 gives 32.
    /// </summary>
    public static int cyl(CEditDateTime* a, int lOpts)
    {
        int num = 0;
        if ((lOpts & 32) != 0)
        {
            num = 32;
        }
        if ((lOpts & 1024) == 0)
        {
            num |= 1;
        }
        return num;
    }
    /// <summary>
    /// Makes two calls. The first GetLocaleInfoW call, with no buffer, returns the size including
    /// the terminator. cmc is then asked for num-1 chars before the second call fills the buffer,
    /// and cmn receives -1.
    /// </summary>
    public static void cym(CEditDateTime* a, uint dwFlags, ATL.d* strData)
    {
        int num = GetLocaleInfoW(1024u, dwFlags, 0, 0);
        ushort* ptr = cmc((ATL.ap*)strData, num - 1);
        GetLocaleInfoW(1024u, dwFlags, ptr, num);
        cmn((ATL.ap*)strData, -1);
    }
    /// <summary>
    /// Creates the 44-byte data object on first use and stores it in the first field, so later
    /// calls return the same object. If cte throws, the raw block is deleted. If the allocation
    /// returns 0, the field stays 0 and the next call tries again.
    /// </summary>
    public static CDatetimeData* cyz(ea* a)
    {
        if (*((uint*)a) == 0)
        {
            int num = @new(44u);
            bool flag = false;
            int num2;
            try
            {
                if (num != 0)
                {
                    num2 = cte(num);
                    flag = true;
                }
                else
                {
                    num2 = 0;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete(num);
                }
            }
            *((int*)a) = (int)num2;
        }
        return (CDatetimeData*)(*((int*)a));
    }
    public static du* cza(du* a, CEdObjDateTime* pif)
    {
        czb((eb*)a, pif);
        return a;
    }
    /// <summary>
    /// Deletes the owned object when the field is nonzero; the field itself is left as it was.
    /// </summary>
    public static void cze(ec* a)
    {
        uint num = *((uint*)a);
        if (num != 0)
        {
            delete(num);
        }
    }
    public static ATL.d* bwr(ATL.d* a, ATL.IAtlStringMgr* pStringMgr)
    {
        bxt((ATL.ap*)a, pStringMgr);
        return (ATL.d*)a;
    }
    public static ATL.d* bwr(ATL.d* a, ushort* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        bxt((ATL.ap*)a, pch, nLength, pStringMgr);
        return a;
    }
    /// <summary>
    /// Replaces the owned object. Storing the pointer that is already held does nothing, which
    /// keeps it from being deleted while still in use. Otherwise the old object is deleted before
    /// the new pointer is stored.
    /// </summary>
    public static void czg(ec* a, COleDateTime* p)
    {
        uint num = *((uint*)a);
        if ((uint)p != num)
        {
            if (num != 0)
            {
                delete(num);
            }
            *((int*)a) = (int)p;
        }
    }
    public static void czr(ed* a)
    {
        dav((ef*)a);
    }
}
