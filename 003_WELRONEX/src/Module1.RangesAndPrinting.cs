/*
 * Provides three groups of helpers that work on raw struct pointers: printer output setup with
 * page bracketing and GDI device-context state saving, print-preview dialog sizing, painting and
 * paging, and integer range bookkeeping. Every object is reached by byte offset, so each method
 * reads and writes fields at fixed positions that its companions must agree on. A CPrinter's
 * output DC is set by hnu and checked by hnx, and hob/hoc bracket pages on it unless the draw-only
 * flag is set; hoj/hok save and restore a DC's selected objects and mapping. Ranges are held as
 * CRangeKey2 runs of values collected per column, with a cached count that a negative value marks
 * as stale, and as CRange11/12/22 spans that hsl grows and hsm splits. Each allocation goes
 * through @new inside try/finally, so the raw block is freed if construction throws.
 */
using System.Runtime.InteropServices;
using WELRONEX.TList;

internal partial class Module1
{
    /// <summary>
    /// Resets a printer's output state: it deletes the driver object held at offset 120 if there is
    /// one, then zeroes the driver slot, the draw-only flag at 124 and the DC handle at 4. hnu
    /// calls it first, so an earlier driver is released before a new output is assigned.
    /// </summary>
    internal unsafe static void hnq(CPrinter* printer)
    {
        void* driver = *(void**)((byte*)printer + 120);
        if (driver != null)
        {
            delete(driver);
        }
        *(int*)((byte*)printer + 120) = 0;
        *(int*)((byte*)printer + 124) = 0;
        *(int*)((byte*)printer + 4) = 0;
    }

    /// <summary>
    /// Returns 0 without reading the printer or either window handle.
    /// </summary>
    internal unsafe static int hnr(CPrinter* printer, HWND__* hTListWnd, HWND__* hAbortWnd)
    {
        return 0;
    }

    /// <summary>
    /// Points the printer at a new output once hnq has cleared the old one. A VARIANT holding an
    /// IDispatch is wrapped in a driver object; any other VARIANT is converted by ksg and stored as
    /// the DC handle at offset 4.
    /// </summary>
    internal unsafe static void hnu(CPrinter* printer, CVariant* varOutputDC, [MarshalAs(UnmanagedType.U1)] bool bUseAsHDC)
    {
        hnq(printer);
        // The VARIANT type tag sits in its first two bytes, and 9 is VT_DISPATCH, meaning the
        // caller passed an automation object rather than a DC value.
        ushort varType = *(ushort*)varOutputDC;
        if (varType == 9)
        {
            CVBPrinterDispDriver* driver;
            // A 12-byte block is allocated and then built by hof. If hof throws, constructed stays
            // false and the finally block frees the block.
            CVBPrinterDispDriver* memory = (CVBPrinterDispDriver*)@new(12u);
            bool constructed = false;
            try
            {
                // The IDispatch pointer is read from offset 8, where a VARIANT keeps its payload.
                // A failed allocation leaves driver null.
                driver = memory != null ? hof(memory, *(IDispatch**)((byte*)varOutputDC + 8), 0) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            *(CVBPrinterDispDriver**)((byte*)printer + 120) = driver;
            // The driver is stored whatever hog reports, so hnq can delete it on the next reset.
            // The printer takes the driver's DC only when hog returns nonzero.
            if (driver != null && hog(driver) != 0)
            {
                // When the caller does not want the object used as an HDC, the draw-only flag at
                // 124 becomes 1, and that makes hob and hoc skip StartPage and EndPage.
                int drawOnly = !bUseAsHDC ? 1 : 0;
                *(int*)((byte*)printer + 124) = drawOnly;
                *(HDC__**)((byte*)printer + 4) = hoh(driver);
            }
        }
        else
        {
            *(int*)((byte*)printer + 4) = (int)ksg(varOutputDC, 0);
        }
    }

    /// <summary>
    /// Ends the print job on the output DC. If no DC is set, nothing is called.
    /// </summary>
    internal unsafe static void hnw(CPrinter* printer)
    {
        HDC__* hdc = *(HDC__**)((byte*)printer + 4);
        if (hdc != null)
        {
            EndDoc(hdc);
        }
    }

    /// <summary>
    /// Reports 1 when the stored handle is a GDI drawing target, and 0 otherwise, including when no
    /// handle is set.
    /// </summary>
    internal unsafe static int hnx(CPrinter* printer)
    {
        int result = 0;
        void* hdc = *(void**)((byte*)printer + 4);
        if (hdc != null)
        {
            uint objectType = GetObjectType(hdc);
            switch (objectType)
            {
                // Accepted GetObjectType codes: 3 is a DC, 10 a memory DC, 4 a metafile DC and 12
                // an enhanced-metafile DC. Any other kind, or an invalid handle (for which
                // GetObjectType returns 0), falls to the default.
                case 3u:
                case 10u:
                case 4u:
                case 12u:
                    result = 1;
                    break;
                default:
                    result = 0;
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Stores a percentage as a scale factor at offset 8: 150 becomes 1.5 and 0 becomes 0. The
    /// division is done in double and then narrowed to float.
    /// </summary>
    internal unsafe static void hny(CPrinter* printer, float fltFactor)
    {
        *(float*)((byte*)printer + 8) = (float)((double)fltFactor / 100.0);
    }

    /// <summary>
    /// Opens a page on the output DC only when the draw-only flag at 124 is clear. hoc makes the
    /// same test, so StartPage and EndPage are called in pairs.
    /// </summary>
    internal unsafe static void hob(CPrinter* printer)
    {
        if (*(int*)((byte*)printer + 124) == 0)
        {
            StartPage(*(HDC__**)((byte*)printer + 4));
            GetLastError();
        }
    }

    internal unsafe static void hoc(CPrinter* printer)
    {
        if (*(int*)((byte*)printer + 124) == 0)
        {
            EndPage(*(HDC__**)((byte*)printer + 4));
        }
    }

    /// <summary>
    /// Restores the DC state saved in the CSavedDC embedded at printer offset 52, then removes any
    /// clipping region. hok does nothing if no state was saved, but the clip reset still runs
    /// whenever a DC is set.
    /// </summary>
    internal unsafe static void hoe(CPrinter* printer)
    {
        hok((CSavedDC*)((byte*)printer + 52));
        HDC__* hdc = *(HDC__**)((byte*)printer + 4);
        if (hdc != null)
        {
            SelectClipRgn(hdc, null);
        }
    }

    /// <summary>
    /// Returns the block it was given, unchanged, without using the dispatch pointer or the
    /// auto-release flag.
    /// </summary>
    internal unsafe static CVBPrinterDispDriver* hof(CVBPrinterDispDriver* driver, IDispatch* pVBPrinterDisp, int bAutoRelease)
    {
        return driver;
    }

    /// <summary>
    /// Returns 0 for any driver, which in hnu leaves the draw-only flag and the DC as hnq set them.
    /// </summary>
    internal unsafe static int hog(CVBPrinterDispDriver* driver)
    {
        return 0;
    }

    internal unsafe static HDC__* hoh(CVBPrinterDispDriver* driver)
    {
        return null;
    }

    /// <summary>
    /// Initializes a CSavedDC with the saved flag at offset 4 cleared, so hok treats it as holding
    /// nothing. The DC handle, map mode, font, brush, pen and colour slots are zeroed as well,
    /// while the coordinate and background-mode fields are left for hoj to fill.
    /// </summary>
    internal unsafe static CSavedDC* hoi(CSavedDC* saved)
    {
        *(int*)((byte*)saved + 8) = 0;
        *(int*)((byte*)saved + 4) = 0;
        *(int*)saved = 0;
        *(int*)((byte*)saved + 44) = 0;
        *(int*)((byte*)saved + 48) = 0;
        *(int*)((byte*)saved + 52) = 0;
        *(int*)((byte*)saved + 56) = 0;
        *(int*)((byte*)saved + 60) = 0;
        return saved;
    }

    /// <summary>
    /// Takes a snapshot of the DC only once. The saved flag at 4 blocks any further save until hok
    /// clears it, so nested calls keep the first state. A null DC is ignored.
    /// </summary>
    internal unsafe static void hoj(CSavedDC* saved, HDC__* hDCDraw)
    {
        if (hDCDraw != null && *(int*)((byte*)saved + 4) == 0)
        {
            *(HDC__**)saved = hDCDraw;
            *(int*)((byte*)saved + 4) = 1;
            // Stock object 13 is SYSTEM_FONT, 0 is WHITE_BRUSH and 7 is BLACK_PEN. Each
            // SelectObject returns the object it replaced, and hok selects those replaced handles
            // back.
            HFONT__* systemFont = (HFONT__*)GetStockObject(13);
            *(void**)((byte*)saved + 44) = SelectObject(*(HDC__**)saved, (void*)systemFont);
            *(void**)((byte*)saved + 48) = SelectObject(*(HDC__**)saved, GetStockObject(0));
            *(void**)((byte*)saved + 52) = SelectObject(*(HDC__**)saved, GetStockObject(7));
            *(int*)((byte*)saved + 56) = (int)GetBkColor(*(HDC__**)saved);
            *(int*)((byte*)saved + 60) = (int)GetTextColor(*(HDC__**)saved);
            *(int*)((byte*)saved + 64) = GetBkMode(*(HDC__**)saved);
            *(int*)((byte*)saved + 8) = GetMapMode(*(HDC__**)saved);
            // Window and viewport origin and extent go into four consecutive POINT/SIZE slots from
            // offset 12 to 40, the same slots that hok passes to the matching Set calls.
            GetWindowOrgEx(*(HDC__**)saved, (tagPOINT*)((byte*)saved + 12));
            GetWindowExtEx(*(HDC__**)saved, (tagSIZE*)((byte*)saved + 20));
            GetViewportOrgEx(*(HDC__**)saved, (tagPOINT*)((byte*)saved + 28));
            GetViewportExtEx(*(HDC__**)saved, (tagSIZE*)((byte*)saved + 36));
        }
    }

    /// <summary>
    /// Undoes hoj field by field. The flag is cleared first, so a second call without a new save
    /// does nothing.
    /// </summary>
    internal unsafe static void hok(CSavedDC* saved)
    {
        if (*(int*)((byte*)saved + 4) != 0)
        {
            *(int*)((byte*)saved + 4) = 0;
            SelectObject(*(HDC__**)saved, *(void**)((byte*)saved + 44));
            *(int*)((byte*)saved + 44) = 0;
            SelectObject(*(HDC__**)saved, *(void**)((byte*)saved + 48));
            SelectObject(*(HDC__**)saved, *(void**)((byte*)saved + 52));
            SetBkColor(*(HDC__**)saved, (uint)*(int*)((byte*)saved + 56));
            SetTextColor(*(HDC__**)saved, (uint)*(int*)((byte*)saved + 60));
            SetBkMode(*(HDC__**)saved, *(int*)((byte*)saved + 64));
            SetMapMode(*(HDC__**)saved, *(int*)((byte*)saved + 8));
            SetWindowOrgEx(*(HDC__**)saved, *(int*)((byte*)saved + 12), *(int*)((byte*)saved + 16), null);
            SetWindowExtEx(*(HDC__**)saved, *(int*)((byte*)saved + 20), *(int*)((byte*)saved + 24), null);
            SetViewportOrgEx(*(HDC__**)saved, *(int*)((byte*)saved + 28), *(int*)((byte*)saved + 32), null);
            SetViewportExtEx(*(HDC__**)saved, *(int*)((byte*)saved + 36), *(int*)((byte*)saved + 40), null);
        }
    }

    /// <summary>
    /// Copies the print settings into the preview dialog: the item range at 44/48, the margins at
    /// 52 to 64, the header and footer through dtn into the string objects at 68 and 72, the
    /// options at 76 and the zoom at 80. Bit 0x40 is always added on top of the caller's options.
    /// </summary>
    internal unsafe static void hom(CTLPrintPreviewDlg* dlg, int lFirstItem, int lLastItem, int lLeftMargin, int lRightMargin, int lTopMargin, int lBottomMargin, char* lpszHeader, char* lpszFooter, WELRONEX.TList.PrintOptions Options, int lZoom)
    {
        *(int*)((byte*)dlg + 44) = lFirstItem;
        *(int*)((byte*)dlg + 48) = lLastItem;
        *(int*)((byte*)dlg + 52) = lLeftMargin;
        *(int*)((byte*)dlg + 56) = lRightMargin;
        *(int*)((byte*)dlg + 60) = lTopMargin;
        *(int*)((byte*)dlg + 64) = lBottomMargin;
        dtn((ATL.at*)((byte*)dlg + 68), lpszHeader);
        dtn((ATL.at*)((byte*)dlg + 72), lpszFooter);
        *(int*)((byte*)dlg + 76) = (int)Options | 0x40;
        *(int*)((byte*)dlg + 80) = lZoom;
    }

    /// <summary>
    /// Sizes the preview from the screen and ignores the message arguments. The flag byte at 20
    /// decides which side is a quarter of the screen; the other side is the ratio at 104 times that
    /// quarter, and the offset at 24 is added to the first hpa argument. Example: a 1920-wide
    /// screen with the flag set, ratio 1.25 and offset 30 gives hpa(dlg, 630, 480, 1).
    /// </summary>
    internal unsafe static int hoo(CTLPrintPreviewDlg* dlg, uint uMsg, uint wParam, int lParam)
    {
        int screenWidth = GetSystemMetrics(0);
        int screenHeight = GetSystemMetrics(1);
        if (*(byte*)((byte*)dlg + 20) != 0)
        {
            int width = screenWidth / 4;
            hpa(dlg, (int)(*(double*)((byte*)dlg + 104) * (double)width) + *(int*)((byte*)dlg + 24), width, 1);
        }
        else
        {
            int height = screenHeight / 4;
            hpa(dlg, *(int*)((byte*)dlg + 24) + height, (int)(*(double*)((byte*)dlg + 104) * (double)height), 1);
        }
        return 1;
    }

    /// <summary>
    /// Paints the current preview page. The byte at 84 guards against re-entry: it is set while
    /// painting, so a nested request returns without drawing, and it is cleared afterwards.
    /// </summary>
    internal unsafe static int hov(CTLPrintPreviewDlg* dlg, HDC__* hdc, tagRECT* rc)
    {
        if (hdc != null && *(byte*)((byte*)dlg + 84) == 0)
        {
            *(byte*)((byte*)dlg + 84) = 1;
            // The area is first filled with WHITE_BRUSH (stock object 0). hus is then called with
            // the value at 112 and with the current page at 40 as both the first and the last
            // page.
            FillRect(hdc, rc, (HBRUSH__*)GetStockObject(0));
            int page = *(int*)((byte*)dlg + 40);
            hus(*(int*)((byte*)dlg + 112), page, page);
            *(byte*)((byte*)dlg + 84) = 0;
        }
        return 0;
    }

    /// <summary>
    /// Moves to the next page while the current page at 40 is below the limit at 36, so pages run
    /// from 0 to that limit inclusive. At the limit nothing changes.
    /// </summary>
    internal unsafe static int how(CTLPrintPreviewDlg* dlg, ushort wNotifyCode, ushort wID, HWND__* hWndCtl)
    {
        int page = *(int*)((byte*)dlg + 40);
        if (page < *(int*)((byte*)dlg + 36))
        {
            *(int*)((byte*)dlg + 40) = page + 1;
            hou(dlg);
            // Flags 261 are RDW_INVALIDATE, RDW_ERASE and RDW_UPDATENOW, so the window is erased
            // and repainted at once.
            RedrawWindow(*(HWND__**)((byte*)dlg + 4), null, null, 261u);
        }
        return 0;
    }

    /// <summary>
    /// Mirror of how: steps back one page unless the current page is already 0.
    /// </summary>
    internal unsafe static int hox(CTLPrintPreviewDlg* dlg, ushort wNotifyCode, ushort wID, HWND__* hWndCtl)
    {
        int page = *(int*)((byte*)dlg + 40);
        if (page > 0)
        {
            *(int*)((byte*)dlg + 40) = page - 1;
            hou(dlg);
            RedrawWindow(*(HWND__**)((byte*)dlg + 4), null, null, 261u);
        }
        return 0;
    }

    /// <summary>
    /// Reads the window style (GWL_STYLE, -16) of the handle at dialog offset 0. hpc reads the
    /// extended style (GWL_EXSTYLE, -20) the same way.
    /// </summary>
    internal unsafe static uint hpb(CTLPrintPreviewDlg* dlg)
    {
        return (uint)GetWindowLongW(*(HWND__**)dlg, -16);
    }

    internal unsafe static uint hpc(CTLPrintPreviewDlg* dlg)
    {
        return (uint)GetWindowLongW(*(HWND__**)dlg, -20);
    }

    /// <summary>
    /// hpi and hpj forward to kpy and kpz, treating the director as a CUnk.
    /// </summary>
    internal unsafe static uint hpi(CPointIDDirector* director)
    {
        return kpy((CUnk*)director);
    }

    internal unsafe static uint hpj(CPointIDDirector* director)
    {
        return kpz((CUnk*)director);
    }

    /// <summary>
    /// True when lFromTo lies in the inclusive run from the start at 8 to the end at 12. For
    /// [3..6], both 3 and 6 are inside and 7 is not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hpw(CRangeKey2* key, int lFromTo)
    {
        int inside;
        if (*(int*)((byte*)key + 8) <= lFromTo && lFromTo <= *(int*)((byte*)key + 12))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        return (byte)inside != 0;
    }

    /// <summary>
    /// Moves one end of the run to lLimit. A value below the start becomes the new start; any other
    /// value becomes the new end, even one smaller than the current end. hqh checks hpw first so
    /// that values already inside are not passed on.
    /// </summary>
    internal unsafe static void hpx(CRangeKey2* key, int lLimit)
    {
        if (lLimit < *(int*)((byte*)key + 8))
        {
            *(int*)((byte*)key + 8) = lLimit;
        }
        else
        {
            *(int*)((byte*)key + 12) = lLimit;
        }
    }

    /// <summary>
    /// Adds a value to a column's run list. If the run returned by gia contains lRangeIndex-1, hpx
    /// stretches that run, so [2..4] plus 5 becomes [2..5]. Otherwise a new run built by hpv from
    /// lRangeIndex is added through ghx at position -1.
    /// </summary>
    internal unsafe static void hpy(CRangeArray2Cnt* rangeArray, int lRangeIndex)
    {
        CRangeKey2* last = (CRangeKey2*)gia((CIndxCollection*)rangeArray);
        if (last == null)
        {
            CRangeKey2* created;
            CRangeKey2* memory = (CRangeKey2*)@new(16u);
            bool constructed = false;
            try
            {
                created = memory != null ? hpv(memory, lRangeIndex) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            ghx((CIndxCollection*)rangeArray, -1, (CIndxElement*)created);
        }
        else if (hpw(last, lRangeIndex - 1))
        {
            hpx(last, lRangeIndex);
        }
        else
        {
            CRangeKey2* created;
            CRangeKey2* memory = (CRangeKey2*)@new(16u);
            bool constructed = false;
            try
            {
                created = memory != null ? hpv(memory, lRangeIndex) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            ghx((CIndxCollection*)rangeArray, -1, (CIndxElement*)created);
        }
        // The cached count at 12 is increased only while it is valid. A negative value marks it as
        // stale and leaves it for hqa to recompute.
        int count = *(int*)((byte*)rangeArray + 12);
        if (count >= 0)
        {
            *(int*)((byte*)rangeArray + 12) = count + 1;
        }
    }

    /// <summary>
    /// Converts a zero-based ordinal over all values in the runs into the value itself. It returns
    /// -1 when lNumIndex is negative or not below a valid count. With a valid count and an ordinal
    /// in the upper half, it walks back from the gia run using hpu; otherwise it walks forward from
    /// the ghy run using gao.
    /// </summary>
    internal unsafe static int hpz(CRangeArray2Cnt* rangeArray, int lNumIndex)
    {
        if (lNumIndex >= 0)
        {
            int count = *(int*)((byte*)rangeArray + 12);
            if (0 > count || count > lNumIndex)
            {
                if (count > 0 && count / 2 < lNumIndex)
                {
                    int remaining = count;
                    CRangeKey2* key = (CRangeKey2*)gia((CIndxCollection*)rangeArray);
                    while (key != null)
                    {
                        // remaining drops by this run's length and becomes the ordinal of the
                        // run's first value. Example with runs [2..4],[10..12], count 6 and
                        // lNumIndex 4: at [10..12], remaining = 10-12+6-1 = 3, which is <= 4, so
                        // the result is 10-3+4 = 11.
                        remaining = *(int*)((byte*)key + 8) - *(int*)((byte*)key + 12) + remaining - 1;
                        if (remaining <= lNumIndex)
                        {
                            return *(int*)((byte*)key + 8) - remaining + lNumIndex;
                        }
                        key = (CRangeKey2*)hpu((CIndxElement*)key);
                    }
                    return -1;
                }
                CRangeKey2* current = (CRangeKey2*)ghy((CIndxCollection*)rangeArray);
                while (current != null)
                {
                    // The forward walk skips whole runs by subtracting their lengths. With the
                    // same runs and lNumIndex 1, [2..4] has length 3 > 1 and gives 2+1 = 3. With
                    // lNumIndex 3, 3 is subtracted and [10..12] gives 10.
                    int length = *(int*)((byte*)current + 12) - *(int*)((byte*)current + 8) + 1;
                    if (length > lNumIndex)
                    {
                        return *(int*)((byte*)current + 8) + lNumIndex;
                    }
                    lNumIndex -= length;
                    current = (CRangeKey2*)gao((CIndxElement*)current);
                }
                return -1;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the number of values in all runs, using the cached count when it is nonnegative.
    /// Otherwise it resets the cache to 0 and adds each run's end-start+1, so [2..4],[10..12]
    /// yields 6, which is kept for later calls. An empty list yields 0.
    /// </summary>
    internal unsafe static int hqa(CRangeArray2Cnt* rangeArray)
    {
        int count = *(int*)((byte*)rangeArray + 12);
        if (count >= 0)
        {
            return count;
        }
        *(int*)((byte*)rangeArray + 12) = 0;
        CRangeKey2* key = (CRangeKey2*)ghy((CIndxCollection*)rangeArray);
        if (key != null)
        {
            while (true)
            {
                *(int*)((byte*)rangeArray + 12) = *(int*)((byte*)rangeArray + 12) + (*(int*)((byte*)key + 12) - *(int*)((byte*)key + 8) + 1);
                CRangeKey2* next = (CRangeKey2*)gao((CIndxElement*)key);
                key = next;
                if (next == null)
                {
                    break;
                }
            }
        }
        return *(int*)((byte*)rangeArray + 12);
    }

    /// <summary>
    /// A CRangeSubarray2 embeds its run list at offset 8, and hqc returns that list's count.
    /// </summary>
    internal unsafe static int hqc(CRangeSubarray2* subarray)
    {
        return hqa((CRangeArray2Cnt*)((byte*)subarray + 8));
    }

    /// <summary>
    /// Records cell (lRow, lCol), creating columns on demand. With 2 columns and lCol 4, missing is
    /// 3, so three new subarrays from hqb are appended with ghw and column 4 exists before hpy adds
    /// lRow to its run list.
    /// </summary>
    internal unsafe static void hqd(CRangeArrayNx2* ranges, int lRow, int lCol)
    {
        int columnCount = *(int*)((byte*)ranges + 8);
        if (columnCount <= lCol)
        {
            uint missing = (uint)(lCol - columnCount + 1);
            do
            {
                CRangeSubarray2* created;
                CRangeSubarray2* memory = (CRangeSubarray2*)@new(24u);
                bool constructed = false;
                try
                {
                    created = memory != null ? hqb(memory) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        delete((void*)memory);
                    }
                }
                ghw((CIndxCollection*)ranges, (CIndxElement*)created);
                missing--;
            }
            while (missing > 0u);
        }
        hpy((CRangeArray2Cnt*)((byte*)ghz((CIndxCollection*)ranges, lCol) + 8), lRow);
    }

    /// <summary>
    /// Maps a flat ordinal to a cell, counting column by column. With 3 values in column 0 and 5 in
    /// column 1, ordinal 4 skips column 0 (4-3 = 1) and yields column 1 with row hpz(..., 1). Past
    /// the end, both outputs become -1 and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hqe(CRangeArrayNx2* ranges, int lNumIndex, int* lRow, int* lCol)
    {
        int columnCount = *(int*)((byte*)ranges + 8);
        for (int column = 0; column < columnCount; column++)
        {
            CRangeSubarray2* subarray = (CRangeSubarray2*)ghz((CIndxCollection*)ranges, column);
            int count = hqc(subarray);
            if (lNumIndex < count)
            {
                *lRow = hpz((CRangeArray2Cnt*)((byte*)subarray + 8), lNumIndex);
                *lCol = column;
                return true;
            }
            lNumIndex -= count;
        }
        *lCol = -1;
        *lRow = -1;
        return false;
    }

    /// <summary>
    /// Scans the columns from the last one down and reports the first column for which gav returns
    /// false, with its row taken from gau. If there is no such column, or no columns at all, both
    /// outputs are -1 and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hqf(CRangeArrayNx2* ranges, int* lRow, int* lCol)
    {
        for (int column = *(int*)((byte*)ranges + 8) - 1; column >= 0; column--)
        {
            CRangeSubarray2* subarray = (CRangeSubarray2*)ghz((CIndxCollection*)ranges, column);
            if (!gav((CRangeArray2Cnt*)((byte*)subarray + 8)))
            {
                *lRow = gau((CRangeArray2Cnt*)((byte*)subarray + 8));
                *lCol = column;
                return true;
            }
        }
        *lCol = -1;
        *lRow = -1;
        return false;
    }

    /// <summary>
    /// Sums hqa over all columns, which also refreshes any stale column counts. The result is 0
    /// when there are no columns.
    /// </summary>
    internal unsafe static int hqg(CRangeArrayNx2* ranges)
    {
        int total = 0;
        int columnCount = *(int*)((byte*)ranges + 8);
        int column = 0;
        if (0 < columnCount)
        {
            do
            {
                total = hqa((CRangeArray2Cnt*)((byte*)ghz((CIndxCollection*)ranges, column) + 8)) + total;
                column++;
            }
            while (column < columnCount);
        }
        return total;
    }

    /// <summary>
    /// Extends a run to include lLimit only when lLimit is not already inside, so a value within
    /// the run never shrinks it.
    /// </summary>
    internal unsafe static void hqh(CRangeKey2* key, int lLimit)
    {
        if (!hpw(key, lLimit))
        {
            hpx(key, lLimit);
        }
    }

    /// <summary>
    /// Merges run uPos with the next run when the next run starts at most one past it, that is,
    /// when its start-1 lies in run uPos. [2..4] and [5..8] become [2..8], and gic removes the
    /// second run. [2..4] and [7..8] stay apart and false is returned. The last run has no
    /// neighbour and also returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hql(CRangeArray2* rangeArray, int uPos)
    {
        int nextPos = uPos + 1;
        if (nextPos < *(int*)((byte*)rangeArray + 8))
        {
            CRangeKey2* key = (CRangeKey2*)ghz((CIndxCollection*)rangeArray, uPos);
            CRangeKey2* nextKey = (CRangeKey2*)ghz((CIndxCollection*)rangeArray, nextPos);
            if (hpw(key, *(int*)((byte*)nextKey + 8) - 1))
            {
                hpx(key, *(int*)((byte*)nextKey + 12));
                gic((CIndxCollection*)rangeArray, nextPos);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Collapses runs uFrom to uTo into run uFrom by giving it run uTo's end through hpx, then
    /// passes gim the bounds uFrom+1 and uTo+1. Nothing happens unless uFrom &lt; uTo.
    /// </summary>
    internal unsafe static void hqm(CRangeArray2* rangeArray, int uFrom, int uTo)
    {
        if (uFrom < uTo)
        {
            int limit = *(int*)((byte*)ghz((CIndxCollection*)rangeArray, uTo) + 12);
            hpx((CRangeKey2*)ghz((CIndxCollection*)rangeArray, uFrom), limit);
            gim((CSortCollection*)rangeArray, uFrom + 1, uTo + 1);
        }
    }

    /// <summary>
    /// Compares an element's run with the key's run. The result is 1 when the element lies wholly
    /// after the key, 0 when the two overlap and -1 when it lies wholly before. With key [3..6]:
    /// [8..9] gives 1, [5..10] gives 0 and [1..2] gives -1.
    /// </summary>
    internal unsafe static int hqn(CRangeArray2* rangeArray, CIndxElement* pElemt, CSortKey* objKey)
    {
        CRangeKey2* key;
        if (objKey != null)
        {
            // objKey points 8 bytes into a CRangeKey2, at its start/end pair. Stepping back 8
            // bytes gives the key object, whose fields are then read at 8 and 12.
            key = (CRangeKey2*)((byte*)objKey - 8);
        }
        else
        {
            key = null;
        }
        if (*(int*)((byte*)pElemt + 8) > *(int*)((byte*)key + 12))
        {
            return 1;
        }
        int result = -1;
        if (*(int*)((byte*)key + 8) <= *(int*)((byte*)pElemt + 12))
        {
            // ~(-1) is 0, the overlap result.
            result = ~result;
        }
        return result;
    }

    /// <summary>
    /// Fills a CRangeKey with lFrom and lTo at 0 and 4 and lStart and lFinish at 8 and 12. hqp,
    /// hqq, hqr and hqs read these fields back in that order.
    /// </summary>
    internal unsafe static CRangeKey* hqo(CRangeKey* key, int lFrom, int lTo, int lStart, int lFinish)
    {
        *(int*)key = lFrom;
        *(int*)((byte*)key + 4) = lTo;
        *(int*)((byte*)key + 8) = lStart;
        *(int*)((byte*)key + 12) = lFinish;
        return key;
    }

    internal unsafe static int hqp(CRangeKey* key)
    {
        return *(int*)key;
    }

    internal unsafe static int hqq(CRangeKey* key)
    {
        return *(int*)((byte*)key + 4);
    }

    internal unsafe static int hqr(CRangeKey* key)
    {
        return *(int*)((byte*)key + 8);
    }

    internal unsafe static int hqs(CRangeKey* key)
    {
        return *(int*)((byte*)key + 12);
    }

    /// <summary>
    /// Stores the largest finish value at offset 12. A value of 0 also makes gid run on the
    /// collection.
    /// </summary>
    internal unsafe static void hqt(CRangeArray* rangeArray, int lMaxFinish)
    {
        *(int*)((byte*)rangeArray + 12) = lMaxFinish;
        if (0 == lMaxFinish)
        {
            gid((CIndxCollection*)rangeArray);
        }
    }

    /// <summary>
    /// Calls hqx(..., 0) again and again until the element count at offset 8 is the same after a
    /// pass as before it.
    /// </summary>
    internal unsafe static void hqw(CRangeArray* rangeArray)
    {
        int count = *(int*)((byte*)rangeArray + 8);
        int previousCount;
        do
        {
            previousCount = count;
            hqx(rangeArray, 0);
            count = *(int*)((byte*)rangeArray + 8);
        }
        while (count != previousCount);
    }

    /// <summary>
    /// Removes one value from a run. A one-value run equal to it goes to dvn, a match at either end
    /// trims that end, and a value strictly inside splits the run.
    /// </summary>
    internal unsafe static CRangeKey2* hrb(CRangeKey2* key, int lFromTo)
    {
        int start = *(int*)((byte*)key + 8);
        int end = *(int*)((byte*)key + 12);
        if (start == end)
        {
            if (start == lFromTo)
            {
                dvn(key);
            }
        }
        else if (start == lFromTo)
        {
            *(int*)((byte*)key + 8) = start + 1;
        }
        else if (end == lFromTo)
        {
            *(int*)((byte*)key + 12) = end - 1;
        }
        else if (hpw(key, lFromTo))
        {
            // Split case: [2..8] with lFromTo 5 keeps [2..4] here and returns a new run [6..8]
            // from hpv, which the caller must add to its list. Every other case returns null.
            int oldEnd = end;
            *(int*)((byte*)key + 12) = lFromTo - 1;
            CRangeKey2* tail;
            CRangeKey2* memory = (CRangeKey2*)@new(16u);
            bool constructed = false;
            try
            {
                tail = memory != null ? hpv(memory, lFromTo + 1, oldEnd) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            return tail;
        }
        return null;
    }

    /// <summary>
    /// Calls hrl on the range and returns false whatever act is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hrd(CRangeBase* range, int act)
    {
        hrl(range);
        return false;
    }

    /// <summary>
    /// Builds the smallest range object that fits the key. from == to with start == finish gives a
    /// one-cell CRange11 (16 bytes, via hrm); from == to alone gives a CRange12 (20 bytes, via
    /// hry); anything wider gives a CRange22 (24 bytes, via hsg). Keys (4,4,2,2), (4,4,2,7) and
    /// (4,6,2,7) give those three types in turn.
    /// </summary>
    internal unsafe static CRangeBase* hro(CRangeKey* objNew)
    {
        int from = *(int*)objNew;
        int to = *(int*)((byte*)objNew + 4);
        if (from == to)
        {
            int start = *(int*)((byte*)objNew + 8);
            int finish = *(int*)((byte*)objNew + 12);
            if (start == finish)
            {
                CRange11* single;
                CRange11* singleMemory = (CRange11*)@new(16u);
                bool singleConstructed = false;
                try
                {
                    if (singleMemory != null)
                    {
                        int cellStart = *(int*)((byte*)objNew + 8);
                        int cellFrom = *(int*)objNew;
                        single = hrm(singleMemory, cellFrom, cellStart);
                    }
                    else
                    {
                        single = null;
                    }
                    singleConstructed = true;
                }
                finally
                {
                    if (!singleConstructed)
                    {
                        delete((void*)singleMemory);
                    }
                }
                return (CRangeBase*)single;
            }
            CRange12* row;
            CRange12* rowMemory = (CRange12*)@new(20u);
            bool rowConstructed = false;
            try
            {
                if (rowMemory != null)
                {
                    int rowFinish = *(int*)((byte*)objNew + 12);
                    int rowStart = *(int*)((byte*)objNew + 8);
                    int rowFrom = *(int*)objNew;
                    row = hry(rowMemory, rowFrom, rowStart, rowFinish);
                }
                else
                {
                    row = null;
                }
                rowConstructed = true;
            }
            finally
            {
                if (!rowConstructed)
                {
                    delete((void*)rowMemory);
                }
            }
            return (CRangeBase*)row;
        }
        CRange22* block;
        CRange22* blockMemory = (CRange22*)@new(24u);
        bool blockConstructed = false;
        try
        {
            block = blockMemory != null ? hsg(blockMemory, objNew) : null;
            blockConstructed = true;
        }
        finally
        {
            if (!blockConstructed)
            {
                delete((void*)blockMemory);
            }
        }
        return (CRangeBase*)block;
    }

    /// <summary>
    /// A CRange11 holds one cell, so its two from/to accessors both read offset 8, and its two
    /// start/finish accessors both read offset 12.
    /// </summary>
    internal unsafe static int hrr(CRange11* range)
    {
        return *(int*)((byte*)range + 8);
    }

    internal unsafe static int hrs(CRange11* range)
    {
        return *(int*)((byte*)range + 8);
    }

    internal unsafe static int hrt(CRange11* range)
    {
        return *(int*)((byte*)range + 12);
    }

    internal unsafe static int hru(CRange11* range)
    {
        return *(int*)((byte*)range + 12);
    }

    /// <summary>
    /// Calls hrl on the one-cell range and returns null, so no range is split off.
    /// </summary>
    internal unsafe static CRangeBase* hrw(CRange11* range, CRangeKey* objDelKey, int lMaxFinish)
    {
        hrl((CRangeBase*)range);
        return null;
    }

    /// <summary>
    /// Shifts the offset-12 value by lSecond: 3 with lSecond -1 becomes 2.
    /// </summary>
    internal unsafe static void hrx(CRange11* range, int lSecond)
    {
        *(int*)((byte*)range + 12) += lSecond;
    }

    /// <summary>
    /// A CRange12 keeps one from/to value at 8 and its start and finish at 12 and 16. hsf shifts
    /// both of those by lSecond, so the span keeps its width.
    /// </summary>
    internal unsafe static int hrz(CRange12* range)
    {
        return *(int*)((byte*)range + 8);
    }

    internal unsafe static int hsa(CRange12* range)
    {
        return *(int*)((byte*)range + 8);
    }

    internal unsafe static int hsb(CRange12* range)
    {
        return *(int*)((byte*)range + 12);
    }

    internal unsafe static int hsc(CRange12* range)
    {
        return *(int*)((byte*)range + 16);
    }

    internal unsafe static void hsf(CRange12* range, int lSecond)
    {
        *(int*)((byte*)range + 12) += lSecond;
        *(int*)((byte*)range + 16) += lSecond;
    }

    /// <summary>
    /// CRange22 field order: from at 8, to at 12, start at 16, finish at 20.
    /// </summary>
    internal unsafe static int hsh(CRange22* range)
    {
        return *(int*)((byte*)range + 8);
    }

    internal unsafe static int hsi(CRange22* range)
    {
        return *(int*)((byte*)range + 12);
    }

    internal unsafe static int hsj(CRange22* range)
    {
        return *(int*)((byte*)range + 16);
    }

    internal unsafe static int hsk(CRange22* range)
    {
        return *(int*)((byte*)range + 20);
    }

    /// <summary>
    /// Merges a new span into this one. Positions are ordered by from and then by start, with
    /// lMaxFinish as the last start value on each from line. It returns null when the new span is
    /// absorbed (fields widened in place), and otherwise a separate range built by hro. bInsert is
    /// set to true on every path.
    /// </summary>
    internal unsafe static CRangeBase* hsl(CRange22* range, CRangeKey* objNew, bool* bInsert, int lMaxFinish)
    {
        *bInsert = true;
        int curFrom = *(int*)((byte*)range + 8);
        int newFrom = *(int*)objNew;
        if (curFrom < newFrom)
        {
            int curTo = *(int*)((byte*)range + 12);
            // The new span begins on an interior line of this one. It is contained if it ends on
            // an earlier line, it widens finish if it ends on the same last line, and it replaces
            // the end if it ends later.
            if (newFrom < curTo)
            {
                int newTo = *(int*)((byte*)objNew + 4);
                if (newTo < curTo)
                {
                    return null;
                }
                if (newTo == curTo)
                {
                    int newFinish = *(int*)((byte*)objNew + 12);
                    if (*(int*)((byte*)range + 20) < newFinish)
                    {
                        *(int*)((byte*)range + 20) = newFinish;
                    }
                    return null;
                }
                *(int*)((byte*)range + 12) = newTo;
                *(int*)((byte*)range + 20) = *(int*)((byte*)objNew + 12);
                return null;
            }
            // The new span begins on this span's last line. It joins when its start is at most one
            // past the current finish, that is, when the two touch or overlap.
            if (newFrom == curTo)
            {
                if (*(int*)((byte*)objNew + 8) - 1 <= *(int*)((byte*)range + 20))
                {
                    *(int*)((byte*)range + 12) = *(int*)((byte*)objNew + 4);
                    if (*(int*)((byte*)objNew + 4) > curTo || *(int*)((byte*)range + 20) < *(int*)((byte*)objNew + 12))
                    {
                        *(int*)((byte*)range + 20) = *(int*)((byte*)objNew + 12);
                    }
                    return null;
                }
                return hro(objNew);
            }
            // The new span begins on the next line. It joins only if it starts at 0 and this
            // span's finish reaches lMaxFinish: finish 9 with lMaxFinish 9 joins a span starting
            // at (to+1, 0), but with finish 4 hro makes a separate range.
            if (newFrom == curTo + 1)
            {
                if (0 == *(int*)((byte*)objNew + 8) && lMaxFinish <= *(int*)((byte*)range + 20))
                {
                    *(int*)((byte*)range + 12) = *(int*)((byte*)objNew + 4);
                    *(int*)((byte*)range + 20) = *(int*)((byte*)objNew + 12);
                    return null;
                }
                return hro(objNew);
            }
            return hro(objNew);
        }
        if (newFrom == curFrom)
        {
            int newTo = *(int*)((byte*)objNew + 4);
            int curTo = *(int*)((byte*)range + 12);
            if (newTo == curTo)
            {
                // Both spans sit on one line. They join when their start..finish intervals touch
                // or overlap: [2..5] with [6..8] gives [2..8], while [2..5] with [7..8] stays
                // separate.
                if (curFrom == curTo)
                {
                    int newStart = *(int*)((byte*)objNew + 8);
                    int curStart = *(int*)((byte*)range + 16);
                    if (newStart >= curStart)
                    {
                        int curFinish = *(int*)((byte*)range + 20);
                        if (newStart - 1 <= curFinish)
                        {
                            int newFinish = *(int*)((byte*)objNew + 12);
                            if (curFinish < newFinish)
                            {
                                *(int*)((byte*)range + 20) = newFinish;
                            }
                            return null;
                        }
                        return hro(objNew);
                    }
                    if (curStart - 1 <= *(int*)((byte*)objNew + 12))
                    {
                        *(int*)((byte*)range + 16) = newStart;
                        int newFinish = *(int*)((byte*)objNew + 12);
                        if (*(int*)((byte*)range + 20) < newFinish)
                        {
                            *(int*)((byte*)range + 20) = newFinish;
                        }
                        return null;
                    }
                    return hro(objNew);
                }
                // Same first and last lines across several lines: the span takes the smaller start
                // and the larger finish.
                int start = *(int*)((byte*)objNew + 8);
                if (start < *(int*)((byte*)range + 16))
                {
                    *(int*)((byte*)range + 16) = start;
                }
                int finish = *(int*)((byte*)objNew + 12);
                if (finish > *(int*)((byte*)range + 20))
                {
                    *(int*)((byte*)range + 20) = finish;
                }
                return null;
            }
            // Same first line but a different last line. A later end replaces to and finish, and
            // the start then becomes the smaller of the two.
            if (newTo > curTo)
            {
                *(int*)((byte*)range + 12) = newTo;
                *(int*)((byte*)range + 20) = *(int*)((byte*)objNew + 12);
            }
            int firstStart = *(int*)((byte*)objNew + 8);
            if (firstStart < *(int*)((byte*)range + 16))
            {
                *(int*)((byte*)range + 16) = firstStart;
            }
            return null;
        }
        // The new span begins on an earlier line and ends after this span's first line. Its
        // beginning becomes this span's beginning, and its end is kept only if it reaches further.
        if (*(int*)((byte*)objNew + 4) > curFrom)
        {
            *(int*)((byte*)range + 8) = newFrom;
            *(int*)((byte*)range + 16) = hqr(objNew);
            int lastRow = *(int*)((byte*)range + 12);
            if (hqq(objNew) > lastRow)
            {
                *(int*)((byte*)range + 12) = hqq(objNew);
                *(int*)((byte*)range + 20) = hqs(objNew);
                return null;
            }
            if (hqq(objNew) == lastRow)
            {
                if (*(int*)((byte*)range + 20) < hqs(objNew))
                {
                    *(int*)((byte*)range + 20) = hqs(objNew);
                }
                return null;
            }
            return null;
        }
        // The new span ends on this span's first line. It joins when its finish is at most one
        // before this span's start.
        if (hqq(objNew) == curFrom)
        {
            if (hqs(objNew) + 1 >= *(int*)((byte*)range + 16))
            {
                *(int*)((byte*)range + 8) = newFrom;
                *(int*)((byte*)range + 16) = hqr(objNew);
                return null;
            }
            return hro(objNew);
        }
        // The new span ends on the line just before this one. It joins only if it reaches
        // lMaxFinish and this span starts at 0, so the two meet across the line break.
        if (hqq(objNew) + 1 == curFrom && 0 == *(int*)((byte*)range + 16) && lMaxFinish <= hqs(objNew))
        {
            *(int*)((byte*)range + 8) = hqp(objNew);
            *(int*)((byte*)range + 16) = hqr(objNew);
            return null;
        }
        return hro(objNew);
    }

    /// <summary>
    /// Removes the cell (from, start) given by objDelKey, which is expected to lie inside the span.
    /// It returns any tail range that the removal splits off, or null.
    /// </summary>
    internal unsafe static CRangeBase* hsm(CRange22* range, CRangeKey* objDelKey, int lMaxFinish)
    {
        int curFrom = *(int*)((byte*)range + 8);
        int delFrom = *(int*)objDelKey;
        if (delFrom == curFrom)
        {
            int curStart = *(int*)((byte*)range + 16);
            if (*(int*)((byte*)objDelKey + 8) == curStart)
            {
                // Removing the first cell: a one-cell span is released with hrl. Otherwise the
                // start moves on by one and wraps to column 0 of the next line once it passes
                // lMaxFinish, so (3,9) with lMaxFinish 9 becomes (4,0).
                if (curFrom == *(int*)((byte*)range + 12) && curStart == *(int*)((byte*)range + 20))
                {
                    hrl((CRangeBase*)range);
                }
                else
                {
                    int nextStart = curStart + 1;
                    *(int*)((byte*)range + 16) = nextStart;
                    if (nextStart > lMaxFinish)
                    {
                        *(int*)((byte*)range + 8) = curFrom + 1;
                        *(int*)((byte*)range + 16) = 0;
                    }
                }
                return null;
            }
        }
        int delStart = *(int*)((byte*)objDelKey + 8);
        int curTo = *(int*)((byte*)range + 12);
        int curFinish = *(int*)((byte*)range + 20);
        // Removing an interior cell: hrp builds the tail from the next cell to the old end, and
        // this span is cut to end just before the deleted cell. Example: span (2,1)-(4,5) with
        // lMaxFinish 9, deleting (3,0), gives a tail (3,1)-(4,5) and leaves (2,1)-(2,9), because a
        // deleted start of 0 backs up to the previous line's last position.
        CRangeBase* result = hrp(delFrom, curTo, delStart + 1, curFinish, lMaxFinish);
        delFrom = *(int*)objDelKey;
        *(int*)((byte*)range + 12) = delFrom;
        int delFinish = *(int*)((byte*)objDelKey + 8);
        if (delFinish == 0)
        {
            *(int*)((byte*)range + 12) = delFrom - 1;
            *(int*)((byte*)range + 20) = lMaxFinish;
        }
        else
        {
            *(int*)((byte*)range + 20) = delFinish - 1;
        }
        return result;
    }

    /// <summary>
    /// Shifts start and finish together by lSecond, leaving from and to unchanged.
    /// </summary>
    internal unsafe static void hsn(CRange22* range, int lSecond)
    {
        *(int*)((byte*)range + 16) += lSecond;
        *(int*)((byte*)range + 20) += lSecond;
    }

    /// <summary>
    /// hsr and hss forward to kpy and kpz in the same way as hpi and hpj.
    /// </summary>
    internal unsafe static uint hsr(CRectIDDirector* director)
    {
        return kpy((CUnk*)director);
    }

    internal unsafe static uint hss(CRectIDDirector* director)
    {
        return kpz((CUnk*)director);
    }

    /// <summary>
    /// Stores the TList and calls jfn with false on its subject at TList offset 4. hti later makes
    /// the matching call with true, so the two calls must be paired on the same redrawer.
    /// </summary>
    internal unsafe static CTListGlobalRedrawer* hth(CTListGlobalRedrawer* redrawer, TTList* TList)
    {
        *(TTList**)redrawer = TList;
        jfn((CTListSubject*)((byte*)TList + 4), false);
        return redrawer;
    }

    internal unsafe static void hti(CTListGlobalRedrawer* redrawer)
    {
        jfn((CTListSubject*)((byte*)*(TTList**)redrawer + 4), true);
    }

    /// <summary>
    /// Returns the tree item pointer stored at the start of the node.
    /// </summary>
    internal unsafe static CTreeItem* htl(bf* node)
    {
        return *(CTreeItem**)node;
    }

    /// <summary>
    /// True only when fmg returns true for the edit and the field at offset 16 is 0. fmg is
    /// evaluated first, so the field is not read when fmg returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool htm(CEditWnd* edit)
    {
        int result;
        if (fmg(edit) && 0 == *(int*)((byte*)edit + 16))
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
    /// Returns E_NOTIMPL (0x80004001) without writing to ppFrame, ppDoc or pFrameInfo.
    /// </summary>
    internal unsafe static int htr(CRichEditOleCallback* callback, IOleInPlaceFrame** ppFrame, IOleInPlaceUIWindow** ppDoc, tagOIFI* pFrameInfo)
    {
        return -2147467263;
    }

    /// <summary>
    /// Returns S_OK (0) whatever fShow is.
    /// </summary>
    internal unsafe static int hts(CRichEditOleCallback* callback, int fShow)
    {
        return 0;
    }
}
