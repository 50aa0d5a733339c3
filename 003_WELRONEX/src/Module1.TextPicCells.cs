/*
 * Small helpers that read and write fixed byte offsets of cell, tree-metric, font, checkbox and
 * rich-edit objects as 32-bit words, so every pointer and handle is stored as a 32-bit int.
 * Setters such as evt recompute derived fields (eya fills the border width at offset 72, and esw
 * does the same for tree cells at 300), which the measuring helpers eyc and eyb then read to split
 * a cell's width between text and picture. eup copies a cell's alignment, colour and font into a
 * format helper, and evx and evy create a font handle or checkbox data on first use and cache it
 * in the owning object. The last group wraps string, memory and character routines, ending with
 * GetCharNum, which builds letter labels.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Reinterprets the first 32-bit word at a as a CTLTreeItem pointer, so a zero word gives null;
    /// eqm does exactly the same.
    /// </summary>
    internal static unsafe CTLTreeItem* eql(cu* a) {
        return (CTLTreeItem*)(*(int*)a);
    }
    internal static unsafe CTLTreeItem* eqm(cu* a) {
        return (CTLTreeItem*)(*(int*)a);
    }
    /// <summary>
    /// True when the first 32-bit word of a is nonzero, which is the same word eql and eqm return
    /// as a pointer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool eqn(cu* a) {
        int isSet;
        if (*(int*)a == 0) {
            isSet = 0;
        } else {
            isSet = 1;
        }
        return unchecked((byte)isSet) != 0;
    }
    /// <summary>
    /// Passes the word at offset 4 to ekp as the procedure pointer and the first word as its
    /// unsigned argument.
    /// </summary>
    internal static unsafe void eqq(CSelectBKMode* a) {
        ekp((huWCharProc*)(*(int*)((nint)a + 4)), *(uint*)a);
    }
    /// <summary>
    /// Returns 1 only when the 16-bit tag at the start of the variant is 0 or 1, and 0 for every
    /// other tag.
    /// </summary>
    internal static unsafe int eqr(CVariant* a) {
        int result;
        ushort type = *(ushort*)a;
        switch (type) {
        case 0:
        case 1:
            result = 1;
            break;
        default:
            result = 0;
            break;
        }
        return result;
    }
    internal static unsafe CAttribute* eqs() {
        return (CAttribute*)cgm;
    }
    /// <summary>
    /// Does nothing when hFont is null or when the owner word at the start of the wrapper is zero;
    /// otherwise it passes both to ftg. euc uses this to give back the cached font.
    /// </summary>
    internal static unsafe void eqt(CFontWrapperX* a, HFONT__* hFont) {
        if (hFont != null) {
            uint owner = (uint)(*(int*)a);
            if (owner != 0u) {
                ftg(owner, hFont);
            }
        }
    }
    /// <summary>
    /// Enabled means that the field at offset 200 is anything other than 2. era, erb and erc repeat
    /// this test, and evu and evv read and write the field.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool equ(CTxtAndPicCell* a) {
        int isEnabled;
        if (2 == *(int*)((nint)a + 200L)) {
            isEnabled = 0;
        } else {
            isEnabled = 1;
        }
        return unchecked((byte)isEnabled) != 0;
    }
    /// <summary>
    /// True only for the values 3 or 4 in the field at offset 64, the same two values for which eya
    /// takes the border width from offset 76.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool eqv(CTxtAndPicCell* a) {
        int isMatch;
        int borderStyle = *(int*)((nint)a + 64L);
        if (3 != borderStyle && 4 != borderStyle) {
            isMatch = 0;
        } else {
            isMatch = 1;
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// True only when the picture alignment at offset 116 is 10 or 12; eww and eyb treat these two
    /// alignments apart from the rest.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool eqw(CTxtAndPicCell* a) {
        int isMatch;
        int picAlign = *(int*)((nint)a + 116L);
        if (10 != picAlign && 12 != picAlign) {
            isMatch = 0;
        } else {
            isMatch = 1;
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// Selected cells use the colour at 292 unless the field at 108 is 1; in that case, and for
    /// unselected cells, the colour at 288 is used. For example, bSelected true with 108 equal to 1
    /// still returns 288. eup stores the result in the format helper.
    /// </summary>
    internal static unsafe uint eqx(CTxtAndPicCell* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSelected) {
        uint result;
        if (bSelected && 1 != *(int*)((nint)a + 108L)) {
            result = (uint)(*(int*)((nint)a + 292L));
        } else {
            result = (uint)(*(int*)((nint)a + 288L));
        }
        return result;
    }
    /// <summary>
    /// True when the count at offset 296 is positive and the cell is disabled, meaning the field at
    /// 200 equals 2.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool era(CItemCell* a) {
        int isMatch = 0;
        if (0 < *(int*)((nint)a + 296L)) {
            int isEnabled;
            if (2 == *(int*)((nint)a + 200L)) {
                isEnabled = 0;
            } else {
                isEnabled = 1;
            }
            if (unchecked((byte)isEnabled) == 0) {
                isMatch = 1;
            }
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// True when the cell is enabled and the field at offset 300 holds -1; erc is the same test
    /// with 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool erb(CItemCell* a) {
        int isEnabled;
        if (2 == *(int*)((nint)a + 200L)) {
            isEnabled = 0;
        } else {
            isEnabled = 1;
        }
        int isMatch;
        if (unchecked((byte)isEnabled) != 0 && -1 == *(int*)((nint)a + 300L)) {
            isMatch = 1;
        } else {
            isMatch = 0;
        }
        return unchecked((byte)isMatch) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool erc(CItemCell* a) {
        int isEnabled;
        if (2 == *(int*)((nint)a + 200L)) {
            isEnabled = 0;
        } else {
            isEnabled = 1;
        }
        int isMatch;
        if (unchecked((byte)isEnabled) != 0 && 0 == *(int*)((nint)a + 300L)) {
            isMatch = 1;
        } else {
            isMatch = 0;
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// A measure mode of 3 at offset 32 of rMData goes to erh; any other mode reinterprets the item
    /// cell as a text-and-picture cell and goes to exm.
    /// </summary>
    internal static unsafe void erf(CItemCell* a, CMeasureData* rMData) {
        if (3 == *(int*)((nint)rMData + 32L)) {
            erh(a, rMData);
        } else {
            exm((CTxtAndPicCell*)a, rMData);
        }
    }
    /// <summary>
    /// Records both the address of rtVariable and the value it holds right now, in the first and
    /// second words of a, then returns a.
    /// </summary>
    internal static unsafe hh* ert(hh* a, int* rtVariable) {
        *(int*)a = (int)rtVariable;
        *(int*)((nint)a + 4L) = *rtVariable;
        return a;
    }
    /// <summary>
    /// Same as ert for a pointer variable: stores its address and the pointer value it currently
    /// holds.
    /// </summary>
    internal static unsafe hi* erv(hi* a, CDataProvider** rtVariable) {
        *(int*)a = (int)rtVariable;
        *(int*)((nint)a + 4L) = *(int*)rtVariable;
        return a;
    }
    /// <summary>
    /// True when the style at offset 152 has a bit of chl set, the value at 40 is not negative and
    /// no bit of chj is set. A style that has both chl and chj bits therefore returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool esa(CTreeMetrics* a) {
        int isMatch = 0;
        int style = *(int*)((nint)a + 152L);
        int hasFlag;
        if ((style & chl) == 0) {
            hasFlag = 0;
        } else {
            hasFlag = 1;
        }
        if (unchecked((byte)hasFlag) != 0 && *(int*)((nint)a + 40L) >= 0) {
            int hasExclusion;
            if ((style & chj) == 0) {
                hasExclusion = 0;
            } else {
                hasExclusion = 1;
            }
            if (unchecked((byte)hasExclusion) == 0) {
                isMatch = 1;
            }
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// Same as esa but tests chk; the check on offset 40 comes first here, and the result is the
    /// same either way.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool esb(CTreeMetrics* a) {
        int isMatch = 0;
        if (*(int*)((nint)a + 40L) >= 0) {
            int style = *(int*)((nint)a + 152L);
            int hasFlag;
            if ((style & chk) == 0) {
                hasFlag = 0;
            } else {
                hasFlag = 1;
            }
            if (unchecked((byte)hasFlag) != 0) {
                int hasExclusion;
                if ((style & chj) == 0) {
                    hasExclusion = 0;
                } else {
                    hasExclusion = 1;
                }
                if (unchecked((byte)hasExclusion) == 0) {
                    isMatch = 1;
                }
            }
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// False for modes 0, 1 and 2 at offset 68; true for any other value, negatives included.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool esc(CTreeMetrics* a) {
        int mode = *(int*)((nint)a + 68L);
        int result;
        switch (mode) {
        case 0:
        case 1:
        case 2:
            result = 0;
            break;
        default:
            result = 1;
            break;
        }
        return unchecked((byte)result) != 0;
    }
    /// <summary>
    /// Constant answer; the argument is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool esf(CTreeColInnerTGCell* a) {
        return true;
    }
    /// <summary>
    /// The same 3-or-4 test as eqv, applied to the tree cell's style at offset 288.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool esi(CTGTreeCell* a) {
        int isMatch;
        int borderStyle = *(int*)((nint)a + 288L);
        if (3 != borderStyle && 4 != borderStyle) {
            isMatch = 0;
        } else {
            isMatch = 1;
        }
        return unchecked((byte)isMatch) != 0;
    }
    internal static unsafe void esl(hk* a) {
        etg((hm*)a);
    }
    internal static unsafe void est(hl* a) {
        eti((dz*)a);
    }
    /// <summary>
    /// Derives the effective border width at offset 300 from the outer style at 288 and the inner
    /// style at 292. The outer style sets 1, 2, the width at 296 (styles 3 and 4) or 0. The inner
    /// style can only raise that value to a minimum. For example, 288=1, 292=5 and 296=4 first
    /// gives 1 and then raises it to 4. This is the same rule eya applies to text cells.
    /// </summary>
    internal static unsafe void esw(CTGTreeCell* a) {
        *(int*)((nint)a + 300L) = 0;
        int borderStyle = *(int*)((nint)a + 288L);
        switch (borderStyle) {
        case 1:
            *(int*)((nint)a + 300L) = 1;
            break;
        case 2:
            *(int*)((nint)a + 300L) = 2;
            break;
        case 3:
        case 4:
            *(int*)((nint)a + 300L) = *(int*)((nint)a + 296L);
            break;
        }
        // Each inner-style case compares before writing, so the outer result is never lowered:
        // outer 2 with inner 3 stays 2.
        int innerStyle = *(int*)((nint)a + 292L);
        switch (innerStyle) {
        case 3:
            if (1 > *(int*)((nint)a + 300L)) {
                *(int*)((nint)a + 300L) = 1;
            }
            break;
        case 4:
            if (2 > *(int*)((nint)a + 300L)) {
                *(int*)((nint)a + 300L) = 2;
            }
            break;
        case 5:
        case 6: {
                int width = *(int*)((nint)a + 296L);
                if (width > *(int*)((nint)a + 300L)) {
                    *(int*)((nint)a + 300L) = width;
                }
                break;
            }
        }
    }
    /// <summary>
    /// esx and esy both return the width cached by esw, so after any input changes esw must run
    /// again or they return a stale value.
    /// </summary>
    internal static unsafe int esx(CTGTreeCell* a) {
        return *(int*)((nint)a + 300L);
    }
    internal static unsafe int esy(CTGTreeCell* a) {
        return *(int*)((nint)a + 300L);
    }
    /// <summary>
    /// Applies erb to the item cell pointer stored at offset 320; that pointer must be valid when
    /// this is called.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool eta(CTGTreeCell* a) {
        bool result = erb(*(CItemCell**)((nint)a + 320L));
            return result;
    }
    /// <summary>
    /// Applies erc to the item cell pointer stored at offset 320.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etb(CTGTreeCell* a) {
        bool result = erc(*(CItemCell**)((nint)a + 320L));
            return result;
    }
    /// <summary>
    /// Reads the byte at offset 316 as a flag.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etc(CTGTreeCell* a) {
        return *(sbyte*)((nint)a + 316L) != 0;
    }
    /// <summary>
    /// Forwards to etj and returns a so the call can be chained; eth does the same through etl.
    /// </summary>
    internal static unsafe hk* etf(hk* a, CTreeColInnerTGCell* pif) {
        etj((hm*)a, pif);
        return a;
    }
    internal static unsafe hl* eth(hl* a, CTxtAndPicCell* pif) {
        etl((dz*)a, pif);
        return a;
    }
    /// <summary>
    /// InflateRect widens both sides by x and both the top and bottom by y; negative values shrink
    /// the rectangle.
    /// </summary>
    internal static unsafe void etp(CRect* a, int x, int y) {
        InflateRect((tagRECT*)a, x, y);
    }
    /// <summary>
    /// Tests bit 12 of the word at offset 4 of the checkbox data. evy creates that data on first
    /// use, so this and its sibling tests (bits 13, 14, 3 and 15 in exh) can allocate.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etu(CEdObjCheckbox* a) {
        return (*(uint*)((nint)evy((dq*)((nint)a + 20L)) + 4L) >> 12 & 1u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etv(CEdObjCheckbox* a) {
        return (*(uint*)((nint)evy((dq*)((nint)a + 20L)) + 4L) >> 13 & 1u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etw(CEdObjCheckbox* a) {
        return (*(uint*)((nint)evy((dq*)((nint)a + 20L)) + 4L) >> 14 & 1u) != 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool etx(CEdObjCheckbox* a) {
        return (*(uint*)((nint)evy((dq*)((nint)a + 20L)) + 4L) >> 3 & 1u) != 0u;
    }
    internal static unsafe void etz(bn* a) {
        ewe((dx*)a);
    }
    internal static unsafe int eua(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 44L);
    }
    internal static unsafe void eub(bo* a) {
        ecm((dv*)a);
    }
    /// <summary>
    /// Hands the cached font handle at offset 260 back through eqt and clears the field, so the
    /// next evx call creates a new handle; if the field is already zero, nothing happens.
    /// </summary>
    internal static unsafe void euc(CTxtAndPicCell* a) {
        uint hFont = (uint)(*(int*)((nint)a + 260L));
        if (hFont != 0u) {
            eqt((CFontWrapperX*)((nint)a + 204L), (HFONT__*)hFont);
            *(int*)((nint)a + 260L) = 0;
        }
    }
    internal static unsafe void euf(ho* a) {
        ewa((du*)a);
    }
    /// <summary>
    /// Resets the layout cache: the widths at 212 and 216 become -1, three rectangles are emptied,
    /// the base metrics are reset by elj, and the flag at 276 is cleared, so euo reports true
    /// afterwards.
    /// </summary>
    internal static unsafe void euh(CTxtAndPicCell* a) {
        *(int*)((nint)a + 216L) = -1;
        *(int*)((nint)a + 212L) = -1;
        SetRectEmpty((tagRECT*)((nint)a + 144L));
        SetRectEmpty((tagRECT*)((nint)a + 220L));
        SetRectEmpty((tagRECT*)((nint)a + 236L));
        elj((CCellMetrics*)a);
        *(int*)((nint)a + 276L) = 0;
    }
    /// <summary>
    /// A picture counts when eir on the wrapper at 120 returns 0 and the alignment at 116 is
    /// nonzero. Alignment 11 also needs a nonzero value at 168. For example, 116=11 with 168=0
    /// gives false, 116=11 with 168=5 gives true, and 116=0 is always false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool eul(CTxtAndPicCell* a) {
        int hasPicture = 0;
        if (eir((CPictureWrapperX*)((nint)a + 120L)) == 0) {
            int picAlign = *(int*)((nint)a + 116L);
            if (0 != picAlign) {
                if (11 != picAlign || 0 != *(int*)((nint)a + 168L)) {
                    hasPicture = 1;
                }
            }
        }
        return unchecked((byte)hasPicture) != 0;
    }
    /// <summary>
    /// True while the flag at offset 276 is zero, which euh guarantees.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool euo(CTxtAndPicCell* a) {
        return unchecked((byte)((0 == *(int*)((nint)a + 276L)) ? 1 : 0)) != 0;
    }
    /// <summary>
    /// Fills the format helper from this cell: paragraph alignment, colour and, when a font is set,
    /// the effect bits, face name and a scaled size.
    /// </summary>
    internal static unsafe void eup(CTxtAndPicCell* a, CRtfFormatHlp* rfh, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSelected) {
        *(int*)((nint)rfh + 96L) |= 8;
        // Bit 1 of the text style wins over bit 2: a style of 3 gives 3, a style of 2 gives 2 and
        // a style of 0 gives 1.
        uint textStyle = (uint)(*(int*)((nint)a + 208L));
        int alignment;
        if ((textStyle & 1u) != 0u) {
            alignment = 3;
        } else {
            int leftOrCenter;
            if ((textStyle & 2u) == 0u) {
                leftOrCenter = 1;
            } else {
                leftOrCenter = 2;
            }
            alignment = leftOrCenter;
        }
        *(short*)((nint)rfh + 116L) = (short)alignment;
        *(int*)((nint)rfh + 4L) |= 1073741824;
        // The mask is read after the OR above, so the font branch's full assignment keeps that
        // bit.
        uint mask = (uint)(*(int*)((nint)rfh + 4L));
        *(int*)((nint)rfh + 20L) = (int)eqx(a, bSelected);
        // Font fields are written only when the wrapper's first word is nonzero; otherwise the
        // helper keeps whatever font values it already had.
        if (*(int*)((nint)a + 204L) != 0) {
            *(int*)((nint)rfh + 4L) = (int)(mask | 2684354575u);
            int boldFlag;
            // The four font queries become bits 1, 8, 2 and 4 at offset 8; for example, bold plus
            // underline gives 5.
            if (etq((CFontWrapperX*)((nint)a + 204L)) == 0) {
                boldFlag = 0;
            } else {
                boldFlag = 1;
            }
            int bold = boldFlag;
            int strikeoutFlag;
            if (etr((CFontWrapperX*)((nint)a + 204L)) == 0) {
                strikeoutFlag = 0;
            } else {
                strikeoutFlag = 8;
            }
            int strikeout = strikeoutFlag;
            int italicFlag;
            if (ets((CFontWrapperX*)((nint)a + 204L)) == 0) {
                italicFlag = 0;
            } else {
                italicFlag = 2;
            }
            int italic = italicFlag;
            int underlineFlag;
            if (ett((CFontWrapperX*)((nint)a + 204L)) == 0) {
                underlineFlag = 0;
            } else {
                underlineFlag = 4;
            }
            int underline = underlineFlag;
            *(int*)((nint)rfh + 8L) = unchecked(underline | italic | strikeout | bold);
            // fse fills the face name, which is copied into unmanaged memory. At most 31
            // characters go into the 32-character field at offset 26, so a 40-character name keeps
            // its first 31 and there is room for the terminator.
            string text = null;
            fse((CFontWrapperX*)((nint)a + 204L), ref text);
            IntPtr hFaceName = Marshal.StringToHGlobalUni(text);
            char* ptr = (char*)hFaceName.ToPointer();
            int length;
            if (31 < lstrlenW(ptr)) {
                length = 31;
            } else {
                length = lstrlenW(ptr);
            }
            wcsncpy_s((char*)((nint)rfh + 26L), 32u, ptr, (uint)length);
            // The unmanaged copy is freed as soon as it has been copied, and no pointer to it is
            // kept. The value from fsd is then multiplied by 20 and truncated into offset 12.
            IntPtr hFree = new IntPtr((void*)ptr);
            Marshal.FreeHGlobal(hFree);
            *(int*)((nint)rfh + 12L) = unchecked((int)(fsd((CFontWrapperX*)((nint)a + 204L)) * 20.0));
        }
    }
    internal static unsafe int eur(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 48L);
    }
    internal static unsafe int eus(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 52L);
    }
    /// <summary>
    /// Constant answers: euu always returns true and euv always returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool euu(CTxtAndPicCell* a) {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool euv(CTxtAndPicCell* a) {
        return false;
    }
    /// <summary>
    /// Raw colour words: 288 and 292 are the pair eqx chooses between, and 280 and 284 are the pair
    /// ewt and eww use.
    /// </summary>
    internal static unsafe uint euw(CTxtAndPicCell* a) {
        return (uint)(*(int*)((nint)a + 288L));
    }
    internal static unsafe uint eux(CTxtAndPicCell* a) {
        return (uint)(*(int*)((nint)a + 280L));
    }
    internal static unsafe uint euy(CTxtAndPicCell* a) {
        return (uint)(*(int*)((nint)a + 292L));
    }
    internal static unsafe uint euz(CTxtAndPicCell* a) {
        return (uint)(*(int*)((nint)a + 284L));
    }
    internal static unsafe uint evk(CTxtAndPicCell* a) {
        return (uint)(*(int*)((nint)a + 84L));
    }
    internal static unsafe int evm(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 116L);
    }
    /// <summary>
    /// Writes the picture alignment only; nothing is recomputed, so eul and eqw see the new value
    /// on their next call.
    /// </summary>
    internal static unsafe void evn(CTxtAndPicCell* a, int eValue) {
        *(int*)((nint)a + 116L) = eValue;
    }
    internal static unsafe int evo(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 168L);
    }
    internal static unsafe void evp(CTxtAndPicCell* a, int eValue) {
        *(int*)((nint)a + 168L) = eValue;
    }
    internal static unsafe int evq(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 112L);
    }
    internal static unsafe void evr(CTxtAndPicCell* a, int eValue) {
        *(int*)((nint)a + 112L) = eValue;
    }
    internal static unsafe int evs(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 64L);
    }
    /// <summary>
    /// The write must be followed by eya, so the border width at 72 read by evw and eyc matches the
    /// new style.
    /// </summary>
    internal static unsafe void evt(CTxtAndPicCell* a, int eValue) {
        *(int*)((nint)a + 64L) = eValue;
        eya(a);
    }
    internal static unsafe int evu(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 200L);
    }
    internal static unsafe void evv(CTxtAndPicCell* a, int eValue) {
        *(int*)((nint)a + 200L) = eValue;
    }
    internal static unsafe int evw(CTxtAndPicCell* a) {
        return *(int*)((nint)a + 72L);
    }
    /// <summary>
    /// Creates the font handle on first use. When 260 is zero, euc does nothing, and fsb's handle
    /// is cached. If fsb returns 0, the next call tries again.
    /// </summary>
    internal static unsafe HFONT__* evx(CTxtAndPicCell* a) {
        if (0 == *(int*)((nint)a + 260L)) {
            euc(a);
            *(int*)((nint)a + 260L) = fsb((CFontWrapperX*)((nint)a + 204L));
        }
        return (HFONT__*)(*(int*)((nint)a + 260L));
    }
    /// <summary>
    /// Creates the 80-byte checkbox data on first use and stores it in a's first word. If ezd
    /// throws, constructed stays false and the finally block deletes the raw block. A null
    /// allocation stores null, so the next call tries again.
    /// </summary>
    internal static unsafe CChkData* evy(dq* a) {
        if (*(int*)a == 0) {
            CChkData* ptr = (CChkData*)@new(80u);
            bool constructed = false;
            CChkData* result;
            try {
                if (ptr != null) {
                    result = ezd(ptr);
                } else {
                    result = null;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(ptr);
                }
            }
            *(int*)a = (int)result;
        }
        return (CChkData*)(*(int*)a);
    }
    /// <summary>
    /// Both overloads forward to ewf and return a for chaining.
    /// </summary>
    internal static unsafe ho* evz(ho* a, IUnknown* pif) {
        ewf((du*)a, pif);
        return a;
    }
    internal static unsafe ho* evz(ho* a, ho* si) {
        ewf((du*)a, (du*)si);
        return a;
    }

    internal static unsafe bo* ecl(bo* a, CValues* pif) {
        edm((dv*)a, pif);
        return a;
    }
    internal static unsafe bn* ewd(bn* a, CEdObjCheckbox* pif) {
        ewg((dx*)a, pif);
        return a;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ewj() {
        int isMatch;
        if (bso == 5u && bsn == 0u && bsm == 2u) {
            isMatch = 1;
        } else {
            isMatch = 0;
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// A cached cursor is set straight away. Otherwise the predefined cursor resource 32512 is
    /// loaded and cached. A failed load stores 0, so the next call retries the load instead of
    /// calling SetCursor with null.
    /// </summary>
    internal static unsafe void ewk(CReSetCursor* a) {
        uint hCursor = (uint)(*(int*)a);
        if (hCursor != 0u) {
            SetCursor((HICON__*)hCursor);
            return;
        }
        HICON__* ptr = LoadCursorW(null, (char*)32512);
        *(int*)a = (int)((IntPtr)(void*)ptr);
        if (ptr != null) {
            SetCursor(ptr);
        }
    }
    /// <summary>
    /// Sends message 205 with zero parameters to the window handle stored at offset 4.
    /// </summary>
    internal static unsafe void ewl(CRTFWindow* a) {
        SendMessageW((HWND__*)*(uint*)((nint)a + 4L), 205u, 0u, 0);
    }
    /// <summary>
    /// hxm picks a provider entry by bMultiline, and the pointer stored there plus 4 is used as the
    /// dd object; ewn resolves it the same way.
    /// </summary>
    internal static unsafe void ewm(CRtfBoxProvider* a, CSmartHDC* shdc, ATL.ar* str, CRect* rect, int bMultiline) {
        exc((dd*)(*(int*)hxm(a, bMultiline) + 4), shdc, str, rect);
    }
    internal static unsafe CRtfFormatHlp* ewn(CRtfBoxProvider* a, int bMultiline) {
        return exb((dd*)(*(int*)hxm(a, bMultiline) + 4));
    }
    internal static unsafe HDC__* ewo(TTemporaryDC* a) {
        return (HDC__*)(*(int*)((nint)a + 4L));
    }

    /// <summary>
    /// The first word and the window at offset 8 are set before ihb runs with the device context,
    /// so ihb sees an initialised object.
    /// </summary>
    internal static unsafe TTemporaryDC* ewp(TTemporaryDC* a, HDC__* b, HWND__* e) {
        *(int*)a = 0;
        *(int*)((nint)a + 8L) = (int)e;
        ihb(a, b);
        return a;
    }
    /// <summary>
    /// True only when both bytes, at offsets 32 and 33, are nonzero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ewq(CDrawData* a) {
        int isMatch;
        if (0 != *(sbyte*)((nint)a + 32L) && 0 != *(sbyte*)((nint)a + 33L)) {
            isMatch = 1;
        } else {
            isMatch = 0;
        }
        return unchecked((byte)isMatch) != 0;
    }
    /// <summary>
    /// True only when the field at offset 160 equals exactly 1.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ews(CTxtAndPicCell* a) {
        return unchecked((byte)((1 == *(int*)((nint)a + 160L)) ? 1 : 0)) != 0;
    }
    /// <summary>
    /// Unlike eqx, the choice here ignores the field at 108: selected uses 284, and unselected uses
    /// 280.
    /// </summary>
    internal static unsafe uint ewt(CTxtAndPicCell* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSelected) {
        int result;
        if (bSelected) {
            result = *(int*)((nint)a + 284L);
        } else {
            result = *(int*)((nint)a + 280L);
        }
        return (uint)result;
    }
    /// <summary>
    /// Paints the cell background. Nothing is painted when an unselected cell has a picture aligned
    /// 10 or 12, eis returns 1 and hmo returns 0. Otherwise a selected cell whose 108 field is not
    /// 1 is filled with colour 284, a zero at 40 fills with 280, and anything else draws the
    /// gradient at 32.
    /// </summary>
    internal static unsafe void eww(CTxtAndPicCell* a, CDCX* dc, CRect* rcBounds, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSelected) {
        if (!eul(a) || !eqw(a) || eis((CPictureWrapperX*)((nint)a + 120L)) != 1 || hmo((CPictureWrapperX*)((nint)a + 120L)) != 0 || bSelected) {
            if (bSelected && *(int*)((nint)a + 108L) != 1) {
                DrawRect(dc, (uint)(*(int*)((nint)a + 284L)), rcBounds);
                return;
            }
            if (*(int*)((nint)a + 40L) == 0) {
                DrawRect(dc, (uint)(*(int*)((nint)a + 280L)), rcBounds);
                return;
            }
            fwx((CGradient*)((nint)a + 32L), dc, rcBounds, 0u);
        }
    }
    /// <summary>
    /// Passes hwz the block at offset 292 and the block at 44, then returns the block at 292.
    /// </summary>
    internal static unsafe CRtfFormatHlp* exb(dd* a) {
        dd* ptr = (dd*)((nint)a + 292L);
        hwz((CRtfFormatHlp*)ptr, (CRtfFormatHlp*)((nint)a + 44L));
        return (CRtfFormatHlp*)ptr;
    }
    /// <summary>
    /// Sends message 1081 with wParam 1 and the range, then again with zeros; only the first call's
    /// result is returned.
    /// </summary>
    internal static unsafe int exe(dd* a, _formatrange* pfr) {
        int result = (int)SendMessageW((HWND__*)*(uint*)((nint)a + 8L), 1081u, 1u, (int)pfr);
        SendMessageW((HWND__*)*(uint*)((nint)a + 8L), 1081u, 0u, 0);
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool exh(CEdObjCheckbox* a) {
        return (*(uint*)((nint)evy((dq*)((nint)a + 20L)) + 4L) >> 15 & 1u) != 0u;
    }

    internal static unsafe CEdObjComboItems* exj(CEdObjCombobox* a) {
        return *(CEdObjComboItems**)((nint)a + 56L);
    }
    internal static unsafe void exl(bj* a) {
        eyu((dn*)a);
    }
    /// <summary>
    /// Any of the four fields at 92 to 104 that is negative becomes 1, while zero and positive
    /// values stay as they are; eyc subtracts the fields at 92 and 96.
    /// </summary>
    internal static unsafe void exw(CTxtAndPicCell* a, CMeasureData* rMData) {
        if (0 > *(int*)((nint)a + 92L)) {
            *(int*)((nint)a + 92L) = 1;
        }
        if (0 > *(int*)((nint)a + 96L)) {
            *(int*)((nint)a + 96L) = 1;
        }
        if (0 > *(int*)((nint)a + 100L)) {
            *(int*)((nint)a + 100L) = 1;
        }
        if (0 > *(int*)((nint)a + 104L)) {
            *(int*)((nint)a + 104L) = 1;
        }
    }
    /// <summary>
    /// Text-cell version of esw: the outer style at 64 sets the width at 72 (1, 2, the width at 76,
    /// or 0), and the inner style at 68 can only raise it. For example, 64=0 and 68=4 give 2, and
    /// 64=3, 76=5, 68=4 give 5.
    /// </summary>
    internal static unsafe void eya(CTxtAndPicCell* a) {
        *(int*)((nint)a + 72L) = 0;
        int borderStyle = *(int*)((nint)a + 64L);
        switch (borderStyle) {
        case 1:
            *(int*)((nint)a + 72L) = 1;
            break;
        case 2:
            *(int*)((nint)a + 72L) = 2;
            break;
        case 3:
        case 4:
            *(int*)((nint)a + 72L) = *(int*)((nint)a + 76L);
            break;
        }
        int innerStyle = *(int*)((nint)a + 68L);
        switch (innerStyle) {
        case 3:
            if (1 > *(int*)((nint)a + 72L)) {
                *(int*)((nint)a + 72L) = 1;
            }
            break;
        case 4:
            if (2 > *(int*)((nint)a + 72L)) {
                *(int*)((nint)a + 72L) = 2;
            }
            break;
        case 5:
        case 6: {
                int width = *(int*)((nint)a + 76L);
                if (width > *(int*)((nint)a + 72L)) {
                    *(int*)((nint)a + 72L) = width;
                }
                break;
            }
        }
    }
    /// <summary>
    /// Returns the text part of lWidth when the cell has a picture not aligned 10 or 12; otherwise
    /// lWidth is returned unchanged, and a value of 0 or less returns 0. A zero picture width or
    /// lWidth of 2 or less also gives 0.
    /// </summary>
    internal static unsafe int eyb(CTxtAndPicCell* a, int lWidth) {
        if (lWidth <= 0) {
            return 0;
        }
        if (eul(a) && !eqw(a)) {
            int picWidth = *(int*)((nint)a + 136L);
            if (0 >= picWidth) {
                return 0;
            }
            if (2 >= lWidth) {
                return 0;
            }
            int textWidth = *(int*)((nint)a + 212L);
            int needed = picWidth + textWidth + 2;
            // When both fit with a gap of 2, text gets half if both halves are large enough. For
            // example, lWidth 100, picture 30 and text 40 give 49. Otherwise text gets the rest
            // after the picture and gap, less half the surplus: picture 30 and text 60 give
            // 100-2-30-4=64.
            if (lWidth >= needed) {
                int half = (lWidth - 2) / 2;
                if (textWidth < half && picWidth < half) {
                    lWidth = half;
                } else {
                    lWidth = unchecked(-2 - (lWidth - needed) / 2 - picWidth + lWidth);
                }
            } else {
                // When they don't fit, position 0 and position 1 each have their own rule and keep
                // at least 20 where possible; any other position leaves lWidth unchanged.
                int picPosition = *(int*)((nint)a + 112L);
                if (picPosition != 0) {
                    if (picPosition == 1) {
                        if (20 >= picWidth) {
                            lWidth = ((unchecked(picWidth * 2 + 2) <= lWidth) ? unchecked(-2 - picWidth + lWidth) : (lWidth / 2));
                        } else if (20 < lWidth - textWidth - 2) {
                            lWidth = textWidth;
                        } else {
                            lWidth = ((42 > lWidth) ? (lWidth / 2) : (lWidth - 22));
                        }
                    }
                } else if (20 >= textWidth) {
                    // Position 0 with short text: lWidth 50 and text 15 give 15, because 32 is no
                    // more than 50; with lWidth 25 the result is 12.
                    lWidth = ((unchecked(textWidth * 2 + 2) <= lWidth) ? textWidth : (lWidth / 2));
                } else {
                    int rest = lWidth - picWidth - 2;
                    if (rest >= 20) {
                        lWidth = rest;
                    } else {
                        lWidth = ((42 > lWidth) ? (lWidth / 2) : 20);
                    }
                }
            }
        }
        return lWidth;
    }
    /// <summary>
    /// Returns -1 when the available width at offset 36 is -1 or less. Otherwise it subtracts twice
    /// the border at 72 and the padding at 92 and 96, then takes 2 plus the picture width off when
    /// a picture sits at position 0 or 1. For example, 200-4-3-3=190, then 188, and a picture of 50
    /// leaves 138. The result is never below 1.
    /// </summary>
    internal static unsafe int eyc(CTxtAndPicCell* a, CMeasureData* rMData) {
        int available = *(int*)((nint)rMData + 36L);
        if (-1 >= available) {
            return -1;
        }
        int width = unchecked(*(int*)((nint)a + 72L) * -2 - *(int*)((nint)a + 96L) - *(int*)((nint)a + 92L) + available);
        if (width > 0) {
            if (eul(a) && !eqw(a)) {
                int picPosition = *(int*)((nint)a + 112L);
                if (picPosition == 0 || picPosition == 1) {
                    width -= 2;
                    int picWidth = *(int*)((nint)a + 136L);
                    if (picWidth <= width - 20) {
                        width -= picWidth;
                    } else {
                        // A picture that would leave less than 20 is not subtracted; the text gets
                        // 20, or half when under 40.
                        width = ((40 > width) ? (width / 2) : 20);
                    }
                }
            }
        }
        if (width <= 0) {
            width = 1;
        }
        return width;
    }
    /// <summary>
    /// Maps a 1-to-9 grid code to horizontal (n-1)/3+1 and vertical n%3, where 0 becomes 3. For
    /// example, 5 gives 2,2, 6 gives 2,3 and 7 gives 3,1; a code of 0 gives 1,3. eyn uses the same
    /// mapping.
    /// </summary>
    internal static unsafe void eym(CTxtAndPicCell* a, int alignText, int* ralignHor, int* ralignVer) {
        *ralignHor = (alignText - 1) / 3 + 1;
        int remainder = alignText % 3;
        int vertical;
        if (remainder > 0) {
            vertical = remainder;
        } else {
            vertical = 3;
        }
        *ralignVer = vertical;
    }
    internal static unsafe void eyn(CTxtAndPicCell* a, int alignPic, int* ralignHor, int* ralignVer) {
        *ralignHor = (alignPic - 1) / 3 + 1;
        int remainder = alignPic % 3;
        int vertical;
        if (remainder > 0) {
            vertical = remainder;
        } else {
            vertical = 3;
        }
        *ralignVer = vertical;
    }
    /// <summary>
    /// Returns the character index of the first match from the set, halving the byte distance, or
    /// -1 when there is no match.
    /// </summary>
    internal static unsafe int eyp(ATL.ar* a, char* pszCharSet) {
        char* ptr = wcspbrk((char*)(*(int*)a), pszCharSet);
        nint result;
        if (ptr == null) {
            result = -1;
        } else {
            result = (nint)ptr - *(int*)a >> 1;
        }
        return (int)result;
    }
    /// <summary>
    /// Takes the buffer from dts, then calls dtq with the same length and returns the pointer
    /// obtained before.
    /// </summary>
    internal static unsafe char* eyr(ATL.at* a, int nLength) {
        char* result = dts(a, nLength);
        dtq(a, nLength);
        return result;
    }
    internal static unsafe bj* eyt(bj* a, CEdObjCombobox* pif) {
        eyx((dn*)a, pif);
        return a;
    }
    internal static unsafe CEdObjCombobox* eyv(dn* a) {
        return (CEdObjCombobox*)(*(int*)a);
    }
    /// <summary>
    /// The error code from memcpy_s (memmove_s in eyz) goes to ejw.
    /// </summary>
    internal static unsafe void eyy(void* _S1, uint _S1max, void* _S2, uint _N) {
        ejw(memcpy_s(_S1, _S1max, _S2, _N));
    }
    internal static unsafe void eyz(void* _S1, uint _S1max, void* _S2, uint _N) {
        ejw(memmove_s(_S1, _S1max, _S2, _N));
    }
    /// <summary>
    /// eza and ltn are identical wcsstr wrappers.
    /// </summary>
    internal static unsafe char* eza(char* pszBlock, char* pszMatch) {
        return wcsstr(pszBlock, pszMatch);
    }
    internal static unsafe char* ltn(char* pszBlock, char* pszMatch) {
        return wcsstr(pszBlock, pszMatch);
    }
    /// <summary>
    /// A null string counts as length 0 instead of reaching wcslen.
    /// </summary>
    internal static unsafe int ezb(char* psz) {
        uint result;
        if (psz != null) {
            result = wcslen(psz);
        } else {
            result = 0u;
        }
        return (int)result;
    }
    /// <summary>
    /// Returns the position one character before _Cpc2, or null when _Cpc1 is not below it; for
    /// example, equal pointers give null.
    /// </summary>
    internal static unsafe char* _wcsdec(char* _Cpc1, char* _Cpc2) {
        nint result;
        if ((ulong)_Cpc1 >= (ulong)_Cpc2) {
            result = 0;
        } else {
            result = (nint)_Cpc2 - 2;
        }
        return (char*)result;
    }
    internal static unsafe int GetTextMetrics(HDC__* hdc, tagTEXTMETRICW* lptm) {
        return GetTextMetricsW(hdc, lptm);
    }
    /// <summary>
    /// -1 means the new length is measured from the terminated string at the first word, using dty.
    /// </summary>
    internal static unsafe void ezc(ATL.at* a, int nNewLength) {
        if (nNewLength == -1) {
            nNewLength = dty((char*)*(int*)a);
        }
        dtq(a, nNewLength);
    }
    /// <summary>
    /// Builds a letter label in which 0 is A, 25 is Z and 26 is AA; a negative number gives an
    /// empty string. The letters are written least significant first, so for 27 the buffer holds
    /// "BA" before MakeReverse is called.
    /// </summary>
    internal static unsafe void GetCharNum(int lNum, char* lpszNumChar) {
        if (lNum < 0) {
            *lpszNumChar = '\0';
            return;
        }
        *lpszNumChar = (char)(lNum % 26 + 65);
        char* ptr = lpszNumChar + 1;
        if (lNum >= 26) {
            int letter;
            do {
                // Subtracting 1 after dividing makes the count run without a zero digit: 26 gives
                // 'A' and then 0, which is 'A', and 702 gives "AAA".
                lNum = lNum / 26 - 1;
                letter = lNum % 26 + 65;
                *ptr = (char)letter;
                ptr += 1;
            } while (lNum >= 26);
            *ptr = '\0';
        } else {
            *ptr = '\0';
        }
        MakeReverse(lpszNumChar);
    }
}
