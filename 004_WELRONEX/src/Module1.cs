/*
 * Thin unsafe helpers over raw structure memory and Win32, grouped by region: point-in-rectangle
 * tests, picture-background drawing, string buffers allocated with SysAllocString*, string-table
 * resource loading, and a device-context wrapper. The wrapper keeps an output handle at offset 4
 * and an attribute handle at offset 8. Nearly every setter applies the change to the output handle
 * only when it differs from the attribute handle, then to the attribute handle when it is
 * non-null, so one shared handle is touched once. Ownership matters: the string helpers free the
 * old buffer before storing a new one, and the buffer-DC teardown reselects and deletes GDI
 * objects in a set order.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Treats both structures as int arrays, rectangle as left, top, right, bottom and point as x,
    /// y. Every edge is inclusive, unlike Win32 PtInRect, which excludes the right and bottom
    /// edges. Example: rectangle (0,0,10,10) and point (10,5) gives 1 here.
    /// </summary>
    internal static unsafe int PtInRect2(CRect* rect, CPoint* pt)
    {
        int* r = (int*)rect;
        int* p = (int*)pt;
        return (r[0] <= p[0] && p[0] <= r[2] &&
                r[1] <= p[1] && p[1] <= r[3]) ? 1 : 0;
    }

    /// <summary>
    /// Same inclusive test as PtInRect2, with the rectangle passed as four separate coordinates and
    /// the result returned as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PtInRect3(CPoint* pt, int xLeft, int yTop, int xRight, int yBottom)
    {
        int* p = (int*)pt;
        return (xLeft <= p[0] && p[0] <= xRight &&
                yTop <= p[1] && p[1] <= yBottom);
    }

    #region Picture background

    /// <summary>
    /// Draws the picture stored at offset 16 of the background into the DC. A nonzero flag at
    /// offset 16 of the smart DC selects etm, which gets the value at offset 20. Otherwise etl
    /// copies with SRCCOPY.
    /// </summary>
    internal static unsafe void etn(CPictureBackground* background, CSmartHDC* shdc, CRect* rect)
    {
        int picture = *(int*)((byte*)background + 16);
        if (*(int*)((byte*)shdc + 16) != 0)
        {
            etm(picture, ets((CDCX*)shdc), rect, 0, *(int*)((byte*)shdc + 20));
        }
        else
        {
            // SRCCOPY
            etl(picture, ets((CDCX*)shdc), rect, 0x00CC0020, 0, 1);
        }
    }

    /// <summary>
    /// Overload of the rectangle version that positions the picture by a point and picks etm or etl
    /// on the same DC flag.
    /// </summary>
    internal static unsafe void etn(CPictureBackground* background, CSmartHDC* shdc, CPoint* pt)
    {
        int picture = *(int*)((byte*)background + 16);
        if (*(int*)((byte*)shdc + 16) != 0)
        {
            etm(picture, ets((CDCX*)shdc), pt, 0, *(int*)((byte*)shdc + 20));
        }
        else
        {
            // SRCCOPY
            etl(picture, ets((CDCX*)shdc), pt, 0x00CC0020, 0, 1);
        }
    }

    /// <summary>
    /// Splits one alignment code into two 1-based parts. The horizontal part is code / 3 + 1 and
    /// the vertical part is code % 3 + 1. Example: 5 gives horizontal 2 and vertical 3. The
    /// background argument is not read.
    /// </summary>
    internal static unsafe void etq(CPictureBackground* background, int alignBackPic, int* ralignHor, int* ralignVer)
    {
        *ralignHor = alignBackPic / 3 + 1;
        *ralignVer = alignBackPic % 3 + 1;
    }

    #endregion

    #region MFC rect / HDC

    internal static unsafe void etr(CRect* rect, int x1, int y1, int x2, int y2)
    {
        SetRect((tagRECT*)rect, x1, y1, x2, y2);
    }

    /// <summary>
    /// Returns null for a null wrapper. Otherwise it returns the output handle stored at offset 4,
    /// not the attribute handle.
    /// </summary>
    internal static unsafe HDC__* ets(CDCX* dc)
    {
        return dc == null ? null : *(HDC__**)((byte*)dc + 4);
    }

    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    #endregion

    #region TStream

    /// <summary>
    /// The stream helpers forward the int handle at offset 4 of the stream to the lower-level
    /// writer or reader.
    /// </summary>
    internal static unsafe void etw(TStream* stream, int value)
    {
        etv(*(int*)((byte*)stream + 4), value);
    }

    internal static unsafe void etx(TStream* stream, void* data, uint size)
    {
        heq(*(int*)((byte*)stream + 4), data, size);
    }

    internal static unsafe void ety(TStream* stream, uint* value)
    {
        // Reads into the caller's uint through an int pointer. The bits are kept unchanged, with
        // no sign conversion.
        etu(*(int*)((byte*)stream + 4), (int*)value);
    }

    internal static unsafe void etz(CBstr* bstr)
    {
        eua(bstr);
    }

    #endregion

    #region BSTR helpers

    /// <summary>
    /// Frees the held BSTR and nulls the pointer, so calling it twice, or on an empty holder, does
    /// nothing extra.
    /// </summary>
    internal static unsafe void eua(CBstr* bstr)
    {
        char* text = *(char**)bstr;
        if (text != null)
        {
            SysFreeString(text);
            *(char**)bstr = null;
        }
    }

    /// <summary>
    /// Character count of the held BSTR, with 0 for a null pointer. euc is the same but counts
    /// bytes.
    /// </summary>
    internal static unsafe int eub(CBstr* bstr)
    {
        char* text = *(char**)bstr;
        return text == null ? 0 : (int)SysStringLen(text);
    }

    internal static unsafe int euc(CBstr* bstr)
    {
        char* text = *(char**)bstr;
        return text == null ? 0 : (int)SysStringByteLen(text);
    }

    /// <summary>
    /// Copy-constructs from another holder by byte length, so odd byte counts and embedded nulls
    /// are kept. A zero-length source gives a null pointer, not an empty BSTR. The target's
    /// previous pointer is overwritten without being freed, so the target must not own a buffer
    /// yet.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CBstr* eud(CBstr* bstr, CBstr* cbstr)
    {
        int byteLength = euc(cbstr);
        if (byteLength == 0)
        {
            *(char**)bstr = null;
        }
        else
        {
            *(char**)bstr = SysAllocStringByteLen(*(sbyte**)cbstr, (uint)byteLength);
        }
        return bstr;
    }

    /// <summary>
    /// Converts the held wide string to the ANSI code page into the caller's buffer.
    /// WideCharToMultiByte with length -1 returns the size needed, including the terminator. The
    /// copy happens only when size is larger than that count, and the method returns 1 on copy, 0
    /// otherwise.
    /// </summary>
    internal static unsafe int euf(CBstr* bstr, sbyte* buffer, int size)
    {
        int length = 0;
        char* text = *(char**)bstr;
        if (text != null)
        {
            length = WideCharToMultiByte(0u, 0u, text, -1, null, 0, null, null);
        }
        if (buffer != null && size > length)
        {
            WCharToMByteHlp(buffer, *(char**)bstr, length + 1);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Wide-character copy: length is the BSTR character count, 0 when null. The copy runs only if
    /// size &gt; length, which leaves room for the terminator written explicitly at buffer[length].
    /// Example: 5 characters need size of at least 6.
    /// </summary>
    internal static unsafe int euf(CBstr* bstr, char* buffer, int size)
    {
        int length = 0;
        if (*(char**)bstr != null)
        {
            length = eub(bstr);
        }
        if (buffer != null && size > length)
        {
            wcsncpy_s(buffer, (uint)size, *(char**)bstr, (uint)length);
            buffer[length] = '\0';
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Gives the caller its own new BSTR, copied byte for byte. The caller owns it and must free
    /// it. Returns 0 when result is null or the allocation fails.
    /// </summary>
    internal static unsafe int euf(CBstr* bstr, char** result)
    {
        if (result != null)
        {
            char* copy = SysAllocStringByteLen(*(sbyte**)bstr, SysStringByteLen(*(char**)bstr));
            *result = copy;
            return copy == null ? 0 : 1;
        }
        return 0;
    }

    /// <summary>
    /// Replaces the held string with an ANSI source converted using code page 0. A null source
    /// leaves the holder null, and an empty source gives an empty but non-null BSTR.
    /// </summary>
    internal static unsafe void eug(CBstr* bstr, sbyte* source)
    {
        eua(bstr);
        if (source != null)
        {
            int length = (int)strlen(source);
            if (length <= 0)
            {
                char* empty = SysAllocStringLen(null, 0u);
                *(char**)bstr = empty;
                if (empty == null)
                {
                    throw new OutOfMemoryException();
                }
            }
            else
            {
                // First pass only measures the wide length, so the BSTR can be sized exactly
                // before the second pass converts into it.
                int wideLength = MultiByteToWideChar(0u, 0u, source, length, null, 0);
                char* text = SysAllocStringLen(null, (uint)wideLength);
                *(char**)bstr = text;
                // The pointer is stored before this check, so on failure the holder is left null
                // rather than pointing at a freed buffer.
                if (text == null)
                {
                    throw new OutOfMemoryException();
                }
                MultiByteToWideChar(0u, 0u, source, length, *(char**)bstr, wideLength);
            }
        }
    }

    /// <summary>
    /// Wide-string version of the assignment: frees the old buffer, then copies wcslen characters.
    /// Null and empty sources behave as in the ANSI overload.
    /// </summary>
    internal static unsafe void eug(CBstr* bstr, char* source)
    {
        eua(bstr);
        if (source != null)
        {
            int length = (int)wcslen(source);
            if (length <= 0)
            {
                char* empty = SysAllocStringLen(null, 0u);
                *(char**)bstr = empty;
                if (empty == null)
                {
                    throw new OutOfMemoryException();
                }
            }
            else
            {
                char* text = SysAllocStringLen(source, (uint)length);
                *(char**)bstr = text;
                if (text == null)
                {
                    throw new OutOfMemoryException();
                }
            }
        }
    }

    /// <summary>
    /// Writes the byte length first, then the raw bytes only when the length is nonzero. A reader
    /// must read the length before deciding whether any bytes follow.
    /// </summary>
    internal static unsafe void eqw(TStream* stream, CBstr* cbstrSrc)
    {
        uint byteLength = SysStringByteLen(*(char**)cbstrSrc);
        etv(*(int*)((byte*)stream + 4), (int)byteLength);
        if (byteLength > 0u)
        {
            her(*(int*)((byte*)stream + 4), *(char**)cbstrSrc, byteLength);
        }
    }

    /// <summary>
    /// Stores the result of fow for the managed string without freeing the previous pointer, unlike
    /// the eug overload below, so the holder must be empty first.
    /// </summary>
    internal static unsafe CBstr* eud(CBstr* bstr, string pSrcStrMG)
    {
        *(char**)bstr = fow(pSrcStrMG);
        return bstr;
    }

    internal static unsafe void eug(CBstr* bstr, string pSrcStrMG)
    {
        eua(bstr);
        *(char**)bstr = fow(pSrcStrMG);
    }

    #endregion

    #region CString / Resource

    /// <summary>
    /// Assigns one string object to another through edr and returns the target, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe ATL.ba* euh(ATL.ba* str, ATL.ba* strSrc)
    {
        edr((ATL.bb*)str, (ATL.bb*)strSrc);
        return str;
    }

    /// <summary>
    /// Treats pv as a resource ID only when it is non-null and every bit above the low 16 is zero,
    /// the usual integer-resource convention. Example: pv = 0x65 loads string 101. It reports true
    /// once euj is called, even if the load returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eui(ATL.ba* str, void* pv)
    {
        bool loaded = false;
        if (pv != null && ((ulong)pv >> 16) == 0)
        {
            euj(str, (uint)(ushort)(ulong)pv);
            loaded = true;
        }
        return loaded;
    }

    /// <summary>
    /// Looks up the module holding the ID through eul. It returns 0 when none is found, without
    /// touching the string.
    /// </summary>
    internal static unsafe int euj(ATL.ba* str, uint nID)
    {
        HINSTANCE__* instance = eul(nID, 0);
        if (instance == null)
        {
            return 0;
        }
        return euj(str, instance, nID);
    }

    /// <summary>
    /// A string-table entry starts with a 16-bit character count followed by that many UTF-16
    /// characters with no terminator. The characters are copied into the buffer from eea for that
    /// length, then edv is called with the same length.
    /// </summary>
    internal static unsafe int euj(ATL.ba* str, HINSTANCE__* hInstance, uint nID)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* image = euk(hInstance, nID);
        if (image == null)
        {
            return 0;
        }
        int length = *(ushort*)image;
        eun(eea((ATL.bb*)str, length), length, (char*)((byte*)image + 2), *(ushort*)image);
        edv((ATL.bb*)str, length);
        return 1;
    }

    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* euk(HINSTANCE__* hInstance, uint id, ushort wLanguage)
    {
        // String resources are grouped in blocks of 16, so block number (id >> 4) + 1 is looked up
        // under resource type 6. Example: id 101 gives block 7. This overload also filters by
        // language.
        HRSRC__* resource = FindResourceExW(hInstance, 6, (ushort)((id >> 4) + 1u), wLanguage);
        if (resource == null)
        {
            return null;
        }
        return euo(hInstance, resource, id);
    }

    /// <summary>
    /// Maps the return code from wmemcpy_s. 0 and 80 come back unchanged with no report. 12 goes
    /// straight to the out-of-memory report. 22 and 34 report invalid argument first, and any other
    /// code reports failure and invalid argument first. If the eee calls return, every case but 0
    /// and 80 ends with the out-of-memory report.
    /// </summary>
    internal static int eum(int nError)
    {
        switch (nError)
        {
            case 0:
            case 80:
                return nError;
            case 12:
                break;
            case 22:
            case 34:
                // E_INVALIDARG
                eee(-2147024809);
                break;
            default:
                // E_FAIL, then E_INVALIDARG
                eee(-2147467259);
                eee(-2147024809);
                break;
        }
        // E_OUTOFMEMORY
        eee(-2147024882);
        return nError;
    }

    /// <summary>
    /// A source length of -1 means measure with wcslen and include the terminator. The copy result
    /// is then checked through eum.
    /// </summary>
    internal static unsafe void eun(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        if (nSrcLength == -1)
        {
            nSrcLength = (int)wcslen(pszSrc) + 1;
        }
        eum(wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength));
    }

    /// <summary>
    /// Same block lookup as the language overload, but with no language filter, through
    /// FindResourceW.
    /// </summary>
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* euk(HINSTANCE__* hInstance, uint id)
    {
        HRSRC__* resource = FindResourceW(hInstance, (ushort)((id >> 4) + 1u), 6);
        if (resource == null)
        {
            return null;
        }
        return euo(hInstance, resource, id);
    }

    #endregion

    #region CDCX / bitmap

    /// <summary>
    /// When a bitmap handle is held at offset 20, drawing goes to the DC wrapper embedded at offset
    /// 4. Otherwise it goes to the DC pointer stored at offset 0.
    /// </summary>
    internal static unsafe CDCX* eup(CBufferDC* buffer)
    {
        if (*(int*)((byte*)buffer + 20) != 0)
        {
            return (CDCX*)((byte*)buffer + 4);
        }
        return *(CDCX**)buffer;
    }

    /// <summary>
    /// Teardown order: put the object at offset 44 back into the embedded DC before the bitmap is
    /// deleted, because GDI objects should not be deleted while selected. Delete the memory DC at
    /// offset 12 only if it differs from the handle at offset 8, then clear the embedded wrapper's
    /// attribute handle.
    /// </summary>
    internal static unsafe void eut(CBufferDC* buffer)
    {
        if (*(int*)((byte*)buffer + 20) != 0)
        {
            SelectObject(etd((CDCX*)((byte*)buffer + 4)), *(int*)((byte*)buffer + 44));
        }
        HDC__* attribute = *(HDC__**)((byte*)buffer + 12);
        if (*(HDC__**)((byte*)buffer + 8) != attribute)
        {
            DeleteDC(attribute);
            evd((CDCX*)((byte*)buffer + 4), null);
        }
        // The bitmap handle is deleted and zeroed so a second call skips it. Offset 24, which euu
        // uses for the palette, is cleared without releasing it.
        uint bitmap = (uint)*(int*)((byte*)buffer + 20);
        if (bitmap != 0u)
        {
            DeleteObject(bitmap);
            *(int*)((byte*)buffer + 20) = 0;
        }
        *(int*)((byte*)buffer + 24) = 0;
    }

    /// <summary>
    /// Records the palette at offset 24, then selects and realizes it in whichever DC eup picks. A
    /// null palette is only recorded.
    /// </summary>
    internal static unsafe void euu(CBufferDC* buffer, HPALETTE__* hPal)
    {
        *(HPALETTE__**)((byte*)buffer + 24) = hPal;
        if (hPal != null)
        {
            SelectPalette(etd(eup(buffer)), hPal, 0);
            RealizePalette(etd(eup(buffer)));
        }
    }

    internal static unsafe int euv(CDCX* dc, int x, int y, int nWidth, int nHeight, CDCX* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        // Blits using the destination's output handle and the source handle from etd.
        return BitBlt(*(HDC__**)((byte*)dc + 4), x, y, nWidth, nHeight, etd(pSrcDC), xSrc, ySrc, dwRop);
    }

    /// <summary>
    /// Creates a DC compatible with pDC and attaches it through euz. It returns 0 when creation
    /// fails.
    /// </summary>
    internal static unsafe int euw(CDCX* dc, CDCX* pDC)
    {
        return euz(dc, CreateCompatibleDC(etd(pDC)));
    }

    /// <summary>
    /// A null handle is refused with 0. Otherwise the same handle becomes both the output and the
    /// attribute handle.
    /// </summary>
    internal static unsafe int euz(CDCX* dc, HDC__* hDC)
    {
        if (hDC == null)
        {
            return 0;
        }
        *(HDC__**)((byte*)dc + 4) = hDC;
        evd(dc, hDC);
        return 1;
    }

    /// <summary>
    /// Detaches both handles and returns the former output handle, which the caller then owns.
    /// </summary>
    internal static unsafe HDC__* eva(CDCX* dc)
    {
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        evf(dc);
        *(HDC__**)((byte*)dc + 4) = null;
        return output;
    }

    /// <summary>
    /// Deletes the attached DC after detaching it. It returns 0 when nothing is attached.
    /// </summary>
    internal static unsafe int evb(CDCX* dc)
    {
        if (*(HDC__**)((byte*)dc + 4) == null)
        {
            return 0;
        }
        return DeleteDC(eva(dc));
    }

    internal static unsafe void evd(CDCX* dc, HDC__* hDC)
    {
        *(HDC__**)((byte*)dc + 8) = hDC;
    }

    internal static unsafe void eve(CDCX* dc, HDC__* hDC)
    {
        *(HDC__**)((byte*)dc + 4) = hDC;
    }

    internal static unsafe void evf(CDCX* dc)
    {
        *(HDC__**)((byte*)dc + 8) = null;
    }

    internal static unsafe void evg(CDCX* dc)
    {
        *(HDC__**)((byte*)dc + 4) = null;
    }

    /// <summary>
    /// Saves the attribute DC and returns its save level. When a separate output DC is saved as
    /// well, the result becomes -1, so later restores must go through evi.
    /// </summary>
    internal static unsafe int evh(CDCX* dc)
    {
        int saved = 0;
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            saved = SaveDC(attribute);
        }
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8) && SaveDC(output) != 0)
        {
            saved = -1;
        }
        return saved;
    }

    /// <summary>
    /// Restores the separate output DC and the attribute DC with the same level. The result is 1
    /// only if every restore that runs succeeds, and 1 when neither runs.
    /// </summary>
    internal static unsafe int evi(CDCX* dc, int nSavedDC)
    {
        int result = 1;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            result = RestoreDC(output, nSavedDC);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            result = (result != 0 && RestoreDC(attribute, nSavedDC) != 0) ? 1 : 0;
        }
        return result;
    }

    /// <summary>
    /// Shared setter pattern: the previous value comes from the attribute DC when one exists,
    /// otherwise from a separate output DC. uint.MaxValue is returned when neither applies.
    /// </summary>
    internal static unsafe uint evj(CDCX* dc, uint crColor)
    {
        uint previous = uint.MaxValue;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetBkColor(output, crColor);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetBkColor(attribute, crColor);
        }
        return previous;
    }

    /// <summary>
    /// Same dual-DC pattern. The previous mode from the attribute DC wins, and 0 is returned when
    /// no DC is set.
    /// </summary>
    internal static unsafe int evk(CDCX* dc, int nBkMode)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetBkMode(output, nBkMode);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetBkMode(attribute, nBkMode);
        }
        return previous;
    }

    internal static unsafe int evl(CDCX* dc, int nPolyFillMode)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetPolyFillMode(output, nPolyFillMode);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetPolyFillMode(attribute, nPolyFillMode);
        }
        return previous;
    }

    internal static unsafe int evm(CDCX* dc, int nDrawMode)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetROP2(output, nDrawMode);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetROP2(attribute, nDrawMode);
        }
        return previous;
    }

    internal static unsafe int evn(CDCX* dc, int nStretchMode)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetStretchBltMode(output, nStretchMode);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetStretchBltMode(attribute, nStretchMode);
        }
        return previous;
    }

    internal static unsafe uint evo(CDCX* dc, uint crColor)
    {
        uint previous = uint.MaxValue;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetTextColor(output, crColor);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetTextColor(attribute, crColor);
        }
        return previous;
    }

    internal static unsafe int evp(CDCX* dc, int nMapMode)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetMapMode(output, nMapMode);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetMapMode(attribute, nMapMode);
        }
        return previous;
    }

    /// <summary>
    /// The result is zeroed first, so a caller gets (0,0) when no DC applies. When both DCs run,
    /// the second call overwrites the result with the attribute DC's previous origin.
    /// </summary>
    internal static unsafe CPoint* evq(CDCX* dc, CPoint* result, int x, int y)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            SetViewportOrgEx(output, x, y, (tagPOINT*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            SetViewportOrgEx(attribute, x, y, (tagPOINT*)result);
        }
        return result;
    }

    /// <summary>
    /// Offset version of the viewport origin, with the same zeroing and attribute-last rule.
    /// </summary>
    internal static unsafe CPoint* evr(CDCX* dc, CPoint* result, int nWidth, int nHeight)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            OffsetViewportOrgEx(output, nWidth, nHeight, (tagPOINT*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            OffsetViewportOrgEx(attribute, nWidth, nHeight, (tagPOINT*)result);
        }
        return result;
    }

    /// <summary>
    /// Viewport extents follow the same zeroed result, updated first by the output DC and then by
    /// the attribute DC.
    /// </summary>
    internal static unsafe CSize* evs(CDCX* dc, CSize* result, int cx, int cy)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            SetViewportExtEx(output, cx, cy, (tagSIZE*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            SetViewportExtEx(attribute, cx, cy, (tagSIZE*)result);
        }
        return result;
    }

    /// <summary>
    /// Scales the viewport by xNum/xDenom and yNum/yDenom on each DC. The result holds the previous
    /// extents from the last DC called.
    /// </summary>
    internal static unsafe CSize* evt(CDCX* dc, CSize* result, int xNum, int xDenom, int yNum, int yDenom)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            ScaleViewportExtEx(output, xNum, xDenom, yNum, yDenom, (tagSIZE*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            ScaleViewportExtEx(attribute, xNum, xDenom, yNum, yDenom, (tagSIZE*)result);
        }
        return result;
    }

    /// <summary>
    /// The window-origin and extent helpers below repeat the viewport pattern on the window side.
    /// </summary>
    internal static unsafe CPoint* evu(CDCX* dc, CPoint* result, int x, int y)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            SetWindowOrgEx(output, x, y, (tagPOINT*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            SetWindowOrgEx(attribute, x, y, (tagPOINT*)result);
        }
        return result;
    }

    internal static unsafe CPoint* evv(CDCX* dc, CPoint* result, int nWidth, int nHeight)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            OffsetWindowOrgEx(output, nWidth, nHeight, (tagPOINT*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            OffsetWindowOrgEx(attribute, nWidth, nHeight, (tagPOINT*)result);
        }
        return result;
    }

    internal static unsafe CSize* evw(CDCX* dc, CSize* result, int cx, int cy)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            SetWindowExtEx(output, cx, cy, (tagSIZE*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            SetWindowExtEx(attribute, cx, cy, (tagSIZE*)result);
        }
        return result;
    }

    internal static unsafe CSize* evx(CDCX* dc, CSize* result, int xNum, int xDenom, int yNum, int yDenom)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            ScaleWindowExtEx(output, xNum, xDenom, yNum, yDenom, (tagSIZE*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            ScaleWindowExtEx(attribute, xNum, xDenom, yNum, yDenom, (tagSIZE*)result);
        }
        return result;
    }

    /// <summary>
    /// Moves the current position on both DCs and returns the position before the move, taken from
    /// the attribute DC when present.
    /// </summary>
    internal static unsafe CPoint* evy(CDCX* dc, CPoint* result, int x, int y)
    {
        ((int*)result)[0] = 0;
        ((int*)result)[1] = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            MoveToEx(output, x, y, (tagPOINT*)result);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            MoveToEx(attribute, x, y, (tagPOINT*)result);
        }
        return result;
    }

    /// <summary>
    /// Keeps the attribute DC's current position in step by moving it to the end point. The line
    /// itself is drawn only on the output DC, and that call's result is returned.
    /// </summary>
    internal static unsafe int evz(CDCX* dc, int x, int y)
    {
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null && *(HDC__**)((byte*)dc + 4) != attribute)
        {
            MoveToEx(attribute, x, y, null);
        }
        return LineTo(*(HDC__**)((byte*)dc + 4), x, y);
    }

    /// <summary>
    /// Unlike the other setters, the output DC's previous value is discarded. uint.MaxValue is
    /// returned unless an attribute DC exists.
    /// </summary>
    internal static unsafe uint ewa(CDCX* dc, uint nFlags)
    {
        uint previous = uint.MaxValue;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            SetTextAlign(output, nFlags);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetTextAlign(attribute, nFlags);
        }
        return previous;
    }

    internal static unsafe int ewb(CDCX* dc, int nBreakExtra, int nBreakCount)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetTextJustification(output, nBreakExtra, nBreakCount);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetTextJustification(attribute, nBreakExtra, nBreakCount);
        }
        return previous;
    }

    /// <summary>
    /// The starting value 0x8000000 is returned when neither DC applies.
    /// </summary>
    internal static unsafe int ewc(CDCX* dc, int nCharExtra)
    {
        int previous = 0x8000000;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetTextCharacterExtra(output, nCharExtra);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetTextCharacterExtra(attribute, nCharExtra);
        }
        return previous;
    }

    internal static unsafe int ewe(CDCX* dc, int nArcDirection)
    {
        int previous = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            previous = SetArcDirection(output, nArcDirection);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            previous = SetArcDirection(attribute, nArcDirection);
        }
        return previous;
    }

    internal static unsafe int ewh(CDCX* dc, tagCOLORADJUSTMENT* lpColorAdjust)
    {
        int result = 0;
        HDC__* output = *(HDC__**)((byte*)dc + 4);
        if (output != *(HDC__**)((byte*)dc + 8))
        {
            result = SetColorAdjustment(output, lpColorAdjust);
        }
        HDC__* attribute = *(HDC__**)((byte*)dc + 8);
        if (attribute != null)
        {
            result = SetColorAdjustment(attribute, lpColorAdjust);
        }
        return result;
    }

    #endregion

    #region GUI

    /// <summary>
    /// Temporarily sets the background to white, 0xFFFFFF, around DrawFocusRect, then restores the
    /// previous colour so the caller's DC state is unchanged.
    /// </summary>
    internal static unsafe void DrawFocusRectSafe(HDC__* hdc, tagRECT* lpcrect)
    {
        uint previousColor = SetBkColor(hdc, 0xFFFFFFu);
        DrawFocusRect(hdc, lpcrect);
        SetBkColor(hdc, previousColor);
    }

    #endregion

    #region CCellMetrics

    /// <summary>
    /// Stores the point's x and y at offsets 8 and 12. ewp reads the same two fields back.
    /// </summary>
    internal static unsafe void ewo(CCellMetrics* metrics, CPoint* pt)
    {
        *(int*)((byte*)metrics + 8) = ((int*)pt)[0];
        *(int*)((byte*)metrics + 12) = ((int*)pt)[1];
    }

    internal static unsafe CPoint* ewp(CCellMetrics* metrics, CPoint* result)
    {
        ((int*)result)[0] = *(int*)((byte*)metrics + 8);
        ((int*)result)[1] = *(int*)((byte*)metrics + 12);
        return result;
    }

    /// <summary>
    /// ewq reads offset 20 and ewr reads offset 16. ews below zeroes these together with offsets 24
    /// and 28.
    /// </summary>
    internal static unsafe int ewq(CCellMetrics* metrics) => *(int*)((byte*)metrics + 20);
    internal static unsafe int ewr(CCellMetrics* metrics) => *(int*)((byte*)metrics + 16);

    internal static unsafe void ews(CCellMetrics* metrics)
    {
        *(int*)((byte*)metrics + 28) = 0;
        *(int*)((byte*)metrics + 24) = 0;
        *(int*)((byte*)metrics + 20) = 0;
        *(int*)((byte*)metrics + 16) = 0;
    }

    /// <summary>
    /// These members return fixed values and ignore their arguments: 0, false, true, -1, or
    /// uint.MaxValue for the colour. The setters store nothing, so a value set here will not be
    /// returned by the matching getter.
    /// </summary>
    internal static unsafe int ewv(CCellMetrics* metrics) => 0;
    internal static unsafe int eww(CCellMetrics* metrics) => 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ewx(CCellMetrics* metrics, CViewInfo* objHit, int* rEdStyle) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ewy(CCellMetrics* metrics) => true;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ewz(CCellMetrics* metrics) => false;
    internal static unsafe void exb(CCellMetrics* metrics, ATL.ba* strText) { }
    internal static unsafe void exd(CCellMetrics* metrics, CPictureWrapperX* pic) { }
    internal static unsafe uint exe(CCellMetrics* metrics) => unchecked((uint)-1);
    internal static unsafe void exf(CCellMetrics* metrics, uint clr) { }
    internal static unsafe int exg(CCellMetrics* metrics) => -1;
    internal static unsafe void exh(CCellMetrics* metrics, int eValue) { }
    internal static unsafe int exi(CCellMetrics* metrics) => -1;
    internal static unsafe void exj(CCellMetrics* metrics, int eValue) { }
    internal static unsafe int exk(CCellMetrics* metrics) => -1;
    internal static unsafe void exl(CCellMetrics* metrics, int eValue) { }
    internal static unsafe int exm(CCellMetrics* metrics) => -1;
    internal static unsafe void exn(CCellMetrics* metrics, int eValue) { }
    internal static unsafe int exo(CCellMetrics* metrics) => 0;
    internal static unsafe void exp(CCellMetrics* metrics, int eValue) { }
    internal static unsafe int exq(CCellMetrics* metrics) => 0;

    /// <summary>
    /// Both overloads hand the holder to ext and return it so calls can be chained. exs reads the
    /// metrics pointer stored at offset 0.
    /// </summary>
    internal static unsafe bq* exr(bq* holder, CCellMetrics* pif)
    {
        ext((dp*)holder, pif);
        return holder;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe bq* exr(bq* holder, bq* si)
    {
        ext((dp*)holder, (dp*)si);
        return holder;
    }

    internal static unsafe CCellMetrics* exs(dp* holder) => *(CCellMetrics**)holder;

    #endregion

    #region CBorderCellMetric

    /// <summary>
    /// exu through exz test bits 0 to 5 of the flag byte at offset 60. eza uses bits 0 to 3.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exu(CBorderCellMetric* border) => (*((byte*)border + 60) & 1) != 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exv(CBorderCellMetric* border) => ((*((byte*)border + 60) >> 1) & 1) != 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exw(CBorderCellMetric* border) => ((*((byte*)border + 60) >> 2) & 1) != 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exx(CBorderCellMetric* border) => ((*((byte*)border + 60) >> 3) & 1) != 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exy(CBorderCellMetric* border) => ((*((byte*)border + 60) >> 4) & 1) != 0;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool exz(CBorderCellMetric* border) => ((*((byte*)border + 60) >> 5) & 1) != 0;

    /// <summary>
    /// Dispatches on the measure type at offset 32: 0 or 1 go to eyx, 2 goes to eyz, and any other
    /// value does nothing.
    /// </summary>
    internal static unsafe void eyf(CBorderCellMetric* border, CMeasureData* rMData)
    {
        int measureType = *(int*)((byte*)rMData + 32);
        if (measureType == 0 || measureType == 1)
        {
            eyx(border, rMData);
        }
        else if (measureType == 2)
        {
            eyz(border, rMData);
        }
    }

    /// <summary>
    /// The four colour getters always return white, 0xFFFFFF, and the six colour setters ignore
    /// their value.
    /// </summary>
    internal static unsafe uint eyk(CBorderCellMetric* border) => 0xFFFFFFu;
    internal static unsafe uint eyl(CBorderCellMetric* border) => 0xFFFFFFu;
    internal static unsafe uint eym(CBorderCellMetric* border) => 0xFFFFFFu;
    internal static unsafe uint eyn(CBorderCellMetric* border) => 0xFFFFFFu;
    internal static unsafe void eyo(CBorderCellMetric* border, uint clr) { }
    internal static unsafe void eyp(CBorderCellMetric* border, uint clr) { }
    internal static unsafe void eyq(CBorderCellMetric* border, uint clr) { }
    internal static unsafe void eyr(CBorderCellMetric* border, uint clr) { }
    internal static unsafe void eys(CBorderCellMetric* border, uint clr) { }
    internal static unsafe void eyt(CBorderCellMetric* border, uint clr) { }

    /// <summary>
    /// Each of flag bits 0 and 1 adds the value at offset 56 to the field at 24. Each of bits 2 and
    /// 3 adds the value at 52 to the field at 28. Example: flags 0b0101, with 2 at offset 56 and 3
    /// at offset 52, raises offset 24 by 2 and offset 28 by 3. Calling it twice adds twice.
    /// </summary>
    internal static unsafe void eza(CBorderCellMetric* border)
    {
        byte flags = *((byte*)border + 60);
        if ((flags & 1) != 0)
        {
            *(int*)((byte*)border + 24) += *(int*)((byte*)border + 56);
        }
        if (((flags >> 1) & 1) != 0)
        {
            *(int*)((byte*)border + 24) += *(int*)((byte*)border + 56);
        }
        if (((flags >> 2) & 1) != 0)
        {
            *(int*)((byte*)border + 28) += *(int*)((byte*)border + 52);
        }
        if (((flags >> 3) & 1) != 0)
        {
            *(int*)((byte*)border + 28) += *(int*)((byte*)border + 52);
        }
    }

    #endregion
}
