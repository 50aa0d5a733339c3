/*
 * Helpers for native edit controls, their text box and spin data, error slots, bit arrays, tree
 * expansion state, chunked collections, and a font object that keeps a managed Font behind a
 * GCHandle. All of them reach fields through raw pointers at fixed byte offsets, with pointers
 * cast to 32-bit ints. Per-object data blocks are created lazily on first access and stored back
 * into a holder field, so even plain getters may allocate. Font edits never change a Font in
 * place: each builds a new Font and goes through ReplaceFont, which drops the cached HFONT and its
 * reference in the shared handle map. Edit-window setup and teardown come in pairs:
 * CreateEditResources before ReleaseEditResources, and SubclassEditWindow before
 * UnsubclassEditWindow.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

internal partial class Module1 {
    /// <summary>
    /// Returns the static flag awu unchanged; no method here writes it.
    /// </summary>
    internal static bool GetGlobalFlag() {
        return awu;
    }

    /// <summary>
    /// Runs fnm on the memory at pointer, viewed as dm, and returns the same pointer so the call
    /// can be chained like a constructor.
    /// </summary>
    internal static unsafe bk* InitSpinPointer(bk* pointer, CEdObjSpin* pif) {
        fnm((dm*)pointer, pif);
        return pointer;
    }

    internal static unsafe bl* InitTextboxPointer(bl* pointer, CEdObjTextbox* pif) {
        fnn((dl*)pointer, pif);
        return pointer;
    }

    internal static unsafe void DestructPointer(ib* pointer) {
        fno((ea*)pointer);
    }

    internal static unsafe void SetNotifyLord(ef* notify, CEditNotify* pLord) {
        *(CEditNotify**)((int)notify + 8) = pLord;
    }

    internal static unsafe CEditNotify* GetNotifyLord(ef* notify) {
        return *(CEditNotify**)((int)notify + 4);
    }

    internal static unsafe void SetNotifyLordEx(ex* notify, CEditNotify* pLord) {
        *(CEditNotify**)((int)notify + 8) = pLord;
    }

    internal static unsafe io* InitNotifyHolder(io* holder, CEditNotify* pLord) {
        // Allocates the 20-byte notify object. The try/finally frees the raw block only if fns
        // throws, because constructed is set just after construction returns. If @new yields null,
        // notify is null and fgn still receives that null.
        ef* block = (ef*)@new(20u);
        bool constructed = false;
        ef* notify;
        try {
            if (block != null) {
                notify = fns(block, pLord, 0u);
            } else {
                notify = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)block);
            }
        }

        // Passes the new notify object to the holder through fgn and returns the holder for
        // chaining.
        fgn((ee*)holder, notify);
        return holder;
    }

    /// <summary>
    /// Sets up a 28-byte text box data block: a fixed first word, -1 at offset 4, 0 at offset 8,
    /// and a CSizeLimits at offset 12 that igs initialises.
    /// </summary>
    internal static unsafe CTextBoxData* ConstructTextBoxData(CTextBoxData* data) {
        *(int*)data = 33728;
        *(int*)((int)data + 4) = -1;
        *(int*)((int)data + 8) = 0;
        igs((CSizeLimits*)((int)data + 12));
        return data;
    }

    internal static unsafe bool GetTextboxFirstFlag(CEdObjTextbox* textbox) {
        // Reads bit 0 of the first word in the lazily created data, whose holder is at textbox
        // offset 20; reading the flag creates the block if it is missing.
        return (*(int*)GetOrCreateTextBoxData((df*)((int)textbox + 20)) & 1) != 0;
    }

    internal static unsafe bool GetTextboxSecondFlag(CEdObjTextbox* textbox) {
        // Reads bit 1 of the same word. For a word of 6 (binary 110), the first flag is false and
        // this one is true.
        return (*(int*)GetOrCreateTextBoxData((df*)((int)textbox + 20)) >> 1 & 1) != 0;
    }

    /// <summary>
    /// Each field getter reads a 32-bit value at its byte offset in the data block. Offsets 12 and
    /// 16 fall inside the CSizeLimits area set up at offset 12, and offset 24 is the last word of
    /// the 28-byte block.
    /// </summary>
    internal static unsafe int GetTextboxField4(CEdObjTextbox* textbox) {
        return *(int*)((int)GetOrCreateTextBoxData((df*)((int)textbox + 20)) + 4);
    }

    internal static unsafe int GetTextboxField12(CEdObjTextbox* textbox) {
        return *(int*)((int)GetOrCreateTextBoxData((df*)((int)textbox + 20)) + 12);
    }

    internal static unsafe int GetTextboxField16(CEdObjTextbox* textbox) {
        return *(int*)((int)GetOrCreateTextBoxData((df*)((int)textbox + 20)) + 16);
    }

    internal static unsafe int GetTextboxField24(CEdObjTextbox* textbox) {
        return *(int*)((int)GetOrCreateTextBoxData((df*)((int)textbox + 20)) + 24);
    }

    internal static unsafe int GetTextboxField8(CEdObjTextbox* textbox) {
        return *(int*)((int)GetOrCreateTextBoxData((df*)((int)textbox + 20)) + 8);
    }

    internal static unsafe void HandlePlainTextAutoResize(CEditPlainText* plainText) {
        // ffp runs unless the byte at offset 136 is nonzero and bit value 4 of the word at 68 is
        // also set. The byte is then cleared, so it suppresses at most one call. Example: byte 1
        // with word 0x4 skips ffp once, and the next call, now with byte 0, runs it.
        if (*(byte*)((int)plainText + 136) == 0 || 0 == (*(int*)((int)plainText + 68) & 4)) {
            ffp((CEditAutoResizeWnd*)plainText);
        }
        *(sbyte*)((int)plainText + 136) = 0;
    }

    internal static unsafe CTextBoxData* GetOrCreateTextBoxData(df* holder) {
        if (*(int*)holder == 0) {
            CTextBoxData* block = (CTextBoxData*)@new(28u);
            bool constructed = false;
            CTextBoxData* data;
            try {
                if (block != null) {
                    data = ConstructTextBoxData(block);
                } else {
                    data = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)block);
                }
            }

            *(CTextBoxData**)holder = data;
        }
        return *(CTextBoxData**)holder;
    }

    internal static unsafe uint SetRtfBackgroundColor(CRTFWindow* window, uint clrBkgColor) {
        // Sends message 1091 to the window handle held at offset 4, with wParam 0 and the colour
        // in lParam, and returns SendMessageW's result as unsigned.
        return (uint)SendMessageW(*(HWND__**)((int)window + 4), 1091u, 0u, (int)clrBkgColor);
    }

    /// <summary>
    /// Returns 1 only when the 16-bit type tag at the start of the variant is 2 or 3; every other
    /// tag, including 0, gives 0.
    /// </summary>
    internal static unsafe int IsIntegerVariant(CVariant* variant) {
        int result;
        switch (*(ushort*)variant) {
        case 2:
        case 3:
            result = 1;
            break;
        default:
            result = 0;
            break;
        }
        return result;
    }

    /// <summary>
    /// The spin data holds three 16-byte variants at offsets 0, 16 and 32. Each of these getters
    /// returns an address inside the lazily created block, not a copy.
    /// </summary>
    internal static unsafe CVariant* GetSpinFirstVariant(CEdObjSpin* spin) {
        return (CVariant*)GetOrCreateSpinData((dg*)((int)spin + 20));
    }

    internal static unsafe CVariant* GetSpinSecondVariant(CEdObjSpin* spin) {
        return (CVariant*)((int)GetOrCreateSpinData((dg*)((int)spin + 20)) + 16);
    }

    internal static unsafe CVariant* GetSpinThirdVariant(CEdObjSpin* spin) {
        return (CVariant*)((int)GetOrCreateSpinData((dg*)((int)spin + 20)) + 32);
    }

    /// <summary>
    /// The spin's edit window handle lives at offset 104. Selection goes through the HWND
    /// overloads, so a null handle yields -1, -1 on read and does nothing on write.
    /// </summary>
    internal static unsafe void GetSpinSelection(CEditSpin* spin, int* lStart, int* lEnd) {
        GetEditSelection(*(HWND__**)((int)spin + 104), lStart, lEnd);
    }

    internal static unsafe void SetSpinSelection(CEditSpin* spin, int lStart, int lEnd) {
        SetEditSelection(*(HWND__**)((int)spin + 104), lStart, lEnd);
    }

    /// <summary>
    /// Follows the same lazy pattern as GetOrCreateTextBoxData, with a 56-byte block constructed by
    /// fon; a null allocation leaves the holder zero.
    /// </summary>
    internal static unsafe CSpinData* GetOrCreateSpinData(dg* holder) {
        if (*(int*)holder == 0) {
            CSpinData* block = (CSpinData*)@new(56u);
            bool constructed = false;
            CSpinData* data;
            try {
                if (block != null) {
                    data = fon(block);
                } else {
                    data = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)block);
                }
            }

            *(CSpinData**)holder = data;
        }
        return *(CSpinData**)holder;
    }

    /// <summary>
    /// Passes both pointers to fju, viewed as eb, and returns the target for chaining.
    /// </summary>
    internal static unsafe bp* AssignPointer(bp* pointer, bp* rObj) {
        fju((eb*)pointer, (eb*)rObj);
        return pointer;
    }

    /// <summary>
    /// Applies the background colour at offset 32 and the text colour at offset 36 to the device
    /// context, then returns the brush at offset 64. CreateEditResources builds that brush from the
    /// same background colour, so before that call, or after ReleaseEditResources, the brush is
    /// null.
    /// </summary>
    internal static unsafe HBRUSH__* PrepareEditColors(CEditWnd* editWnd, HDC__* hdc) {
        SetBkColor(hdc, (uint)(*(int*)((int)editWnd + 32)));
        SetTextColor(hdc, (uint)(*(int*)((int)editWnd + 36)));
        return *(HBRUSH__**)((int)editWnd + 64);
    }

    internal static unsafe void CreateEditResources(CEditWnd* editWnd) {
        // An HFONT already held at offset 44 is first passed to eqt on the wrapper at offset 40,
        // and fsb then supplies the handle that replaces it. A solid brush is then created from
        // the background colour. This pairs with ReleaseEditResources, which deletes that brush.
        uint font = (uint)(*(int*)((int)editWnd + 44));
        if (font != 0u) {
            eqt((CFontWrapperX*)((int)editWnd + 40), (HFONT__*)font);
        }
        *(int*)((int)editWnd + 44) = (int)fsb((CFontWrapperX*)((int)editWnd + 40));
        *(int*)((int)editWnd + 64) = (int)CreateSolidBrush((uint)(*(int*)((int)editWnd + 32)));
    }

    internal static unsafe void ReleaseEditResources(CEditWnd* editWnd) {
        // Deletes the brush and passes the HFONT back to eqt, zeroing each slot even when it was
        // already zero. A second call therefore finds zeros and only rewrites them.
        uint brush = (uint)(*(int*)((int)editWnd + 64));
        if (brush != 0u) {
            DeleteObject((void*)brush);
        }
        *(int*)((int)editWnd + 64) = 0;
        uint font = (uint)(*(int*)((int)editWnd + 44));
        if (font != 0u) {
            eqt((CFontWrapperX*)((int)editWnd + 40), (HFONT__*)font);
        }
        *(int*)((int)editWnd + 44) = 0;
    }

    /// <summary>
    /// Records the hooked window at offset 28 and installs ayp as its window procedure (index -4 is
    /// GWL_WNDPROC). The previous procedure is kept at offset 4 for UnsubclassEditWindow.
    /// </summary>
    internal static unsafe void SubclassEditWindow(CEditWnd* editWnd, HWND__* hwnd) {
        *(HWND__**)((int)editWnd + 28) = hwnd;
        *(int*)((int)editWnd + 4) = SetWindowLongW(hwnd, -4, ayp);
    }

    /// <summary>
    /// Restores the saved procedure only when both it and the hooked window are nonzero, then
    /// clears both slots, so a window that was never subclassed is left untouched.
    /// </summary>
    internal static unsafe void UnsubclassEditWindow(CEditWnd* editWnd) {
        uint oldProc = (uint)(*(int*)((int)editWnd + 4));
        if (oldProc != 0u) {
            HWND__* hookedWnd = *(HWND__**)((int)editWnd + 28);
            if (hookedWnd != null) {
                SetWindowLongW(hookedWnd, -4, (int)oldProc);
            }
        }
        *(int*)((int)editWnd + 28) = 0;
        *(int*)((int)editWnd + 4) = 0;
    }

    /// <summary>
    /// Uses the edit window at offset 24, not the hooked window at 28. With no window it reports 1
    /// line; otherwise it returns EM_GETLINECOUNT (186).
    /// </summary>
    internal static unsafe int GetEditLineCount(CEditWnd* editWnd) {
        HWND__* hwnd = *(HWND__**)((int)editWnd + 24);
        int result;
        if (hwnd == null) {
            result = 1;
        } else {
            result = SendMessageW(hwnd, 186u, 0u, 0);
        }
        return result;
    }

    /// <summary>
    /// With a window, EM_GETSEL (176) writes the start and end straight through the two pointers;
    /// with no window, both are set to -1.
    /// </summary>
    internal static unsafe void GetEditSelection(HWND__* hwnd, int* lStart, int* lEnd) {
        if (!(0 == (int)hwnd)) {
            SendMessageW(hwnd, 176u, (uint)lStart, (int)lEnd);
            return;
        }
        *lEnd = -1;
        *lStart = -1;
    }

    internal static unsafe void SetEditSelection(HWND__* hwnd, int lStart, int lEnd) {
        if (!(0 == (int)hwnd)) {
            // The pair 0, -1 is passed through unchanged, and any other pair has each end clamped
            // to 0 through the text length. Example: with text length 5, (3, 9) becomes (3, 5) and
            // (-2, 4) becomes (0, 4).
            if (0 != lStart || -1 != lEnd) {
                int num = GetWindowTextLengthW(hwnd);
                if (lStart > num) {
                    lStart = num;
                }
                if (lStart < 0) {
                    lStart = 0;
                }
                if (lEnd > num) {
                    lEnd = num;
                }
                if (lEnd < 0) {
                    lEnd = 0;
                }
            }
            // EM_SETSEL (177) applies the range, then EM_SCROLLCARET (183) brings the caret into
            // view.
            SendMessageW(hwnd, 177u, (uint)lStart, lEnd);
            SendMessageW(hwnd, 183u, 0u, 0);
        }
    }

    /// <summary>
    /// These overloads act on the edit window at offset 24.
    /// </summary>
    internal static unsafe void GetEditSelection(CEditWnd* editWnd, int* lStart, int* lEnd) {
        GetEditSelection(*(HWND__**)((int)editWnd + 24), lStart, lEnd);
    }

    internal static unsafe void SetEditSelection(CEditWnd* editWnd, int lStart, int lEnd) {
        SetEditSelection(*(HWND__**)((int)editWnd + 24), lStart, lEnd);
    }

    /// <summary>
    /// True when hwnd is nonzero and equals either the edit window at 24 or the hooked window at
    /// 28.
    /// </summary>
    internal static unsafe bool IsOwnedWindow(CEditWnd* editWnd, HWND__* hwnd) {
        bool result;
        if (!(0 == (int)hwnd)) {
            if (!(hwnd == *(HWND__**)((int)editWnd + 24)) && !(hwnd == *(HWND__**)((int)editWnd + 28))) {
                result = false;
            } else {
                result = true;
            }
        } else {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// The indicator and position arguments are unused. The result is 0 only when the static ayo is
    /// set and the word at offset 76 is nonzero; otherwise it is 1.
    /// </summary>
    internal static unsafe int QueryIndicatorState(CEditWnd* editWnd, int iIndicators, int iXPos, int iYPos) {
        if (ayo != null && *(int*)((int)editWnd + 76) != 0) {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Focus is taken only when an edit window exists and the byte at offset 84 is zero.
    /// </summary>
    internal static unsafe void FocusEditWindow(CEditWnd* editWnd) {
        HWND__* hwnd = *(HWND__**)((int)editWnd + 24);
        if (hwnd != null && *(byte*)((int)editWnd + 84) == 0) {
            SetFocus(hwnd);
        }
    }

    /// <summary>
    /// Returns 1 for every window and lParam.
    /// </summary>
    internal static unsafe int AcceptChildWindow(CEditWnd* editWnd, HWND__* hWnd, int lParam) {
        return 1;
    }

    internal static unsafe void SetEditLord(ec* notify, CEditWnd* pLord) {
        *(CEditWnd**)((int)notify + 8) = pLord;
    }

    internal static unsafe CEditWnd* GetEditLord(ec* notify) {
        return *(CEditWnd**)((int)notify + 4);
    }

    internal static unsafe void SetEditLordEx(ew* notify, CEditWnd* pLord) {
        *(CEditWnd**)((int)notify + 8) = pLord;
    }

    /// <summary>
    /// Uses the same allocate, construct or free pattern as InitNotifyHolder, with fqo building the
    /// 20-byte object and fju passing it to the holder.
    /// </summary>
    internal static unsafe ir* InitEditHolder(ir* holder, CEditWnd* pLord) {
        ec* block = (ec*)@new(20u);
        bool constructed = false;
        ec* notify;
        try {
            if (block != null) {
                notify = fqo(block, pLord, 0u);
            } else {
                notify = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)block);
            }
        }

        fju((eb*)holder, notify);
        return holder;
    }

    /// <summary>
    /// Keeps the first error: a nonzero code is written only while the slot at offset 4 is zero,
    /// and the current slot is returned. Example: slot 0 with code 5 stores 5; a later code 7
    /// leaves 5 and returns 5; code 0 never writes.
    /// </summary>
    internal static unsafe ushort SetErrorIfNone(TError* error, ushort code) {
        if (code != 0 && *(ushort*)((int)error + 4) == 0) {
            *(ushort*)((int)error + 4) = code;
        }
        return *(ushort*)((int)error + 4);
    }

    /// <summary>
    /// Resets the slot so that SetErrorIfNone can record a new code.
    /// </summary>
    internal static unsafe void ClearError(TError* error) {
        *(short*)((int)error + 4) = 0;
    }

    /// <summary>
    /// Bits live in a chain of 256-bit blocks linked through offset 32. An index past 255 moves to
    /// the next block with 256 subtracted, and a missing next block reads as false. Example: i =
    /// 600 checks the third block at index 88. Smaller indexes, including negative ones, go to ehf.
    /// </summary>
    internal static unsafe bool IsBitSet(CBitArray* bits, int i) {
        if (i >= 256) {
            CBitArray* next = *(CBitArray**)((int)bits + 32);
            bool result;
            if (next != null) {
                result = IsBitSet(next, i - 256);
            } else {
                result = false;
            }
            return result;
        }
        return ehf(bits, i);
    }

    /// <summary>
    /// The saver serves as a CBitArray at its start, with the item count at offset 36 and a mode
    /// word at 40. For each item, dwe decides whether ehg sets its bit. When the mode is nonzero,
    /// kco is also called with 1 if the mode is 1 and with 0 otherwise. A null list changes
    /// nothing, not even the stored count.
    /// </summary>
    internal static unsafe void SaveExpansionState(CExpSaver* saver, TTList* pTList) {
        if (pTList != null) {
            int num = jbs(pTList);
            *(int*)((int)saver + 36) = num;
            int num2 = (*(int*)((int)saver + 40) == 1) ? 1 : 0;
            int index = 0;
            if (0 < num) {
                // The loop re-reads the count at offset 36, which equals num here. Indexes whose
                // item is null are skipped but still advance the index.
                do {
                    CTreeItem* ptr = iwx(pTList, index);
                    if (ptr != null) {
                        if (dwe(ptr) != 0) {
                            ehg((CBitArray*)saver, index);
                        }
                        if (*(int*)((int)saver + 40) != 0) {
                            kco(pTList, ptr, num2);
                        }
                    }
                    index = index + 1;
                } while (index < *(int*)((int)saver + 36));
            }
        }
    }

    /// <summary>
    /// Replays the state recorded by SaveExpansionState: for each index below the saved count, kco
    /// receives 1 or 0 from the saved bit. With no prior save, or a save over an empty list, the
    /// count is zero and nothing happens. Items beyond the saved count are not visited.
    /// </summary>
    internal static unsafe void RestoreExpansionState(CExpSaver* saver, TTList* pTList) {
        if (pTList != null) {
            int num = *(int*)((int)saver + 36);
            if (num != 0) {
                int index = 0;
                if (0 < num) {
                    do {
                        CTreeItem* ptr = iwx(pTList, index);
                        if (ptr != null) {
                            kco(pTList, ptr, (IsBitSet((CBitArray*)saver, index) ? 1 : 0));
                        }
                        index = index + 1;
                    } while (index < *(int*)((int)saver + 36));
                }
            }
        }
    }

    /// <summary>
    /// Always returns -1, whatever the root.
    /// </summary>
    internal static unsafe int GetRootIndex(CTLRootTreeItem* root) {
        return -1;
    }

    /// <summary>
    /// Fills a two-word position with the tree pointer from the root's offset 12 (null for a null
    /// root) and -1 as the second word.
    /// </summary>
    internal static unsafe IMAIL* GetRootPosition(CTLRootTreeItem* root, IMAIL* position) {
        *(int*)position = 0;
        *(int*)((int)position + 4) = -1;
        CTree* value;
        if (root != null) {
            value = *(CTree**)((int)root + 12);
        } else {
            value = null;
        }
        *(CTree**)position = value;
        *(int*)((int)position + 4) = -1;
        return position;
    }

    internal static unsafe void DestroyRootTreeItem(CTLRootTreeItem* root) {
        jic((CTLTreeItem*)root);
    }

    /// <summary>
    /// Allocates a 28-byte item value constructed by kbh with 0. The caller receives the pointer,
    /// or null when allocation yields null; the raw block is freed only if kbh throws.
    /// </summary>
    internal static unsafe TValue* CreateValue() {
        TTListItemValue* ptr = (TTListItemValue*)@new(28u);
        bool constructed = false;
        TTListItemValue* value;
        try {
            if (ptr != null) {
                value = kbh(ptr, 0);
            } else {
                value = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)ptr);
            }
        }

        return (TValue*)value;
    }

    /// <summary>
    /// A null input gives null without allocating. Otherwise the copying form of kbh builds a new
    /// 28-byte value from pValue.
    /// </summary>
    internal static unsafe TValue* CopyValue(TValue* pValue) {
        TTListItemValue* copy;
        if (pValue != null) {
            TTListItemValue* ptr = (TTListItemValue*)@new(28u);
            bool constructed = false;
            try {
                if (ptr != null) {
                    copy = kbh(ptr, (TTListItemValue*)pValue, 0);
                } else {
                    copy = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)ptr);
                }
            }
        } else {
            copy = null;
        }

        return (TValue*)copy;
    }

    /// <summary>
    /// ifw runs first, and the memory is freed only when bit 0 of flags is set. The pointer is
    /// returned either way, but after flags 1 it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* DeleteStream(TStream* stream, uint flags) {
        ifw(stream);
        if ((flags & 1u) != 0u) {
            delete((void*)stream);
        }
        return (void*)stream;
    }

    /// <summary>
    /// Allocates a 36-byte chunk sized by the 16-bit value at collection offset 8. On success, that
    /// value is added to the running total at offset 12; for example, size 16 and total 32 give 48.
    /// A null allocation leaves the total unchanged and returns null.
    /// </summary>
    internal static unsafe CChunk* AllocateChunk(CFlexCollection* collection) {
        CChunk* ptr;
        CChunk* block = (CChunk*)@new(36u);
        bool constructed = false;
        try {
            if (block != null) {
                ptr = fre(block, *(ushort*)((int)collection + 8), collection);
            } else {
                ptr = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)block);
            }
        }

        if (ptr != null) {
            *(int*)((int)collection + 12) = *(int*)((int)collection + 12) + *(ushort*)((int)collection + 8);
        }
        return ptr;
    }

    /// <summary>
    /// Links forward through offset 24 and backward through offset 28. Either side may be null, and
    /// the result is 0 only when both are.
    /// </summary>
    internal static unsafe int LinkChunks(CFlexCollection* collection, CChunk* pChunk, CChunk* pNextChunk) {
        if (pChunk != null) {
            *(CChunk**)((int)pChunk + 24) = pNextChunk;
        }
        if (pNextChunk != null) {
            *(CChunk**)((int)pNextChunk + 28) = pChunk;
        }
        int result;
        if (pChunk == null && pNextChunk == null) {
            result = 0;
        } else {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Walks the chain from the head at offset 4 along the offset-24 links, reading each next
    /// pointer before frk receives the current chunk. Afterwards every bookkeeping word, including
    /// the head, the count and the total, is zeroed.
    /// </summary>
    internal static unsafe void FreeAllChunks(CFlexCollection* collection) {
        CChunk* ptr = *(CChunk**)((int)collection + 4);
        if (ptr != null) {
            CChunk* ptr2;
            do {
                ptr2 = *(CChunk**)((int)ptr + 24);
                frk(collection, ptr);
                ptr = ptr2;
            } while (ptr2 != null);
        }
        *(int*)((int)collection + 4) = 0;
        *(int*)((int)collection + 24) = 0;
        *(int*)((int)collection + 28) = 0;
        *(int*)((int)collection + 16) = 0;
        *(int*)((int)collection + 12) = 0;
        *(int*)((int)collection + 20) = 0;
        *(int*)((int)collection + 32) = 0;
    }

    /// <summary>
    /// When hiIndex reaches the count at offset 16, the whole collection goes through
    /// FreeAllChunks. Otherwise frs is called hiIndex times, each time with index 0 and count 1.
    /// Zero or negative values do nothing. Example: with count 10, hiIndex 3 makes three calls at
    /// index 0, and hiIndex 12 frees everything.
    /// </summary>
    internal static unsafe void RemoveHead(CFlexCollection* collection, int hiIndex) {
        if (hiIndex > 0) {
            if (hiIndex >= *(int*)((int)collection + 16)) {
                FreeAllChunks(collection);
            } else if (0 < hiIndex) {
                uint remaining = (uint)hiIndex;
                do {
                    frs(collection, 0, 1);
                    remaining -= 1u;
                } while (remaining > 0u);
            }
        }
    }

    /// <summary>
    /// Calls frs at each index from the last one down to hiIndex + 1; for example, count 10 with
    /// hiIndex 6 calls it at 9, 8 and 7. A negative hiIndex, or one at or past the last index, does
    /// nothing.
    /// </summary>
    internal static unsafe void RemoveTail(CFlexCollection* collection, int hiIndex) {
        int last = *(int*)((int)collection + 16) - 1;
        if (last > hiIndex && hiIndex >= 0) {
            int num = last;
            do {
                frs(collection, num, 1);
                num--;
            } while (num > hiIndex);
        }
    }

    /// <summary>
    /// Returns 1 when the 44 bytes at the collection do not pass both the IsBadReadPtr and
    /// IsBadWritePtr checks, and 0 when they do.
    /// </summary>
    internal static unsafe int IsInvalidCollection(CFlexCollection* collection) {
        int result;
        if (IsBadReadPtr((void*)collection, 44u) == 0 && IsBadWritePtr((void*)collection, 44u) == 0) {
            result = 0;
        } else {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Rounds up to a multiple of hiRoundSize, returning the size unchanged when the round size is
    /// 0. Example: 10 and 4 give 3 units, so 12, and 8 and 4 give 8. Division truncates toward
    /// zero, so -10 and 4 give -2 units plus 1, which makes -4.
    /// </summary>
    internal static int RoundSize(int hiNewSize, int hiRoundSize) {
        if (hiRoundSize == 0) {
            return hiNewSize;
        }
        int units = hiNewSize / hiRoundSize;
        if (hiNewSize % hiRoundSize != 0) {
            units = units + 1;
        }
        return units * hiRoundSize;
    }

    /// <summary>
    /// Leaves the wrapper holding no CFontX.
    /// </summary>
    internal static unsafe CFontWrapperX* InitFontWrapper(CFontWrapperX* wrapper) {
        *(int*)wrapper = 0;
        return wrapper;
    }

    /// <summary>
    /// Zeroes the slot first so fsa starts from an empty wrapper, then passes the CFontX pointer
    /// stored in the source's first word.
    /// </summary>
    internal static unsafe CFontWrapperX* InitFontWrapper(CFontWrapperX* wrapper, CFontWrapperX* source) {
        *(int*)wrapper = 0;
        fsa(wrapper, *(CFontX**)source);
        return wrapper;
    }

    internal static unsafe CFontWrapperX* InitFontWrapper(CFontWrapperX* wrapper, CFontX* font) {
        *(int*)wrapper = 0;
        fsa(wrapper, font);
        return wrapper;
    }

    /// <summary>
    /// Builds a fixed 10-point regular Font and wraps it in a new 20-byte CFontX through fsx, then
    /// passes that to fsa. A null allocation hands fsa a null pointer.
    /// </summary>
    internal static unsafe void SetDefaultFont(CFontWrapperX* wrapper) {
        Font font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)1, false);
        if (font != null) {
            CFontX* block = (CFontX*)@new(20u);
            bool constructed = false;
            CFontX* fontX;
            try {
                if (block != null) {
                    fontX = fsx(block, font);
                } else {
                    fontX = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)block);
                }
            }
            fsa(wrapper, fontX);
        }
    }

    /// <summary>
    /// Both wrapper setters do nothing when the wrapper holds no CFontX.
    /// </summary>
    internal static unsafe void SetFontWrapperSize(CFontWrapperX* wrapper, float size) {
        CFontX* font = *(CFontX**)wrapper;
        if (font != null) {
            SetFontSize(font, size);
        }
    }

    internal static unsafe void SetFontWrapperName(CFontWrapperX* wrapper, string pNewName) {
        CFontX* font = *(CFontX**)wrapper;
        if (font != null) {
            SetFontName(font, pNewName);
        }
    }

    /// <summary>
    /// Returns 1 when the GCHandle at offset 8 has no Font target, which is the state right after
    /// InitFontHandle.
    /// </summary>
    internal static unsafe int HasNoFont(CFontX* fontX) {
        return GetHandleFont((cg*)((int)fontX + 8)) == null ? 1 : 0;
    }

    internal static unsafe Font GetFont(CFontX* fontX) {
        return GetHandleFont((cg*)((int)fontX + 8));
    }

    /// <summary>
    /// Items are their own keys in the base sorted collection.
    /// </summary>
    internal static unsafe void* KeyOf(TSortedCollection* collection, void* item) {
        return item;
    }

    internal static unsafe void DestroySortedCollection(TSortedCollection* collection) {
        fcg((TCollection*)collection);
    }

    /// <summary>
    /// A font handle map entry's key is the pointer stored at offset 8 of the item; a null item
    /// gives a null key.
    /// </summary>
    internal static unsafe void* FontHandleKeyOf(CFontHandleMap* map, void* pItem) {
        void* key;
        if (pItem != null) {
            key = *(void**)((int)pItem + 8);
        } else {
            key = null;
        }
        return key;
    }

    /// <summary>
    /// Orders keys by their signed 32-bit values, returning 1, 0 or -1.
    /// </summary>
    internal static unsafe int CompareFontHandles(CFontHandleMap* map, void* Key1, void* Key2) {
        if ((int)Key1 > (int)Key2) {
            return 1;
        }
        int result = -1;
        if ((int)Key1 >= (int)Key2) {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Offset 12 flags a cached HFONT whose handle is at offset 16. When the flag is set, fst
    /// receives that handle on the shared map, then both words are cleared and the new Font becomes
    /// the GCHandle target. Every font edit and ReadFont go through here, so the next GetFontHandle
    /// creates a fresh HFONT.
    /// </summary>
    internal static unsafe void ReplaceFont(CFontX* fontX, Font pNewFont) {
        if (*(int*)((int)fontX + 12) != 0 && GetOrCreate_FontHandleMap() != null) {
            fst(GetOrCreate_FontHandleMap(), *(HFONT__**)((int)fontX + 16));
        }
        *(int*)((int)fontX + 12) = 0;
        *(int*)((int)fontX + 16) = 0;
        SetHandleFont((cg*)((int)fontX + 8), pNewFont);
    }

    /// <summary>
    /// A cached nonzero handle is returned with result 1 and no map call. Otherwise Font.ToHfont
    /// creates a handle, which is cached at offsets 12 and 16 and passed to fss on the shared map,
    /// and fss's result is returned. With no map, the handle is still cached but the result is 0. A
    /// null font or null phfont also gives 0 and writes nothing.
    /// </summary>
    internal static unsafe int GetFontHandle(CFontX* fontX, HFONT__** phfont) {
        int result = 0;
        if (*(int*)((int)fontX + 12) != 0) {
            uint cached = (uint)(*(int*)((int)fontX + 16));
            if (cached != 0u) {
                *(int*)phfont = (int)cached;
                return 1;
            }
        }
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null && phfont != null) {
            IntPtr handle = font.ToHfont();
            *(int*)phfont = handle.ToInt32();
            *(int*)((int)fontX + 12) = 1;
            *(int*)((int)fontX + 16) = *(int*)phfont;
            if (GetOrCreate_FontHandleMap() != null) {
                result = fss(GetOrCreate_FontHandleMap(), *(HFONT__**)((int)fontX + 16));
            }
        }
        return result;
    }

    /// <summary>
    /// This method and ReleaseFontHandleRef forward the handle to the shared map, fss here and fst
    /// there. Each returns 0 when the map cannot be had, and fontX is unused.
    /// </summary>
    internal static unsafe int AddFontHandleRef(CFontX* fontX, HFONT__* hfont) {
        int result;
        if (GetOrCreate_FontHandleMap() != null) {
            result = fss(GetOrCreate_FontHandleMap(), hfont);
        } else {
            result = 0;
        }
        return result;
    }

    internal static unsafe int ReleaseFontHandleRef(CFontX* fontX, HFONT__* hfont) {
        int result;
        if (GetOrCreate_FontHandleMap() != null) {
            result = fst(GetOrCreate_FontHandleMap(), hfont);
        } else {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Copies every attribute of the current Font except the family name. A missing Font or a null
    /// name returns 0 and changes nothing.
    /// </summary>
    internal static unsafe int SetFontName(CFontX* fontX, string name) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null && name != null) {
            Font newFont = new Font(name, font.Size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            ReplaceFont(fontX, newFont);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// The new size is taken in the current font's Unit, whereas GetFontSize reports SizeInPoints,
    /// so the two agree only for point-based fonts.
    /// </summary>
    internal static unsafe int SetFontSize(CFontX* fontX, float size) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null) {
            Font newFont = new Font(font.FontFamily.Name, size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            ReplaceFont(fontX, newFont);
            result = 1;
        }
        return result;
    }

    internal static unsafe int GetFontSize(CFontX* fontX, float* pfltSize) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null && pfltSize != null) {
            *pfltSize = font.SizeInPoints;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Writes 1 when any bit of the mask is set in the style and 0 otherwise. The return value only
    /// reports whether a Font and an output pointer were present.
    /// </summary>
    internal static unsafe int GetFontStyleFlag(CFontX* fontX, int* pAttrValue, FontStyle fsAttrMask) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null && pAttrValue != null) {
            *pAttrValue = (font.Style & fsAttrMask) == 0 ? 0 : 1;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Adds or removes the mask bits and rebuilds the Font. Example: Bold | Italic with mask Italic
    /// and value 0 becomes Bold, and value 1 with mask Underline gives Bold | Italic | Underline.
    /// </summary>
    internal static unsafe int SetFontStyleFlag(CFontX* fontX, int bAttrValue, FontStyle fsAttrMask) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null) {
            FontStyle current = font.Style;
            FontStyle style;
            if (bAttrValue != 0) {
                style = current | fsAttrMask;
            } else {
                style = current & ~fsAttrMask;
            }
            Font newFont = new Font(font.FontFamily.Name, font.Size, style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            ReplaceFont(fontX, newFont);
            result = 1;
        }
        return result;
    }

    internal static unsafe int GetFontCharSet(CFontX* fontX, byte* pCharSet) {
        int result = 0;
        Font font = GetHandleFont((cg*)((int)fontX + 8));
        if (font != null && pCharSet != null) {
            *pCharSet = font.GdiCharSet;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// The bold, italic, underline and strikeout accessors each pass a single FontStyle bit to the
    /// shared style helpers.
    /// </summary>
    internal static unsafe int GetFontBold(CFontX* fontX, int* pBold) {
        return GetFontStyleFlag(fontX, pBold, FontStyle.Bold);
    }

    internal static unsafe int SetFontBold(CFontX* fontX, int bold) {
        return SetFontStyleFlag(fontX, bold, FontStyle.Bold);
    }

    internal static unsafe int GetFontItalic(CFontX* fontX, int* pItalic) {
        return GetFontStyleFlag(fontX, pItalic, FontStyle.Italic);
    }

    internal static unsafe int SetFontItalic(CFontX* fontX, int italic) {
        return SetFontStyleFlag(fontX, italic, FontStyle.Italic);
    }

    internal static unsafe int GetFontUnderline(CFontX* fontX, int* pUnderline) {
        return GetFontStyleFlag(fontX, pUnderline, FontStyle.Underline);
    }

    internal static unsafe int SetFontUnderline(CFontX* fontX, int underline) {
        return SetFontStyleFlag(fontX, underline, FontStyle.Underline);
    }

    internal static unsafe int GetFontStrikeout(CFontX* fontX, int* pStrikethrough) {
        return GetFontStyleFlag(fontX, pStrikethrough, FontStyle.Strikeout);
    }

    internal static unsafe int SetFontStrikeout(CFontX* fontX, int strikethrough) {
        return SetFontStyleFlag(fontX, strikethrough, FontStyle.Strikeout);
    }

    /// <summary>
    /// Serialises the current Font with BinaryFormatter through a GCStreamOnXStream over the native
    /// stream, then calls Complete. Any exception records code 20203 through egl, and the result is
    /// true only when egl(rStream) then returns 0. If Initialize fails, nothing is written and no
    /// code is recorded here.
    /// </summary>
    internal static unsafe bool WriteFont(CFontX* fontX, TStream* rStream) {
        try {
            GCStreamOnXStream stream = new GCStreamOnXStream(rStream);
            if (stream != null && stream.Initialize()) {
                BinaryFormatter formatter = new BinaryFormatter();
                if (formatter != null) {
                    formatter.Serialize((Stream)stream, (object)GetFont(fontX));
                }
                stream.Complete();
            }
        } catch (Exception) {
            egl(rStream, (ushort)20203);
        }
        return egl(rStream) == 0;
    }

    /// <summary>
    /// Reads through the restricting binder. A result that is not a Font leaves the font unchanged,
    /// while a Font replaces it through ReplaceFont and drops any cached HFONT. Any exception,
    /// including a rejected type, records code 20202.
    /// </summary>
    internal static unsafe bool ReadFont(CFontX* fontX, TStream* rStream) {
        Font font = null;
        try {
            GCStreamOnXStream stream = new GCStreamOnXStream(rStream);
            if (stream != null && stream.Initialize()) {
                BinaryFormatter formatter = new BinaryFormatter();
                if (formatter != null) {
                    formatter.Binder = new FontSerializationBinder();
                    font = formatter.Deserialize((Stream)stream) as Font;
                }
                if (font != null) {
                    ReplaceFont(fontX, font);
                }
                stream.Complete();
            }
        } catch (Exception) {
            egl(rStream, (ushort)20202);
        }
        return egl(rStream) == 0;
    }

    private sealed class FontSerializationBinder : SerializationBinder {
        /// <summary>
        /// Resolves the name in the assembly that holds Font, ignoring assemblyName, and accepts
        /// only Font, FontStyle and GraphicsUnit. A name that does not resolve comes back null and
        /// throws like any other type.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName) {
            Type type = typeof(Font).Assembly.GetType(typeName);
            if (type == typeof(Font) || type == typeof(FontStyle) || type == typeof(GraphicsUnit)) {
                return type;
            }
            throw new SerializationException("Unexpected type in font stream.");
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cg* InitFontHandle(cg* holder) {
        // Allocates a normal GCHandle with no target and stores its IntPtr in the holder.
        // SetHandleFont and GetHandleFont work through this handle, and FreeFontHandle ends it.
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)holder = handle.ToPointer();
        return holder;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFontHandle(cg* holder) {
        // Frees the GCHandle and zeroes the holder, so the other handle methods must not be called
        // on this holder afterwards.
        GCHandle handle = (GCHandle)new IntPtr(*(void**)holder);
        handle.Free();
        *(int*)holder = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cg* SetHandleFont(cg* holder, Font t) {
        // Replaces the target in place; the handle value stored in the holder stays the same.
        GCHandle handle = (GCHandle)new IntPtr(*(void**)holder);
        handle.Target = (object)t;
        return holder;
    }

    /// <summary>
    /// Returns the current target, which is null until SetHandleFont stores a Font.
    /// </summary>
    internal static unsafe Font GetHandleFont(cg* holder) {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)holder);
        return (Font)handle.Target;
    }

    /// <summary>
    /// Compares the 16 bytes of the two GUIDs and returns 1 when they are identical, else 0.
    /// </summary>
    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2) {
        return memcmp((void*)rguid1, (void*)rguid2, 16u) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Tree links sit at fixed offsets: an item's tree at 12, a tree's parent at 64 and its owner
    /// item at 68. Each accessor returns null for a null argument.
    /// </summary>
    internal static unsafe CTree* GetItemTree(CTreeItem* item) {
        CTree* tree;
        if (item != null) {
            tree = *(CTree**)((int)item + 12);
        } else {
            tree = null;
        }
        return tree;
    }

    internal static unsafe CTree* GetParentTree(CTree* tree) {
        CTree* parent;
        if (tree != null) {
            parent = *(CTree**)((int)tree + 64);
        } else {
            parent = null;
        }
        return parent;
    }

    internal static unsafe CTreeItem* GetTreeOwnerItem(CTree* tree) {
        CTreeItem* owner;
        if (tree != null) {
            owner = *(CTreeItem**)((int)tree + 68);
        } else {
            owner = null;
        }
        return owner;
    }

    internal static unsafe bool IsTreeOwnerFlagSet(CTree* tree) {
        bool result;
        if (GetTreeOwnerItem(tree) != null) {
            result = IsItemFlagSet(GetTreeOwnerItem(tree));
        } else {
            result = false;
        }
        return result;
    }

    internal static unsafe int GetTreeOwnerOrder(CTree* tree) {
        int result;
        if (GetTreeOwnerItem(tree) != null) {
            result = GetItemOrder(GetTreeOwnerItem(tree), 0);
        } else {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// When the tree has no owner item, the fallback IsTreeOwnerFlagSet also finds none, so the
    /// result is false.
    /// </summary>
    internal static unsafe bool IsTreeOwnerState(CTree* tree) {
        bool result;
        CTreeItem* owner = GetTreeOwnerItem(tree);
        if (owner != null) {
            result = IsItemState(owner);
        } else {
            result = IsTreeOwnerFlagSet(tree);
        }
        return result;
    }

    /// <summary>
    /// The state holder sits at item offset 44. When its first word is zero, each state query
    /// returns false or 0 without calling fwd; otherwise this one reads the first byte of fwd's
    /// result.
    /// </summary>
    internal static unsafe bool IsItemFlagSet(CTreeItem* item) {
        bool result;
        ck* state = (ck*)((int)item + 44);
        if (*(int*)state != 0) {
            result = *(byte*)fwd(state) != 0;
        } else {
            result = false;
        }
        return result;
    }

    internal static unsafe bool IsItemState(CTreeItem* item) {
        bool result;
        ck* state = (ck*)((int)item + 44);
        if (*(int*)state != 0) {
            result = idb(fwd(state));
        } else {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// ide receives the state from fwd together with lOrder, and GetTreeOwnerOrder always passes 0.
    /// </summary>
    internal static unsafe int GetItemOrder(CTreeItem* item, int lOrder) {
        int result;
        ck* state = (ck*)((int)item + 44);
        if (*(int*)state != 0) {
            result = ide(fwd(state), lOrder);
        } else {
            result = 0;
        }
        return result;
    }
}
