/*
 * Static helpers that work on native objects by reading and writing fields at fixed byte offsets,
 * grouped around report printing, rich-edit text boxes, list and tree views, and scroll bars. The
 * CReport setters store print options such as margins, scale, page fit, print mode, selection
 * bounds and header/footer text, and most layout-affecting setters also raise a flag at offset
 * 120. Query methods such as ReportUsesPageFit, ReportNeedsLayout and ReportIsItemPrintable read
 * those same fields back, and ReportAdjustItemRange turns a requested range into the first and
 * last printable visible indices. The remaining helpers align rectangles and segments, send window
 * messages to a rich-edit control, check list option bits and forward scroll positions to the
 * view.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns 0 (S_OK), so the rich-edit control's request to insert an object is accepted.
    /// </summary>
    internal static unsafe int OleCallbackQueryInsertObject(CRichEditOleCallback* self, _GUID* pclsid, IStorage* pStg, int cp)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 (S_OK) and does nothing else when the control reports that an embedded object is
    /// being deleted.
    /// </summary>
    internal static unsafe int OleCallbackDeleteObject(CRichEditOleCallback* self, IOleObject* pOleObj)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 (S_OK) without looking at the data object or the clipboard format, so every
    /// offered format is accepted.
    /// </summary>
    internal static unsafe int OleCallbackQueryAcceptData(CRichEditOleCallback* self, IDataObject* pDataObj, ushort* pcfFormat, uint reco, int fReally, void* hMetaPict)
    {
        return 0;
    }

    /// <summary>
    /// Returns a negative HRESULT, which COM treats as failure, so context-sensitive help mode is
    /// never entered.
    /// </summary>
    internal static unsafe int OleCallbackContextSensitiveHelp(CRichEditOleCallback* self, int fEnterMode)
    {
        return -2147467263;
    }

    /// <summary>
    /// Sets the out data object pointer to null before returning a failing HRESULT, so the caller
    /// never gets an uninitialised pointer.
    /// </summary>
    internal static unsafe int OleCallbackGetClipboardData(CRichEditOleCallback* self, _charrange* pchrg, uint reco, IDataObject** ppDataObject)
    {
        *(int*)ppDataObject = 0;
        return -2147467263;
    }

    /// <summary>
    /// Returns a failing HRESULT and leaves *pdwEffect untouched.
    /// </summary>
    internal static unsafe int OleCallbackGetDragDropEffect(CRichEditOleCallback* self, int fDrag, uint grfKeyState, uint* pdwEffect)
    {
        return -2147467263;
    }

    /// <summary>
    /// Sets the out menu handle to null and returns a failing HRESULT, so no context menu is
    /// supplied.
    /// </summary>
    internal static unsafe int OleCallbackGetContextMenu(CRichEditOleCallback* self, ushort seltype, IOleObject* pOleObj, _charrange* pchrg, HMENU__** phMenu)
    {
        *(int*)phMenu = 0;
        return -2147467263;
    }

    /// <summary>
    /// Divides the two ints at offsets 44 and 48 by the float at offset 8 and truncates each
    /// quotient toward zero; for example 2000 / 2.5 gives cx = 800. The same size pointer is
    /// returned so the call can be chained.
    /// </summary>
    internal static unsafe CSize* PrinterGetScaledPageSize(CPrinter* self, CSize* size)
    {
        *(int*)size = (int)((double)(float)(*(int*)((nint)self + 44)) / (double)(*(float*)((nint)self + 8)));
        *(int*)((nint)size + 4) = (int)((double)(float)(*(int*)((nint)self + 48)) / (double)(*(float*)((nint)self + 8)));
        return size;
    }

    /// <summary>
    /// Page fit applies only when the value stored by ReportSetPageFit is nonzero and
    /// selection-only printing (ReportSetSelectionOnly) is off.
    /// </summary>
    internal static unsafe int ReportUsesPageFit(CReport* self)
    {
        int result;
        if (*(int*)((nint)self + 84) != 0 && *(int*)((nint)self + 96) == 0)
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
    /// The print mode comes from ReportSetPrintMode. Mode 1 always counts as a range; mode 2 counts
    /// only when the int at offset 80 is nonzero; every other mode returns 0.
    /// </summary>
    internal static unsafe int ReportHasItemRange(CReport* self)
    {
        int result;
        int mode = *(int*)((nint)self + 76);
        if ((mode != 2 || *(int*)((nint)self + 80) == 0) && mode != 1)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReportNeedsLayout(CReport* self)
    {
        int result;
        // Needs layout when the byte at offset 20 is set (ReportSetOutputDC raises it), or when
        // the one-step flag from ReportSetOneStep is set and bit 64 of its option word is clear.
        if (*(byte*)((nint)self + 20) != 0 || *(byte*)((nint)self + 12) != 0 && (*(int*)((nint)self + 16) & 64) == 0)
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
    /// Passes the page's header block at offset 40 to jrk, the same routine ReportDrawPageFooter
    /// uses with the footer block.
    /// </summary>
    internal static unsafe int ReportDrawPageHeader(CReport* self, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
    {
        return jrk(self, shdc, (ATL.ar*)((nint)pPage + 40), szScreenPageSize);
    }

    internal static unsafe int ReportDrawPageFooter(CReport* self, CSmartHDC* shdc, CPage* pPage, CSize szScreenPageSize)
    {
        return jrk(self, shdc, (ATL.ar*)((nint)pPage + 44), szScreenPageSize);
    }

    /// <summary>
    /// Reports the byte at offset 144; nothing in these helpers sets it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReportIsAborted(CReport* self)
    {
        return *(byte*)((nint)self + 144) != 0;
    }

    /// <summary>
    /// Maps an item index to a visible index in two steps: iwx finds the tree item, then ixj gives
    /// that item's position among the visible rows.
    /// </summary>
    internal static unsafe int TListGetVisibleIndex(TTList* self, int uIndex)
    {
        CTreeItem* item = iwx(self, uIndex);
        return ixj(self, item);
    }

    /// <summary>
    /// Goes the other way from TListGetVisibleIndex: ixi finds the item at a visible index, then
    /// iww returns its item index.
    /// </summary>
    internal static unsafe int TListGetItemIndex(TTList* self, int lIndex)
    {
        CTreeItem* item = ixi(self, lIndex);
        return iww(self, item);
    }

    /// <summary>
    /// A visible index of -1 resolves to no item and an item index of -1. That index is printable
    /// only when the maximum stored by ReportSetMaxItemIndex is -1, meaning no limit. With a
    /// maximum of 10, index 5 gives 1 and index 12 gives 0.
    /// </summary>
    internal static unsafe int ReportIsItemPrintable(CReport* self, int lVisIndex)
    {
        int itemIndex;
        CTreeItem* item;
        int maxIndex;
        int result = 0;
        if (lVisIndex != -1)
        {
            item = ixi((TTList*)*(int*)((nint)self + 132), lVisIndex);
        }
        else
        {
            item = null;
        }

        if (item != null)
        {
            itemIndex = hae((TTList*)*(int*)((nint)self + 132), item);
        }
        else
        {
            itemIndex = -1;
        }

        maxIndex = *(int*)((nint)self + 88);
        if (maxIndex == -1 || itemIndex >= 0 && itemIndex <= maxIndex)
        {
            result = 1;
        }

        return result;
    }

    internal static unsafe void ReportAdjustItemRange(CReport* self, int* lFirst, int* lLast)
    {
        // count is the item count of the list at offset 132; both bounds are clamped against it
        // before searching.
        int count = jbs((TTList*)*(int*)((nint)self + 132));
        int first, last;
        int requestedFirst = *lFirst;
        // An out-of-range first index falls back to 0. With count 10, a requested first of -3
        // becomes 0.
        if (requestedFirst < 0 || requestedFirst > count - 1)
        {
            *lFirst = 0;
        }

        last = *lLast;
        // An out-of-range last index becomes count - 1; with count 10, a requested last of 50
        // becomes 9. With an empty list it becomes -1, so both searches below skip their loops and
        // return -1.
        if (last < 0 || last > count - 1)
        {
            *lLast = count - 1;
        }

        first = *lFirst;
        // The clamped first is kept before *lFirst is overwritten, because the backward search
        // must stop at the item index, not at the visible index that ReportFindFirstPrintable
        // returns.
        int originalFirst = first;
        *lFirst = ReportFindFirstPrintable(self, first, *lLast);
        *lLast = ReportFindLastPrintable(self, *lLast, originalFirst);
    }

    /// <summary>
    /// Walks item indices upward from lItemIndex to lMaxIndex and returns the visible index of the
    /// first printable item, or -1 if none is found. The result is a visible index, while the
    /// inputs are item indices.
    /// </summary>
    internal static unsafe int ReportFindFirstPrintable(CReport* self, int lItemIndex, int lMaxIndex)
    {
        int visIndex = -1;
        int index = lItemIndex;
        while (index <= lMaxIndex)
        {
            visIndex = TListGetVisibleIndex((TTList*)*(int*)((nint)self + 132), index);
            if (ReportIsItemPrintable(self, visIndex) == 0)
            {
                visIndex = -1;
            }

            // The index advances before the break test, so the loop ends at the first hit or when
            // it passes lMaxIndex.
            index = index + 1;
            if (visIndex != -1)
            {
                break;
            }
        }

        return visIndex;
    }

    /// <summary>
    /// Mirror of ReportFindFirstPrintable: it walks downward from lItemIndex to lMinIndex and
    /// returns the visible index of the last printable item, or -1.
    /// </summary>
    internal static unsafe int ReportFindLastPrintable(CReport* self, int lItemIndex, int lMinIndex)
    {
        int visIndex = -1;
        int index = lItemIndex;
        while (index >= lMinIndex)
        {
            visIndex = TListGetVisibleIndex((TTList*)*(int*)((nint)self + 132), index);
            if (ReportIsItemPrintable(self, visIndex) == 0)
            {
                visIndex = -1;
            }

            index = index - 1;
            if (visIndex != -1)
            {
                break;
            }
        }

        return visIndex;
    }

    /// <summary>
    /// On failure, stores a code at offset 136 and returns 0. The code is 2 when hnx rejects the
    /// printer, and 1 when hoa rejects the margin rectangle. That rectangle is the four margins at
    /// offsets 56 to 68, in left, top, right, bottom order.
    /// </summary>
    internal static unsafe int ReportCheckPrinter(CReport* self, CPrinter* Printer)
    {
        int result = 1;
        if (hnx(Printer) == 0)
        {
            *(int*)((nint)self + 136) = 2;
            result = 0;
        }
        else if (hoa(Printer, (CRect*)((nint)self + 56)) == 0)
        {
            *(int*)((nint)self + 136) = 1;
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Stores the DC in the variant at offset 32 and always raises the flag at offset 120. The
    /// layout flag at offset 20 is raised only when selection-only printing is off.
    /// </summary>
    internal static unsafe void ReportSetOutputDC(CReport* self, HDC__* OutDC)
    {
        fha((CVariant*)((nint)self + 32), OutDC);
        if (*(int*)((nint)self + 96) == 0)
        {
            *(sbyte*)((nint)self + 20) = 1;
        }

        *(int*)((nint)self + 120) = 1;
    }

    /// <summary>
    /// Like the other margin, height, scale and page-fit setters, this writes one field and raises
    /// the flag at offset 120. The print mode, max index, selection, layout type and grid setters
    /// do not raise it.
    /// </summary>
    internal static unsafe void ReportSetHeaderHeight(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 48) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetFooterHeight(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 52) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetLeftMargin(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 56) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetTopMargin(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 60) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetRightMargin(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 64) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetBottomMargin(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 68) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    /// <summary>
    /// The scale is stored as a float at offset 72, unlike the int fields around it.
    /// </summary>
    internal static unsafe void ReportSetScale(CReport* self, float nNewValue)
    {
        *(float*)((nint)self + 72) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    internal static unsafe void ReportSetPageFit(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 84) = nNewValue;
        *(int*)((nint)self + 120) = 1;
    }

    /// <summary>
    /// Read back by ReportHasItemRange; changing it does not raise the flag at offset 120.
    /// </summary>
    internal static unsafe void ReportSetPrintMode(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 76) = nNewValue;
    }

    /// <summary>
    /// -1 turns the limit off, because ReportIsItemPrintable then accepts every item.
    /// </summary>
    internal static unsafe void ReportSetMaxItemIndex(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 88) = nNewValue;
    }

    /// <summary>
    /// Changing selection-only mode always resets the selection bounds at offsets 100 and 104 to
    /// -1, so ReportSetSelectionFirst and ReportSetSelectionLast must be called after this, not
    /// before.
    /// </summary>
    internal static unsafe void ReportSetSelectionOnly(CReport* self, int bNewValue)
    {
        *(int*)((nint)self + 96) = bNewValue;
        *(int*)((nint)self + 100) = -1;
        *(int*)((nint)self + 104) = -1;
    }

    internal static unsafe void ReportSetSelectionFirst(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 100) = nNewValue;
    }

    internal static unsafe void ReportSetSelectionLast(CReport* self, int nNewValue)
    {
        *(int*)((nint)self + 104) = nNewValue;
    }

    internal static unsafe void ReportSetLayoutType(CReport* self, int eNewValue)
    {
        *(int*)((nint)self + 92) = eNewValue;
    }

    internal static unsafe void ReportSetPrintGrid(CReport* self, int bNewValue)
    {
        *(int*)((nint)self + 108) = bNewValue;
    }

    /// <summary>
    /// Turning one-step mode off clears the header and footer strings at offsets 24 and 28 through
    /// dtp. Turning it on keeps them.
    /// </summary>
    internal static unsafe void ReportSetOneStep(CReport* self, [MarshalAs(UnmanagedType.U1)] bool bOneStep, int lOpt)
    {
        *(bool*)((nint)self + 12) = bOneStep;
        *(int*)((nint)self + 16) = lOpt;
        if (!bOneStep)
        {
            dtp((ATL.at*)((nint)self + 24));
            dtp((ATL.at*)((nint)self + 28));
        }
    }

    /// <summary>
    /// Stores the header and footer text in the strings at offsets 24 and 28, the same strings
    /// ReportSetOneStep clears.
    /// </summary>
    internal static unsafe void ReportSetHeaderFooter(CReport* self, char* lpszHeader, char* lpszFooter)
    {
        dtn((ATL.at*)((nint)self + 24), lpszHeader);
        dtn((ATL.at*)((nint)self + 28), lpszFooter);
    }

    /// <summary>
    /// Treats the CRect as a Win32 RECT. PtInRect counts the left and top edges as inside and the
    /// right and bottom edges as outside.
    /// </summary>
    internal static unsafe int RectContainsPoint(CRect* self, tagPOINT point)
    {
        return PtInRect((tagRECT*)self, point);
    }

    /// <summary>
    /// Draws only when the byte at offset 16 is set. The line runs from (x, y) at offsets 0 and 4
    /// to the point at offsets 8 and 12.
    /// </summary>
    internal static unsafe void FocusLineDraw(CFocusLine* self, HDC__* hdc)
    {
        if (*(byte*)((nint)self + 16) != 0)
        {
            SelectObject(hdc, GetStockObject(7));
            // SetROP2 mode 6 is R2_NOT, which inverts the pixels under the line, so drawing the
            // same line a second time restores the original pixels.
            SetROP2(hdc, 6);
            MoveToEx(hdc, *(int*)self, *(int*)((nint)self + 4), null);
            LineTo(hdc, *(int*)((nint)self + 8), *(int*)((nint)self + 12));
        }
    }

    /// <summary>
    /// Raises each coordinate of pt to at least the minimum stored at offsets 104 and 108. With a
    /// minimum width of 50, x = 30 becomes 50; larger values are left alone.
    /// </summary>
    internal static unsafe void ResizerClampToMinSize(CResizer* self, CPoint* pt)
    {
        int minWidth = *(int*)((nint)self + 104);
        if (*(int*)pt < minWidth)
        {
            *(int*)pt = minWidth;
        }

        int minHeight = *(int*)((nint)self + 108);
        if (*(int*)((nint)pt + 4) < minHeight)
        {
            *(int*)((nint)pt + 4) = minHeight;
        }
    }

    /// <summary>
    /// Deletes the GDI bitmap handle at offset 0 only if it is nonzero, then zeroes the handle. The
    /// fields at offsets 4 and 8 are zeroed whether or not a bitmap existed, so a second call is
    /// harmless.
    /// </summary>
    internal static unsafe void ResizableBitmapRelease(CResizableBitmap* self)
    {
        uint bitmap = (uint)(*(int*)self);
        if (bitmap != 0u)
        {
            DeleteObject((void*)bitmap);
            *(int*)self = 0;
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    /// <summary>
    /// Places rect inside rectArea and clips it to the area's edges. On entry rect's right and
    /// bottom fields hold a width and a height; on return they hold coordinates. Alignment values
    /// 1, 2 and 3 position the rect at the start, centre or end; any other value leaves that axis
    /// unchanged.
    /// </summary>
    internal static unsafe void AlignRectClipped(CRect* rectArea, CRect* rect, int alignHor, int alignVer)
    {
        switch (alignHor)
        {
            // Start alignment: with an area of 10..110 and a width of 30, the result is 10..40. A
            // width wider than the area is cut at the area's right edge.
            case 1:
            {
                *(int*)rect = *(int*)rectArea;
                int right = *(int*)((nint)rect + 8) + *(int*)rectArea;
                int areaRight = *(int*)((nint)rectArea + 8);
                int clippedRight;
                if (areaRight < right)
                {
                    clippedRight = areaRight;
                }
                else
                {
                    clippedRight = right;
                }

                *(int*)((nint)rect + 8) = clippedRight;
                break;
            }
            case 2:
            {
                int width = *(int*)((nint)rect + 8);
                int areaLeft = *(int*)rectArea;
                // Centre alignment: with an area of 10..110, a left of 0 and a width of 40, the
                // offset is (100 - 40) / 2 = 30, giving 40..80. A negative offset is clamped to 0,
                // so the rect starts at the area's left edge.
                int offset = (*(int*)((nint)rectArea + 8) - areaLeft - width + *(int*)rect) / 2;
                int clippedOffset;
                if (offset > 0)
                {
                    clippedOffset = offset;
                }
                else
                {
                    clippedOffset = 0;
                }

                int left = clippedOffset + areaLeft;
                *(int*)rect = left;
                int right = width + left;
                int areaRight = *(int*)((nint)rectArea + 8);
                int clippedRight;
                if (areaRight < right)
                {
                    clippedRight = areaRight;
                }
                else
                {
                    clippedRight = right;
                }

                *(int*)((nint)rect + 8) = clippedRight;
                break;
            }
            case 3:
            {
                // End alignment: right is set to the area's right edge and left is moved back by
                // the width, but never past the area's left. With a width of 40 and an area right
                // of 110, left becomes 70.
                int left = *(int*)rect + (*(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8));
                int areaLeft = *(int*)rectArea;
                int clippedLeft;
                if (areaLeft > left)
                {
                    clippedLeft = areaLeft;
                }
                else
                {
                    clippedLeft = left;
                }

                *(int*)rect = clippedLeft;
                *(int*)((nint)rect + 8) = *(int*)((nint)rectArea + 8);
                break;
            }
        }

        switch (alignVer)
        {
            // Vertical start alignment mirrors horizontal case 1, using the area's top and bottom
            // edges.
            case 1:
            {
                *(int*)((nint)rect + 4) = *(int*)((nint)rectArea + 4);
                int height = *(int*)((nint)rect + 12);
                int areaBottom = *(int*)((nint)rectArea + 12);
                int clippedBottom;
                if (areaBottom < height + *(int*)((nint)rectArea + 4))
                {
                    clippedBottom = areaBottom;
                }
                else
                {
                    clippedBottom = height + *(int*)((nint)rectArea + 4);
                }

                *(int*)((nint)rect + 12) = clippedBottom;
                break;
            }
            case 2:
            {
                int areaTop = *(int*)((nint)rectArea + 4);
                int height = *(int*)((nint)rect + 12);
                // Vertical centring mirrors horizontal case 2: the offset is clamped at 0 and the
                // bottom is clipped to the area's bottom.
                int offset = (*(int*)((nint)rect + 4) - areaTop - height + *(int*)((nint)rectArea + 12)) / 2;
                int clippedOffset;
                if (offset > 0)
                {
                    clippedOffset = offset;
                }
                else
                {
                    clippedOffset = 0;
                }

                int top = clippedOffset + areaTop;
                *(int*)((nint)rect + 4) = top;
                int bottom = height + top;
                int areaBottom = *(int*)((nint)rectArea + 12);
                int clippedBottom;
                if (areaBottom < bottom)
                {
                    clippedBottom = areaBottom;
                }
                else
                {
                    clippedBottom = bottom;
                }

                *(int*)((nint)rect + 12) = clippedBottom;
                break;
            }
            case 3:
            {
                // Vertical end alignment sets bottom to the area's bottom and moves top up by the
                // height, with top clamped at zero.
                int top = *(int*)((nint)rectArea + 12) + (*(int*)((nint)rect + 4) - *(int*)((nint)rect + 12));
                int clippedTop;
                if (top > 0)
                {
                    clippedTop = top;
                }
                else
                {
                    clippedTop = 0;
                }

                *(int*)((nint)rect + 4) = clippedTop;
                *(int*)((nint)rect + 12) = *(int*)((nint)rectArea + 12);
                break;
            }
        }
    }

    /// <summary>
    /// Same positioning as AlignRectClipped but with no clipping, so a rect larger than the area
    /// overhangs it. With an area of 0..100, a left of 0 and a width of 40, centring gives left 30;
    /// the width is then turned into a right edge of 70.
    /// </summary>
    internal static unsafe void AlignRect(CRect* rectArea, CRect* rect, int alignHor, int alignVer)
    {
        switch (alignHor)
        {
            case 1:
                *(int*)rect = *(int*)rectArea;
                break;
            case 2:
                int areaLeft = *(int*)rectArea;
                *(int*)rect = (*(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8) - areaLeft + *(int*)rect) / 2 + areaLeft;
                break;
            case 3:
                *(int*)rect = *(int*)rect + (*(int*)((nint)rectArea + 8) - *(int*)((nint)rect + 8));
                break;
        }

        *(int*)((nint)rect + 8) = *(int*)((nint)rect + 8) + *(int*)rect;
        switch (alignVer)
        {
            case 1:
                *(int*)((nint)rect + 4) = *(int*)((nint)rectArea + 4);
                break;
            case 2:
                int areaTop = *(int*)((nint)rectArea + 4);
                *(int*)((nint)rect + 4) = (*(int*)((nint)rectArea + 12) - *(int*)((nint)rect + 12) - areaTop + *(int*)((nint)rect + 4)) / 2 + areaTop;
                break;
            case 3:
                *(int*)((nint)rect + 4) = *(int*)((nint)rect + 4) + (*(int*)((nint)rectArea + 12) - *(int*)((nint)rect + 12));
                break;
        }

        *(int*)((nint)rect + 12) = *(int*)((nint)rect + 12) + *(int*)((nint)rect + 4);
    }

    /// <summary>
    /// Grows the segment by lExtend on the side chosen by the alignment, then fits it inside
    /// lLimit1..lLimit2. Alignment 1 grows the end, 3 grows the start, and 2 splits the growth
    /// between both ends.
    /// </summary>
    internal static unsafe void ExtendSegment(int lLimit1, int lLimit2, int* rlSegment1, int* rlSegment2, int ahHAlign, int lExtend)
    {
        switch (ahHAlign)
        {
            case 1:
                *rlSegment2 = *rlSegment2 + lExtend;
                break;
            case 2:
                *rlSegment1 = *rlSegment1 + (lExtend / -2 - lExtend % 2);
                *rlSegment2 = *rlSegment2 + lExtend / 2;
                break;
            case 3:
                *rlSegment1 = *rlSegment1 - lExtend;
                break;
        }

        int shift, start;
        int end = *rlSegment2;
        start = *rlSegment1;
        // A segment at least as long as the limit range is replaced by the limits themselves.
        if (end - start >= lLimit2 - lLimit1)
        {
            *rlSegment1 = lLimit1;
            *rlSegment2 = lLimit2;
        }
        else if (start < lLimit1 || end > lLimit2)
        {
            // An overhanging segment is shifted as a whole, keeping its length. With limits 0..100
            // and a segment 90..120, shift is -90, so the overflow of 20 is subtracted, giving
            // 70..100. With a segment of -10..20, shift is 10, giving 0..30.
            shift = lLimit1 - start;
            if (shift > 0)
            {
                *rlSegment1 = start + shift;
                *rlSegment2 = *rlSegment2 + shift;
            }
            else
            {
                int overflow = end - lLimit2;
                *rlSegment1 = start - overflow;
                *rlSegment2 = *rlSegment2 - overflow;
            }
        }
    }

    /// <summary>
    /// Sets only rc's top and bottom. A height taller than lTop..lBottom fills that band exactly.
    /// Otherwise it is centred: with a band of 0..100 and a height of 30, top = 35 and bottom = 65.
    /// </summary>
    internal static unsafe void DisposeToVMiddle(CRect* rc, int lHeight, int lTop, int lBottom)
    {
        if (lHeight > lBottom - lTop)
        {
            *(int*)((nint)rc + 4) = lTop;
            *(int*)((nint)rc + 12) = lBottom;
        }
        else
        {
            int top = lTop + (lBottom - lHeight - lTop) / 2;
            *(int*)((nint)rc + 4) = top;
            *(int*)((nint)rc + 12) = top + lHeight;
        }
    }

    internal static unsafe void AnsiStringRelease(CAnsiString* self)
    {
        ifr(self);
    }

    /// <summary>
    /// The handle at offset 4 is destroyed only if IsWindow still accepts it, and hxb runs before
    /// DestroyWindow while the window still exists. The handle field is zeroed in every case.
    /// </summary>
    internal static unsafe void RtfWindowDestroy(CRTFWindow* self)
    {
        uint hwnd = (uint)(*(int*)((nint)self + 4));
        if (hwnd != 0u && IsWindow(hwnd) != 0)
        {
            hxb(self);
            DestroyWindow((HWND__*)*(int*)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
    }

    internal static unsafe void RtfWindowSetText(CRTFWindow* self, char* lpsz)
    {
        // Message 12 is WM_SETTEXT; the string pointer travels in lParam.
        SendMessageW((HWND__*)*(int*)((nint)self + 4), 12u, 0u, (int)lpsz);
    }

    /// <summary>
    /// Registers hwy with _atexit_m, so it runs when the process shuts down.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&hwy));
    }

    /// <summary>
    /// Copies 92 bytes and then the following 156 bytes, 248 bytes in all, and returns self so
    /// assignments can be chained.
    /// </summary>
    internal static unsafe CRtfFormatHlp* RtfFormatHlpAssign(CRtfFormatHlp* self, CRtfFormatHlp* rfh)
    {
        memcpy((void*)self, (void*)rfh, 92u);
        memcpy((void*)((nint)self + 92), (void*)((nint)rfh + 92), 156u);
        return self;
    }

    /// <summary>
    /// Used as a rich-edit stream-out callback. The cookie carries the CAnsiString pointer, every
    /// chunk is appended through ifs, and all cb bytes are reported as written. Returning 0 lets
    /// streaming go on.
    /// </summary>
    internal static unsafe uint RtfStreamOutCallback(uint dwCookie, byte* pbBuff, int cb, int* pcb)
    {
        ifs((CAnsiString*)dwCookie, (sbyte*)pbBuff, cb);
        *pcb = cb;
        return 0u;
    }

    internal static unsafe int RtfWindowGetLineCount(CRTFWindow* self)
    {
        // Message 186 is EM_GETLINECOUNT; the count comes back as SendMessage's result.
        return SendMessageW((HWND__*)*(int*)((nint)self + 4), 186u, 0u, 0);
    }

    internal static unsafe void RtfWindowRequestResize(CRTFWindow* self, CRect* rc)
    {
        // Message 1089 is EM_REQUESTRESIZE. rc then receives the window's current screen
        // rectangle, not the size the control requests.
        SendMessageW((HWND__*)*(int*)((nint)self + 4), 1089u, 0u, 0);
        GetWindowRect(*(int*)((nint)self + 4), (tagRECT*)rc);
    }

    /// <summary>
    /// Applies rfh to the chosen box. For the single-line box, some fields of rfh are also copied
    /// into the multi-line box's current format, which is then applied again, so both boxes keep
    /// those fields in step.
    /// </summary>
    internal static unsafe void RtfBoxProviderSetFormat(CRtfBoxProvider* self, CRtfFormatHlp* rfh, int bMultiline)
    {
        hxo((dd*)(*(int*)RtfBoxProviderGetBox(self, bMultiline) + 4), rfh);
        if (bMultiline == 0)
        {
            CRtfFormatHlp* multilineFormat = exb((dd*)(*(int*)RtfBoxProviderGetBox(self, 1) + 4));
            *(int*)((nint)multilineFormat + 96) = *(int*)((nint)rfh + 96);
            *(ushort*)((nint)multilineFormat + 116) = *(ushort*)((nint)rfh + 116);
            *(int*)((nint)multilineFormat + 4) = *(int*)((nint)rfh + 4);
            *(int*)((nint)multilineFormat + 20) = *(int*)((nint)rfh + 20);
            *(int*)((nint)multilineFormat + 4) = *(int*)((nint)rfh + 4);
            *(int*)((nint)multilineFormat + 8) = *(int*)((nint)rfh + 8);
            *(int*)((nint)multilineFormat + 12) = *(int*)((nint)rfh + 12);
            // Copies at most 31 wide characters into the 32-character buffer at offset 26, so the
            // copy always has room for the terminating null.
            wcsncpy_s((char*)((nint)multilineFormat + 26), 32u, (char*)((nint)rfh + 26), 31u);
            hxo((dd*)(*(int*)RtfBoxProviderGetBox(self, 1) + 4), multilineFormat);
        }
    }

    /// <summary>
    /// The multi-line box is at offset 4 and the single-line box at offset 8. Each call makes sure
    /// the box is created, so callers can use it right away.
    /// </summary>
    internal static unsafe cz* RtfBoxProviderGetBox(CRtfBoxProvider* self, int bMultiline)
    {
        cz* box;
        if (bMultiline != 0)
        {
            box = (cz*)((nint)self + 4);
        }
        else
        {
            box = (cz*)((nint)self + 8);
        }

        RtfBoxEnsureCreated((dd*)(*(int*)box + 4), bMultiline);
        return box;
    }

    /// <summary>
    /// A nonzero field at offset 8 counts as already created; otherwise hxs creates the box and its
    /// result is returned.
    /// </summary>
    internal static unsafe int RtfBoxEnsureCreated(dd* self, int bMultiLine)
    {
        if (*(int*)((nint)self + 8) != 0)
        {
            return 1;
        }

        return hxs(self, bMultiLine);
    }

    /// <summary>
    /// Returns 1 for null, for memory where 92 bytes can't be both read and written, or when frv on
    /// the collection at offset 12 returns nonzero. Otherwise it returns 0.
    /// </summary>
    internal static unsafe int TreeIsInvalid(CTree* self)
    {
        int result;
        if (self != null && IsBadReadPtr((void*)self, 92u) == 0 && IsBadWritePtr((void*)self, 92u) == 0 && frv((CFlexCollection*)((nint)self + 12)) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    internal static unsafe int TreeBufferGetKind(CTreeBuffer* self)
    {
        return *(int*)((nint)self + 8);
    }

    internal static unsafe CTree* TreeBufferGetTree(CTreeBuffer* self)
    {
        return (CTree*)*(int*)((nint)self + 4);
    }

    /// <summary>
    /// Returns 1 only if 24 bytes are readable and writable and the int at offset 16 equals the
    /// expected signature. For the buffer kind at offset 8 that matches the constant, the tree at
    /// offset 4 must also pass TreeIsInvalid; other kinds are accepted without that check.
    /// </summary>
    internal static unsafe int IsValidTreeBuffer(TSafeTreeBuffer* pTreeBuffer)
    {
        if (pTreeBuffer != null && IsBadReadPtr((void*)pTreeBuffer, 24u) == 0 && IsBadWritePtr((void*)pTreeBuffer, 24u) == 0 && *(int*)((nint)pTreeBuffer + 16) == 1263882059)
        {
            if (*(int*)((nint)pTreeBuffer + 8) == 21076)
            {
                return TreeIsInvalid((CTree*)*(int*)((nint)pTreeBuffer + 4)) == 0 ? 1 : 0;
            }

            return 1;
        }

        return 0;
    }

    internal static unsafe void GridSelectionClear(CGridSelection* self)
    {
        // The count at offset 12 of the range array is zeroed before gid, and the collection at
        // offset 56 is cleared too.
        CRangeArray2Cnt* ranges = (CRangeArray2Cnt*)((nint)self + 40);
        *(int*)((nint)ranges + 12) = 0;
        gid((CIndxCollection*)ranges);
        gid((CIndxCollection*)((nint)self + 56));
    }

    internal static unsafe void TListGridResetSelectionCache(CTListGrid* self)
    {
        GridSelectionClear((CGridSelection*)((nint)self + 168));
        gid((CIndxCollection*)((nint)self + 240));
        gid((CIndxCollection*)((nint)self + 256));
    }

    /// <summary>
    /// Resets the selection cache of the item's grid, if it has one, and returns 1 for every item.
    /// </summary>
    internal static unsafe int SelCacheReSetterVisit(CSelCacheReSetter* self, CTreeItem* TreeItem)
    {
        CTListGrid* grid = (CTListGrid*)*(int*)((nint)TreeItem + 64);
        if (0 != (nint)grid)
        {
            TListGridResetSelectionCache(grid);
        }

        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScrollsHasHorizontal(CTLScrolls* self)
    {
        int result;
        // Scroll type 1 or 3 includes a horizontal bar; ScrollsHasVertical accepts 2 or 3.
        int scrollType = *(int*)((nint)self + 12);
        if (scrollType == 3 || scrollType == 1)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScrollsHasVertical(CTLScrolls* self)
    {
        int result;
        int scrollType = *(int*)((nint)self + 12);
        if (scrollType == 3 || scrollType == 2)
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
    /// The visible count is cached at offset 540, and a negative value means not yet computed. Only
    /// the first call after the cache is reset pays for the hyh count.
    /// </summary>
    internal static unsafe int TListGetVisibleCount(TTList* self)
    {
        if (-1 >= *(int*)((nint)self + 540))
        {
            *(int*)((nint)self + 540) = hyh(self, hyc((CTListSubject*)((nint)self + 4)));
        }

        return *(int*)((nint)self + 540);
    }

    internal static unsafe void ScrollsSetTList(CTLScrolls* self, TTList* pTList)
    {
        *(int*)((nint)self + 4) = (int)pTList;
    }

    /// <summary>
    /// A non-null view is told about this scroll object through lay; a null view is only stored.
    /// </summary>
    internal static unsafe void ScrollsSetView(CTLScrolls* self, CTLView* pView)
    {
        *(int*)((nint)self + 8) = (int)pView;
        if (0 != (nint)pView)
        {
            lay(pView, self);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScrollsRefresh(CTLScrolls* self)
    {
        uint list = (uint)(*(int*)((nint)self + 4));
        if (0u != list && gyd((TTList*)list))
        {
            ScrollsApply(self);
            return false;
        }
        else
        {
            return true;
        }
    }

    internal static unsafe void ScrollsSetType(CTLScrolls* self, int sbType)
    {
        *(int*)((nint)self + 12) = sbType;
        ScrollsApply(self);
    }

    /// <summary>
    /// When hys returns true and a view is set, gty and lbf run on the view and the byte at offset
    /// 75 is cleared. hys is called again when hyt returns true and the byte at offset 74 is zero.
    /// </summary>
    internal static unsafe void ScrollsApply(CTLScrolls* self)
    {
        if (hys(self))
        {
            uint view = (uint)(*(int*)((nint)self + 8));
            if (0u != view)
            {
                gty((CTLView*)view);
                lbf((CTLView*)*(int*)((nint)self + 8));
                *(sbyte*)((nint)self + 75) = 0;
            }
        }

        if (hyt(self) && *(byte*)((nint)self + 74) == 0)
        {
            hys(self);
        }
    }

    /// <summary>
    /// The range is the last visible index, count - 1; the scaling helpers below return their input
    /// unchanged, so one scroll unit is one visible row.
    /// </summary>
    internal static unsafe int ScrollsGetVerticalRange(CTLScrolls* self)
    {
        return ScrollsScaleRange(self, TListGetVisibleCount((TTList*)*(int*)((nint)self + 4)) - 1);
    }

    /// <summary>
    /// Finds the view's top item through hyf and returns its visible index as the scroll position.
    /// </summary>
    internal static unsafe int ScrollsGetVerticalPos(CTLScrolls* self)
    {
        int position;
        CTreeItem* topItem = (CTreeItem*)hyf((CTLView*)*(int*)((nint)self + 8));
        position = ixj((TTList*)*(int*)((nint)self + 4), topItem);
        return ScrollsScalePos(self, position, TListGetVisibleCount((TTList*)*(int*)((nint)self + 4)) - 1);
    }

    internal static unsafe int ScrollsScaleRange(CTLScrolls* self, int lRange)
    {
        return lRange;
    }

    internal static unsafe int ScrollsScalePos(CTLScrolls* self, int lPos, int lRange)
    {
        return lPos;
    }

    internal static unsafe uint ScrollsUnscalePos(CTLScrolls* self, uint nPos, int lRange)
    {
        return nPos;
    }

    internal static unsafe void ScrollsSetHorizontalPos(CTLScrolls* self, uint nPixels)
    {
        lcr((CTLView*)*(int*)((nint)self + 8), (int)nPixels);
    }

    /// <summary>
    /// Returns the negated hyg result of the view as an unsigned position.
    /// </summary>
    internal static unsafe uint ScrollsGetHorizontalPos(CTLScrolls* self)
    {
        return (uint)(-hyg((CTLView*)*(int*)((nint)self + 8)));
    }

    internal static unsafe void ScrollsSetVerticalPos(CTLScrolls* self, uint nPixels)
    {
        // Positions past the last visible row are clamped to count - 1. The comparison is
        // unsigned, so with an empty list count - 1 becomes uint.MaxValue and no clamp happens.
        // The int at offset 64 is passed on to lch with the position.
        if (nPixels > (uint)(TListGetVisibleCount((TTList*)*(int*)((nint)self + 4)) - 1))
        {
            lch((CTLView*)*(int*)((nint)self + 8), (uint)(TListGetVisibleCount((TTList*)*(int*)((nint)self + 4)) - 1), (uint)(*(int*)((nint)self + 64)));
        }
        else
        {
            lch((CTLView*)*(int*)((nint)self + 8), nPixels, (uint)(*(int*)((nint)self + 64)));
        }
    }

    internal static unsafe uint ScrollsGetTopIndex(CTLScrolls* self)
    {
        CTreeItem* topItem = (CTreeItem*)hyf((CTLView*)*(int*)((nint)self + 8));
        return (uint)ixj((TTList*)*(int*)((nint)self + 4), topItem);
    }

    /// <summary>
    /// Returns 0 when no list is set; otherwise the position passes through unchanged.
    /// </summary>
    internal static unsafe uint ScrollsPosToIndex(CTLScrolls* self, uint nPos)
    {
        uint list = (uint)(*(int*)((nint)self + 4));
        if (0u != list)
        {
            return ScrollsUnscalePos(self, nPos, TListGetVisibleCount((TTList*)list) - 1);
        }

        return 0u;
    }

    internal static unsafe uint ScrollsGetItemCount(CTLScrolls* self)
    {
        return (uint)TListGetVisibleCount((TTList*)*(int*)((nint)self + 4));
    }

    /// <summary>
    /// Resets the horizontal info block at offsets 16 to 40. ScrollsResetVerticalInfo writes the
    /// same values into the block at offsets 44 to 68.
    /// </summary>
    internal static unsafe void ScrollsResetHorizontalInfo(CTLScrolls* self)
    {
        *(int*)((nint)self + 16) = 28;
        *(int*)((nint)self + 20) = 23;
        *(int*)((nint)self + 24) = 0;
        *(int*)((nint)self + 40) = 0;
        *(int*)((nint)self + 28) = 0;
        *(int*)((nint)self + 32) = 0;
        *(int*)((nint)self + 36) = 0;
    }

    internal static unsafe void ScrollsResetVerticalInfo(CTLScrolls* self)
    {
        *(int*)((nint)self + 44) = 28;
        *(int*)((nint)self + 48) = 23;
        *(int*)((nint)self + 52) = 0;
        *(int*)((nint)self + 68) = 0;
        *(int*)((nint)self + 56) = 0;
        *(int*)((nint)self + 60) = 0;
        *(int*)((nint)self + 64) = 0;
    }

    /// <summary>
    /// Clears the selection collection at offset 0 through gid, then the range data through
    /// GridSelectionClear.
    /// </summary>
    internal static unsafe void TListGridClearSelection(CTListGrid* self)
    {
        CGridSelection* selection = (CGridSelection*)((nint)self + 168);
        gid((CIndxCollection*)selection);
        GridSelectionClear(selection);
    }

    /// <summary>
    /// A locked grid, with bit 0 of the isr options set, ignores select-all.
    /// </summary>
    internal static unsafe void TListGridSelectAll(CTListGrid* self)
    {
        if (!TListGridIsLocked(self))
        {
            jhi((CGridSelection*)((nint)self + 168));
        }
    }

    internal static unsafe void TListGridSelect(CTListGrid* self, [MarshalAs(UnmanagedType.U1)] bool bSelect)
    {
        if (bSelect)
        {
            TListGridSelectAll(self);
        }
        else
        {
            TListGridClearSelection(self);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TListGridIsLocked(CTListGrid* self)
    {
        return (byte)(isr(self) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TListGridCanMultiSelect(CTListGrid* self)
    {
        int result;
        // Multi-select needs bit 8 set and bit 0 clear. SubjectCanMultiSelect tests the same bits
        // on the subject's option word at offset 352.
        int options = isr(self);
        if ((options & 1) == 0 && (options & 8) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TListGridHasExtendedSelection(CTListGrid* self)
    {
        // Tests bit 12 of the grid options returned by isr.
        return (byte)(isr(self) >>> 12 & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SubjectCanEdit(CTListSubject* self)
    {
        int result;
        // Bit 0 of the option word blocks editing, deleting, multi-select and dragging; the
        // feature bits are 2 for edit, 4 for delete, 8 for multi-select and 32 for drag.
        int options = *(int*)((nint)self + 352);
        if ((options & 1) == 0 && (options & 2) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SubjectCanDelete(CTListSubject* self)
    {
        int result;
        int options = *(int*)((nint)self + 352);
        if ((options & 1) == 0 && (options & 4) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SubjectCanMultiSelect(CTListSubject* self)
    {
        int result;
        int options = *(int*)((nint)self + 352);
        if ((options & 1) == 0 && (options & 8) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SubjectCanDrag(CTListSubject* self)
    {
        int result;
        int options = *(int*)((nint)self + 352);
        if ((options & 32) != 0 && (options & 1) == 0)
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
    /// Accepts an item only when both hzm and dwe return nonzero for it.
    /// </summary>
    internal static unsafe int VisibleItemsFilterAccept(CVisibleItemsOnlyTreeVisitorFilter* self, CTreeItem* TreeItem)
    {
        int result;
        if (hzm(TreeItem) != 0 && dwe(TreeItem) != 0)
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
    /// Stores the cell pointer, action and list. The 16-bit key flags at offset 4 are 4 when bShift
    /// is set and 0 otherwise, and the byte at offset 16 is cleared. self is returned so the call
    /// can be chained.
    /// </summary>
    internal static unsafe CMouseActInfo* MouseActInfoInit(CMouseActInfo* self, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bShift, int eUserAct, TTList* pTList)
    {
        *(int*)self = (int)objCellID;
        *(int*)((nint)self + 8) = eUserAct;
        *(int*)((nint)self + 12) = (int)pTList;
        *(sbyte*)((nint)self + 16) = 0;
        int keyFlags;
        if (!bShift)
        {
            keyFlags = 0;
        }
        else
        {
            keyFlags = 4;
        }

        int flags = keyFlags;
        *(short*)((nint)self + 4) = (short)flags;
        return self;
    }

    /// <summary>
    /// ibg runs whenever bit 15 of the option word at offset 356 is set. Otherwise it runs only
    /// when neither the previous selection nor this action was multiple and the subject can't
    /// multi-select.
    /// </summary>
    internal static unsafe void TListUpdateAfterSelection(TTList* self, [MarshalAs(UnmanagedType.U1)] bool bLastSelWasMulti, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
    {
        if ((byte)(*(int*)((nint)self + 356) >>> 15 & 1) != 0)
        {
            ibg(self);
        }
        else if (!bLastSelWasMulti && !bMultiAct && !SubjectCanMultiSelect((CTListSubject*)((nint)self + 4)))
        {
            ibg(self);
        }
    }
}
