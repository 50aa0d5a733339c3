/*
 * Helpers for a native tree-list grid that reach unmanaged objects through raw pointers, mostly by
 * reading and writing 32-bit fields at fixed byte offsets or by forwarding to Win32 GDI, OLE
 * string and resource calls. The groups cover an abort-window list keyed by device-context handle,
 * ATL-style strings whose character pointer sits 16 bytes past a counted header, BSTR ownership,
 * bitmaps, fonts, palettes and buffered DCs, bit arrays built from chained 256-bit blocks,
 * attribute collections keyed by case-insensitive names, and cell identifiers that resolve their
 * tree item on demand. No static state is shared, and each method works only on the pointers
 * passed in; GetEventSink reaches a managed object through a GCHandle. Constructor-style methods
 * return the pointer they filled, and several pair with a later call on the same object, such as
 * SelectFontConstruct with SelectFontRestore and BitmapConstruct with BitmapDestroy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module {
    /// <summary>
    /// Removes only the first entry whose device-context handle matches hDC, found through
    /// AbortWindowListFind; when the search returns -1 the list is left unchanged.
    /// </summary>
    public static unsafe void AbortWindowListRemove(CAbortWindowList* list, HDC__* hDC) {
        int index = AbortWindowListFind(list, hDC);
        if (index != -1) {
            crw((TCollection*)list, index);
        }
    }

    /// <summary>
    /// Linear search: the element count is read from offset 8 of the list, each element is fetched
    /// with crs, and the first int of each pair is compared with hDC. Null elements are skipped.
    /// Returns the index of the first match or -1, which AbortWindowListRemove treats as not found.
    /// </summary>
    public static unsafe int AbortWindowListFind(CAbortWindowList* list, HDC__* hDC) {
        for (int index = 0; index < *(int*)((nint)list + 8); index++) {
            CAbortWndPair* pair = (CAbortWndPair*)crs((TCollection*)list, index);
            if (pair != null && *(int*)pair == (nint)hDC) {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// The list argument isn't used, and a null item is ignored, so freeing an empty slot does
    /// nothing.
    /// </summary>
    public static unsafe void AbortWindowListFreeItem(CAbortWindowList* list, void* pItem) {
        if (pItem != null) {
            delete(pItem);
        }
    }

    /// <summary>
    /// Items act as their own sort keys: the item pointer is returned unchanged.
    /// </summary>
    public static unsafe void* SortedFlexCollectionGetKey(CSortedFlexCollection* collection, void* pItem) {
        return pItem;
    }

    public static unsafe void SortedFlexCollectionDestroy(CSortedFlexCollection* collection) {
        der((CFlexCollection*)collection);
    }

    [SpecialName]
    public static unsafe CVariant* VariantCopyConstruct(CVariant* variant, CVariant* varSrc) {
        // The destination is set to an empty variant before hky copies into it, so the copy starts
        // from a known empty state rather than whatever bytes the memory held.
        VariantInitX((tagVARIANT*)variant);
        hky(variant, (tagVARIANT*)variant, (tagVARIANT*)varSrc);
        return variant;
    }

    public static unsafe void DataProviderNoOp1(CDataProvider* provider) {
    }

    public static unsafe void DataProviderNoOp2(CDataProvider* provider) {
    }

    /// <summary>
    /// Reads the level as a single byte at offset 4; CIndxNBlock keeps its level at offset 8
    /// instead, as IndxNBlockGetLevel shows.
    /// </summary>
    public static unsafe byte IndxBlockGetLevel(CIndxBlock* block) {
        return *(byte*)((nint)block + 4);
    }

    public static unsafe void IndxBlockSetLevel(CIndxBlock* block, byte lLevel) {
    }

    /// <summary>
    /// Returns the same address reinterpreted, so the array interface starts at the beginning of
    /// the block.
    /// </summary>
    public static unsafe CArrInterface* IndxBlockAsArrInterface(CIndxBlock* block) {
        return (CArrInterface*)block;
    }

    public static unsafe byte IndxNBlockGetLevel(CIndxNBlock* block) {
        return *(byte*)((nint)block + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IndxElementAction(CIndxElement* element, int act) {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool RangeKey2Action(CRangeKey2* key, int act) {
        // bsh is run on the key for its effect, and the result is false whatever act is.
        bsh(key);
        return false;
    }

    /// <summary>
    /// Returns bit 2 of the 16-bit field at offset 48: for 0x0004 or 0x0006 the result is 1, for
    /// 0x0003 it is 0. A null item gives 0.
    /// </summary>
    public static unsafe int TreeItemGetFlag2(CTreeItem* item) {
        int flag;
        if (item != null) {
            flag = *(ushort*)((nint)item + 48) >> 2 & 1;
        } else {
            flag = 0;
        }
        return flag;
    }

    public static unsafe void SinkDestroy(CSink* sink) {
        hhx((CUnknown*)sink);
    }

    public static unsafe int GridRowGetData(CBTGridRow* row) {
        return *(int*)((nint)row + 389);
    }

    /// <summary>
    /// Forwards to bwt after reinterpreting the wrapper as z*; the other PtrRelease helpers in this
    /// class follow the same one-call pattern with their own wrapper types.
    /// </summary>
    public static unsafe void TreeItemPtrRelease(g* ptr) {
        bwt((z*)ptr);
    }

    public static unsafe void GridPtrRelease(f* ptr) {
        bwv((aa*)ptr);
    }

    public static unsafe void RowPtrRelease(h* ptr) {
        bwx((ab*)ptr);
    }

    public static unsafe void ColPtrRelease(k* ptr) {
        bwz((ac*)ptr);
    }

    public static unsafe void TLTreeItemPtrRelease(l* ptr) {
        bxb((ad*)ptr);
    }

    /// <summary>
    /// Returns the COM E_NOINTERFACE code for every riid and never writes to ppv, so callers must
    /// not read *ppv after this call.
    /// </summary>
    public static unsafe int RtfBoxProviderQueryInterface(CRtfBoxProvider* provider, _GUID* riid, void** ppv) {
        return -2147467262;
    }

    public static unsafe void CellMetricsPtrRelease(o* ptr) {
        bxi((aj*)ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TxtAndPicCellFlag(CTxtAndPicCell* cell) {
        return true;
    }

    public static unsafe void ValueSinkDestroy(CValueSink* sink) {
        hhx((CUnknown*)sink);
    }

    public static unsafe void CellPtrRelease(v* ptr) {
        bxh((ai*)ptr);
    }

    public static unsafe void BorderMetricPtrRelease(w* ptr) {
        bxo((am*)ptr);
    }

    public static unsafe void GridRowMetricsReset(CGridRowMetrics* metrics) {
    }

    /// <summary>
    /// The horizontal resizer reports false and the vertical one true, letting callers branch on
    /// orientation without knowing the concrete resizer type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool HCurResizerIsVertical(CHCurResizer* resizer) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool VCurResizerIsVertical(CVCurResizer* resizer) {
        return true;
    }

    /// <summary>
    /// Zeroes the 32-bit fields at offsets 0, 4, 8 and 12 and the byte at 16; nothing past offset
    /// 16 is touched.
    /// </summary>
    [SpecialName]
    public static unsafe CFocusLine* FocusLineConstruct(CFocusLine* line) {
        *(int*)line = 0;
        *(int*)((nint)line + 4) = 0;
        *(int*)((nint)line + 8) = 0;
        *(int*)((nint)line + 8 + 4) = 0;
        *(sbyte*)((nint)line + 16) = 0;
        return line;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TListSearchCell(TTList* list, CTLTreeItem* pTreeItem, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bBackward) {
        bool found;
        if (bBackward) {
            found = bwm(list, pTreeItem, objCellID, bBackward);
            if (!found) {
                found = bwo(list, pTreeItem, objCellID, bBackward);
            }
        } else {
            found = bwo(list, pTreeItem, objCellID, false);
            if (!found) {
                found = bwm(list, pTreeItem, objCellID, false);
            }
        }
        return found;
    }

    [SpecialName]
    public static unsafe ATL.d* StringCopyConstruct(ATL.d* str, ATL.d* strSrc) {
        SimpleStringCopyConstruct((ATL.ap*)str, (ATL.ap*)strSrc);
        return str;
    }

    /// <summary>
    /// Smart-pointer constructors reinterpret the wrapper as its base type, pass the raw interface
    /// to the base constructor, and return the wrapper so it can be used in an expression.
    /// </summary>
    [SpecialName]
    public static unsafe g* TreeItemPtrConstruct(g* ptr, CTreeItem* pif) {
        bxv((z*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe f* GridPtrConstruct(f* ptr, CTListGrid* pif) {
        bxw((aa*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe f* GridPtrConstruct(f* ptr, f* si) {
        bxw((aa*)ptr, (aa*)si);
        return ptr;
    }

    [SpecialName]
    public static unsafe h* RowPtrConstruct(h* ptr, CBTGridRow* pif) {
        bxx((ab*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe k* ColPtrConstruct(k* ptr, CBTGridCol* pif) {
        bxy((ac*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe l* TLTreeItemPtrConstruct(l* ptr, CTLTreeItem* pif) {
        bxz((ad*)ptr, pif);
        return ptr;
    }

    public static unsafe void ObjectPtrRelease(af* ptr) {
        bya((aq*)ptr);
    }

    [SpecialName]
    public static unsafe v* CellPtrConstruct(v* ptr, CBTGridCell* pif) {
        byb((ai*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe r* SmartPtrCopyConstructR(r* ptr, r* si) {
        byd((ak*)ptr, (ak*)si);
        return ptr;
    }

    [SpecialName]
    public static unsafe s* SmartPtrCopyConstructS(s* ptr, s* si) {
        bye((al*)ptr, (al*)si);
        return ptr;
    }

    [SpecialName]
    public static unsafe w* BorderMetricPtrConstruct(w* ptr, CBorderCellMetric* pif) {
        byf((am*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe ATL.ap* SimpleStringCopyConstruct(ATL.ap* str, ATL.ap* strSrc) {
        // The stored pointer refers to the characters, which sit 16 bytes past the CStringData
        // header, so stepping back 16 bytes recovers the header. byj receives that header, and the
        // block it returns is advanced 16 bytes so the new string points at its characters.
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)strSrc - 16);
        *(int*)str = (int)((nint)byj(data) + 16);
        return str;
    }

    public static unsafe void SimpleStringDestroy(ATL.ap* str) {
        // Steps back from the character pointer to the 16-byte header and hands the header to bzi.
        bzi(*(int*)str - 16);
    }

    /// <summary>
    /// Increments the count stored at offset 12 and returns the new value: a count of 1 becomes 2
    /// and 2 is returned.
    /// </summary>
    public static unsafe uint ComObjectAddRef(ao* obj) {
        *(int*)((nint)obj + 12) = *(int*)((nint)obj + 12) + 1;
        return (uint)(*(int*)((nint)obj + 12));
    }

    public static unsafe int DCDrawTextEx(CDCX* dc, ushort* lpszString, int nCount, tagRECT* lpRect, uint nFormat, tagDRAWTEXTPARAMS* lpDTParams) {
        // The device-context wrapper keeps its HDC at offset 4; the DC text helpers pass it
        // straight to the Win32 call and return that call's result unchanged.
        return DrawTextExW((HDC__*)(*(int*)((nint)dc + 4)), lpszString, nCount, lpRect, nFormat, lpDTParams);
    }

    public static unsafe int DCDrawText(CDCX* dc, ushort* lpszString, int nCount, tagRECT* lpRect, uint nFormat) {
        return DrawTextW((HDC__*)(*(int*)((nint)dc + 4)), lpszString, nCount, lpRect, nFormat);
    }

    public static unsafe CSize* DCTabbedTextOut(CDCX* dc, CSize* result, int x, int y, ushort* lpszString, int nCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin) {
        // TabbedTextOutW packs the extent into one value, width in the low 16 bits and height in
        // the high 16 bits. Each half is sign-extended through short, so 0x00140050 gives width 80
        // and height 20.
        uint extent = (uint)TabbedTextOutW((HDC__*)(*(int*)((nint)dc + 4)), x, y, lpszString, nCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
        *(int*)result = (short)extent;
        *(int*)((nint)result + 4) = (short)(extent >> 16);
        return result;
    }

    public static unsafe int DCExtTextOut(CDCX* dc, int x, int y, uint nOptions, tagRECT* lpRect, ushort* lpszString, uint nCount, int* lpDxWidths) {
        return ExtTextOutW((HDC__*)(*(int*)((nint)dc + 4)), x, y, nOptions, lpRect, lpszString, nCount, lpDxWidths);
    }

    public static unsafe int DCTextOut(CDCX* dc, int x, int y, ushort* lpszString, int nCount) {
        return TextOutW((HDC__*)(*(int*)((nint)dc + 4)), x, y, lpszString, nCount);
    }

    public static void ThrowOutOfMemory() {
        // Passes the E_OUTOFMEMORY HRESULT to bzh.
        bzh(-2147024882);
    }

    public static uint GetFixedValue() {
        return 3u;
    }

    public static unsafe WELRONEX.TList.IEventSinkMG GetEventSink(be* holder) {
        // The holder's first int is a GCHandle turned into an IntPtr; the handle's target is the
        // managed sink. A null target yields null, and a target of another type makes the cast
        // throw InvalidCastException.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)holder));
        return (WELRONEX.TList.IEventSinkMG)handle.Target;
    }

    /// <summary>
    /// Stores the copy made by SafeStrDup in the first field, so the attribute owns its own name
    /// string; _FreeAttributeItem later frees the pointer held in that field.
    /// </summary>
    [SpecialName]
    public static unsafe CAttribute* AttributeConstruct(CAttribute* attribute, ushort* lpszStr) {
        *(int*)attribute = (int)SafeStrDup(lpszStr, -1);
        return attribute;
    }

    public static unsafe void StreamWrite(TStream* Stream, CAttribute* pAttribute) {
        // The name pointer is written through coy only when fli returns 2; any other result writes
        // nothing further here.
        if (fli(Stream, pAttribute) == 2) {
            coy(Stream, *(int*)pAttribute);
        }
    }

    public static unsafe CAttribute* AttributesFind(CAttributes* attributes, ushort* name) {
        // A null name returns null without calling cad.
        if (name == null) {
            return null;
        }
        return cad(attributes, name);
    }

    /// <summary>
    /// Orders null keys before non-null ones and compares two non-null keys case-insensitively with
    /// lstrcmpiW: null against null is 0, null against "a" is -1, "a" against null is 1, and "ABC"
    /// against "abc" is 0.
    /// </summary>
    public static unsafe int AttributesCompareKeys(CAttributes* attributes, void* pKey1, void* pKey2) {
        if (pKey1 != null) {
            if (pKey2 != null) {
                return lstrcmpiW((ushort*)pKey1, (ushort*)pKey2);
            }
            return 1;
        }
        return pKey2 == null ? 0 : -1;
    }

    /// <summary>
    /// The key is the string pointer in the item's first field, the same pointer AttributeConstruct
    /// stores; a null item has a null key.
    /// </summary>
    public static unsafe void* AttributesGetKey(CAttributes* attributes, void* pItem) {
        if (pItem != null) {
            return (void*)(*(int*)pItem);
        }
        return null;
    }

    /// <summary>
    /// Frees the name string first and then the item; in the reverse order the first field would be
    /// read from freed memory.
    /// </summary>
    public static unsafe void _FreeAttributeItem(void* pItem) {
        if (pItem != null) {
            delete((void*)(*(int*)pItem));
            delete(pItem);
        }
    }

    /// <summary>
    /// Returns 1 when the source matches the target item or any item reached from it by repeated
    /// hgq calls, stopping once hgq returns null. A target of -1 always gives 0, and a source of -1
    /// with any other target gives 1 before any walk.
    /// </summary>
    public static unsafe int TListIsTargetInSource(TTList* list, int lSourceItem, int lTargetItem) {
        if (lTargetItem == -1) {
            return 0;
        }
        if (lSourceItem == -1) {
            return 1;
        }
        for (CTreeItem* item = ghg(list, lTargetItem); item != null; item = hgq(item)) {
            if (TListIsSourceItem(list, item, lSourceItem) != 0) {
                return 1;
            }
        }
        return 0;
    }

    public static unsafe int TListIsSourceItem(TTList* list, CTreeItem* pTargetItem, int lSourceIndex) {
        // A non-negative source index names one item, which is compared directly. A negative index
        // instead tests each of the fhn(list) indices returned by fhm, skipping negative ones and
        // stopping at the first item equal to pTargetItem.
        if (lSourceIndex >= 0) {
            return ghg(list, lSourceIndex) == pTargetItem ? 1 : 0;
        }
        int found = 0;
        int count = fhn(list);
        for (int index = 0; index < count && found == 0; index++) {
            int selected = fhm(list, index);
            if (selected >= 0) {
                found = ghg(list, selected) == pTargetItem ? 1 : 0;
            }
        }
        return found;
    }

    /// <summary>
    /// Uses the same two modes as TListIsSourceItem: a negative index checks each index from fhm
    /// until gvd returns non-zero for one, while a non-negative index checks only that item. The
    /// result is normalised to 0 or 1.
    /// </summary>
    public static unsafe int TListCheckSourceItems(TTList* list, int lSourceIndex) {
        if (lSourceIndex < 0) {
            int count = fhn(list);
            for (int index = 0; index < count; index++) {
                int selected = fhm(list, index);
                if (selected >= 0 && gvd(list, ghg(list, selected)) != 0) {
                    return 1;
                }
            }
            return 0;
        }
        return gvd(list, ghg(list, lSourceIndex)) == 0 ? 0 : 1;
    }

    [SpecialName]
    public static unsafe CBitArray* BitArrayConstruct(CBitArray* bits) {
        // Each block holds 32 bytes of bits, which is 256 bits, followed by the next-block pointer
        // at offset 32; construction clears the bits and leaves the chain empty.
        memset((void*)bits, 0, 32u);
        *(int*)((nint)bits + 32) = 0;
        return bits;
    }

    public static unsafe void BitArrayDestroy(CBitArray* bits) {
        // Frees every block chained after this one, deepest first through recursion; the block
        // passed in isn't freed here, so its owner must release it. Recursion depth grows by one
        // per linked block.
        CBitArray* next = (CBitArray*)(uint)(*(int*)((nint)bits + 32));
        if (next != null) {
            BitArrayDestroy(next);
            delete((void*)next);
        }
    }

    /// <summary>
    /// Counts 256 bits for this block plus 256 for each linked block: a block with two successors
    /// reports 768.
    /// </summary>
    public static unsafe int BitArrayCapacity(CBitArray* bits) {
        int capacity = 256;
        for (CBitArray* next = (CBitArray*)(*(int*)((nint)bits + 32)); next != null; next = (CBitArray*)(*(int*)((nint)next + 32))) {
            capacity = capacity + 256;
        }
        return capacity;
    }

    [SpecialName]
    public static unsafe TBitmap* BitmapConstruct(TBitmap* bitmap, HBITMAP__* hBitmap) {
        *(int*)bitmap = (int)hBitmap;
        return bitmap;
    }

    public static unsafe void BitmapDestroy(TBitmap* bitmap) {
        uint handle = (uint)(*(int*)bitmap);
        if (handle != 0u) {
            DeleteObject((void*)handle);
        }
    }

    public static unsafe int BitmapDraw(TBitmap* bitmap, HDC__* hdc, tagRECT* rect, int rop, CSize* size, HDC__* memDC) {
        // A bitmap without a handle draws nothing and returns 0; every other case returns 1,
        // including an empty rectangle where nothing is drawn.
        if (*(int*)bitmap == 0) {
            return 0;
        }
        int width = *(int*)((nint)rect + 8) - *(int*)rect;
        int height = *(int*)((nint)rect + 12) - *(int*)((nint)rect + 4);
        if (width != 0 && height != 0) {
            // A caller-supplied memDC is reused; otherwise a DC compatible with hdc is created
            // here and deleted after drawing. The previous bitmap is selected back first, so the
            // TBitmap's handle is not left selected in the DC that goes away.
            HDC__* sourceDC = memDC != null ? memDC : CreateCompatibleDC(hdc);
            HBITMAP__* oldBitmap = (HBITMAP__*)SelectObject(sourceDC, (void*)(*(int*)bitmap));
            // When the stored size equals the target rectangle, such as 16x16 into 16x16, a plain
            // BitBlt copies it; any difference, such as 16x16 into 32x24, goes through StretchBlt.
            if (*(int*)size == width && *(int*)((nint)size + 4) == height) {
                BitBlt(hdc, *(int*)rect, *(int*)((nint)rect + 4), width, height, sourceDC, 0, 0, (uint)rop);
            } else {
                // Mode 3 is COLORONCOLOR; the previous mode is restored right after the stretch so
                // hdc keeps its caller's setting.
                int oldMode = SetStretchBltMode(hdc, 3);
                StretchBlt(hdc, *(int*)rect, *(int*)((nint)rect + 4), width, height, sourceDC, 0, 0, *(int*)size, *(int*)((nint)size + 4), (uint)rop);
                SetStretchBltMode(hdc, oldMode);
            }
            SelectObject(sourceDC, (void*)oldBitmap);
            if (sourceDC != null && memDC == null) {
                DeleteDC(sourceDC);
            }
        }
        return 1;
    }

    /// <summary>
    /// Appends to a fixed table of five slots starting at offset 8, with the count at offset 4;
    /// null backgrounds and any beyond the fifth are not stored. Returns the chain so calls can be
    /// strung together.
    /// </summary>
    public static unsafe CBackgroundChain* BackgroundChainAdd(CBackgroundChain* chain, CBackground* pBackground) {
        if (pBackground != null) {
            int count = *(int*)((nint)chain + 4);
            if (count < 5) {
                *(int*)(count * 4 + (nint)chain + 8) = (int)pBackground;
                *(int*)((nint)chain + 4) = *(int*)((nint)chain + 4) + 1;
            }
        }
        return chain;
    }

    public static unsafe void FastBitmapBackgroundDestroy(CFastBitmapBackground* background) {
        // Destroys only the resizable bitmap embedded at offset 24 of the background.
        fdn((CResizableBitmap*)((nint)background + 24));
    }

    /// <summary>
    /// Width is right minus left and height is bottom minus top: (10,20,110,70) yields 100 by 50.
    /// </summary>
    public static unsafe CSize* RectGetSize(CRect* rect, CSize* result) {
        int height = *(int*)((nint)rect + 12) - *(int*)((nint)rect + 4);
        *(int*)result = *(int*)((nint)rect + 8) - *(int*)rect;
        *(int*)((nint)result + 4) = height;
        return result;
    }

    /// <summary>
    /// Selects the font saved by SelectFontConstruct back into the DC stored at offset 4, undoing
    /// the selection made there.
    /// </summary>
    public static unsafe void SelectFontRestore(CSelectFont* selectFont) {
        SelectObject(DCGetHandle((CDCX*)(*(int*)((nint)selectFont + 4))), (void*)(*(int*)selectFont));
    }

    /// <summary>
    /// Saves the DC at offset 4 and the font SelectObject reports as previously selected at offset
    /// 0, so SelectFontRestore can put it back; both calls must be made on the same object.
    /// </summary>
    [SpecialName]
    public static unsafe CSelectFont* SelectFontConstruct(CSelectFont* selectFont, CDCX* dc, HFONT__* hFont) {
        *(int*)((nint)selectFont + 4) = (int)dc;
        *(int*)selectFont = (int)SelectObject(DCGetHandle(dc), (void*)hFont);
        return selectFont;
    }

    public static unsafe int LicenseBackgroundGetState(CLicenseBackground* background) {
        return 1;
    }

    public static unsafe ushort* SimpleStringGetBuffer(ATL.ap* str, int nLength) {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        // The OR is negative when either difference is: a reference count at offset 12 above 1 (1
        // - 2 = -1) means the buffer is shared, and a capacity at offset 8 below nLength (10 - 20
        // = -10) means it is too small. Either case goes through SimpleStringPrepareWrite before
        // the character pointer is handed out.
        if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nLength) < 0) {
            SimpleStringPrepareWrite(str, nLength);
        }
        return (ushort*)(*(int*)str);
    }

    /// <summary>
    /// The requested size is raised to at least the current length at offset 4 so existing
    /// characters are kept. A shared buffer, with a reference count above 1, is separated through
    /// cbp; an unshared one grows through cbq only when its capacity is too small.
    /// </summary>
    public static unsafe void SimpleStringPrepareWrite(ATL.ap* str, int nLength) {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        int currentLength = *(int*)((nint)data + 4);
        if (currentLength > nLength) {
            nLength = currentLength;
        }
        if (*(int*)((nint)data + 12) > 1) {
            cbp(str, nLength);
        } else {
            int allocated = *(int*)((nint)data + 8);
            if (allocated < nLength) {
                // Growth doubles capacities up to 1024 and adds 1024 above that, but never gives
                // less than requested: 600 grows to 1200, 2000 to 3024, and a capacity of 10 with
                // 50 requested goes straight to 50.
                int newLength = allocated;
                if (newLength > 1024) {
                    newLength = newLength + 1024;
                } else {
                    newLength = newLength << 1;
                }
                if (newLength < nLength) {
                    newLength = nLength;
                }
                cbq(str, newLength);
            }
        }
    }

    /// <summary>
    /// Behaves the same as DCGetSafeHandle: a null wrapper gives a null HDC, otherwise the HDC at
    /// offset 4 is returned.
    /// </summary>
    public static unsafe HDC__* DCGetHandle(CDCX* dc) {
        if (dc == null) {
            return null;
        }
        return (HDC__*)(*(int*)((nint)dc + 4));
    }

    public static unsafe void ViewportOffsetRestore(CViewportOffset* offset) {
        // The point saved at offset 4 is put back through cbt only when the flag at offset 12 is
        // non-zero.
        if (*(int*)((nint)offset + 12) != 0) {
            cbt(offset, (CPoint*)((nint)offset + 4));
        }
    }

    public static unsafe int ViewportClipperIsActive(CViewportClipper* clipper) {
        // Returns 1 when the clip rectangle at offset 4 is non-empty and 0 when it is empty.
        return IsRectEmpty((tagRECT*)((nint)clipper + 4)) == 0 ? 1 : 0;
    }

    public static unsafe int PictureGetValue(CPictureX* picture) {
        return *(int*)((nint)picture + 8);
    }

    public static unsafe void PictureBackgroundRender(CPictureBackground* background, CSmartHDC* shdc, CRect* rect) {
        // When the smart DC's field at offset 16 is set, cca draws using the value at offset 20;
        // otherwise cbz draws with raster operation 13369376, which is SRCCOPY. Both receive the
        // picture held at offset 16 of the background.
        if (*(int*)((nint)shdc + 16) != 0) {
            cca(*(int*)((nint)background + 16), DCGetSafeHandle((CDCX*)shdc), rect, 0, *(int*)((nint)shdc + 20));
        } else {
            cbz(*(int*)((nint)background + 16), DCGetSafeHandle((CDCX*)shdc), rect, 13369376, 0, 1);
        }
    }

    public static unsafe void PictureBackgroundRender(CPictureBackground* background, CSmartHDC* shdc, CPoint* pt) {
        if (*(int*)((nint)shdc + 16) != 0) {
            cca(*(int*)((nint)background + 16), DCGetSafeHandle((CDCX*)shdc), pt, 0, *(int*)((nint)shdc + 20));
        } else {
            cbz(*(int*)((nint)background + 16), DCGetSafeHandle((CDCX*)shdc), pt, 13369376, 0, 1);
        }
    }

    /// <summary>
    /// Splits one alignment code into two 1-based parts by dividing by 3: code 5 gives horizontal 2
    /// and vertical 3, and code 0 gives 1 and 1.
    /// </summary>
    public static unsafe void PictureBackgroundSplitAlignment(CPictureBackground* background, int alignBackPic, int* ralignHor, int* ralignVer) {
        *ralignHor = alignBackPic / 3 + 1;
        *ralignVer = alignBackPic % 3 + 1;
    }

    public static unsafe HDC__* DCGetSafeHandle(CDCX* dc) {
        if (dc == null) {
            return null;
        }
        return (HDC__*)(*(int*)((nint)dc + 4));
    }

    public static unsafe void BstrDestroy(CBstr* bstr) {
        BstrEmpty(bstr);
    }

    /// <summary>
    /// Frees the BSTR with SysFreeString and clears the field, so calling again does nothing;
    /// BstrDestroy and BstrAssign rely on this.
    /// </summary>
    public static unsafe void BstrEmpty(CBstr* bstr) {
        uint handle = (uint)(*(int*)bstr);
        if (handle != 0u) {
            SysFreeString((ushort*)handle);
            *(int*)bstr = 0;
        }
    }

    [SpecialName]
    public static unsafe void BstrAssign(CBstr* bstr, ushort* text) {
        BstrEmpty(bstr);
        if (text != null) {
            int length = (int)wcslen(text);
            if (length <= 0) {
                ushort* empty = SysAllocStringLen(null, 0u);
                *(int*)bstr = (int)empty;
                if (empty == null) {
                    System_OutOfMemoryException();
                }
            } else {
                ushort* copy = SysAllocStringLen(text, (uint)length);
                *(int*)bstr = (int)copy;
                if (copy == null) {
                    System_OutOfMemoryException();
                }
            }
        }
    }

    [SpecialName]
    public static unsafe CBstr* BstrConstruct(CBstr* bstr, string pSrcStrMG) {
        *(int*)bstr = (int)csm(pSrcStrMG);
        return bstr;
    }

    public static unsafe void StreamWrite(TStream* stream, CBstr* cbstrSrc) {
        // Writes the byte length first and the bytes only when there are any; SysStringByteLen
        // reports 0 for a null BSTR, so a null string is written as a bare zero length.
        uint byteLength = SysStringByteLen((ushort*)(*(int*)cbstrSrc));
        cck(*(int*)((nint)stream + 4), (int)byteLength);
        if (byteLength > 0u) {
            ehs(*(int*)((nint)stream + 4), *(int*)cbstrSrc, byteLength);
        }
    }

    public static unsafe void StringDestroy(ATL.d* str) {
        bzi(*(int*)str - 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool StringTryLoadFromId(ATL.d* str, void* pv) {
        bool loaded = false;
        // A value with all bits above the low 16 clear is treated as a resource identifier, as
        // with MAKEINTRESOURCE, so 0x65 loads string 101. True is returned whether or not
        // StringLoad finds the string; any other pointer returns false.
        if (pv != null && ((nint)pv & -65536) == 0) {
            StringLoad(str, (uint)(ushort)(nint)pv);
            loaded = true;
        }
        return loaded;
    }

    public static unsafe int StringLoad(ATL.d* str, uint nID) {
        // ccx locates the module instance holding the ID; when none is found the string is left as
        // it was and 0 is returned.
        HINSTANCE__* instance = ccx(nID, 0);
        if (instance == null) {
            return 0;
        }
        return ccv(str, instance, nID);
    }

    [SpecialName]
    public static unsafe ATL.ap* SimpleStringConstruct(ATL.ap* str, ushort* pszSrc) {
        // A null source counts as length 0 through SafeStringLength.
        ccw(str, pszSrc, SafeStringLength(pszSrc));
        return str;
    }

    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id, ushort wLanguage) {
        // String resources are stored in blocks of 16 under type 6, RT_STRING, so the block name
        // is id / 16 + 1: ID 101 lies in block 7. ccz then extracts the entry for the ID from that
        // block.
        HRSRC__* resource = FindResourceExW(hInstance, (ushort*)6, (ushort)((id >> 4) + 1u), wLanguage);
        if (resource == null) {
            return null;
        }
        return ccz(hInstance, resource, id);
    }

    public static unsafe int SafeStringLength(ushort* psz) {
        if (psz == null) {
            return 0;
        }
        return (int)wcslen(psz);
    }

    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id) {
        // The same lookup without a language; FindResourceW takes the name before the type, the
        // reverse of FindResourceExW above.
        HRSRC__* resource = FindResourceW(hInstance, (ushort*)(nint)((id >> 4) + 1u), (ushort*)6);
        if (resource == null) {
            return null;
        }
        return ccz(hInstance, resource, id);
    }

    public static unsafe void BufferDCRelease(CBufferDC* buffer) {
        // The bitmap saved at offset 44 is selected back first when a bitmap exists at offset 20,
        // so that bitmap is no longer selected when it is deleted below. The DC at offset 12 is
        // deleted only when it differs from the one at offset 8, after which icc clears the
        // wrapper; finally the bitmap handle and the palette field at offset 24 are zeroed.
        if (*(int*)((nint)buffer + 20) != 0) {
            SelectObject(DCGetHandle((CDCX*)((nint)buffer + 4)), (void*)(*(int*)((nint)buffer + 44)));
        }
        uint memoryDC = (uint)(*(int*)((nint)buffer + 12));
        if (*(int*)((nint)buffer + 8) != (int)memoryDC) {
            DeleteDC((HDC__*)memoryDC);
            icc((CDCX*)((nint)buffer + 4), 0);
        }
        uint bitmapHandle = (uint)(*(int*)((nint)buffer + 20));
        if (bitmapHandle != 0u) {
            DeleteObject((void*)bitmapHandle);
            *(int*)((nint)buffer + 20) = 0;
        }
        *(int*)((nint)buffer + 24) = 0;
    }

    public static unsafe void BufferDCSetPalette(CBufferDC* buffer, HPALETTE__* hPal) {
        *(int*)((nint)buffer + 24) = (int)hPal;
        if (hPal != null) {
            SelectPalette(DCGetHandle(cdb(buffer)), hPal, 0);
            RealizePalette(DCGetHandle(cdb(buffer)));
        }
    }

    public static unsafe int DCBitBlt(CDCX* dc, int x, int y, int nWidth, int nHeight, CDCX* pSrcDC, int xSrc, int ySrc, uint dwRop) {
        return BitBlt((HDC__*)(*(int*)((nint)dc + 4)), x, y, nWidth, nHeight, DCGetHandle(pSrcDC), xSrc, ySrc, dwRop);
    }

    public static unsafe int DCCreateCompatible(CDCX* dc, CDCX* pDC) {
        // The new compatible DC is attached through ibz, whose result is returned.
        return ibz(dc, CreateCompatibleDC(DCGetHandle(pDC)));
    }

    public static unsafe void DrawFocusRectSafe(HDC__* hdc, tagRECT* lpcrect) {
        // White background applies only to the DrawFocusRect call; the previous colour is restored
        // right after it.
        uint oldColor = SetBkColor(hdc, 16777215u);
        DrawFocusRect(hdc, lpcrect);
        SetBkColor(hdc, oldColor);
    }

    /// <summary>
    /// Ignores the cell id and always fills result with an empty pointer wrapper, so no sub-metrics
    /// are ever returned.
    /// </summary>
    public static unsafe o* CellMetricsGetSubMetrics(CCellMetrics* metrics, o* result, CCellID* objCellID) {
        CellMetricsPtrConstruct(result, (CCellMetrics*)null);
        return result;
    }

    /// <summary>
    /// Position lives at offsets 8 and 12, extents at 16 for X and 20 for Y; CellMetricsResetSize
    /// clears offsets 16 through 28, zeroing both extents and the next two fields while keeping the
    /// position.
    /// </summary>
    public static unsafe void CellMetricsSetPosition(CCellMetrics* metrics, CPoint* pt) {
        *(int*)((nint)metrics + 8) = *(int*)pt;
        *(int*)((nint)metrics + 12) = *(int*)((nint)pt + 4);
    }

    public static unsafe CPoint* CellMetricsGetPosition(CCellMetrics* metrics, CPoint* result) {
        int y = *(int*)((nint)metrics + 12);
        *(int*)result = *(int*)((nint)metrics + 8);
        *(int*)((nint)result + 4) = y;
        return result;
    }

    public static unsafe int CellMetricsGetExtentY(CCellMetrics* metrics) {
        return *(int*)((nint)metrics + 20);
    }

    public static unsafe int CellMetricsGetExtentX(CCellMetrics* metrics) {
        return *(int*)((nint)metrics + 16);
    }

    public static unsafe void CellMetricsResetSize(CCellMetrics* metrics) {
        *(int*)((nint)metrics + 28) = 0;
        *(int*)((nint)metrics + 24) = 0;
        *(int*)((nint)metrics + 20) = 0;
        *(int*)((nint)metrics + 16) = 0;
    }

    public static unsafe int CellMetricsGetEditStyle(CCellMetrics* metrics) {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CellMetricsHitEdit(CCellMetrics* metrics, CViewInfo* objHit, int* rEdStyle) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CellMetricsCanDraw(CCellMetrics* metrics) {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CellMetricsCanEdit(CCellMetrics* metrics) {
        return false;
    }

    [SpecialName]
    public static unsafe o* CellMetricsPtrConstruct(o* ptr, CCellMetrics* pif) {
        cdy((aj*)ptr, pif);
        return ptr;
    }

    [SpecialName]
    public static unsafe o* CellMetricsPtrConstruct(o* ptr, o* si) {
        cdy((aj*)ptr, (aj*)si);
        return ptr;
    }

    /// <summary>
    /// Unlike Win32 PtInRect, the right and bottom edges count as inside: with rect (0,0,10,10) the
    /// point (10,5) returns 1.
    /// </summary>
    public static unsafe int PtInRect2(CRect* rect, CPoint* pt) {
        int x = *(int*)pt;
        if (*(int*)rect <= x && x <= *(int*)((nint)rect + 8)) {
            int y = *(int*)((nint)pt + 4);
            if (*(int*)((nint)rect + 4) <= y && y <= *(int*)((nint)rect + 12)) {
                return 1;
            }
        }
        return 0;
    }

    public static unsafe void BorderCellMeasure(CBorderCellMetric* metric, CMeasureData* rMData) {
        // Mode 0 or 1 measures through cev, mode 2 through cex, and negative or larger modes do
        // nothing.
        int mode = *(int*)((nint)rMData + 32);
        if (mode >= 0) {
            if (mode > 1) {
                if (mode == 2) {
                    cex(metric, rMData);
                }
            } else {
                cev(metric, rMData);
            }
        }
    }

    /// <summary>
    /// Every side reports white, 0xFFFFFF, and the colour setters below leave the metric unchanged.
    /// </summary>
    public static unsafe uint BorderCellGetLeftColor(CBorderCellMetric* metric) {
        return 16777215u;
    }

    public static unsafe uint BorderCellGetTopColor(CBorderCellMetric* metric) {
        return 16777215u;
    }

    public static unsafe uint BorderCellGetRightColor(CBorderCellMetric* metric) {
        return 16777215u;
    }

    public static unsafe uint BorderCellGetBottomColor(CBorderCellMetric* metric) {
        return 16777215u;
    }

    public static unsafe void BorderCellSetLeftColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellSetTopColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellSetRightColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellSetBottomColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellSetBackColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellSetForeColor(CBorderCellMetric* metric, uint clr) {
    }

    public static unsafe void BorderCellAddBorderWidths(CBorderCellMetric* metric) {
        // The low four bits select sides: bits 1 and 2 each add the width at offset 48 to the
        // total at 24, and bits 4 and 8 each add the width at 44 to the total at 28. With sides
        // 0x0F and widths 2 and 3, the totals grow by 4 and 6; each call adds again.
        byte sides = *(byte*)((nint)metric + 52);
        if ((byte)(sides & 1) != 0) {
            *(int*)((nint)metric + 24) = *(int*)((nint)metric + 24) + *(int*)((nint)metric + 48);
        }
        if ((byte)(sides & 2) != 0) {
            *(int*)((nint)metric + 24) = *(int*)((nint)metric + 24) + *(int*)((nint)metric + 48);
        }
        if ((byte)(sides & 4) != 0) {
            *(int*)((nint)metric + 28) = *(int*)((nint)metric + 28) + *(int*)((nint)metric + 44);
        }
        if ((byte)(sides & 8) != 0) {
            *(int*)((nint)metric + 28) = *(int*)((nint)metric + 28) + *(int*)((nint)metric + 44);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CellIdIsSpecialKind(CCellID* cellId) {
        // Only kinds 5 and 6 count as special.
        int kind = *(int*)((nint)cellId + 12);
        return kind == 5 || kind == 6;
    }

    public static unsafe void CellIdReset(CCellID* cellId) {
        // Clears the tree-item and grid wrappers at offsets 0 and 4, sets the row at offset 8 and
        // the four fields at 16 through 28 to -1, and sets the kind at offset 12 to 0.
        cgw((ad*)cellId, 0);
        cgv((aa*)((nint)cellId + 4), 0);
        *(int*)((nint)cellId + 8) = -1;
        *(int*)((nint)cellId + 12) = 0;
        *(int*)((nint)cellId + 28) = -1;
        *(int*)((nint)cellId + 24) = -1;
        *(int*)((nint)cellId + 20) = -1;
        *(int*)((nint)cellId + 16) = -1;
    }

    public static unsafe CTLTreeItem* CellIdGetTreeItem(CCellID* cellId) {
        // The tree item is resolved only when none is stored and then cached. Kind 4 takes row 0
        // of the grid at offset 4 and records 0 as the row; kinds 3 and 5 use the stored row
        // unless it is -1. Without a grid, or for any other kind, the stored value, possibly null,
        // is returned.
        if (*(int*)cellId == 0) {
            int kind = *(int*)((nint)cellId + 12);
            if (kind == 4) {
                uint grid = (uint)(*(int*)((nint)cellId + 4));
                if (grid != 0u) {
                    int item = gep(grid, 0);
                    cgw((ad*)cellId, item);
                    *(int*)((nint)cellId + 8) = 0;
                }
            } else if (kind == 3 || kind == 5) {
                uint grid = (uint)(*(int*)((nint)cellId + 4));
                if (grid != 0u) {
                    int row = *(int*)((nint)cellId + 8);
                    if (row != -1) {
                        int item = gep(grid, row);
                        cgw((ad*)cellId, item);
                    }
                }
            }
        }
        return (CTLTreeItem*)(*(int*)cellId);
    }

    [SpecialName]
    public static unsafe CCellID* CellIdCopy(CCellID* cellId, CCellID* rObj) {
        // The tree-item and grid wrappers are copied through cgw and cgv so their own copy rules
        // apply, while the kind, row and fields at 16 through 28 are copied directly.
        cgw((ad*)cellId, (ad*)rObj);
        *(int*)((nint)cellId + 12) = *(int*)((nint)rObj + 12);
        cgv((aa*)((nint)cellId + 4), (aa*)((nint)rObj + 4));
        *(int*)((nint)cellId + 8) = *(int*)((nint)rObj + 8);
        *(int*)((nint)cellId + 16) = *(int*)((nint)rObj + 16);
        *(int*)((nint)cellId + 20) = *(int*)((nint)rObj + 20);
        *(int*)((nint)cellId + 24) = *(int*)((nint)rObj + 24);
        *(int*)((nint)cellId + 28) = *(int*)((nint)rObj + 28);
        return cellId;
    }
}
