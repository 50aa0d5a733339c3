/*
 * Holds the low-level helpers behind a grid's in-cell editors. Each helper takes a raw object
 * pointer and reads or writes fields at fixed byte offsets, with 32-bit pointers stored as ints.
 * Editor windows are subclassed by swapping their window procedure, and the saved procedure is put
 * back on detach. Edit selection is read and set through edit messages, with clamping to the text
 * length. Several accessors allocate a per-object data block on first read and cache it in the
 * owner's first field, so later reads share one block. Other helpers convert rects, points and
 * sizes between two layouts, update variants in place, and forward key events to grid sinks
 * through a cancel flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    /// <summary>
    /// Clears the dwRemove bits and then sets the dwAdd bits. Example: old style 0x0F with remove
    /// 0x03 and add 0x10 gives 0x1C. It returns 0 without touching the window when nothing changed,
    /// otherwise 1. A nonzero nFlags triggers SetWindowPos with SWP_NOSIZE, SWP_NOMOVE,
    /// SWP_NOZORDER and SWP_NOACTIVATE (23) added, so only the caller's extra flags, such as a
    /// frame refresh, have an effect.
    /// </summary>
    internal static int ModifyWindowStyle(HWND__* hWnd, int nStyleOffset, uint dwRemove, uint dwAdd, uint nFlags)
    {
        uint num;
        uint num2 = (uint) GetWindowLongW(hWnd, nStyleOffset);
        // Remove is applied before add, so a bit present in both masks ends up set.
        num = (num2 & ~(dwRemove)) | dwAdd;
        if (num2 == num)
        {
            return 0;
        }
        SetWindowLongW(hWnd, nStyleOffset, (int) num);
        if (nFlags != 0)
        {
            SetWindowPos(hWnd, 0, 0, 0, 0, 0, (nFlags | 23u));
        }
        return 1;
    }

    internal static int fqh(TDemoAndLicense* pThis)
    {
        return (lof((CVersionInfo*) ((nint)pThis + 48)));
    }

    /// <summary>
    /// Collapses lof's result to 0 when it is zero and to 3 for any nonzero value.
    /// </summary>
    internal static int fqm(TDemoAndLicense* pThis)
    {
        if ((lof((CVersionInfo*) ((nint)pThis + 48))) == 0)
        {
            return 0;
        }
        return 3;
    }

    internal static int fqs(CDialogX* pThis)
    {
        return 1;
    }

    /// <summary>
    /// Increments the count at offset 4 and returns the new value. This is a plain read and write,
    /// not an atomic increment.
    /// </summary>
    internal static uint fqy(CTListDispatchTransfer* pThis)
    {
        var num = (uint)(*((int*) ((nint)pThis + 4)) + 1);
        var result = num;
        *((int*) ((nint)pThis + 4)) = (int) num;
        return result;
    }

    /// <summary>
    /// Decrements the count and calls fra on the object when it reaches zero. The returned value is
    /// read before fra runs, so nothing is read from the object afterwards.
    /// </summary>
    internal static uint fqz(CTListDispatchTransfer* pThis)
    {
        *((int*) ((nint)pThis + 4)) = *((int*) ((nint)pThis + 4)) + -1;
        var num = (uint) (*((int*) ((nint)pThis + 4)));
        if (num == 0u)
        {
            fra(pThis);
        }
        return num;
    }

    /// <summary>
    /// With conv 0, fills rect from drect with each pair swapped: rect = (d1, d0, d3, d2). Example:
    /// drect (10,20,30,40) gives rect (20,10,40,30). Any other conv writes back the same swap, so a
    /// round trip restores the original values.
    /// </summary>
    internal static void frl(CDualRect* drect, CRect* rect, int conv)
    {
        if (conv == 0)
        {
            SetRect((tagRECT*)rect, *((int*)((nint)drect + 4)), *((int*)drect), *((int*)((nint)drect + 12)), *((int*)((nint)drect + 8)));
        }
        else
        {
            int num, num2;
            // All rect fields that would be overwritten are read into locals first, so the swap
            // stays correct even when drect and rect share memory.
            var num3 = *((int*)((nint)rect + 8));
            num2 = *((int*)((nint)rect + 12));
            num = *((int*) rect);
            *((int*) drect) = *((int*) ((nint)rect + 4));
            *((int*) ((nint)drect + 4)) = num;
            *((int*) ((nint)drect + 8)) = num2;
            *((int*) ((nint)drect + 12)) = num3;
        }
    }

    /// <summary>
    /// Same pair swap as frl, for two ints: with conv 0, pt.x takes dpt's second field and pt.y its
    /// first; otherwise the reverse.
    /// </summary>
    internal static void frm(CDualPoint* dpt, CPoint* pt, int conv)
    {
        if (conv == 0)
        {
            *((int*) pt) = *((int*) ((nint)dpt + 4));
            *((int*) ((nint)pt + 4)) = *((int*) dpt);
        }
        else
        {
            *((int*) ((nint)dpt + 4)) = *((int*) pt);
            *((int*) dpt) = *((int*) ((nint)pt + 4));
        }
    }

    /// <summary>
    /// Same pair swap for sizes: the two ints exchange positions in either direction.
    /// </summary>
    internal static void frn(CDualSize* dsize, CSize* size, int conv)
    {
        if (conv == 0)
        {
            *((int*) size) = *((int*) ((nint)dsize + 4));
            *((int*) ((nint)size + 4)) = *((int*) dsize);
        }
        else
        {
            *((int*) ((nint)dsize + 4)) = *((int*) size);
            *((int*) dsize) = *((int*) ((nint)size + 4));
        }
    }

    /// <summary>
    /// Unlike frl, copies the four ints in the same order, with no swap; conv chooses the
    /// direction.
    /// </summary>
    internal static void fro(CDualRect* drect, CRect* rect, int conv)
    {
        if (conv == 0)
        {
            SetRect((tagRECT*)rect, *((int*) drect), *((int*) ((nint)drect + 4)), *((int*) ((nint)drect + 8)), *((int*) ((nint)drect + 12)));
        }
        else
        {
            int num, num2;
            var num3 = *((int*) ((nint)rect + 12));
            num2 = *((int*) ((nint)rect + 8));
            num = *((int*) ((nint)rect + 4));
            *((int*) drect) = *((int*) rect);
            *((int*) ((nint)drect + 4)) = num;
            *((int*) ((nint)drect + 8)) = num2;
            *((int*) ((nint)drect + 12)) = num3;
        }
    }

    /// <summary>
    /// Straight two-int copy, dpt to pt when conv is 0 and pt to dpt otherwise.
    /// </summary>
    internal static void frp(CDualPoint* dpt, CPoint* pt, int conv)
    {
        if (conv == 0)
        {
            *((int*) pt) = *((int*) dpt);
            *((int*) ((nint)pt + 4)) = *((int*) ((nint)dpt + 4));
        }
        else
        {
            *((int*) dpt) = *((int*) pt);
            *((int*) ((nint)dpt + 4)) = *((int*) ((nint)pt + 4));
        }
    }

    internal static void frq(CDualSize* dsize, CSize* size, int conv)
    {
        if (conv == 0)
        {
            *((int*) size) = *((int*) dsize);
            *((int*) ((nint)size + 4)) = *((int*) ((nint)dsize + 4));
        }
        else
        {
            *((int*) dsize) = *((int*) size);
            *((int*) ((nint)dsize + 4)) = *((int*) ((nint)size + 4));
        }
    }

    /// <summary>
    /// Selects hFont into hdc and stores hdc at offset 4 and the previously selected object at
    /// offset 0, so that frs can restore it later.
    /// </summary>
    internal static CSelectFont2HDC* frr(CSelectFont2HDC* pThis, HDC__* hdc, HFONT__* hFont)
    {
        *((int*) ((nint)pThis + 4)) = (int) hdc;
        *((int*) pThis) = (int) SelectObject(hdc, (void*) hFont);
        return pThis;
    }

    /// <summary>
    /// Reselects the object saved by frr into the saved DC. It only makes sense after frr has run
    /// on the same object.
    /// </summary>
    internal static void frs(CSelectFont2HDC* pThis)
    {
        SelectObject((HDC__*) (*((int*) ((nint)pThis + 4))), (HGDIOBJ__*) (*((int*) pThis)));
    }

    /// <summary>
    /// Returns 0 for any input, as do the next three handlers; the three void handlers after them
    /// do nothing.
    /// </summary>
    internal static int frt(CEditWnd* pThis, HWND__* hwnd, uint nCtrlID)
    {
        return 0;
    }

    internal static int fru(CEditWnd* pThis, HWND__* hwnd, uint nCtrlID)
    {
        return 0;
    }

    internal static int frw(CEditWnd* pThis, tagDRAWITEMSTRUCT* lpDIS, uint nCtrlID)
    {
        return 0;
    }

    internal static int frx(CEditWnd* pThis, tagMEASUREITEMSTRUCT* lpMIS, uint nCtrlID)
    {
        return 0;
    }

    internal static void fry(CEditWnd* pThis, HWND__* hwnd)
    {

    }

    internal static void frz(CEditWnd* pThis)
    {

    }

    internal static void fsa(CEditWnd* pThis)
    {

    }

    /// <summary>
    /// Runs gcx on the base editor first, then calls fsg only when either flag byte at 124 or 126
    /// is set.
    /// </summary>
    internal static void fse(CEditAutoResizeWnd* pThis)
    {
        gcx((CEditWnd*) pThis);
        if ((*((byte*) ((nint)pThis + 124))) != 0 || (*((byte*) ((nint)pThis + 126))) != 0)
        {
            fsg(pThis);
        }
    }

    /// <summary>
    /// Clamps lV into [lMin, lMax]. Example: fsi(15,0,10) returns 10. The upper bound is applied
    /// first, so when lMin &gt; lMax the result is lMin: fsi(5,8,3) becomes 3 and then 8.
    /// </summary>
    internal static int fsi(int lV, int lMin, int lMax)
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

    internal static void fsn(ca* pThis)
    {
        fsy((er*) (pThis));
    }

    /// <summary>
    /// The int at offset 12 is a grid address; the cell object lives at grid+1752 and the event
    /// target is obtained from grid+1796. bCancel is set to 1 when Fire_GCEditingKeyUp returns 0,
    /// otherwise to 0. bCancel is left untouched when the check fails.
    /// </summary>
    internal static void fso(CEditCellNotify* pThis, int* bCancel, int* iKeyCode)
    {
        int num, num2;
        CSafeOleGridCell* pObj;
        var keyState = GetKeyState();
        if (eqi(*((int*) ((nint)pThis + 12))) != null)
        {
            num = *((int*) ((nint)pThis + 12));
            pObj = (CSafeOleGridCell*) (num + 1752);
            num2 = eqt(num + 1796).Fire_GCEditingKeyUp(pObj, iKeyCode, keyState) == 0 ? 1 : 0;
            *bCancel = num2;
        }
    }

    /// <summary>
    /// Key-press counterpart of fso. It passes no key state and checks eqt on grid+1796 before
    /// firing.
    /// </summary>
    internal static void fsp(CEditCellNotify* pThis, int* bCancel, int* iKeyChar)
    {
        if (eqt(*((int*) ((nint)pThis + 12)) + 1796) != null)
        {
            var num = *((int*) ((nint)pThis + 12));
            int num2;
            CSafeOleGridCell* pObj = (CSafeOleGridCell*) (num + 1752);
            num2 = eqt(num + 1796).Fire_GCEditingKeyPress(pObj, iKeyChar) == 0 ? 1 : 0;
            *bCancel = num2;
        }
    }

    /// <summary>
    /// Key-down counterpart. Key state is read only after the sink check passes, and bCancel
    /// follows the same rule of 1 when the fire call returns 0.
    /// </summary>
    internal static void fsq(CEditCellNotify* pThis, int* bCancel, int* iKeyCode)
    {
        if (eqt(*((int*) ((nint)pThis + 12)) + 1796) != null)
        {
            int num, num2;
            CSafeOleGridCell* pObj;
            var keyState = GetKeyState();
            num = *((int*) ((nint)pThis + 12));
            pObj = (CSafeOleGridCell*) (num + 1752);
            num2 = eqt(num + 1796).Fire_GCEditingKeyDown(pObj, iKeyCode, keyState) == 0 ? 1 : 0;
            *bCancel = num2;
        }
    }

    internal static CTreeItem* fsv(da* pThis)
    {
        return (CTreeItem*)(*((int*) pThis));
    }

    internal static CUnkLocker* fsw(io* pThis)
    {
        return (CUnkLocker*)(*((int*) pThis));
    }

    internal static CUnkLocker* fsx(el* pThis)
    {
        return (CUnkLocker*)(*((int*) pThis));
    }

    /// <summary>
    /// Initialises the wrapper through enw and returns pThis so calls can be chained; fsz, fwc,
    /// fwf, gaa and gac follow the same pattern.
    /// </summary>
    internal static bj* emw(bj* pThis, CEditChanges* pif)
    {
        enw((eo*) pThis, pif);
        return pThis;
    }

    internal static ca* fsz(ca* pThis, es* pObj)
    {
        ftc((er*) pThis, pObj);
        return pThis;
    }

    internal static CEditNotify* ftd(fh* pThis)
    {
        return (CEditNotify*)(*((int*) ((nint)pThis + 4)));
    }

    /// <summary>
    /// Makes the second group of fields follow the first: ftp is applied to the variants at 24 and
    /// 8, and the int pair at 44/48 is copied to 52/56.
    /// </summary>
    internal static void fth(CEditChanges* pThis)
    {
        ftp((CVariant*) ((nint)pThis + 24), (CVariant*) ((nint)pThis + 8));
        *((int*) ((nint)pThis + 52)) = *((int*) ((nint)pThis + 44));
        *((int*) ((nint)pThis + 56)) = *((int*) ((nint)pThis + 48));
    }

    /// <summary>
    /// Reads the pair at 44/48 and normalises it with ftk. ftj does the same for the pair at 52/56.
    /// </summary>
    internal static void fti(CEditChanges* pThis, int* lStart, int* lLen)
    {
        *lStart = *((int*) ((nint)pThis + 44));
        *lLen = *((int*) ((nint)pThis + 48));
        ftk(pThis, lStart, lLen);
    }

    internal static void ftj(CEditChanges* pThis, int* lStart, int* lLen)
    {
        *lStart = *((int*) ((nint)pThis + 52));
        *lLen = *((int*) ((nint)pThis + 56));
        ftk(pThis, lStart, lLen);
    }

    /// <summary>
    /// Treats the two inputs as positions. If both are -1 they are left as they are. Otherwise
    /// negatives are clamped to 0, the values are ordered, and the second becomes a length.
    /// Example: (7,3) swaps to (3,7) and yields start 3 and length 4; (-1,5) gives start 0 and
    /// length 5.
    /// </summary>
    internal static void ftk(CEditChanges* pThis, int* lStart, int* lLen)
    {
        var num = *lStart;
        if (-1 != num || -1 != *lLen)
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
            var num2 = *lLen;
            if (num > num2)
            {
                var num3 = num;
                *lStart = num2;
                *lLen = num3;
            }
            *lLen = *lLen - (*lStart);
        }
    }

    internal static HDC__* ftn(TTemporaryDC* pThis)
    {
        return (HDC__*)(*((int*) ((nint)pThis + 4)));
    }

    /// <summary>
    /// Marks the variant VT_EMPTY (0) after initialising it, so ftp starts from an empty variant
    /// when it assigns the string.
    /// </summary>
    internal static CVariant* eej(CVariant* pThis, ATL.ba* strSrc)
    {
        VariantInitX((tagVARIANT*) pThis);
        *((ushort*) pThis) = 0;
        ftp(pThis, strSrc);
        return pThis;
    }

    /// <summary>
    /// Keeps the variant's type when it is compatible. VT_I4 (3) and VT_ERROR (10) store the int
    /// directly. VT_BOOL (11) stores 0 for zero and -1 for anything else, so 5 becomes -1. Any
    /// other type is released through lne and retyped as VT_I4.
    /// </summary>
    internal static void ftp(CVariant* pThis, int lSrc)
    {
        var num = *((ushort*) pThis);
        if (num == 3)
        {
            *((int*) ((nint)pThis + 8)) = lSrc;
        }
        else if (num == 10)
        {
            *((int*) ((nint)pThis + 8)) = lSrc;
        }
        else if (num == 11)
        {
            if (lSrc == 0)
            {
                *((short*) ((nint)pThis + 8)) = 0;
            }
            else
            {
                *((short*) ((nint)pThis + 8)) = -1;
            }
        }
        else
        {
            lne(pThis);
            *((ushort*) pThis) = 3;
            *((int*) ((nint)pThis + 8)) = lSrc;
        }
    }

    internal static void ftq(CMeasureData* pThis)
    {
        ehw((CCellID*) pThis);
    }

    internal static int ftr(CEdObjComboItems* pThis)
    {
        return (*((int*) ((nint)pThis + 68)));
    }

    /// <summary>
    /// Fetches the item at lIndex from the collection embedded at offset 104.
    /// </summary>
    internal static CEdObjComboItem* fit(CEdObjComboItems* pThis, int lIndex)
    {
        return (CEdObjComboItem*)(gev((CFlexCollection*) ((nint)pThis + 104), lIndex));
    }

    /// <summary>
    /// Tests bit 8 of the option word at offset 32, which ftu returns whole.
    /// </summary>
    internal static bool fts(CEdObjCombobox* pThis)
    {
        return ((*((int*) ((nint)pThis + 32)) >>> 8 & 1) != 0);
    }

    internal static int ftt(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 20)));
    }

    internal static int ftu(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 32)));
    }

    internal static int ftv(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 40)));
    }

    internal static int ftw(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 44)));
    }

    internal static int ftx(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 48)));
    }

    internal static int fty(CEdObjCombobox* pThis)
    {
        return (*((int*) ((nint)pThis + 52)));
    }

    internal static void fua(CTxtAndPicCell* pThis, CVariant* var)
    {
        ftp(var, (CVariant*) ((nint)pThis + 176));
    }

    internal static void fuc(bz* pThis)
    {
        fwb((em*) pThis);
    }

    internal static CReleaser* fud(CReleaser* pThis, bool* rbRet, bz* robjMirror)
    {
        *((int*) pThis) = (int) robjMirror;
        *((int*) ((nint)pThis + 4)) = (int) rbRet;
        return pThis;
    }

    internal static void fug(iq* pThis)
    {
        fhn((eg*) pThis);
    }

    /// <summary>
    /// Takes the low four bits of the field at offset 68 and returns true only for 3 or 7. Example:
    /// 0x23 gives 3, so true; 0x15 gives 5, so false.
    /// </summary>
    internal static bool fuj(CEditCombo* pThis)
    {
        int num = 0;
        var num2 = (*((int*) ((nint)pThis + 68)) & 15);
        switch (num2)
        {
            case 7:
            case 3:
                num = 1;
                break;
        }
        return num != 0;
    }

    internal static void RemoveIndexItem(void* p)
    {
        
    }

    /// <summary>
    /// Sends CB_ADDSTRING (323) to the window at offset 24, with pData as lParam.
    /// </summary>
    internal static void fup(CEditCombo* pThis, void* pData)
    {
        SendMessageW((HWND__*) (*((int*) ((nint)pThis + 24))), 323u, 0u, (int) pData);
    }

    /// <summary>
    /// Writes fus's result into itemHeight, the int at offset 16 of MEASUREITEMSTRUCT.
    /// </summary>
    internal static void fuu(CEditCombo* pThis, int lIndex, tagMEASUREITEMSTRUCT* lpMIS)
    {
        *((int*) ((nint)lpMIS + 16)) = fus(pThis, lIndex);
    }

    internal static int fux(CEditCombo* pThis)
    {
        return 1;
    }

    /// <summary>
    /// The variant at 160 is fed from vNewText and then used to feed the one at 144, so both are
    /// set before gcj passes the text to the base editor.
    /// </summary>
    internal static void fva(CEditCombo* pThis, CVariant* vNewText)
    {
        CEditCombo* ptr = (CEditCombo*) ((nint)pThis + 160);
        ftp((CVariant*) ptr, vNewText);
        ftp((CVariant*) ((nint)pThis + 144), (CVariant*) ptr);
        gcj((CEditWnd*) pThis, vNewText);
    }

    /// <summary>
    /// Uses the window at offset 28, the subclassed one, unlike the CEditWnd overloads, which use
    /// offset 24.
    /// </summary>
    internal static void fvd(CEditCombo* pThis, int* lStart, int* lEnd)
    {
        gcl((HWND__*) (*((int*) ((nint)pThis + 28))), lStart, lEnd);
    }

    internal static void fve(CEditCombo* pThis, int lStart, int lEnd)
    {
        gcm((HWND__*) (*((int*) ((nint)pThis + 28))), lStart, lEnd);
    }

    /// <summary>
    /// Runs the base handler gcr. Only when it returns a positive value, the flags at 208 and 216
    /// are set and 220 is clear, fvq runs on the window at 24. The flag at 208 is cleared on every
    /// call, so it triggers at most once per setting.
    /// </summary>
    internal static int fvl(CEditCombo* pThis, int* iVCode, uint nData)
    {
        var num = gcr((CEditWnd*) pThis, iVCode, nData);
        if (num > 0 && *((int*) ((nint)pThis + 208)) != 0 && *((int*) ((nint)pThis + 216)) != 0 && *((int*) ((nint)pThis + 220)) == 0)
        {
            fvq(pThis, *((int*) ((nint)pThis + 24)));
        }
        *((int*) ((nint)pThis + 208)) = 0;
        return num;
    }

    /// <summary>
    /// A null psz raises E_FAIL through eee. Otherwise it returns wcscmp against the buffer held in
    /// the first field: negative, zero or positive.
    /// </summary>
    internal static int fvt(ATL.ba* pThis, char* psz)
    {
        if (psz == null)
        {
            eee(-2147467259);
        }
        return wcscmp((char*)(*((int*) pThis)), psz);
    }

    [SpecialName]
    internal static hx* fes(hx* pThis, hx* si)
    {
        few((ek*) pThis, (ek*) si);
        return pThis;
    }

    internal static CTxtAndPicCell* fvz(ek* pThis)
    {
        return (CTxtAndPicCell*)(*((int*) pThis));
    }

    /// <summary>
    /// True when the first field holds no pointer.
    /// </summary>
    internal static bool fwa(ek* pThis)
    {
        return (byte)((*((int*) pThis) == 0) ? 1 : 0) != 0;
    }

    internal static bz* fwc(bz* pThis, en* pObj)
    {
        fwn((em*) pThis, pObj);
        return pThis;
    }

    internal static en* fwd(bz* pThis)
    {
        return (en*)(*((int*) pThis));
    }

    internal static iq* fwf(iq* pThis, hm* pif)
    {
        fhm((eg*) pThis, pif);
        return pThis;
    }

    internal static CEditWnd* fwg(en* pThis)
    {
        return (CEditWnd*)(*((int*) ((nint)pThis + 16)));
    }

    internal static CEditWnd* fwh(fg* pThis)
    {
        return (CEditWnd*)(*((int*) ((nint)pThis + 4)));
    }

    internal static ATL.ba* edn(ATL.ba* pThis, char* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        edp((ATL.bb*) pThis, pch, nLength, pStringMgr);
        return pThis;
    }

    /// <summary>
    /// Equal only when fvt returns 0 for the two buffers.
    /// </summary>
    internal static bool fvx(ATL.ba* str1, ATL.ba* str2)
    {
        char* psz = (char*)(*((int*) str2));
        return (byte)((fvt(str1, psz) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Adds only when tLeft + tRight fits under int.MaxValue; otherwise it calls eee with the Win32
    /// arithmetic-overflow HRESULT. Example: 2147483640 + 10 leaves room for only 7, so the error
    /// path runs and result stays 0 if eee returns.
    /// </summary>
    internal static int fwq(int tLeft, int tRight)
    {
        var result = default(int);
        if (int.MaxValue - tLeft >= tRight)
        {
            result = tLeft + tRight;
        }
        else
        {
            eee(-2147024362);
        }
        return result;
    }

    /// <summary>
    /// Reads the first int of the date-time data block that fyf creates on demand for offset 20.
    /// fwu and fwv return the variants at +8 and +24 of the same block.
    /// </summary>
    internal static int fwt(CEdObjDateTime* pThis)
    {
        return (*((int*) fyf((dx*) ((nint)pThis + 20))));
    }

    internal static CVariant* fwu(CEdObjDateTime* pThis)
    {
        return (CVariant*) ((nint)fyf((dx*) ((nint)pThis + 20)) + 8);
    }

    internal static CVariant* fwv(CEdObjDateTime* pThis)
    {
        return (CVariant*) ((nint)fyf((dx*) ((nint)pThis + 20)) + 24);
    }

    internal static void fwx(bv* pThis)
    {
        fyi((ec*) pThis);
    }

    internal static void fxj(CEditDateTime* pThis, CVariant* vNewText)
    {
        fxh(pThis, vNewText, false);
    }

    /// <summary>
    /// While the flag byte at 148 is set by fxl, Result is returned untouched instead of going
    /// through gcw.
    /// </summary>
    internal static int fxk(CEditDateTime* pThis, int Result, HWND__* hwnd)
    {
        if ((*((byte*) ((nint)pThis + 148))) != 0)
        {
            return Result;
        }
        return gcw((CEditWnd*) pThis, Result, hwnd);
    }

    /// <summary>
    /// Sets flag 148 and calls fpy with 8 unless bit 2048 of the data options is set. It then
    /// resets the arrow flag at 168 and subclasses the window returned by fpx with awz, keeping the
    /// old procedure at 160 and the window at 164.
    /// </summary>
    internal static void fxl(CEditDateTime* pThis, HWND__* hwnd)
    {
        *((sbyte*) ((nint)pThis + 148)) = 1;
        if ((*((int*) fyf((dx*) ((nint)(*((int*) ((nint)pThis + 144))) + 20))) & 2048) == 0)
        {
            fpy((CDateTimeCtrlEx*) ((nint)pThis + 136), 8u);
        }
        *((int*) ((nint)pThis + 168)) = 0;
        var fpxResult = fpx((CDateTimeCtrlEx*) ((nint)pThis + 136));
        *((int*) ((nint)pThis + 164)) = (int) fpxResult;
        if (fpxResult != null)
        {
            *((int*) ((nint)pThis + 160)) = SetWindowLongW(fpxResult, -4, Module1.awz);
        }
    }

    /// <summary>
    /// Reverses fxl: it restores the saved procedure if a window was subclassed, zeroes 160, 164
    /// and 168, runs fya, and clears flag 148 last.
    /// </summary>
    internal static void fxm(CEditDateTime* pThis)
    {
        var num = (uint) (*((int*) ((nint)pThis + 164)));
        if (num != 0)
        {
            SetWindowLongW((HWND__*) num, -4, *((int*) ((nint)pThis + 160)));
        }
        *((int*) ((nint)pThis + 160)) = 0;
        *((int*) ((nint)pThis + 164)) = 0;
        *((int*) ((nint)pThis + 168)) = 0;
        fya(pThis);
        *((sbyte*) ((nint)pThis + 148)) = 0;
    }

    /// <summary>
    /// Bit 32 passes through unchanged, and 1 is added when bit 1024 is clear. Example: 32 gives
    /// 33, 1056 gives 32, and 0 gives 1.
    /// </summary>
    internal static int fxs(CEditDateTime* pThis, int lOpts)
    {
        int result = 0;
        if ((lOpts & 32) != 0)
        {
            result = 32;
        }
        if ((lOpts & 1024) == 0)
        {
            result |= 1;
        }
        return result;
    }

    /// <summary>
    /// Two-call pattern on LOCALE_USER_DEFAULT (1024). The first call with a null buffer returns
    /// the size including the terminator. fkc then gets room for that size minus one chars, the
    /// second call fills it, and fko is called with -1.
    /// </summary>
    internal static void fxt(CEditDateTime* pThis, uint dwFlags, ATL.ba* strData)
    {
        var localeInfoW = GetLocaleInfoW(1024u, dwFlags, null, 0);
        var ptr = fkc((ATL.bb*) strData, localeInfoW - 1);
        GetLocaleInfoW(1024u, dwFlags, ptr, localeInfoW);
        fko((ATL.bb*) strData, -1);
    }

    /// <summary>
    /// Window procedure that reads its instance from awy. WM_KEYDOWN and WM_SYSKEYDOWN (256/260)
    /// set flag 168 to whether the key is an arrow (VK 37-40). The matching key-ups (257/261) clear
    /// it only for arrows. Every message goes on to the procedure saved at 160; with no instance it
    /// returns 0.
    /// </summary>
    internal static int fyb(HWND__* hwnd, uint uMsg, uint wParam, int lParam)
    {
        int result = 0;
        if (Module1.awy != null)
        {
            var isArrowKey = wParam >= 37u && wParam <= 40u;
            if (uMsg == 256u || uMsg == 260u)
            {
                *((int*) ((nint)Module1.awy + 168)) = isArrowKey ? 1 : 0;
            }
            else if ((uMsg == 257u || uMsg == 261u) && isArrowKey)
            {
                *((int*) ((nint)Module1.awy + 168)) = 0;
            }
            result = CallWindowProcW((WNDPROC*) (*((int*) ((nint)Module1.awy + 160))), hwnd, uMsg, wParam, lParam);
        }
        return result;
    }

    /// <summary>
    /// Creates the 48-byte data block on first use and caches it in the first field. The flag and
    /// finally free the raw memory only if frk throws. A null allocation stores null, so the next
    /// call tries again.
    /// </summary>
    internal static CDatetimeData* fyf(dx* pThis)
    {
        if (*((int*) pThis) == 0)
        {
            var num = (CDatetimeData*)(@new(48u));
            bool flag = default(bool);
            CDatetimeData* ptr;
            try
            {
                if (num != null)
                {
                    ptr = frk(num);
                    flag = true;
                }
                else
                {
                    ptr = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)(num));
                }
            }
            *((int*) pThis) = (int) ptr;
        }
        return (CDatetimeData*)(*((int*) pThis));
    }

    internal static bv* fyg(bv* pThis, CEdObjDateTime* pif)
    {
        fyh((ec*) pThis, pif);
        return pThis;
    }

    /// <summary>
    /// Deletes the owned pointer if present, but leaves the field holding the old value.
    /// </summary>
    internal static void fyk(iy* pThis)
    {
        var num = (uint)(*((int*) pThis));
        if (num != 0)
        {
            delete((void*)(int)(num));
        }
    }

    internal static ATL.ba* edn(ATL.ba* pThis, ATL.IAtlStringMgr* pStringMgr)
    {
        edp((ATL.bb*) pThis, pStringMgr);
        return pThis;
    }

    /// <summary>
    /// Concatenates two UTF-16 buffers. eeb provides room for the total, nLength1*2 bytes are
    /// copied, the second part lands right after them, and edv sets the length. Example: lengths 2
    /// and 3 give 5 chars, with the second copy starting at byte 4.
    /// </summary>
    internal static void fyl(ATL.bb* strResult, char* psz1, int nLength1, char* psz2, int nLength2)
    {
        uint num;
        char* ptr;
        var nLength = nLength1 + nLength2;
        ptr = eeb(strResult, nLength);
        memcpy_s((void*) (ptr), (uint) (nLength1 * 2), (void*) (psz1), (uint) (nLength1 * 2));
        num = (uint)(nLength2 * 2);
        memcpy_s((void*) (nLength1 * 2 + (nint) ptr), num, (void*) (psz2), num);
        edv(strResult, nLength);
    }

    /// <summary>
    /// Deletes the old pointer only when it differs from p, so assigning the current pointer again
    /// neither frees nor changes it.
    /// </summary>
    internal static void fym(iy* pThis, COleDateTime* p)
    {
        var ptr = (nint)(*((int*) pThis));
        if (ptr != (int)p)
        {
            if (ptr != 0)
            {
                delete((void*) ((int)ptr));
            }
            *((int*) pThis) = (int) p;
        }
    }

    internal static void fyx(bt* pThis)
    {
        gab((ea*) pThis);
    }

    internal static void fyy(bu* pThis)
    {
        gad((dz*) pThis);
    }

    /// <summary>
    /// True when the byte at offset 12 is nonzero.
    /// </summary>
    internal static bool fzd(CUnkLocker* pThis)
    {
        int num;
        if ((*((byte*) ((nint)pThis + 12))) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    internal static void fzx(CEditNotify* pThis)
    {
        *((int*) ((nint)pThis + 16)) = 0;
    }

    internal static bool fzy()
    {
        return Module1.azv;
    }

    internal static bt* gaa(bt* pThis, CEdObjSpin* pif)
    {
        gal((ea*) pThis, pif);
        return pThis;
    }

    internal static bu* gac(bu* pThis, CEdObjTextbox* pif)
    {
        gam((dz*) pThis, pif);
        return pThis;
    }

    internal static void gaf(io* pThis)
    {
        gan((el*) pThis);
    }

    /// <summary>
    /// Stores pLord at offset 8; gai reads offset 4. gaj writes offset 8 the same way.
    /// </summary>
    internal static void gah(es* pThis, CEditNotify* pLord)
    {
        *((int*) ((nint)pThis + 8)) = (int) pLord;
    }

    internal static CEditNotify* gai(es* pThis)
    {
        return (CEditNotify*)(*((int*) ((nint)pThis + 4)));
    }

    internal static void gaj(fh* pThis, CEditNotify* pLord)
    {
        *((int*) ((nint)pThis + 8)) = (int) pLord;
    }

    /// <summary>
    /// Allocates a 20-byte object built by gar with pLord and 0, using the same free-on-throw
    /// pattern as fyf. ftc then attaches the result, which may be null, to pThis.
    /// </summary>
    internal static ja* gap(ja* pThis, CEditNotify* pLord)
    {
        var num = (es*) (@new(20u));
        bool flag = default(bool);
        es* ptr;
        try
        {
            if (num != null)
            {
                ptr = gar(num, pLord, 0u);
                flag = true;
            }
            else
            {
                ptr = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*) (num));
            }
        }
        ftc((er*) pThis, ptr);
        return pThis;
    }

    /// <summary>
    /// Sets the default field values, the second to -1 and the third to 0, then initialises the
    /// size limits at offset 12 through jah.
    /// </summary>
    internal static CTextBoxData* gat(CTextBoxData* pThis)
    {
        *((int*) pThis) = 33728;
        *((int*) ((nint)pThis + 4)) = -1;
        *((int*) ((nint)pThis + 8)) = 0;
        jah((CSizeLimits*) ((nint)pThis + 12));
        return pThis;
    }

    /// <summary>
    /// Bit 0 of the textbox data's first int. gav reads bit 1, and the following getters read the
    /// ints at 4, 12, 16, 24 and 8.
    /// </summary>
    internal static bool gau(CEdObjTextbox* pThis)
    {
        return ((*((int*) gbf((dq*) ((nint)pThis + 20)))) & 1) != 0;
    }

    internal static bool gav(CEdObjTextbox* pThis)
    {
        return ((*((int*) gbf((dq*) ((nint)pThis + 20))) >>> 1 & 1) != 0);
    }

    internal static int gaw(CEdObjTextbox* pThis)
    {
        return (*((int*) ((nint)gbf((dq*) ((nint)pThis + 20)) + 4)));
    }

    internal static int gax(CEdObjTextbox* pThis)
    {
        return (*((int*) ((nint)gbf((dq*) ((nint)pThis + 20)) + 12)));
    }

    internal static int gay(CEdObjTextbox* pThis)
    {
        return (*((int*) ((nint)gbf((dq*) ((nint)pThis + 20)) + 16)));
    }

    internal static int gaz(CEdObjTextbox* pThis)
    {
        return (*((int*) ((nint)gbf((dq*) ((nint)pThis + 20)) + 24)));
    }

    internal static int gba(CEdObjTextbox* pThis)
    {
        return (*((int*) ((nint)gbf((dq*) ((nint)pThis + 20)) + 8)));
    }

    /// <summary>
    /// Runs fse unless both the byte at 140 and bit 4 of the int at 68 are set. The byte is cleared
    /// every time, so the skip lasts for one call.
    /// </summary>
    internal static void gbe(CEditPlainText* pThis)
    {
        if ((*((byte*) ((nint)pThis + 140))) == 0 || 0 == ((*((int*) ((nint)pThis + 68)) & 4)))
        {
            fse((CEditAutoResizeWnd*) pThis);
        }
        *((sbyte*) ((nint)pThis + 140)) = 0;
    }

    /// <summary>
    /// Same create-on-first-read pattern, with a 28-byte block built by gat.
    /// </summary>
    internal static CTextBoxData* gbf(dq* pThis)
    {
        if (*((int*) pThis) == 0)
        {
            var num = (CTextBoxData*)@new(28u);
            bool flag = default(bool);
            CTextBoxData* ptr;
            try
            {
                if (num != null)
                {
                    ptr = gat(num);
                    flag = true;
                }
                else
                {
                    ptr = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)(num));
                }
            }
            *((int*) pThis) = (int) ptr;
        }
        return (CTextBoxData*)(*((int*) pThis));
    }

    /// <summary>
    /// Sends EM_SETBKGNDCOLOR (1091) with wParam 0, so the lParam colour is used. It returns the
    /// previous colour.
    /// </summary>
    internal static uint gbh(CRTFWindow* pThis, uint clrBkgColor)
    {
        var lParam = (int)clrBkgColor;
        return (uint)SendMessageW((HWND__*) (*((int*) ((nint)pThis + 4))), 1091u, 0u, lParam);
    }

    /// <summary>
    /// Returns 1 for VT_I2 (2) or VT_I4 (3) and 0 for every other type.
    /// </summary>
    internal static int gbl(CVariant* pThis)
    {
        int num = 0;
        var num2 = *((ushort*) pThis);
        switch (num2)
        {
            case 2:
            case 3:
                num = 1;
                break;
        }
        return num;
    }

    /// <summary>
    /// gbn, gbo and gbp return the variants at offsets 0, 16 and 32 of the spin data that gby
    /// creates on demand.
    /// </summary>
    internal static CVariant* gbn(CEdObjSpin* pThis)
    {
        return (CVariant*)(gby((du*) ((nint)pThis + 20)));
    }

    internal static CVariant* gbo(CEdObjSpin* pThis)
    {
        return (CVariant*) ((nint)gby((du*) ((nint)pThis + 20)) + 16);
    }

    internal static CVariant* gbp(CEdObjSpin* pThis)
    {
        return (CVariant*) ((nint)gby((du*) ((nint)pThis + 20)) + 32);
    }

    /// <summary>
    /// The spin editor's selection goes through the window stored at offset 108.
    /// </summary>
    internal static void gbw(CEditSpin* pThis, int* lStart, int* lEnd)
    {
        gcl((HWND__*) (*((int*) ((nint)pThis + 108))), lStart, lEnd);
    }

    internal static void gbx(CEditSpin* pThis, int lStart, int lEnd)
    {
        gcm((HWND__*) (*((int*) ((nint)pThis + 108))), lStart, lEnd);
    }

    /// <summary>
    /// Same create-on-first-read pattern, with a 56-byte block built by gbm.
    /// </summary>
    internal static CSpinData* gby(du* pThis)
    {
        if (*((int*) pThis) == 0)
        {
            var num = (CSpinData*) (@new(56u));
            bool flag = default(bool);
            CSpinData* ptr;
            try
            {
                if (num != null)
                {
                    ptr = gbm(num);
                    flag = true;
                }
                else
                {
                    ptr = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)(num));
                }
            }
            *((int*) pThis) = (int) ptr;
        }
        return (CSpinData*)(*((int*) pThis));
    }

    [SpecialName]
    internal static bz* fwc(bz* pThis, bz* rObj)
    {
        fwn((em*) pThis, (em*) rObj);
        return pThis;
    }

    /// <summary>
    /// Sets the DC background from offset 32 and the text colour from offset 36, then returns the
    /// brush gce created at 64. gcf deletes that brush.
    /// </summary>
    internal static HBRUSH__* gcd(CEditWnd* pThis, HDC__* hdc)
    {
        SetBkColor(hdc, (uint)(*((int*) ((nint)pThis + 32))));
        SetTextColor(hdc, (uint)(*((int*) ((nint)pThis + 36))));
        return (HBRUSH__*) (*((int*) ((nint)pThis + 64)));
    }

    /// <summary>
    /// Releases any prior font handle through fcf, takes a new one from gfe, and creates a solid
    /// brush in the background colour at 32. gcf undoes both.
    /// </summary>
    internal static void gce(CEditWnd* pThis)
    {
        var fontHandle = (uint)(*((int*) ((nint)pThis + 44)));
        if (fontHandle != 0)
        {
            fcf((CFontWrapperX*) ((nint)pThis + 40), fontHandle);
        }
        *((int*) ((nint)pThis + 44)) = (int) gfe((CFontWrapperX*) ((nint)pThis + 40));
        *((int*) ((nint)pThis + 64)) = (int) CreateSolidBrush((uint)(*((int*) ((nint)pThis + 32))));
    }

    /// <summary>
    /// Deletes the brush and releases the font, zeroing both fields, so a second call finds zeros
    /// and does nothing.
    /// </summary>
    internal static void gcf(CEditWnd* pThis)
    {
        var num = (uint)(*((int*) ((nint)pThis + 64)));
        if (num != 0)
        {
            DeleteObject((HGDIOBJ__*) num);
        }
        *((int*) ((nint)pThis + 64)) = 0;
        var num2 = (uint)(*((int*) ((nint)pThis + 44)));
        if (num2 != 0)
        {
            fcf((CFontWrapperX*) ((nint)pThis + 40), num2);
        }
        *((int*) ((nint)pThis + 44)) = 0;
    }

    /// <summary>
    /// Subclasses hwnd: it records the window at 28 and keeps the previous procedure returned by
    /// SetWindowLongW with GWL_WNDPROC (-4) at offset 4 while installing bbw.
    /// </summary>
    internal static void gcg(CEditWnd* pThis, HWND__* hwnd)
    {
        *((int*) ((nint)pThis + 28)) = (int) hwnd;
        *((int*) ((nint)pThis + 4)) = SetWindowLongW(hwnd, -4, bbw);
    }

    /// <summary>
    /// Restores the old procedure only when both the saved procedure and the window are nonzero,
    /// and zeroes both fields either way.
    /// </summary>
    internal static void gch(CEditWnd* pThis)
    {
        var num = (uint)(*((int*) ((nint)pThis + 4)));
        uint num2;
        if (num != 0)
        {
            num2 = (uint)(*((int*) ((nint)pThis + 28)));
            if (num2 != 0)
            {
                SetWindowLongW((HWND__*) num2, -4, (int) num);
            }
        }
        *((int*) ((nint)pThis + 28)) = 0;
        *((int*) ((nint)pThis + 4)) = 0;
    }

    internal static int gck(CEditWnd* pThis)
    {
        var num = (uint)(*((int*) ((nint)pThis + 24)));
        int result;
        // With no window the method reports 1; otherwise EM_GETLINECOUNT (186) decides.
        if (0u == num)
        {
            result = 1;
        }
        else
        {
            result = SendMessageW((HWND__*) num, 186u, 0u, 0);
        }
        return result;
    }

    /// <summary>
    /// EM_GETSEL (176) writes start and end through the two pointers. Without a window, both are
    /// set to -1.
    /// </summary>
    internal static void gcl(HWND__* hwnd, int* lStart, int* lEnd)
    {
        if (!(0 == (nint)hwnd))
        {
            SendMessageW(hwnd, 176u, (uint) lStart, (int) lEnd);
        }
        else
        {
            *lEnd = -1;
            *lStart = -1;
        }
    }

    /// <summary>
    /// The pair (0,-1) goes through unclamped as the select-all request. Any other pair is clamped
    /// to [0, text length]. Example: with length 10, (3,50) becomes (3,10) and (-2,4) becomes
    /// (0,4). EM_SETSEL (177) is then followed by EM_SCROLLCARET (183).
    /// </summary>
    internal static void gcm(HWND__* hwnd, int lStart, int lEnd)
    {
        if (!(0 == (nint)hwnd))
        {
            if (lStart != 0 || lEnd != -1)
            {
                var num = GetWindowTextLengthW(hwnd);
                if (lStart > num)
                {
                    lStart = num;
                }
                if (lStart < 0)
                {
                    lStart = 0;
                }
                if (lEnd > num)
                {
                    lEnd = num;
                }
                if (lEnd < 0)
                {
                    lEnd = 0;
                }
            }
            SendMessageW(hwnd, 177u, (uint)lStart, lEnd);
            SendMessageW(hwnd, 183u, 0u, 0);
        }
    }

    internal static void gcl(CEditWnd* pThis, int* lStart, int* lEnd)
    {
        gcl((HWND__*) (*((int*) ((nint)pThis + 24))), lStart, lEnd);
    }

    internal static void gcm(CEditWnd* pThis, int lStart, int lEnd)
    {
        gcm((HWND__*) (*((int*) ((nint)pThis + 24))), lStart, lEnd);
    }

    /// <summary>
    /// True only when hwnd is non-null and equals either the window at offset 24 or the one at
    /// offset 28.
    /// </summary>
    internal static bool gcp(CEditWnd* pThis, HWND__* hwnd)
    {
        bool flag;
        if (!(0 == (nint)hwnd))
        {
            if (!((nint)hwnd == *((int*) ((nint)pThis + 24))) && !((nint)hwnd == *((int*) ((nint)pThis + 28))))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
        }
        else
        {
            flag = false;
        }
        return (byte)(flag ? 1 : 0) != 0;
    }
}
