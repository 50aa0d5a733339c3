/*
 * Routes control messages, tracks mouse-driven scrolling, switches trees between stored and
 * virtual items, and wraps string buffers, tooltip data and item values, all through raw pointers
 * at fixed byte offsets, with pointers held as 32-bit ints. Control handlers send focus,
 * owner-draw and forwarded messages to a drop-down object at +0x694 when one is set, and otherwise
 * to the list embedded at +0x8. The list keeps a tracking mode at +0x5b0 that BeginTracking sets,
 * IsTrackingActive checks and EndTracking clears. Tree helpers branch on a virtual flag at +0x60,
 * which SetVirtual and SetVirtualizer keep in step with the virtualizer pointer at +0x5c.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using ATL;

internal unsafe partial class Module1
{
    /// <summary>
    /// Does nothing unless the int at +0x584 is nonzero. It then calls jbb on the embedded list and
    /// resets two windows, reached through the pointers at +0x578 and +0x57c. For each window it
    /// steps 4 bytes in, passes the next 4-byte offset to hxb, and zeroes the int at +0x8.
    /// </summary>
    internal static void ResetEditWindows(CTListCtrl* ctrl)
    {
        if (*(int*)((nint)ctrl + 0x584L) != 0)
        {
            jbb((TTList*)((nint)ctrl + 0x8L));
            dd* second;
            dd* first = (dd*)(*(int*)((nint)ctrl + 0x578L) + 0x4);
            hxb((CRTFWindow*)((nint)first + 0x4L));
            *(int*)((nint)first + 0x8L) = 0x0;
            second = (dd*)(*(int*)((nint)ctrl + 0x57cL) + 0x4);
            hxb((CRTFWindow*)((nint)second + 0x4L));
            *(int*)((nint)second + 0x8L) = 0x0;
        }
    }
    /// <summary>
    /// A drop-down at +0x694 takes the focus on its own, and the list is then not told. Without
    /// one, a palette device first sets the flag at +0x4fc and invalidates the list window without
    /// erasing, and then jcn runs on the list.
    /// </summary>
    internal static void CtrlOnSetFocus(CTListCtrl* ctrl, HWND__* hOldWnd)
    {
        uint dropDown = (uint)(*(int*)((nint)ctrl + 0x694L));
        if (dropDown != 0u)
        {
            jqe(dropDown);
        }
        else
        {
            if (g_bPaletteDevice != 0)
            {
                *(int*)((nint)ctrl + 0x4fcL) = 0x1;
                InvalidateRect(gua((TTList*)((nint)ctrl + 0x8L)), null, 0x0);
            }
            jcn((TTList*)((nint)ctrl + 0x8L));
        }
    }
    internal static void CtrlOnKillFocus(CTListCtrl* ctrl)
    {
        jco((TTList*)((nint)ctrl + 0x8L));
    }
    /// <summary>
    /// Two timer ids are stored at +0x738 and +0x744, and each goes to a different routine of the
    /// tooltip object at +0x6f0. Any other id is handed to the list, so list timers keep working.
    /// </summary>
    internal static void CtrlOnTimer(CTListCtrl* ctrl, uint nIDEvent)
    {
        if (*(int*)((nint)ctrl + 0x738L) == (int)nIDEvent)
        {
            kpp((CBTTimesToolTips*)((nint)ctrl + 0x6f0L));
        }
        else if (*(int*)((nint)ctrl + 0x744L) == (int)nIDEvent)
        {
            kpq((CBTTimesToolTips*)((nint)ctrl + 0x6f0L));
        }
        else
        {
            jtb((TTList*)((nint)ctrl + 0x8L), nIDEvent);
        }
    }
    /// <summary>
    /// Handles only control id 100 (0x64), and only while a drop-down exists. Returning false
    /// leaves the message to the caller.
    /// </summary>
    internal static bool CtrlOnMeasureItem(CTListCtrl* ctrl, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        uint dropDown = (uint)(*(int*)((nint)ctrl + 0x694L));
        if (dropDown != 0u && nIDCtl == 0x64)
        {
            jqa(dropDown, lpMeasureItemStruct, 100u);
            return true;
        }
        else return false;
    }
    /// <summary>
    /// Uses the same id-100 and drop-down test as CtrlOnMeasureItem, so measuring and drawing
    /// always agree on which items the drop-down owns.
    /// </summary>
    internal static bool CtrlOnDrawItem(CTListCtrl* ctrl, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        uint dropDown = (uint)(*(int*)((nint)ctrl + 0x694L));
        if (dropDown != 0u && nIDCtl == 0x64)
        {
            jpz(dropDown, lpDrawItemStruct, 100u);
            return true;
        }
        else return false;
    }
    /// <summary>
    /// Returns false when there is no drop-down. Otherwise it returns true when jqg's result is
    /// nonzero.
    /// </summary>
    internal static bool CtrlForwardMessage(CTListCtrl* ctrl, uint wParam, int lParam)
    {
        bool handled = false;
        uint dropDown = (uint)(*(int*)((nint)ctrl + 0x694L));
        if (dropDown != 0u)
        {
            handled = jqg(dropDown, wParam, lParam) != 0;
        }
        return handled;
    }
    /// <summary>
    /// Acts only when the notification's first field, the sending window, matches the window handle
    /// at host+0x8. The window keeps its position from host+0x20/+0x24 and takes the width and
    /// height of the RECT after the 12-byte header. For example, left 10, top 20, right 110, bottom
    /// 70 gives a width of 100 and a height of 50. It returns 1 when it resized and 0 otherwise.
    /// </summary>
    internal static int OnRequestResize(dd* host, tagNMHDR* pNMHDR)
    {
        if (pNMHDR != null)
        {
            uint hWnd = (uint)(*(int*)((nint)host + 0x8L));
            if (*(int*)pNMHDR == (int)hWnd)
            {
                MoveWindow(hWnd, *(int*)((nint)host + 0x20L),
                   *(int*)((nint)host + 0x24L),
                   *(int*)((nint)pNMHDR + 0x14L) - *(int*)((nint)pNMHDR + 0xcL),
                   *(int*)((nint)pNMHDR + 0x18L) - *(int*)((nint)pNMHDR + 0x10L),
                   1);
                return 1;
            }
        }
        return 0;
    }
    internal static void DrawPageBackground(TTList* list, CSmartHDC* shdc, CRect* rcPage, int bDrawBackground)
    {
        // The page rectangle is passed twice to the view at +0x408.
        if (bDrawBackground != 0)
        {
            lbm((CTLView*)((nint)list + 0x408L), shdc, rcPage, rcPage);
        }
    }
    internal static void TreeCaptionPtrRelease(lg* ptr)
    {
        jrx((lk*)ptr);
    }
    internal static void ItemCaptionPtrRelease(lh* ptr)
    {
        jrv((lj*)ptr);
    }
    internal static void DrawPageForeground(TTList* list, HDC__* hDC, CRect* rcPage)
    {
    }
    internal static void SampleCellPtrRelease(li* ptr)
    {
        jrz((ll*)ptr);
    }
    /// <summary>
    /// Compares the string's character buffer, stored in its first field, with psz, ignoring case.
    /// The result is negative, zero or positive in the usual way.
    /// </summary>
    internal static int CompareNoCase(ATL.ar* str, char* psz)
    {
        return _wcsicmp((char*)(*(int*)str), psz);
    }
    /// <summary>
    /// The right side is trimmed first, and that result is then passed to jsb.
    /// </summary>
    internal static ATL.ar* Trim(ATL.ar* str)
    {
        return jsb(TrimRight(str));
    }
    internal static lh* ItemCaptionPtrInit(lh* ptr, CItemGridColCaption* pif)
    {
        jsc((lj*)ptr, pif);
        return ptr;
    }
    internal static lh* ItemCaptionPtrAssign(lh* ptr, CItemGridColCaption* pif)
    {
        jsd((lj*)ptr, pif);
        return ptr;
    }
    internal static lg* TreeCaptionPtrInit(lg* ptr, CTreeGridColCaption* pif)
    {
        jse((lk*)ptr, pif);
        return ptr;
    }
    internal static li* SampleCellPtrInit(li* ptr, CSampleCell* pif)
    {
        jsg((ll*)ptr, pif);
        return ptr;
    }
    /// <summary>
    /// A second overload that takes another li* instead of a raw CSampleCell pointer and forwards
    /// it to jsg.
    /// </summary>
    [SpecialName]
    internal static li* SampleCellPtrInit(li* ptr, li* si)
    {
        jsg((ll*)ptr, (ll*)si);
        return ptr;
    }
    /// <summary>
    /// Scans once to the terminator. trailStart marks the first whitespace character after the last
    /// non-space and is reset by each non-space character. For "ab  " it stops at index 2, so
    /// length is 2. For "a b " interior spaces are ignored and the length is 3. An empty string is
    /// returned unchanged, and a string with no trailing whitespace leaves trailStart null, so
    /// nothing is called.
    /// </summary>
    internal static ATL.ar* TrimRight(ATL.ar* str)
    {
        char* trailStart;
        char* current = (char*)(*(int*)str);
        trailStart = null;
        ushort ch = *(ushort*)current;
        if (ch != 0)
        {
            int length;
            do
            {
                char c = (char)ch;
                if (iswspace(c) != 0)
                {
                    if (trailStart == null)
                    {
                        trailStart = current;
                    }
                }
                else
                {
                    trailStart = null;
                }
                current = (char*)((nint)current + 2);
                ch = *(ushort*)current;
            } while (ch != 0);
            if (trailStart != null)
            {
                // The pointer difference is in bytes, and shifting right by one converts it to a
                // count of 2-byte characters.
                length = (int)(((nint)trailStart - *(int*)str) >> 1);
                dts((ATL.at*)str, length);
                dtq((ATL.at*)str, length);
            }
        }
        return str;
    }
    /// <summary>
    /// The buffer is preceded by a 16-byte ATL CStringData header. On this 32-bit layout, +0xc is
    /// the reference count and +4 the data length. When the buffer is shared (count above 1), dtu
    /// receives the current length before any pointer is returned.
    /// </summary>
    internal static char* PrepareWrite(ATL.at* str)
    {
        ATL.CStringData* stringData = (ATL.CStringData*)(*(int*)str - 16);
        if (*(int*)((nint)stringData + 0xcL) > 1)
        {
            dtu(str, *(int*)((nint)stringData + 0x4L));
        }
        // The pointer is read again after dtu, not cached from before the call.
        return (char*)(*(int*)str);
    }
    internal static bool CellIdNotEqual(CCellID* cell, CCellID* rObj)
    {
        return !epo(cell, rObj);
    }
    /// <summary>
    /// The short at +0xbe works as a scroll-bar mask. Values 1 and 3 mean vertical, 2 and 3 mean
    /// horizontal, so 3 reports both bars.
    /// </summary>
    internal static int HasVertScrollBar(TTList* list)
    {
        int result;
        switch (*(short*)((nint)list + 0xbeL))
        {
            case 3:
            case 1:
                result = 1;
                break;
            default:
                result = 0;
                break;
        }
        return result;
    }
    internal static int HasHorzScrollBar(TTList* list)
    {
        int result;
        switch (*(short*)((nint)list + 0xbeL))
        {
            case 3:
            case 2:
                result = 1;
                break;
            default:
                result = 0;
                break;
        }
        return result;
    }
    /// <summary>
    /// Stores a system metric in the static cyb. InitVScrollWidth below does the same for cxz.
    /// </summary>
    internal static void InitHScrollHeight()
    {
        cyb = GetSystemMetrics(0x3);
    }
    internal static void InitVScrollWidth()
    {
        cxz = GetSystemMetrics(0x2);
    }
    /// <summary>
    /// When the first scroll with uSBCode succeeds, a second call with code 8 follows. If the first
    /// fails, nothing more is sent.
    /// </summary>
    internal static void ScrollOnce(TTList* list, uint uSBCode)
    {
        if (jss(list, uSBCode, 0u))
        {
            jss(list, 8u, 0u);
        }
    }
    /// <summary>
    /// Scrolls up to lCount times and stops early when jsv returns false; a final code-8 call
    /// follows only if the first scroll succeeded. With lCount = 3 and every call succeeding, jsv
    /// runs three times with uSBCode and once with 8. With lCount of 0 or less, nothing is called.
    /// </summary>
    internal static void ScrollRepeated(TTList* list, uint uSBCode, int lCount)
    {
        int initialCount = lCount;
        lCount = lCount - 1;
        if (0 < initialCount
            && jsv(list, uSBCode, 0u))
        {
            int remaining;
            do
            {
                remaining = lCount;
                lCount = lCount - 1;
            } while (remaining > 0 && jsv(list, uSBCode, 0u));
            jsv(list, 8u, 0u);
        }
    }
    /// <summary>
    /// Only the first call while idle records the mode and, except in mode 2, captures the mouse.
    /// Later calls keep the existing mode. jtj receives the point every time.
    /// </summary>
    internal static void BeginTracking(TTList* list, CPoint pt, int iMode)
    {
        bool tracking = *(int*)((nint)list + 0x5b0L) != 0;
        if (!tracking)
        {
            if (iMode != 0x2)
            {
                SetCapture(gua(list));
            }
            *(int*)((nint)list + 0x5b0L) = iMode;
        }
        jtj(list, pt);
    }
    /// <summary>
    /// Undoes BeginTracking. Capture is released except in mode 2, and mode 2 instead invalidates
    /// the window with erase. The timer at +0x604 is then handled through iib. Clearing the mode
    /// last lets the checks above see the old value.
    /// </summary>
    internal static void EndTracking(TTList* list)
    {
        int mode = *(int*)((nint)list + 0x5b0L);
        if (mode != 0)
        {
            if (mode != 0x2)
            {
                ReleaseCapture();
            }
            if (*(int*)((nint)list + 0x5b0L) == 0x2)
            {
                InvalidateRect(gua(list), null, 0x1);
            }
            iib((CTimer*)((nint)list + 0x604L), gua(list));
            *(int*)((nint)list + 0x5b0L) = 0x0;
        }
    }
    /// <summary>
    /// Mode 0 is idle. Mode 1 stays active only while the byte at +0x19c is nonzero. Mode 2 stays
    /// active only while at least one scroll bar exists. Any other mode counts as active. When a
    /// test fails, tracking is ended here before false is returned, so callers need not call
    /// EndTracking.
    /// </summary>
    internal static bool IsTrackingActive(TTList* list)
    {
        var mode = *(int*)((nint)list + 0x5b0L);
        switch (mode)
        {
            case 0:
                return false;
            case 1:
                if (*(byte*)((nint)list + 0x19cL) == 0x0)
                {
                    EndTracking(list);
                    return false;
                }
                else return true;
        }
        if (mode == 0x2
            && HasHorzScrollBar(list) == 0
            && HasVertScrollBar(list) == 0)
        {
            EndTracking(list);
            return false;
        }
        else return true;
    }
    /// <summary>
    /// Returns 0x4f15 for a null item and 0x4e97 when the item's tree is virtual (nonzero +0x60).
    /// It returns 0 otherwise, including when fuo returns null.
    /// </summary>
    internal static ushort ValidateTreeItem(TTList* list, CTreeItem* pTreeItem)
    {
        if (pTreeItem != null)
        {
            var tree = (CTLTree*)fuo(pTreeItem);
            if (tree != null && *(int*)((nint)tree + 0x60L) != 0)
            {
                return 0x4e97;
            }
            else return 0;
        }
        else return 0x4f15;
    }
    /// <summary>
    /// Stores the two flags as bits in the int at +0x38, with width as 2 and height as 1. Both
    /// fixed gives 3, width only gives 2, height only gives 1, and neither gives 0.
    /// </summary>
    internal static void SetFixedSizeMode(CMeasureData* data,
       bool bFixedWidth,
       bool bFixedHeight)
    {
        if (!bFixedWidth)
        {
            if (bFixedHeight)
            {
                *(int*)((nint)data + 0x38L) = 0x1;
            }
            else
            {
                *(int*)((nint)data + 0x38L) = 0;
            }
        }
        else
        {
            if (bFixedHeight)
            {
                *(int*)((nint)data + 0x38L) = 0x3;
            }
            else
            {
                *(int*)((nint)data + 0x38L) = 0x2;
            }
        }
    }
    /// <summary>
    /// The tool rectangle lives inside the object at +0xc. The pointer returned is an alias into
    /// it, not a copy, and SetToolRect writes the same storage.
    /// </summary>
    internal static CRect* GetToolRect(CBTToolTips* tips)
    {
        return (CRect*)((nint)tips + 0xcL);
    }
    internal static void SetToolRect(CBTToolTips* tips,
       int iLeft,
       int iTop,
       int iRight,
       int iBottom)
    {
        SetRect((tagRECT*)((nint)tips + 0xcL), iLeft, iTop, iRight, iBottom);
    }
    /// <summary>
    /// Three adjacent byte flags at +0x48, +0x49 and +0x4a, each read as true when nonzero.
    /// </summary>
    internal static bool ShowTooltipFlag0(CTLShowTooltip* show)
    {
        return *(byte*)((nint)show + 0x48L) != 0;
    }
    internal static bool ShowTooltipFlag1(CTLShowTooltip* show)
    {
        return *(byte*)((nint)show + 0x49L) != 0;
    }
    internal static bool ShowTooltipFlag2(CTLShowTooltip* show)
    {
        return *(byte*)((nint)show + 0x4aL) != 0;
    }
    /// <summary>
    /// The byte at +0x6c latches. While it is zero it takes kfl's result, and once it is true it
    /// stays true until SetViewInfo clears it. The fresh kfl result is returned either way.
    /// </summary>
    internal static bool UpdateTipVisible(CTListToolTips* tips)
    {
        bool visible = kfl((CBTToolTips*)tips);
        if (*(byte*)((nint)tips + 0x6cL) == 0x0)
        {
            *(bool*)((nint)tips + 0x6cL) = visible;
        }
        return visible;
    }
    /// <summary>
    /// With a zero int at +0x60 nothing is stored, and true is still returned. When the latch at
    /// +0x6c is set and both the id (+0x74) and the cell (+0x78, compared by epo) match the
    /// incoming info, the call returns false and changes nothing. Otherwise the latch is cleared,
    /// the info is copied into +0x70 with kyy, and eoe is called on it.
    /// </summary>
    internal static bool SetViewInfo(CTListToolTips* tips, CViewInfo* objViewInfo)
    {
        if (*(int*)((nint)tips + 0x60L) != 0)
        {
            if (*(byte*)((nint)tips + 0x6cL) != 0)
            {
                if (*(int*)((nint)tips + 0x74L) == *(int*)((nint)objViewInfo + 0x4L)
                    && epo(
                        (CCellID*)((nint)tips + 0x78L),
                        (CCellID*)((nint)objViewInfo + 0x8L)))
                {
                    return false;
                }
                *(sbyte*)((nint)tips + 0x6cL) = 0;
            }
            var viewInfo = (CTListToolTips*)((nint)tips + 0x70L);
            kyy((CViewInfo*)viewInfo, objViewInfo);
            eoe((de*)viewInfo, null);
        }
        return true;
    }
    internal static void ReleaseListSink(lm* sink)
    {
        guo((be*)sink);
    }
    internal static void ReleaseDevalidOnExit(CDevalidOnSTTExit* devalid)
    {
        guo((be*)devalid);
    }
    internal static void ResetToolTips(TTList* list)
    {
        kpr((CBTTimesToolTips*)((nint)list + 0x6e8L));
    }
    /// <summary>
    /// The holder's first field is the provider pointer, and HasProvider tests that same field
    /// against zero.
    /// </summary>
    internal static CTltpDProviderAbs* GetProvider(ce* holder)
    {
        return (CTltpDProviderAbs*)(*(int*)holder);
    }
    internal static bool HasProvider(ce* holder)
    {
        return *(int*)holder != 0;
    }
    internal static CGetTltpData* GetTltpData(hc* holder)
    {
        return (CGetTltpData*)(*(int*)holder);
    }
    /// <summary>
    /// IsTltpDataNull and HasTltpData test the same first field and always return opposite results.
    /// </summary>
    internal static bool IsTltpDataNull(hc* holder)
    {
        return *(int*)holder == 0;
    }
    internal static bool HasTltpData(hc* holder)
    {
        return *(int*)holder != 0;
    }
    /// <summary>
    /// Field layout read and written by the accessors below: text at +4, picture at +8, three
    /// colors at +0xc to +0x14, and five ints at +0x18 to +0x28, each 4 bytes apart.
    /// </summary>
    internal static uint GetColor0(CTooltipData* data)
    {
        return (uint)(*(int*)((nint)data + 0xcL));
    }
    internal static uint GetColor1(CTooltipData* data)
    {
        return (uint)(*(int*)((nint)data + 0x10L));
    }
    internal static uint GetColor2(CTooltipData* data)
    {
        return (uint)(*(int*)((nint)data + 0x14L));
    }
    internal static int GetValue0(CTooltipData* data)
    {
        return *(int*)((nint)data + 0x18L);
    }
    internal static int GetValue1(CTooltipData* data)
    {
        return *(int*)((nint)data + 0x1cL);
    }
    internal static int GetValue2(CTooltipData* data)
    {
        return *(int*)((nint)data + 0x20L);
    }
    internal static int GetValue3(CTooltipData* data)
    {
        return *(int*)((nint)data + 0x24L);
    }
    internal static int GetValue4(CTooltipData* data)
    {
        return *(int*)((nint)data + 0x28L);
    }
    /// <summary>
    /// The text goes through dtn and the picture through hmk, not by raw stores, unlike the colors
    /// and values.
    /// </summary>
    internal static void SetText(CTooltipData* data, ATL.ar* strText)
    {
        dtn((ATL.at*)((nint)data + 0x4L), (ATL.at*)strText);
    }
    internal static void SetPicture(CTooltipData* data, CPictureWrapperX* pic)
    {
        hmk((CPictureWrapperX*)((nint)data + 0x8L), pic);
    }
    internal static void SetColor0(CTooltipData* data, uint clr)
    {
        *(int*)((nint)data + 0xcL) = (int)clr;
    }
    internal static void SetColor1(CTooltipData* data, uint clr)
    {
        *(int*)((nint)data + 0x10L) = (int)clr;
    }
    internal static void SetColor2(CTooltipData* data, uint clr)
    {
        *(int*)((nint)data + 0x14L) = (int)clr;
    }
    internal static void SetValue0(CTooltipData* data, int eValue)
    {
        *(int*)((nint)data + 0x18L) = eValue;
    }
    internal static void SetValue1(CTooltipData* data, int eValue)
    {
        *(int*)((nint)data + 0x1cL) = eValue;
    }
    internal static void SetValue2(CTooltipData* data, int eValue)
    {
        *(int*)((nint)data + 0x20L) = eValue;
    }
    internal static void SetValue3(CTooltipData* data, int eValue)
    {
        *(int*)((nint)data + 0x24L) = eValue;
    }
    internal static void SetValue4(CTooltipData* data, int eValue)
    {
        *(int*)((nint)data + 0x28L) = eValue;
    }
    internal static uint ProviderAddRef(CTltpDProviderAbs* provider)
    {
        return kpy((CUnk*)provider);
    }
    internal static uint ProviderRelease(CTltpDProviderAbs* provider)
    {
        return kpz((CUnk*)provider);
    }
    internal static void EnsureTooltipData(CTltpDProxy* proxy)
    {
        CTooltipData* allocated;
        CTooltipData* constructed;
        var holder = (CTltpDProxy*)((nint)proxy + 0x8L);
        if (*(int*)holder == 0)
        {
            allocated = (CTooltipData*)@new(52u);
            bool done = false;
            try
            {
                if (allocated != null)
                {
                    constructed = jup(allocated, 0);
                }
                else constructed = null;
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)allocated);
                }
            }
            fdu((cl*)holder, constructed);
        }
    }
    /// <summary>
    /// Follows the pointer at +0x10 and passes the address 0x18 bytes into that object to ksb.
    /// </summary>
    internal static void ValProviderNotify(CTltpDValProvider* provider)
    {
        ksb((CVariant*)(*(int*)((nint)provider + 0x10L) + 0x18));
    }
    /// <summary>
    /// Increments the count at +0x8 and returns the new value, so the first AddRef on a zero count
    /// returns 1.
    /// </summary>
    internal static uint TooltipDataAddRef(CITooltipData* data)
    {
        *(int*)((nint)data + 0x8L) = *(int*)((nint)data + 0x8L) + 1;
        return (uint)(*(int*)((nint)data + 0x8L));
    }
    internal static CITooltipData* GetTooltipDataInterface(CITooltipData* data)
    {
        return data;
    }
    /// <summary>
    /// Writes a 1/0 presence flag through eje to the int at stream+0x4, then writes the body with
    /// jvm only when the flag is 1. Reading has to take the flag first in the same order. The
    /// method always returns true.
    /// </summary>
    internal static bool SaveTooltipData(CITooltipData* data, TStream* stream)
    {
        int hasData = (*(int*)((nint)data + 0xcL) != 0) ? 1 : 0;
        eje(*(int*)((nint)stream + 0x4L), hasData);
        if (1 == hasData)
        {
            jvm(*(int*)((nint)data + 0xcL), stream);
        }
        return true;
    }
    internal static CTreeItem* GetItemAt(CTree* tree, int nIndex)
    {
        return (CTreeItem*)frt((CFlexCollection*)((nint)tree + 0xcL), nIndex);
    }
    /// <summary>
    /// The int at +0x60 is the virtual flag. The helpers below choose between virtual and stored
    /// items based on it.
    /// </summary>
    internal static bool IsVirtual(CTLTree* tree)
    {
        return *(int*)((nint)tree + 0x60L) != 0;
    }
    internal static CTLTreeItem* GetTreeItemAt(CTLTree* tree, int hiIndex)
    {
        return (CTLTreeItem*)frt((CFlexCollection*)((nint)tree + 0xcL), hiIndex);
    }
    /// <summary>
    /// An item counts as unused only when hzm and fus both return 0 and the int at +0x4 is at most
    /// 1. Any one nonzero condition keeps it.
    /// </summary>
    internal static bool IsItemInUse(CTLTreeItem* item)
    {
        return !(hzm((CTreeItem*)item) == 0
           && fus(item) == 0
           && *(int*)((nint)item + 0x4L) <= 1);
    }
    /// <summary>
    /// The same test as IsItemInUse without the +0x4 check.
    /// </summary>
    internal static bool HasParentOrChildren(CTLTreeItem* item)
    {
        return !(hzm((CTreeItem*)item) == 0
           && fus(item) == 0);
    }
    /// <summary>
    /// Virtual trees report the count at +0x64, and stored trees report the count at +0x1c, the
    /// same count that PurgeUnusedItems walks.
    /// </summary>
    internal static int GetItemCount(CTLTree* tree)
    {
        int count;
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            count = *(int*)((nint)tree + 0x64L);
        }
        else count = *(int*)((nint)tree + 0x1cL);
        return count;
    }
    internal static CTreeItem* GetItemByIndex(CTLTree* tree, int lIndex)
    {
        CTLTreeItem* item;
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            item = jzt(tree, lIndex);
        }
        else item = (CTLTreeItem*)frt((CFlexCollection*)((nint)tree + 0xcL), lIndex);
        return (CTreeItem*)item;
    }
    /// <summary>
    /// Walks from the last index down to 0, so removing an item with frs does not shift the indices
    /// still to be visited. With 3 items it checks 2, then 1, then 0.
    /// </summary>
    internal static void PurgeUnusedItems(CTLTree* tree)
    {
        int index = *(int*)((nint)tree + 0x1cL) - 1;
        if (index >= 0)
        {
            var items = (CTLTree*)((nint)tree + 0xcL);
            do
            {
                if (!IsItemInUse((CTLTreeItem*)frt((CFlexCollection*)items, index)))
                {
                    frs((CFlexCollection*)items, index, 0x1);
                }
                index = index - 1;
            } while (index >= 0);
        }
    }
    /// <summary>
    /// Virtual trees only set the byte flag at +0x3c, the same flag SetVirtual sets on entering
    /// virtual mode. Stored trees call khm instead.
    /// </summary>
    internal static void MarkDirty(CTLTree* tree)
    {
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            *(sbyte*)((nint)tree + 0x3cL) = 0x1;
        }
        else khm((CTree*)tree);
    }
    /// <summary>
    /// Index search does not apply to virtual trees. They get -1 and 0x4e24 back, and the two
    /// overloads below do the same.
    /// </summary>
    internal static ushort FindIndex(CTLTree* tree, int* nIndex, CTreeItem* treeItem)
    {
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            *nIndex = -1;
            return 0x4e24;
        }
        return ket((CTree*)tree, nIndex, treeItem);
    }
    internal static ushort FindIndex(CTLTree* tree, int* nIndex, char* key, ushort options)
    {
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            *nIndex = -1;
            return 0x4e24;
        }
        return ket((CTree*)tree, nIndex, key, options);
    }
    internal static ushort FindIndex(CTLTree* tree, int* nIndex, CVariant* vKey, ushort uOpts)
    {
        if (*(int*)((nint)tree + 0x60L) != 0)
        {
            *nIndex = -1;
            return 0x4e24;
        }
        return ket((CTree*)tree, nIndex, vKey, uOpts);
    }
    /// <summary>
    /// Ignored while the tree is virtual.
    /// </summary>
    internal static void SetNonVirtualOption(CTLTree* tree, int value)
    {
        if (*(int*)((nint)tree + 0x60L) == 0)
        {
            kgt((CTree*)tree, value);
        }
    }
    /// <summary>
    /// Orders keys by address alone and returns -1, 0 or 1. The tree argument is not read.
    /// </summary>
    internal static int CompareKeys(CTLTree* tree, void* key1, void* key2)
    {
        return ((nint)key1 == (nint)key2) ? 0 : (((nint)key1 > (nint)key2)
           ? 1 : -1);
    }
    /// <summary>
    /// Does nothing when the flag already equals value. kgr runs first. Entering virtual mode
    /// attaches the current virtualizer with lin, if there is one, and sets +0x3c. Leaving detaches
    /// it with lio and clears +0x3c. The flag is stored before kai runs.
    /// </summary>
    internal static void SetVirtual(CTLTree* tree, int value)
    {
        if (*(int*)((nint)tree + 0x60L) != value)
        {
            kgr((CTree*)tree);
            uint virtualizer;
            if (value != 0)
            {
                virtualizer = (uint)(*(int*)((nint)tree + 0x5cL));
                if (virtualizer != 0u) lin(virtualizer, (CTree*)tree);
                *(sbyte*)((nint)tree + 0x3cL) = 0x1;
            }
            else
            {
                virtualizer = (uint)(*(int*)((nint)tree + 0x5cL));
                if (virtualizer != 0u) lio(virtualizer, (CTree*)tree);
                *(sbyte*)((nint)tree + 0x3cL) = 0x0;
            }
            *(int*)((nint)tree + 0x60L) = value;
            kai(tree, 0x0);
        }
    }
    /// <summary>
    /// The virtualizer is installed before the mode changes, so the lin call inside SetVirtual
    /// attaches the new virtualizer, not the old one.
    /// </summary>
    internal static void SetVirtual(CTLTree* tree, CVirtualizer* virtualizer, int value)
    {
        SetVirtualizer(tree, virtualizer);
        SetVirtual(tree, value);
    }
    /// <summary>
    /// The same pointer causes no work. While the tree is virtual, the old virtualizer is detached
    /// with lio before the new one is stored and then attached with lin. While the tree is not
    /// virtual, only the pointer is stored.
    /// </summary>
    internal static void SetVirtualizer(CTLTree* tree, CVirtualizer* virtualizer)
    {
        uint current = (uint)(*(int*)((nint)tree + 0x5cL));
        if (!((int)current == (nint)virtualizer))
        {
            if (*(int*)((nint)tree + 0x60L) != 0 && current != 0u)
            {
                lio(current, (CTree*)tree);
            }
            *(int*)((nint)tree + 0x5cL) = (int)virtualizer;
            if (*(int*)((nint)tree + 0x60L) != 0
                && virtualizer != null)
            {
                lin((uint)virtualizer, (CTree*)tree);
            }
        }
    }
    /// <summary>
    /// After khp, the virtual flag is copied through SetVirtual, so the virtualizer gets attached
    /// or detached. For a virtual result, kah then receives the source's count at +0x64.
    /// </summary>
    internal static void CopyFrom(CTLTree* tree, CTree* pTree)
    {
        khp((CTree*)tree, pTree);
        if (pTree != null)
        {
            SetVirtual(tree, *(int*)((nint)pTree + 0x60L));
            if (*(int*)((nint)tree + 0x60L) != 0)
            {
                kah(tree, *(int*)((nint)pTree + 0x64L));
            }
        }
    }
    internal static void OnTreeChanged(CTLTree* tree)
    {
    }
    /// <summary>
    /// Actions 0 and 2 are flagged as structural for kas. kas runs only when the int at +0x7a0 is
    /// nonzero, and otherwise its result is taken as 0. kau runs in every case.
    /// </summary>
    internal static void OnMediaAction(CTListCtrl* ctrl,
       TMedia* Media,
       CTreeBuffer* rTreeBuffer,
       int Action)
    {
        bool structural = Action == 0 || Action == 2;
        int result;
        if (*(int*)((nint)ctrl + 0x7a0L) != 0)
        {
            result = kas(ctrl, rTreeBuffer, structural);
        }
        else
        {
            result = 0;
        }
        kau(ctrl, Media, rTreeBuffer, Action, result);
    }
    /// <summary>
    /// The first field points either at the inline storage at +4 or at heap memory. Only heap
    /// memory is freed.
    /// </summary>
    internal static void ReleaseBuffer(ATL.lr* buffer)
    {
        if (!(*(int*)buffer == (nint)buffer + 0x4L))
        {
            FreeHeap(buffer);
        }
    }
    internal static char* AllocateElements(ATL.lr* buffer, uint nElements)
    {
        return AllocateBytes(buffer, kbd(nElements, 2u));
    }
    /// <summary>
    /// Requests of up to 10 bytes use the inline storage at +4, and larger ones are allocated with
    /// malloc. For example, 8 bytes stays inline, and 12 bytes goes to the heap. The current buffer
    /// pointer is returned.
    /// </summary>
    internal static char* AllocateBytes(ATL.lr* buffer, uint nBytes)
    {
        if (nBytes > 10u)
        {
            AllocateHeap(buffer, nBytes);
        }
        else *(int*)buffer = (int)((nint)buffer + 0x4L);
        return (char*)(*(int*)buffer);
    }
    internal static void FreeHeap(ATL.lr* buffer)
    {
        free((void*)(*(int*)buffer));
    }
    internal static void AllocateHeap(ATL.lr* buffer, uint nBytes)
    {
        // On a null result, dua is called with an error code.
        var memory = (char*)malloc(nBytes);
        if (memory == null)
        {
            dua(-2147024882);
        }
        *(int*)buffer = (int)memory;
    }
    /// <summary>
    /// Multiplies in 64 bits so overflow can be detected. 3 × 4 stores 12 and returns 0. 65536 ×
    /// 65536 = 2^32 exceeds 4294967295, so the failure code is returned and *piResult is left
    /// unchanged.
    /// </summary>
    internal static int MultiplyChecked(uint* piResult, uint iLeft, uint iRight)
    {
        var product = (ulong)iLeft * (ulong)iRight;
        if (product > 4294967295ul)
        {
            return -2147024809;
        }
        else
        {
            *piResult = (uint)product;
            return 0;
        }
    }
    /// <summary>
    /// Writes ch into nLength consecutive 2-byte slots and adds no terminator. A length of zero or
    /// less writes nothing.
    /// </summary>
    internal static void FillChars(
       [MarshalAs(UnmanagedType.U2)] char ch,
       int nLength,
       char* psz)
    {
        int index = 0x0;
        if (0 < nLength)
        {
            do
            {
                *(char*)(index * 0x2 + (nint)psz) = ch;
                index = index + 0x1;
            } while (index < nLength);
        }
    }
    /// <summary>
    /// Returns the address 4 bytes into the item and maps null to null, so callers can pass a
    /// missing item.
    /// </summary>
    internal static CValuesSink* GetValuesSink(TTListItemValue* itemValue)
    {
        nint sink;
        if (itemValue != null)
        {
            sink = (nint)itemValue + 0x4;
        }
        else sink = 0;
        return (CValuesSink*)sink;
    }
    /// <summary>
    /// Clearing +0x18 makes the next GetTreeItem rebuild the pointer through kbn.
    /// </summary>
    internal static void DetachValues(TTListItemValue* itemValue)
    {
        ico((CSinkHolder*)((nint)itemValue + 0xcL));
        icn((CSinkHolder*)((nint)itemValue + 0x10L), null);
        *(int*)((nint)itemValue + 0x18L) = 0;
    }
    internal static CValues* GetValues(TTListItemValue* itemValue)
    {
        return (CValues*)(*(int*)((nint)itemValue + 0x14L));
    }
    /// <summary>
    /// Fills the tree-item pointer lazily with kbn the first time it is zero, then reads the field
    /// again. If kbn leaves it zero, null is returned.
    /// </summary>
    internal static CTreeItem* GetTreeItem(TTListItemValue* itemValue)
    {
        if (*(int*)((nint)itemValue + 0x18L) == 0)
        {
            kbn(itemValue);
        }
        return (CTreeItem*)(*(int*)((nint)itemValue + 0x18L));
    }
    internal static void SaveValues(TTListItemValue* itemValue, TStream* Stream)
    {
        uint values = (uint)(*(int*)((nint)itemValue + 0x14L));
        if (values != 0u)
        {
            egn(Stream, values);
        }
    }
    /// <summary>
    /// Without a matching value, the result is 0 when the variant's first 16-bit field is zero, and
    /// ~0 = -1 otherwise. With a value, the variant 0x18 bytes into it is compared by ksv, with
    /// flag bit 0x10000000 cleared from lFlags.
    /// </summary>
    internal static int CompareValue(TTListItemValue* itemValue,
       CVariant* __unnamed000,
       int lFlags,
       CAttribute* pAttribute)
    {
        var value = FindValue(itemValue, pAttribute);
        if (value == null)
        {
            var result = 0;
            if (*(ushort*)__unnamed000 != 0)
            {
                result = ~result;
            }
            return result;
        }
        else return ksv((CVariant*)((nint)value + 0x18L),
         __unnamed000,
         lFlags & ~0x10000000);
    }
    internal static CValue* GetValue(TTListItemValue* itemValue, CAttribute* pValueAttr)
    {
        return krl((CValues*)*(int*)((nint)itemValue + 0x14L), pValueAttr);
    }
    /// <summary>
    /// Returns null when either the value collection at +0x14 or the attribute is null, so krr
    /// never receives a null.
    /// </summary>
    internal static CValue* FindValue(TTListItemValue* itemValue, CAttribute* pValueAttr)
    {
        uint values = (uint)(*(int*)((nint)itemValue + 0x14L));
        CValue* result;
        if (values != 0u && pValueAttr != null)
        {
            result = krr((CValues*)values, pValueAttr);
        }
        else result = null;
        return result;
    }
    /// <summary>
    /// Returns the pointer at +0x10 of the found value, or null when FindValue finds none.
    /// </summary>
    internal static CCellDef* GetCellDef(TTListItemValue* itemValue, CAttribute* attribute)
    {
        var cellDef = 0;
        var value = FindValue(itemValue, attribute);
        if (value != null)
        {
            cellDef = *(int*)((nint)value + 0x10L);
        }
        return (CCellDef*)cellDef;
    }
    /// <summary>
    /// Looks up the value for attribute cgo and returns the variant 0x18 bytes into it, the same
    /// offset that CompareValue uses.
    /// </summary>
    internal static CVariant* GetMainVariant(TTListItemValue* itemValue)
    {
        return (CVariant*)((nint)GetValue(itemValue, cgo) + 0x18L);
    }
    internal static void OnValuesChanged(TTListItemValue* itemValue)
    {
    }
    internal static int FilterAccept(CWithoutChildrenFilter* filter, CTreeItem* TreeItem)
    {
        return 0;
    }
    /// <summary>
    /// The short at +0xd4 counts as this mode for values 1 and 3.
    /// </summary>
    internal static int IsSubjectMode(CTListSubject* subject)
    {
        int result;
        switch (*(short*)((nint)subject + 0xd4L))
        {
            case 0x1:
            case 0x3:
                result = 0x1;
                break;
            default:
                result = 0;
                break;
        }
        return result;
    }
    internal static int GetFocusIndex(TTList* list)
    {
        var focusItem = (CTreeItem*)hyf((CTLView*)((nint)list + 0x408L));
        return ixj(list, focusItem);
    }
    /// <summary>
    /// A null item gives 0x4f15. Expanding returns kcp's result, with the list's int at +0x78
    /// passed through. Collapsing calls kcr and returns 0 whatever kcr returns.
    /// </summary>
    internal static ushort ExpandItem(TTList* list, CTreeItem* __unnamed000, int bExpand)
    {
        if (__unnamed000 == null)
        {
            return 0x4f15;
        }
        ushort result = 0;
        if (bExpand != 0)
        {
            result = kcp(list, __unnamed000, *(int*)((nint)list + 0x78L));
        }
        else if (kcr(list, __unnamed000) == 0)
        {
            return 0;
        }
        return result;
    }
    internal static void ReleaseTreePtr(ls* ptr)
    {
        kea((lt*)ptr);
    }
    /// <summary>
    /// Acts only when hzm returns exactly 1. Then either the low 4 bits at +0x38 must be zero or
    /// the list's int at +0x74 must be nonzero before the parent goes to lbt on the view.
    /// </summary>
    internal static void OnNewParent(TTList* list, CTreeItem* pNewTreeItemParent)
    {
        if (pNewTreeItemParent != null
            && hzm(pNewTreeItemParent) == 1)
        {
            if ((*(int*)((nint)pNewTreeItemParent + 0x38L) & 0xf) == 0
                || *(int*)((nint)list + 0x74L) != 0)
            {
                lbt((CTLView*)((nint)list + 0x408L), (CTLTreeItem*)pNewTreeItemParent);
            }
        }
    }
    /// <summary>
    /// Both outputs start at -1 and keep it unless every check passes. The children take the
    /// indices right after the parent: a parent at index 5 with 3 children gives a range of 6 to 8.
    /// A parent index below 0 or a child count of 0 also leaves -1.
    /// </summary>
    internal static void GetChildRange(TTList* list,
       CTreeItem* pParentItem,
       int* lFrom,
       int* lTo)
    {
        *lTo = -1;
        *lFrom = -1;
        if (*(int*)((nint)list + 0x3cL) == 0
            && hzm(pParentItem) != 0
            && dwe(pParentItem) != 0)
        {
            var parentIndex = ixj(list, pParentItem);
            if (parentIndex >= 0)
            {
                var childCount = hyh(list, fuf(pParentItem));
                if (childCount != 0)
                {
                    var first = parentIndex + 0x1;
                    *lFrom = first;
                    *lTo = childCount + first - 1;
                }
            }
        }
    }
    /// <summary>
    /// The flag at +0x10 makes ixh run once, however many times Finish or Dispose is called.
    /// </summary>
    internal static void Finish(CRebuildTree* rebuild)
    {
        if (*(int*)((nint)rebuild + 0x10L) == 0)
        {
            ixh((TTList*)*(int*)rebuild, null);
            *(int*)((nint)rebuild + 0x10L) = 0x1;
        }
    }
    /// <summary>
    /// Calls Finish first, so the ixh step is not skipped. The tree at +0x4 goes to khc only when
    /// the int at +0xc is set. jfn with true runs last, on the object 4 bytes into the list that
    /// the first field points to.
    /// </summary>
    internal static void Dispose(CRebuildTree* rebuild)
    {
        Finish(rebuild);
        if (*(int*)((nint)rebuild + 0xcL) != 0)
        {
            var pending = *(int*)((nint)rebuild + 0x4L);
            if (pending != 0)
            {
                khc((CTree*)pending);
            }
        }
        jfn((CTListSubject*)(*(int*)rebuild + 0x4), true);
    }
    internal static ls* TreePtrInit(ls* ptr, CTree* pif)
    {
        keb((lt*)ptr, pif);
        return ptr;
    }
    [SpecialName]
    internal static ls* TreePtrInit(ls* ptr, ls* si)
    {
        keb((lt*)ptr, (lt*)si);
        return ptr;
    }
    /// <summary>
    /// Reads the count at +0x64 of fuf's result and gives 0 when fuf returns null.
    /// </summary>
    internal static int GetChildVirtualCount(CTLTreeItem* item)
    {
        int count;
        if (fuf((CTreeItem*)item) != null)
        {
            count = *(int*)((nint)fuf((CTreeItem*)item) + 0x64L);
        }
        else count = 0;
        return count;
    }
    /// <summary>
    /// A null item stands for the root and reads +0x60 of jgc's result. A non-null item uses fus.
    /// </summary>
    internal static int GetChildCount(TTList* list, CTreeItem* item)
    {
        int count;
        if (item != null)
        {
            count = fus((CTLTreeItem*)item);
        }
        else count = *(int*)((nint)jgc((CTListSubject*)((nint)list + 0x4L)) + 0x60L);
        return count;
    }
}
