/*
 * Unsafe helpers that read and write fields of native objects at fixed byte offsets and bridge
 * them to managed .NET types. They cover several areas: serializing column definitions to a
 * stream, a growable pointer collection, string comparison driven by flag bits, and conversions
 * between native and managed rectangles, strings, pictures, colors, keys and mouse buttons.
 * Further helpers handle Win32 windows for date-time and combo edit controls, edit selection
 * bookkeeping and VARIANT values. Several methods share state kept inside those objects, such as
 * the stream handle at offset 4 and the drop-down byte at offset 144 of a date-time editor. Some
 * calls must come in a set order, such as SelectFontInit before SelectFontRestore and
 * EditChangesSave before EditChangesGetSavedSel.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel;
using System.Runtime.InteropServices;
    static partial class Module1
    {
        // Reverses a zero terminated wide string in place.
        internal static unsafe void MakeReverse(char* lpsz)
        {
            // The length excludes the terminator, so the terminator never moves.
            int iLen = lstrlenW(lpsz);
            // Only the first half is walked, because each step swaps two characters. For "abcde"
            // the length is 5 and iHalf is 2, so a swaps with e and b with d, and the middle c
            // stays put.
            int iHalf = iLen / 2;
            // For an empty string this points one character before the start, but the loop runs
            // zero times, so it is never dereferenced.
            char* pchTail = lpsz + iLen - 1;
            for (int i = 0; i < iHalf; i++, pchTail--)
            {
                char ch = lpsz[i];
                lpsz[i] = *pchTail;
                *pchTail = ch;
            }
        }

        internal static unsafe void DestroySingleLock(CSingleLockX* pLock)
        {
            // Thin forwarder that hands the lock to igo unchanged.
            igo(pLock);
        }

        internal static unsafe void ApplyClipRect(CClipper* pClipper)
        {
            // Passes the clipper together with the CRect embedded 20 bytes into it, so ezp gets
            // both the owner and its stored rectangle.
            ezp(pClipper, (CRect*)((byte*)pClipper + 20));
        }

        #region TStream
        internal static unsafe void StreamRead(TStream* Stream, int* pValue)
        {
            // Every stream call in this file goes through the int at offset 4 of the TStream. Both
            // read overloads and the write overloads pass that value to ejd or eje.
            ejd(*(int*)((byte*)Stream + 4), pValue);
        }

        internal static unsafe void StreamRead(TStream* Stream, byte* pValue)
        {
            ejd(*(int*)((byte*)Stream + 4), pValue);
        }

        internal static unsafe void StreamWrite(TStream* Stream, byte value)
        {
            eje(*(int*)((byte*)Stream + 4), value);
        }

        internal static unsafe ushort GetStreamState(TStream* Stream)
        {
            // Returns the 16-bit value kept at offset 32 of the stream, with no other processing.
            return *(ushort*)((byte*)Stream + 32);
        }
        #endregion TStream

        #region ColDef
        internal static unsafe CValuesSink* ValueToValuesSink(CValue* pValue)
        {
            // The sink lives 4 bytes into the value. The null check keeps a null value mapped to
            // null rather than to address 4.
            return pValue != null ? (CValuesSink*)((byte*)pValue + 4) : null;
        }

        internal static unsafe CCellDef* GetDefaultCellDef(CColDef* ColDef)
        {
            // Reads the same pointer slot (offset 12) that StreamWrite for a column definition
            // tests before writing the default cell.
            return *(CCellDef**)((byte*)ColDef + 12);
        }

        internal static unsafe void DestroyDefaultCellSink(CColDef.XDefaultCellSink* pSink)
        {
            // The default-cell sink is treated as a plain values sink, so it shares
            // DestroyValuesSink's teardown through kps.
            DestroyValuesSink((CValuesSink*)pSink);
        }

        internal static unsafe void DestroyCaptionSink(CColDef.XCaptionSink* pSink)
        {
            dza((CValueSink*)pSink);
        }

        internal static unsafe void DestroyValuesSink(CValuesSink* pSink)
        {
            kps((CUnknown*)pSink);
        }

        internal static unsafe void ReleaseColDefSinks(CColDef* ColDef)
        {
            // The sink holder is embedded at offset 8 of the column definition and is passed by
            // address, not read as a pointer.
            ico((CSinkHolder*)((byte*)ColDef + 8));
        }

        internal static unsafe void FreeColDefTextSource(CColDef* ColDef)
        {
            // Offset 16 is the same text-source slot that StreamWrite for a column definition
            // serializes.
            CValue* pTextSource = *(CValue**)((byte*)ColDef + 16);
            // kqi runs only for a present text source; a null slot is left alone.
            if (pTextSource != null)
            {
                kqi(pTextSource);
            }
        }

        internal static unsafe int DefaultCellSinkResult(CColDef.XDefaultCellSink* pSink)
        {
            // Always reports 0 and does no work.
            return 0;
        }

        /// <summary>
        /// Empty handler: the value change is accepted and ignored.
        /// </summary>
        internal static unsafe void DefaultCellSinkValueChanged(CColDef.XDefaultCellSink* pSink, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
        {
        }

        internal static unsafe int CaptionSinkResult(CColDef.XCaptionSink* pSink)
        {
            return 0;
        }

        // Writes the default cell options, the text source, the caption,
        // the user data and the format flags of a column definition.
        internal static unsafe void StreamWrite(TStream* Stream, CColDef* ColDef)
        {
            // Each optional pointer is preceded by a presence byte, 1 or 0, so a reader can tell
            // whether a serialized object follows. A reader has to consume fields in exactly this
            // order: default-cell flag and cell, text-source flag and source, caption, the int at
            // 24, then one byte.
            CCellDef* pDefaultCell = *(CCellDef**)((byte*)ColDef + 12);
            byte bUseRef = (byte)(pDefaultCell != null ? 1 : 0);
            eje(*(int*)((byte*)Stream + 4), bUseRef);
            if (bUseRef != 0)
            {
                egn(Stream, pDefaultCell);
            }

            CValue* pTextSource = *(CValue**)((byte*)ColDef + 16);
            bUseRef = (byte)(pTextSource != null ? 1 : 0);
            eje(*(int*)((byte*)Stream + 4), bUseRef);
            if (bUseRef != 0)
            {
                egn(Stream, pTextSource);
            }

            // The caption at offset 20 is written without a presence byte, so it is always handed
            // to egn, even when null.
            egn(Stream, *(CValue**)((byte*)ColDef + 20));
            eje(*(int*)((byte*)Stream + 4), *(int*)((byte*)ColDef + 24));
            // Only the low byte of the int at offset 28 is written. A value of 0x1FF, for example,
            // is stored as 0xFF.
            eje(*(int*)((byte*)Stream + 4), (byte)*(int*)((byte*)ColDef + 28));
        }
        #endregion ColDef

        #region ColDefs
        internal static unsafe void DestroyColDefsSink(CColDefs.XColDefSink* pSink)
        {
            // Column-definitions sinks are torn down the same way as single column-definition
            // sinks, through kps.
            DestroyColDefSink((CColDefSink*)pSink);
        }

        internal static unsafe void DestroyColDefSink(CColDefSink* pSink)
        {
            kps((CUnknown*)pSink);
        }

        internal static unsafe void ReleaseColDefsSinks(CColDefs* ColDefs)
        {
            // The sink holder for the whole collection is embedded at offset 52.
            ico((CSinkHolder*)((byte*)ColDefs + 52));
        }

        internal static unsafe void RemoveColDef(CColDefs* ColDefs, int lIndex)
        {
            // Removes exactly one entry at lIndex through the flex collection routine frs.
            frs((CFlexCollection*)ColDefs, lIndex, 1);
        }

        // Returns the last column definition bound to the attribute.
        internal static unsafe CColDef* FindColDefByAttribute(CColDefs* ColDefs, CAttribute* pAttribute)
        {
            // Stays null when the attribute is null, when no entry matches, or when the collection
            // is empty.
            CColDef* pFound = null;
            if (pAttribute != null)
            {
                // The element count is read from offset 16 on every iteration. The same count
                // field is used by StreamWrite for the collection.
                for (int i = 0; i < *(int*)((byte*)ColDefs + 16); i++)
                {
                    CColDef* pColDef = (CColDef*)frt((CFlexCollection*)ColDefs, i);
                    // The loop does not stop at the first match. A later column bound to the same
                    // attribute overwrites pFound, so the highest index wins. Null entries are
                    // skipped.
                    if (pColDef != null && *(CAttribute**)((byte*)pColDef + 20) == pAttribute)
                    {
                        pFound = pColDef;
                    }
                }
            }
            return pFound;
        }

        internal static unsafe int ColDefSinkResult(CColDefs.XColDefSink* pSink)
        {
            // Always reports 0 and does no work.
            return 0;
        }

        internal static unsafe void StreamWrite(TStream* Stream, CColDefs* ColDefs)
        {
            // The count is written before any item, so it is the full collection size even when
            // the loop below ends early.
            int iCount = *(int*)((byte*)ColDefs + 16);
            eje(*(int*)((byte*)Stream + 4), iCount);
            // The loop also stops as soon as egl reports a nonzero stream state, so fewer entries
            // than iCount may follow the count.
            for (int i = 0; i < iCount && egl(Stream) == 0; i++)
            {
                // Each entry is tagged with its index and then a presence byte. A null slot writes
                // only the index and a 0 byte.
                eje(*(int*)((byte*)Stream + 4), i);
                CColDef* pColDef = (CColDef*)frt((CFlexCollection*)ColDefs, i);
                byte bUseRef = (byte)(pColDef != null ? 1 : 0);
                StreamWrite(Stream, bUseRef);
                if (bUseRef != 0)
                {
                    StreamWrite(Stream, pColDef);
                }
            }
        }
        #endregion ColDefs

        #region TCollection
        internal static unsafe void CollectionReset(TCollection* pColl)
        {
            // fco runs first and the compaction after it, so the compaction sees the collection in
            // the state fco leaves it.
            fco(pColl);
            CollectionCompact(pColl);
        }

        internal static unsafe ushort CollectionCompact(TCollection* pColl)
        {
            // With no item array (the pointer at offset 4 is null) there is nothing to compact and
            // 0 is returned without calling fcr.
            if (*(void**)((byte*)pColl + 4) == null)
            {
                return 0;
            }
            // Passes the current count from offset 8 as the new capacity, and the result is
            // narrowed to 16 bits.
            return (ushort)fcr(pColl, (uint)*(int*)((byte*)pColl + 8));
        }

        /// <summary>
        /// Items are 4-byte pointer slots. The removed pointer is not freed here; only the slot is
        /// closed up.
        /// </summary>
        internal static unsafe ushort CollectionRemoveAt(TCollection* pColl, int iIndex)
        {
            // A negative index or one at or past the count returns 20004 and changes nothing.
            // Success returns 0.
            if (iIndex >= 0)
            {
                int iCount = *(int*)((byte*)pColl + 8);
                if (iIndex < iCount)
                {
                    iCount--;
                    *(int*)((byte*)pColl + 8) = iCount;
                    // Removing the last element needs no move. With a count of 4 and index 3 the
                    // count drops to 3, which equals the index.
                    if (iCount != iIndex)
                    {
                        byte* pItem = *(byte**)((byte*)pColl + 4) + iIndex * 4;
                        // Shifts the tail down one slot. With a count of 5 and index 1, the count
                        // becomes 4 and (4-1)<<2 = 12 bytes, three pointers, move from slots 2..4
                        // into 1..3.
                        memmove(pItem, pItem + 4, (uint)((iCount - iIndex) << 2));
                    }
                    return 0;
                }
            }
            return 20004;
        }

        internal static unsafe void CollectionFreeItem(TCollection* pColl, void* pItem)
        {
            // pColl is not used; the item is released with @delete alone.
            @delete(pItem);
        }

        internal static unsafe void** CollectionAllocItems(TCollection* pColl, uint nCount)
        {
            // Allocates 4 bytes per slot, so nCount 10 requests 40 bytes through lod.
            return (void**)lod(nCount << 2);
        }

        internal static unsafe void CollectionFreeItems(TCollection* pColl, void** ppItems)
        {
            // Frees the slot array allocated by CollectionAllocItems; the items it points to are
            // not touched.
            @delete((void*)ppItems);
        }
        #endregion TCollection

        internal static void InitPaletteDevice()
        {
            // Stores the result in the shared field g_bPaletteDevice so that later code can read
            // it without querying the device again.
            g_bPaletteDevice = CheckPaletteDevice();
        }

        internal static unsafe int IsPureColor(uint clrColor, CDCX* dc)
        {
            // System colors are always pure.
            if ((clrColor & 0x80000000u) != 0u)
            {
                return 1;
            }
            // Any other color counts as pure only when the device context's nearest available
            // color equals it exactly. The HDC is read from offset 8 of the CDCX. The result is 1
            // or 0.
            return clrColor == GetNearestColor(*(HDC__**)((byte*)dc + 8), clrColor) ? 1 : 0;
        }

        #region String_Compare
        // 0x08000000 : compare the start of the string only
        // 0x04000000 : search the second string inside the first
        // 0x20000000 : compare as floating point numbers
        // 0x01000000 : compare as numbers
        // 0x00000001 : ignore case

        internal static unsafe int CompareBSTRStrings(char* bstr1, int lbstr1, char* bstr2, int lbstr2, int lFlags)
        {
            // The prefix flag is tested before the search flag, so with both set a prefix
            // comparison of lbstr2 characters is done. No other flag bit is examined here; numeric
            // and ignore-case bits fall through to plain wcscmp.
            if ((lFlags & 0x08000000) != 0)
            {
                return wcsncmp(bstr1, bstr2, (uint)lbstr2);
            }
            if ((lFlags & 0x04000000) != 0)
            {
                return strstrBSTR(bstr1, lbstr1, bstr2, lbstr2, lFlags);
            }
            return wcscmp(bstr1, bstr2);
        }

        internal static unsafe int strstrBSTR(char* bstr1, int lbstr1, char* bstr2, int lbstr2, int lFlags)
        {
            // Returns -1 when the text is shorter than the pattern, 0 when the pattern occurs
            // anywhere, and 1 otherwise.
            if (lbstr1 < lbstr2)
            {
                return -1;
            }
            // The search bit is swapped for the prefix bit, so the call back into
            // CompareBSTRStrings does a prefix test at each offset instead of starting a new
            // search, which would recurse without end.
            lFlags = (lFlags & ~0x04000000) | 0x08000000;
            int iLast = lbstr1 - lbstr2;
            // Tries every start position where the pattern still fits. For "abcd" searching "cd",
            // iLast is 2, so offsets 0, 1 and 2 are tried and offset 2 matches. An empty pattern
            // matches at offset 0, because wcsncmp with a count of 0 returns 0.
            for (int i = 0; i <= iLast; i++)
            {
                if (CompareBSTRStrings(bstr1 + i, lbstr1 - i, bstr2, lbstr2, lFlags) == 0)
                {
                    return 0;
                }
            }
            return 1;
        }

        internal static unsafe int CompareStrings(char* lp1, char* lp2, int lFlags)
        {
            // Null sorts before any non-null string, and two nulls compare equal. This is decided
            // before any flag is looked at.
            if (lp1 == null)
            {
                return lp2 == null ? 0 : -1;
            }
            if (lp2 == null)
            {
                return 1;
            }
            // Flags are tested in a fixed order: prefix, search, floating point, numeric, ignore
            // case, then plain. Only the first matching mode runs, so prefix together with numeric
            // compares as a prefix.
            if ((lFlags & 0x08000000) != 0)
            {
                return strcmpStartsWith(lp1, (int)wcslen(lp1), lp2, (int)wcslen(lp2), lFlags);
            }
            if ((lFlags & 0x04000000) != 0)
            {
                return strstrCS(lp1, lp2, lFlags);
            }
            if ((lFlags & 0x20000000) != 0)
            {
                return FloatNumCompareStrings(lp1, lp2, lFlags);
            }
            if ((lFlags & 0x01000000) != 0)
            {
                return NumCompareStrings(lp1, lp2, lFlags);
            }
            if ((lFlags & 1) != 0)
            {
                // The mask forwards only selected flag bits to CompareStringW. Its results of 1, 2
                // and 3 (less, equal, greater) become -1, 0 and 1 after subtracting 2.
                int iResult = CompareStringW(0x400u, (uint)(lFlags & 0x31007), lp1, -1, lp2, -1);
                if (iResult != 0)
                {
                    return iResult - 2;
                }
                // CompareStringW returns 0 on failure; in that case the comparison falls back to
                // the C runtime case-insensitive compare.
                return _wcsicmp(lp1, lp2);
            }
            return wcscmp(lp1, lp2);
        }

        internal static unsafe int strcmpStartsWith(char* lp1, int len1, char* lp2, int len2, int lFlags)
        {
            // Returns -1 when lp1 is shorter than the prefix, before any characters are compared.
            if (len1 < len2)
            {
                return -1;
            }
            if ((lFlags & 1) != 0)
            {
                // Only the first len2 characters of both strings are passed, so "Hello" starts
                // with "he" under the ignore-case bit, which maps CompareStringW's 2 to 0.
                int iResult = CompareStringW(0x400u, (uint)(lFlags & 0x31007), lp1, len2, lp2, len2);
                if (iResult != 0)
                {
                    return iResult - 2;
                }
                return _wcsnicmp(lp1, lp2, (uint)len2);
            }
            return wcsncmp(lp1, lp2, (uint)len2);
        }

        internal static unsafe int strstrCS(char* lp1, char* lp2, int lFlags)
        {
            int len1 = (int)wcslen(lp1);
            int len2 = (int)wcslen(lp2);
            if (len1 < len2)
            {
                return -1;
            }
            // An empty search string returns 1, not found, after the length check. strstrBSTR
            // instead matches an empty pattern at offset 0.
            if (len2 == 0)
            {
                return 1;
            }
            // As in strstrBSTR, the search bit is traded for the prefix bit before each position
            // is tried with strcmpStartsWith.
            lFlags = (lFlags & ~0x04000000) | 0x08000000;
            int iLast = len1 - len2;
            for (int i = 0; i <= iLast; i++)
            {
                if (strcmpStartsWith(lp1 + i, len1 - i, lp2, len2, lFlags) == 0)
                {
                    return 0;
                }
            }
            return 1;
        }
        #endregion String_Compare

        #region Native_Managed_Conversion
        internal static unsafe RectCvt* RectCvtFromRectangle(RectCvt* pRect, ref Rectangle rcNewData)
        {
            // The Rectangle's edges are stored as left, top, right, bottom in the native layout.
            SetRect((tagRECT*)pRect, rcNewData.Left, rcNewData.Top, rcNewData.Right, rcNewData.Bottom);
            return pRect;
        }

        internal static unsafe CRect* RectCvtToCRect(RectCvt* pRect)
        {
            // Reinterprets the same memory as a CRect; nothing is copied, so writes through the
            // result change pRect.
            return (CRect*)pRect;
        }

        internal static unsafe Rectangle RectCvtToRectangle(RectCvt* pRect)
        {
            int* pCoords = (int*)pRect;
            // Turns edges into position and size. Native (10, 20, 110, 70) becomes a Rectangle at
            // 10, 20 that is 100 wide and 50 high.
            return new Rectangle(pCoords[0], pCoords[1], pCoords[2] - pCoords[0], pCoords[3] - pCoords[1]);
        }

        internal static unsafe string NativeToString(char* pNativeStr)
        {
            string str = null;
            if (pNativeStr != null)
            {
                // Reads characters up to the terminating zero; a null pointer yields a null string
                // rather than an empty one.
                str = Marshal.PtrToStringUni(new IntPtr(pNativeStr));
            }
            return str;
        }

        internal static unsafe string BstrToString(char* bstrSrc)
        {
            string str = null;
            if (bstrSrc != null)
            {
                // Uses the BSTR's length prefix rather than a terminator, so embedded zero
                // characters are kept. Null yields null.
                str = Marshal.PtrToStringBSTR(new IntPtr(bstrSrc));
            }
            return str;
        }

        internal static unsafe CPictureX* ImageToPicture(Image pPictMG)
        {
            CPictureX* pPictX = null;
            if (pPictMG != null)
            {
                // The 16-byte block is built in place by hmv. If hmv throws, bConstructed stays
                // false and the finally block frees the block, so a failed construction does not
                // keep the allocation.
                CPictureX* pMem = (CPictureX*)@new(16u);
                bool bConstructed = false;
                try
                {
                    if (pMem != null)
                    {
                        // When @new returns null, hmv is skipped and the method returns null.
                        pPictX = hmv(pMem, pPictMG);
                    }
                    bConstructed = true;
                }
                finally
                {
                    if (!bConstructed)
                    {
                        @delete(pMem);
                    }
                }
            }
            return pPictX;
        }

        internal static unsafe Image PictureToImage(CPictureX* pPictX)
        {
            Image img = null;
            if (pPictX != null)
            {
                // hmz produces the managed image; a null picture gives null without calling it.
                img = hmz(pPictX);
            }
            return img;
        }

        internal static unsafe Image PictureWrapperToImage(CPictureWrapperX* pPictWrapX)
        {
            Image img = null;
            if (pPictWrapX != null)
            {
                // The wrapper's first pointer-sized field holds the wrapped picture. Either
                // pointer being null gives a null image.
                CPictureX* pPictX = *(CPictureX**)pPictWrapX;
                if (pPictX != null)
                {
                    img = hmz(pPictX);
                }
            }
            return img;
        }

        internal static Color NativeToColor(uint clrNative)
        {
            // The native value is handed to FromOle, which also maps values with the high bit set
            // to system colors.
            return ColorTranslator.FromOle((int)clrNative);
        }

        internal static uint ColorToNative(Color clrMG)
        {
            // The inverse of NativeToColor, producing the OLE color value as unsigned.
            return (uint)ColorTranslator.ToOle(clrMG);
        }

        // iShift: 1 = Shift, 2 = Ctrl, 4 = Alt
        internal static Keys ToKeys(int iKeyCode, int iShift)
        {
            Keys keys = (Keys)iKeyCode;
            if ((iShift & 1) != 0)
            {
                // The Shift branch starts again from iKeyCode, but it runs first, so nothing is
                // lost. For key code 65 with iShift 3, the result is 65 + Shift + Control.
                keys = (Keys)(iKeyCode + (int)Keys.Shift);
            }
            if ((iShift & 2) != 0)
            {
                keys = (Keys)((int)keys + (int)Keys.Control);
            }
            if ((iShift & 4) != 0)
            {
                keys = (Keys)((int)keys + (int)Keys.Alt);
            }
            return keys;
        }

        internal static MouseButtons ToMouseButtons(short iButtonFlags)
        {
            // Only one button is reported. Later tests replace earlier ones, so bits 1 and 2
            // together give Right, and Right takes precedence over Middle, which takes precedence
            // over Left.
            MouseButtons buttons = MouseButtons.None;
            if ((iButtonFlags & 1) != 0)
            {
                buttons = MouseButtons.Left;
            }
            if ((iButtonFlags & 16) != 0)
            {
                buttons = MouseButtons.Middle;
            }
            if ((iButtonFlags & 2) != 0)
            {
                buttons = MouseButtons.Right;
            }
            return buttons;
        }
        #endregion Native_Managed_Conversion

        #region Tooltip
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool TooltipProxyIsEmpty(CTltpDProxy* pProxy)
        {
            // Treats the proxy as empty when the int at offset 8 is zero.
            return *(int*)((byte*)pProxy + 8) == 0;
        }

        internal static unsafe CTooltipData* GetTooltipData(cl* pPtr)
        {
            // Dereferences the holder's first field to get the tooltip data pointer.
            return *(CTooltipData**)pPtr;
        }
        #endregion Tooltip

        #region DateTimeCtrlEx
        internal static unsafe int DateTimeCtrlDestroy(CDateTimeCtrlEx* pCtrl)
        {
            int iResult = 0;
            // The control's window handle lives at offset 4 of the CDateTimeCtrlEx and is shared
            // by the other DateTimeCtrl methods.
            HWND__* hWnd = *(HWND__**)((byte*)pCtrl + 4);
            if (hWnd != null)
            {
                iResult = DestroyWindow(hWnd);
            }
            *(HWND__**)((byte*)pCtrl + 4) = null;
            // The handle is cleared even when no window existed. The result is DestroyWindow's
            // return value, or 0 when there was nothing to destroy.
            return iResult;
        }

        internal static unsafe void DateTimeCtrlSetMonthCalStyle(CDateTimeCtrlEx* pCtrl, uint dwStyle)
        {
            // DTM_GETMONTHCAL
            HWND__* hMonthCal = (HWND__*)SendMessageW(*(HWND__**)((byte*)pCtrl + 4), 0x1008u, 0u, 0);
            // The style is added only when the control returns a month calendar window. The final
            // argument of 1 asks ModifyWindowStyle to refresh the frame.
            if (hMonthCal != null)
            {
                ModifyWindowStyle(hMonthCal, -16, 0u, dwStyle, 1u);
            }
        }

        internal static unsafe int DateTimeCtrlSetFormat(CDateTimeCtrlEx* pCtrl, char* pstrFormat)
        {
            // DTM_SETFORMATW
            return SendMessageW(*(HWND__**)((byte*)pCtrl + 4), 0x1032u, 0u, (int)pstrFormat);
        }
        #endregion DateTimeCtrlEx

        internal static unsafe int ModifyWindowStyle(HWND__* hWnd, int nStyleOffset, uint dwRemove, uint dwAdd, uint nFlags)
        {
            uint dwStyle = (uint)GetWindowLongW(hWnd, nStyleOffset);
            // Clears the dwRemove bits, then sets the dwAdd bits, so a bit in both ends up set.
            uint dwNewStyle = (dwStyle & ~dwRemove) | dwAdd;
            if (dwStyle == dwNewStyle)
            {
                // An unchanged style returns 0 without writing or repositioning the window; 1
                // means the style was changed.
                return 0;
            }
            SetWindowLongW(hWnd, nStyleOffset, (int)dwNewStyle);
            // With nFlags 1, as DateTimeCtrlSetMonthCalStyle passes, the OR still gives 0x17, so
            // the window is refreshed without moving, resizing or activating it.
            if (nFlags != 0u)
            {
                // SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE
                SetWindowPos(hWnd, null, 0, 0, 0, 0, nFlags | 0x17u);
            }
            return 1;
        }

        internal static unsafe int GetLicenseVersion(TDemoAndLicense* pLicense)
        {
            // Passes the version info embedded at offset 16 of the license object to kta and
            // returns its result.
            return kta((CVersionInfo*)((byte*)pLicense + 16));
        }

        internal static unsafe int DialogOnInit(CDialogX* pDialog)
        {
            // Always reports 1 and does no other initialization.
            return 1;
        }

        #region SelectFont2HDC
        /// <summary>
        /// Stores the DC at offset 4 and the previously selected object at offset 0.
        /// SelectFontRestore needs both, so Init has to run first and Restore once per Init.
        /// </summary>
        internal static unsafe CSelectFont2HDC* SelectFontInit(CSelectFont2HDC* pSel, HDC__* hdc, HFONT__* hFont)
        {
            *(HDC__**)((byte*)pSel + 4) = hdc;
            *(void**)pSel = SelectObject(hdc, (void*)hFont);
            return pSel;
        }

        internal static unsafe void SelectFontRestore(CSelectFont2HDC* pSel)
        {
            // Puts the saved object back into the same DC, undoing the font selection.
            SelectObject(*(HDC__**)((byte*)pSel + 4), *(void**)pSel);
        }
        #endregion SelectFont2HDC

        #region EditWnd
        internal static unsafe int EditWndOnChildCommand(CEditWnd* pWnd, HWND__* hwnd, uint nCtrlID)
        {
            // These EditWnd handlers return 0 or do nothing; the combo and date-time helpers below
            // add their own behavior.
            return 0;
        }

        internal static unsafe int EditWndOnChildNotify(CEditWnd* pWnd, HWND__* hwnd, uint nCtrlID)
        {
            return 0;
        }

        internal static unsafe int EditWndOnDrawItem(CEditWnd* pWnd, tagDRAWITEMSTRUCT* lpDIS, uint nCtrlID)
        {
            return 0;
        }

        internal static unsafe int EditWndOnMeasureItem(CEditWnd* pWnd, tagMEASUREITEMSTRUCT* lpMIS, uint nCtrlID)
        {
            return 0;
        }

        internal static unsafe void EditWndOnAttach(CEditWnd* pWnd, HWND__* hwnd)
        {
        }

        internal static unsafe void EditWndOnBeginEdit(CEditWnd* pWnd)
        {
        }

        internal static unsafe void EditWndOnEndEdit(CEditWnd* pWnd)
        {
        }

        internal static unsafe void AutoResizeWndUpdate(CEditAutoResizeWnd* pWnd)
        {
            // The base edit window update runs first, and the extra resize step ffr only when
            // either of the bytes at offsets 120 and 122 is nonzero.
            fpz((CEditWnd*)pWnd);
            if (*((byte*)pWnd + 120) != 0 || *((byte*)pWnd + 122) != 0)
            {
                ffr(pWnd);
            }
        }
        #endregion EditWnd

        /// <summary>
        /// The maximum is applied before the minimum, so when lMin exceeds lMax the result is lMin.
        /// Clamp(5, 10, 3) first becomes 3, then 10.
        /// </summary>
        internal static int Clamp(int lV, int lMin, int lMax)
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

        internal static unsafe void ReleaseEditObjPtr(bq* pPtr)
        {
            // Reinterprets the holder and hands it to fgj for release.
            fgj((ee*)pPtr);
        }

        #region EditCellNotify
        internal static unsafe void EditCellNotifyKeyUp(CEditCellNotify* pNotify, int* bCancel, int* iKeyCode)
        {
            // The shift state is read before the check, unlike KeyDown, which reads it only after
            // the event source is confirmed.
            int iShift = GetKeyState();
            // The int at offset 12 of the notify object is the grid address. KeyUp gates on efz
            // over that address, while KeyPress and KeyDown gate on egk at offset 1756.
            if (efz((TTList*)*(int*)((byte*)pNotify + 12)) != null)
            {
                int pGrid = *(int*)((byte*)pNotify + 12);
                // The cell passed with each event lives at offset 1712 of the grid, and the event
                // source at offset 1756.
                CSafeOleGridCell* pCell = (CSafeOleGridCell*)(pGrid + 1712);
                *bCancel = egk((es*)(pGrid + 1756)).Fire_GCEditingKeyUp(pCell, iKeyCode, iShift) == 0 ? 1 : 0;
            }
        }

        internal static unsafe void EditCellNotifyKeyPress(CEditCellNotify* pNotify, int* bCancel, int* iKeyChar)
        {
            // When egk gives no event source, *bCancel is left as the caller set it.
            if (egk((es*)(*(int*)((byte*)pNotify + 12) + 1756)) != null)
            {
                int pGrid = *(int*)((byte*)pNotify + 12);
                CSafeOleGridCell* pCell = (CSafeOleGridCell*)(pGrid + 1712);
                *bCancel = egk((es*)(pGrid + 1756)).Fire_GCEditingKeyPress(pCell, iKeyChar) == 0 ? 1 : 0;
            }
        }

        internal static unsafe void EditCellNotifyKeyDown(CEditCellNotify* pNotify, int* bCancel, int* iKeyCode)
        {
            if (egk((es*)(*(int*)((byte*)pNotify + 12) + 1756)) != null)
            {
                int iShift = GetKeyState();
                int pGrid = *(int*)((byte*)pNotify + 12);
                CSafeOleGridCell* pCell = (CSafeOleGridCell*)(pGrid + 1712);
                *bCancel = egk((es*)(pGrid + 1756)).Fire_GCEditingKeyDown(pCell, iKeyCode, iShift) == 0 ? 1 : 0;
            }
        }
        #endregion EditCellNotify

        #region Smart_Pointers
        internal static unsafe CTreeItem* GetTreeItem(co* pPtr)
        {
            // These getters dereference the holder's first field. GetEditNotify and GetEditWnd
            // read the pointer at offset 4 instead.
            return *(CTreeItem**)pPtr;
        }

        internal static unsafe CUnkLocker* GetUnkLocker(ib* pPtr)
        {
            return *(CUnkLocker**)pPtr;
        }

        internal static unsafe CUnkLocker* GetUnkLocker(ea* pPtr)
        {
            return *(CUnkLocker**)pPtr;
        }

        internal static unsafe bb* InitEditChangesPtr(bb* pPtr, CEditChanges* pif)
        {
            // Initializes the holder through edn with the given pointer and returns the holder for
            // chaining.
            edn((ed*)pPtr, pif);
            return pPtr;
        }

        internal static unsafe bq* InitEditObjPtr(bq* pPtr, ef* pObj)
        {
            fgn((ee*)pPtr, pObj);
            return pPtr;
        }

        internal static unsafe CEditNotify* GetEditNotify(ex* pPtr)
        {
            return *(CEditNotify**)((byte*)pPtr + 4);
        }
        #endregion Smart_Pointers

        #region EditChanges
        // Saves the current text and selection as the previous ones.
        internal static unsafe void EditChangesSave(CEditChanges* pChanges)
        {
            // fha copies its second argument into its first, so the text variant at offset 8 goes
            // into 24. The selection pair at 44 and 48 goes into 52 and 56, the slots
            // EditChangesGetSavedSel reads.
            fha((CVariant*)((byte*)pChanges + 24), (CVariant*)((byte*)pChanges + 8));
            *(int*)((byte*)pChanges + 52) = *(int*)((byte*)pChanges + 44);
            *(int*)((byte*)pChanges + 56) = *(int*)((byte*)pChanges + 48);
        }

        internal static unsafe void EditChangesGetSel(CEditChanges* pChanges, int* lStart, int* lLen)
        {
            *lStart = *(int*)((byte*)pChanges + 44);
            *lLen = *(int*)((byte*)pChanges + 48);
            // The raw pair is stored as start and end, and is turned into start and length before
            // returning.
            NormalizeSelection(pChanges, lStart, lLen);
        }

        internal static unsafe void EditChangesGetSavedSel(CEditChanges* pChanges, int* lStart, int* lLen)
        {
            *lStart = *(int*)((byte*)pChanges + 52);
            *lLen = *(int*)((byte*)pChanges + 56);
            // Reads the pair saved by EditChangesSave and normalizes it the same way.
            NormalizeSelection(pChanges, lStart, lLen);
        }

        // Turns a start and end position into a start and a length.
        internal static unsafe void NormalizeSelection(CEditChanges* pChanges, int* lStart, int* lLen)
        {
            // The pair (-1, -1) passes through untouched. Any other negative value is clamped to 0
            // first, so (-5, 4) becomes start 0 and length 4.
            if (*lStart == -1 && *lLen == -1)
            {
                return;
            }
            if (*lStart < 0)
            {
                *lStart = 0;
            }
            if (*lLen < 0)
            {
                *lLen = 0;
            }
            // A reversed pair is swapped, so start 7 and end 3 become start 3 and length 4.
            if (*lStart > *lLen)
            {
                int iTemp = *lStart;
                *lStart = *lLen;
                *lLen = iTemp;
            }
            *lLen = *lLen - *lStart;
        }
        #endregion EditChanges

        internal static unsafe HDC__* GetTemporaryDC(TTemporaryDC* pDC)
        {
            // The DC handle is stored at offset 4 of the temporary DC object.
            return *(HDC__**)((byte*)pDC + 4);
        }

        #region Variant
        internal static unsafe CVariant* InitVariantFromString(CVariant* pVar, ATL.ar* strSrc)
        {
            // The type tag is set to 0 before the assignment, so fha sees an initialized, empty
            // variant.
            VariantInitX((tagVARIANT*)pVar);
            *(short*)pVar = 0;
            fha(pVar, strSrc);
            return pVar;
        }

        // VT_I4 = 3, VT_ERROR = 10, VT_BOOL = 11
        internal static unsafe void SetVariantLong(CVariant* pVar, int lSrc)
        {
            // The first 16 bits of the variant hold its type tag, and the payload starts at offset
            // 8.
            ushort vt = *(ushort*)pVar;
            if (vt == 3 || vt == 10)
            {
                *(int*)((byte*)pVar + 8) = lSrc;
            }
            else if (vt == 11)
            {
                *(short*)((byte*)pVar + 8) = (short)(lSrc == 0 ? 0 : -1);
            }
            else
            {
                // Any other type is cleared by ksb before it is retagged as a 32-bit integer, so
                // the old contents are released first.
                ksb(pVar);
                *(short*)pVar = 3;
                *(int*)((byte*)pVar + 8) = lSrc;
            }
        }
        #endregion Variant

        internal static unsafe void DestroyMeasureData(CMeasureData* pData)
        {
            // Reinterprets the measure data as a CCellID and hands it to dxs.
            dxs((CCellID*)pData);
        }

        #region EdObjCombobox
        internal static unsafe int ComboItemsGetData(CEdObjComboItems* pItems)
        {
            // Returns the int at offset 36 of the item list as is.
            return *(int*)((byte*)pItems + 36);
        }

        internal static unsafe CEdObjComboItem* GetComboItem(CEdObjComboItems* pItems, int lIndex)
        {
            // The item collection is embedded at offset 72 and accessed through frt by index.
            return (CEdObjComboItem*)frt((CFlexCollection*)((byte*)pItems + 72), lIndex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ComboboxHasFlag100(CEdObjCombobox* pCombo)
        {
            // Tests bit 8 of the same flags int that ComboboxGetFlags returns. Flags 0x100 give
            // true, and 0xFF gives false.
            return (*(int*)((byte*)pCombo + 32) >> 8 & 1) != 0;
        }

        internal static unsafe int ComboboxGetKind(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 20);
        }

        internal static unsafe int ComboboxGetFlags(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 32);
        }

        internal static unsafe int ComboboxGetOption1(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 40);
        }

        internal static unsafe int ComboboxGetOption2(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 44);
        }

        internal static unsafe int ComboboxGetOption3(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 48);
        }

        internal static unsafe int ComboboxGetOption4(CEdObjCombobox* pCombo)
        {
            return *(int*)((byte*)pCombo + 52);
        }
        #endregion EdObjCombobox

        internal static unsafe void TxtAndPicCellGetData(CTxtAndPicCell* pCell, CVariant* @var)
        {
            // Copies the cell's variant at offset 176 into the caller's variant.
            fha(@var, (CVariant*)((byte*)pCell + 176));
        }

        internal static unsafe void ReleaseCellPtr(bp* pPtr)
        {
            fjk((eb*)pPtr);
        }

        internal static unsafe void ReleaseNotifyPtr(ie* pPtr)
        {
            ewc((dw*)pPtr);
        }

        #region EditCombo
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool EditComboIsListStyle(CEditCombo* pCombo)
        {
            int iStyle = *(int*)((byte*)pCombo + 68) & 15;
            // Only the low 4 bits of the style at offset 68 matter, so 0x13 masks to 3 and counts
            // as a list style.
            return iStyle == 3 || iStyle == 7;
        }

        /// <summary>
        /// Empty: the item is not freed or changed here.
        /// </summary>
        internal static unsafe void RemoveIndexItem(void* p)
        {
        }

        internal static unsafe void EditComboAddItem(CEditCombo* pCombo, void* pData)
        {
            // CB_ADDSTRING
            SendMessageW(*(HWND__**)((byte*)pCombo + 24), 0x143u, 0u, (int)pData);
        }

        internal static unsafe void EditComboMeasureItem(CEditCombo* pCombo, int lIndex, tagMEASUREITEMSTRUCT* lpMIS)
        {
            // itemHeight
            *(int*)((byte*)lpMIS + 16) = fic(pCombo, lIndex);
        }

        internal static unsafe int EditComboCanEdit(CEditCombo* pCombo)
        {
            // Always reports 1, so the combo is always editable.
            return 1;
        }

        internal static unsafe void EditComboSetText(CEditCombo* pCombo, CVariant* vNewText)
        {
            // The new text goes into the variant at offset 152 first and is then copied to offset
            // 136. This order leaves both holding the new value before the base window update fpl
            // runs.
            CVariant* pText = (CVariant*)((byte*)pCombo + 152);
            fha(pText, vNewText);
            fha((CVariant*)((byte*)pCombo + 136), pText);
            fpl((CEditWnd*)pCombo, vNewText);
        }

        internal static unsafe void EditComboGetSel(CEditCombo* pCombo, int* lStart, int* lEnd)
        {
            // Selection get and set are delegated to fpn and fpo, which are given the int at
            // offset 28 rather than the combo itself.
            fpn(*(int*)((byte*)pCombo + 28), lStart, lEnd);
        }

        internal static unsafe void EditComboSetSel(CEditCombo* pCombo, int lStart, int lEnd)
        {
            fpo(*(int*)((byte*)pCombo + 28), lStart, lEnd);
        }

        internal static unsafe int EditComboValidate(CEditCombo* pCombo, int* iVCode, uint nData)
        {
            int iResult = fpt((CEditWnd*)pCombo, iVCode, nData);
            // After base validation, fja runs only when the result is positive, the ints at 200
            // and 208 are nonzero and the int at 212 is zero. It is given the combo handle at
            // offset 24.
            if (iResult > 0
                && *(int*)((byte*)pCombo + 200) != 0
                && *(int*)((byte*)pCombo + 208) != 0
                && *(int*)((byte*)pCombo + 212) == 0)
            {
                fja(pCombo, *(int*)((byte*)pCombo + 24));
            }
            *(int*)((byte*)pCombo + 200) = 0;
            return iResult;
        }
        #endregion EditCombo

        #region Strings
        internal static unsafe int StringCompare(ATL.ar* pStr, char* psz)
        {
            if (psz == null)
            {
                // E_FAIL
                dua(-2147467259);
            }
            // The ATL string's first field is its character buffer, which is compared with wcscmp.
            return wcscmp(*(char**)pStr, psz);
        }
        #endregion Strings

        internal static unsafe hl* AssignCellPtr(hl* pDest, hl* si)
        {
            etl((dz*)pDest, (dz*)si);
            return pDest;
        }

        internal static unsafe CTxtAndPicCell* GetTxtAndPicCell(dz* pPtr)
        {
            return *(CTxtAndPicCell**)pPtr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CellPtrIsNull(dz* pPtr)
        {
            return *(void**)pPtr == null;
        }

        internal static unsafe bp* InitCellPtr(bp* pPtr, ec* pObj)
        {
            fju((eb*)pPtr, pObj);
            return pPtr;
        }

        internal static unsafe ie* InitNotifyPtr(ie* pPtr, hb* pif)
        {
            ewb((dw*)pPtr, pif);
            return pPtr;
        }

        internal static unsafe CEditWnd* GetEditWnd(ew* pPtr)
        {
            return *(CEditWnd**)((byte*)pPtr + 4);
        }

        internal static unsafe ATL.ar* InitString(ATL.ar* pStr, char* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
        {
            dtl((ATL.at*)pStr, pch, nLength, pStringMgr);
            return pStr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool StringEquals(ATL.ar* str1, ATL.ar* str2)
        {
            // Compares the two strings' buffers; equal content gives true.
            return StringCompare(str1, *(char**)str2) == 0;
        }

        internal static int AtlAdd(int tLeft, int tRight)
        {
            int iResult = 0;
            // The sum is computed only when it cannot pass int.MaxValue. AtlAdd(int.MaxValue - 1,
            // 1) gives int.MaxValue, while adding 2 goes to dua with iResult left at 0.
            if (int.MaxValue - tLeft >= tRight)
            {
                iResult = tLeft + tRight;
            }
            else
            {
                // E_INVALIDARG
                dua(-2147024809);
            }
            return iResult;
        }

        #region EditDateTime
        internal static unsafe CVariant* DateTimeGetValue(CEdObjDateTime* pEdObj)
        {
            // The date-time data holder sits at offset 20 of the edit object. It is created on
            // demand, and the value variant starts 8 bytes into it.
            return (CVariant*)((byte*)GetDatetimeData((dj*)((byte*)pEdObj + 20)) + 8);
        }

        internal static unsafe void ReleaseDateTimePtr(bm* pPtr)
        {
            flj((dp*)pPtr);
        }

        internal static unsafe void EditDateTimeSetText(CEditDateTime* pEdit, CVariant* vNewText)
        {
            // Forwards to fkm with false as its last argument.
            fkm(pEdit, vNewText, false);
        }

        internal static unsafe int EditDateTimeOnLoseFocus(CEditDateTime* pEdit, int Result, HWND__* hwnd)
        {
            // While the calendar is dropped down the focus change is ignored.
            if (*((byte*)pEdit + 144) != 0)
            {
                return Result;
            }
            return fpy((CEditWnd*)pEdit, Result, hwnd);
        }

        internal static unsafe void EditDateTimeOnDropDown(CEditDateTime* pEdit, HWND__* hwnd)
        {
            *((byte*)pEdit + 144) = 1;
            byte* pEdObj = *(byte**)((byte*)pEdit + 140);
            // Bit 0x800 of the data's first int decides whether style 8 is added to the drop-down
            // calendar.
            if ((*(int*)GetDatetimeData((dj*)(pEdObj + 20)) & 0x800) == 0)
            {
                DateTimeCtrlSetMonthCalStyle((CDateTimeCtrlEx*)((byte*)pEdit + 132), 8u);
            }
        }

        internal static unsafe void EditDateTimeOnCloseUp(CEditDateTime* pEdit)
        {
            *((byte*)pEdit + 144) = 0;
        }

        internal static unsafe int EditDateTimeStyleFromOptions(CEditDateTime* pEdit, int lOpts)
        {
            int iStyle = 0;
            // Option bit 32 maps to style 32, and style 1 is added unless option bit 1024 is set.
            // Options 0 therefore give 1, and options 1056 give 32.
            if ((lOpts & 32) != 0)
            {
                iStyle = 32;
            }
            if ((lOpts & 1024) == 0)
            {
                iStyle |= 1;
            }
            return iStyle;
        }

        internal static unsafe void EditDateTimeGetLocaleString(CEditDateTime* pEdit, uint dwFlags, ATL.ar* strData)
        {
            // A null buffer with size 0 makes GetLocaleInfoW return the needed size including the
            // terminator. The string buffer is then requested one character shorter, the
            // terminator excluded.
            int iLen = GetLocaleInfoW(0x400u, dwFlags, null, 0);
            char* pBuffer = eyr((ATL.at*)strData, iLen - 1);
            GetLocaleInfoW(0x400u, dwFlags, pBuffer, iLen);
            // The length is recounted from the filled buffer and set with dtq, so the string ends
            // at the first zero.
            int iNewLen = dty((char*)*(int*)strData);
            dtq((ATL.at*)strData, iNewLen);
        }

        // Creates the date time data on first use.
        internal static unsafe CDatetimeData* GetDatetimeData(dj* pHolder)
        {
            // The pointer is cached in the holder, so later calls return the same object. If @new
            // returns null the holder stays null and the next call tries again.
            if (*(CDatetimeData**)pHolder == null)
            {
                CDatetimeData* pMem = (CDatetimeData*)@new(48u);
                CDatetimeData* pData = null;
                bool bConstructed = false;
                try
                {
                    if (pMem != null)
                    {
                        // If ffb throws, bConstructed stays false and the finally block frees the
                        // 48-byte block before the exception leaves.
                        pData = ffb(pMem);
                    }
                    bConstructed = true;
                }
                finally
                {
                    if (!bConstructed)
                    {
                        @delete(pMem);
                    }
                }
                *(CDatetimeData**)pHolder = pData;
            }
            return *(CDatetimeData**)pHolder;
        }

        internal static unsafe bm* InitDateTimePtr(bm* pPtr, CEdObjDateTime* pif)
        {
            fli((dp*)pPtr, pif);
            return pPtr;
        }

        internal static unsafe void ReleaseOleDateTimePtr(im* pHolder)
        {
            void* p = *(void**)pHolder;
            if (p != null)
            {
                // Deletes a non-null object; a null holder is left alone.
                @delete(p);
            }
        }
        #endregion EditDateTime

        internal static unsafe ATL.ar* InitString(ATL.ar* pStr, ATL.IAtlStringMgr* pStringMgr)
        {
            // This overload passes only the string manager to dtl, with no initial characters.
            dtl((ATL.at*)pStr, pStringMgr);
            return pStr;
        }

        internal static unsafe void ConcatStrings(ATL.at* strResult, char* psz1, int nLength1, char* psz2, int nLength2)
        {
            // Lengths are in characters and each copy is in bytes, 2 per wide character. Lengths 3
            // and 4 give a 7-character buffer, with 6 and then 8 bytes copied.
            int nNewLength = nLength1 + nLength2;
            char* pBuffer = dtr(strResult, nNewLength);
            memcpy_s(pBuffer, (uint)(nLength1 * 2), psz1, (uint)(nLength1 * 2));
            uint cbCopy = (uint)(nLength2 * 2);
            // The second part is written right after the first nLength1 characters, and dtq then
            // sets the final length to nNewLength.
            memcpy_s(pBuffer + nLength1, cbCopy, psz2, cbCopy);
            dtq(strResult, nNewLength);
        }

        internal static unsafe void AttachOleDateTime(im* pHolder, COleDateTime* p)
        {
            void* pOld = *(void**)pHolder;
            // Re-attaching the object already held does nothing, so it is not deleted out from
            // under the caller. Passing null deletes the old object and leaves the holder null.
            if ((void*)p != pOld)
            {
                if (pOld != null)
                {
                    @delete(pOld);
                }
                *(COleDateTime**)pHolder = p;
            }
        }

        internal static unsafe void ReleaseItemPtr(bk* pPtr)
        {
            fnc((dm*)pPtr);
        }

        internal static unsafe void ReleaseItemsPtr(bl* pPtr)
        {
            fne((dl*)pPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool UnkLockerIsLocked(CUnkLocker* pLocker)
        {
            // A locker counts as locked when the byte at offset 12 is nonzero.
            return *((byte*)pLocker + 12) != 0;
        }

        internal static unsafe void EditNotifyReset(CEditNotify* pNotify)
        {
            *(int*)((byte*)pNotify + 16) = 0;
        }
    }
