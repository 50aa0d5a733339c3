/*
 * Static helpers that reach into natively laid-out list, grid, report and editor objects by fixed
 * byte offsets, reading and writing fields through raw pointers. A large group of setters on
 * CTListSubject each forward one field's address, the new value and fixed constants to a shared
 * fw* routine, so they differ only in offset and constants. Other helpers serialize marks to a
 * stream, keep TMemMediaStorage's running total in step with its item count, and manage checkbox
 * editor data (pictures, variants, appearance and state cycling), calling eaf after each change.
 * Managed callbacks are held in GCHandles whose IntPtr is stored as a 32-bit int.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRONEX.TList;

namespace WELRONEX {
	internal partial class Module {
		/// <summary>
		/// Returns null for a null list; otherwise the window handle is read from the pointer
		/// stored at byte 1305 of the list object.
		/// </summary>
		public static unsafe HWND__* eca(TTList* pTList) {
            return pTList != null ? *(HWND__**)((byte*)pTList + 1305) : null;
		}
		/// <summary>
		/// GetKeyState is negative while a key is down, so key 16 contributes bit 4 and key 17 bit
		/// 8; with both down the result is 12, with neither it is 0.
		/// </summary>
		public static short ecc() {
            return (short)((GetKeyState(16) < 0 ? 4 : 0) | (GetKeyState(17) < 0 ? 8 : 0));
		}
		/// <summary>
		/// Re-targets the GCHandle already stored in the first int of ppv rather than allocating a
		/// new one, so ppv must hold a live handle, for example one made by the ecw pattern.
		/// </summary>
		public static unsafe be* ecf(be* ppv, WELRONEX.TList.IEventSinkMG t) {
            GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)ppv));
            gCHandle.Target = t;
            return ppv;
		}
		/// <summary>
		/// Same re-targeting as ecf, for the bridge sink; the handle itself is not freed or
		/// replaced.
		/// </summary>
		public static unsafe fw* ecg(fw* ppv, WELRONEX.TList.IBridgeSinkMG t) {
            GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)ppv));
            gCHandle.Target = t;
            return ppv;
		}
		/// <summary>
		/// The grid's int at byte 28 and the real column index go to dfc to find the column
		/// definition; its attribute pointer sits at byte 20, and a missing definition yields null.
		/// </summary>
		public static unsafe CAttribute* ech(CGrid* pGrid, int lRealIndex) {
            CColDef* pColDef = (CColDef*)dfc(*(int*)((byte*)pGrid + 28), lRealIndex);
            return pColDef != null ? *(CAttribute**)((byte*)pColDef + 20) : null;
		}
		/// <summary>
		/// Tries dhp first and falls back to hhc only when dhp gives no tree.
		/// </summary>
		public static unsafe CTree* eci(CTreeItem* pTreeItem) {
            CTree* pTree = dhp(pTreeItem);
            return pTree != null ? pTree : hhc(pTreeItem);
		}
		public static unsafe void eck(CReport* pReport, int bNewValue) {
            *(int*)((byte*)pReport + 106) = bNewValue;
		}
		/// <summary>
		/// Hit-tests the point with glp, then turns the resulting item into an index with ghf.
		/// </summary>
		public static unsafe int ecn(TTList* pTList, CPoint point, int uType) {
            return ghf(pTList, glp(pTList, point, uType));
		}
		/// <summary>
		/// A null item maps to -1; otherwise hgq's result is converted to an index by ghf.
		/// </summary>
		public static unsafe int ecp(TTList* pTList, CTreeItem* pTreeItem) {
            return pTreeItem != null ? ghf(pTList, hgq(pTreeItem)) : -1;
		}
		public static unsafe void ect(CExpSaver* pSaver) {
            cam((CBitArray*)pSaver);
		}
		/// <summary>
		/// True only when the text is non-null and wcschr finds the delimiter character in it; a
		/// null text counts as containing no delimiter.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool ecv(ushort* pTextW, short iColDelimiter) {
            if (pTextW != null) {
                int result;
                if (wcschr(pTextW, (ushort)iColDelimiter) == null) {
                    result = 0;
                } else {
                    result = 1;
                }
                return result != 0;
            }
            return false;
		}
		/// <summary>
		/// Allocates a new GCHandle for t and stores its pointer as an int in ppv; the handle stays
		/// alive until ecx frees it.
		/// </summary>
		public static unsafe ga* ecw(ga* ppv, WELRONEX.TList.IRedrawMG t) {
            GCHandle gCHandle = GCHandle.Alloc(t);
            *(int*)ppv = GCHandle.ToIntPtr(gCHandle).ToInt32();
            return ppv;
		}
		/// <summary>
		/// Frees the handle stored by ecw and zeroes the slot, so a later ecy or ecz on the same
		/// slot would not find a live handle.
		/// </summary>
		public static unsafe void ecx(ga* ppv) {
            GCHandle gCHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)ppv));
            gCHandle.Free();
            *(int*)ppv = 0;
		}
		/// <summary>
		/// Reads back the object held by the stored handle; ecz below does exactly the same.
		/// </summary>
		public static unsafe WELRONEX.TList.IRedrawMG ecy(ga* ppv) {
            return (WELRONEX.TList.IRedrawMG)GCHandle.FromIntPtr(new IntPtr(*(int*)ppv)).Target;
		}
		public static unsafe WELRONEX.TList.IRedrawMG ecz(ga* ppv) {
            return (WELRONEX.TList.IRedrawMG)GCHandle.FromIntPtr(new IntPtr(*(int*)ppv)).Target;
		}
		/// <summary>
		/// The report pointer is the first field of the control object.
		/// </summary>
		public static unsafe CReport* edc(fz* pCTL) {
            return *(CReport**)pCTL;
		}
		/// <summary>
		/// Returns the string pointer at byte 8 only when the leading 16-bit tag equals 8; any
		/// other tag gives null.
		/// </summary>
		public static unsafe ushort* ede(CVariant* pVarSrc) {
            return *(ushort*)pVarSrc == 8 ? *(ushort**)((byte*)pVarSrc + 8) : null;
		}
		/// <summary>
		/// Flag setters: each passes the address of its int field, the new value and two fixed
		/// constants to fwd; only the offset and constants tell the setters apart, so a new flag
		/// follows the same form.
		/// </summary>
		public static unsafe ushort edf(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 74), bValue, 5, 0);
		}
		public static unsafe ushort edg(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 78), bValue, 1, 12);
		}
		public static unsafe ushort edh(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 82), bValue, 0, 15);
		}
		public static unsafe ushort edi(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 94), bValue, 1, 9);
		}
		public static unsafe ushort edj(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 110), bValue, 0, 18);
		}
		public static unsafe ushort edk(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 118), bValue, 0, 20);
		}
		public static unsafe ushort edl(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 126), bValue, 1, 3);
		}
		/// <summary>
		/// Short-valued setters pass the field address, the value, a constant pair such as 0 and 5,
		/// a further constant, bGenExcept and a trailing code to fwf; edm, edn and edo differ only
		/// in those numbers.
		/// </summary>
		public static unsafe ushort edm(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 182), Value, 0, 5, 0, bGenExcept, 0);
		}
		public static unsafe ushort edn(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 184), Value, 0, 4, 0, bGenExcept, 0);
		}
		public static unsafe ushort edo(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 186), Value, 0, 12, 1, bGenExcept, 3);
		}
		/// <summary>
		/// Unlike the offset-based setters, these four hand fwm a static member (avj, atx, aup,
		/// avm) instead of a field address.
		/// </summary>
		public static unsafe ushort edp(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwm(pThis, avj, Value, 0, 4, 1, bGenExcept, 0);
		}
		public static unsafe ushort edq(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwm(pThis, atx, Value, 0, 5, 1, bGenExcept, 0);
		}
		public static unsafe ushort edr(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwm(pThis, aup, Value, 0, 13, 1, bGenExcept, 0);
		}
		public static unsafe ushort eds(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwm(pThis, avm, Value, 0, 10, 1, bGenExcept, 0);
		}
		public static unsafe ushort edt(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 196), Value, 0, 6, 5, bGenExcept, 0);
		}
		public static unsafe ushort edu(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 198), Value, 0, 7, 7, bGenExcept, 0);
		}
		public static unsafe ushort edv(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 202), Value, 0, 4, 0, bGenExcept, 14);
		}
		public static unsafe ushort edw(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 208), Value, 0, 4, 0, bGenExcept, 11);
		}
		public static unsafe ushort edx(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 210), Value, 0, 4, 0, bGenExcept, 0);
		}
		public static unsafe ushort edy(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 212), Value, 0, 3, 8, bGenExcept, 0);
		}
		public static unsafe ushort edz(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 214), Value, 0, 2, 0, bGenExcept, 0);
		}
		public static unsafe ushort eea(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 216), Value, 0, 3, 0, bGenExcept, 17);
		}
		public static unsafe ushort eeb(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 220), Value, 0, 6, 1, bGenExcept, 0);
		}
		public static unsafe ushort eec(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 222), Value, 0, 4, 1, bGenExcept, 0);
		}
		public static unsafe ushort eed(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 224), Value, 0, 5, 0, bGenExcept, 21);
		}
		/// <summary>
		/// Int setters use fwj with the pair 0 and 2; eeo below uses the same routine with 0 and
		/// 2147483647.
		/// </summary>
		public static unsafe ushort eee(CTListSubject* pThis, int lNewVal, int bGenExcept) {
            return fwj(pThis, (int*)((byte*)pThis + 226), lNewVal, 0, 2, 15, bGenExcept, 0);
		}
		/// <summary>
		/// These fwk setters all pass the pair 0 and 32767; eeh omits the trailing code argument.
		/// </summary>
		public static unsafe ushort eef(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwk(pThis, (int*)((byte*)pThis + 238), Value, 0, 32767, 5, bGenExcept, 16);
		}
		public static unsafe ushort eeg(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwk(pThis, (int*)((byte*)pThis + 242), Value, 0, 32767, 5, bGenExcept, 0);
		}
		public static unsafe ushort eeh(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwk(pThis, (int*)((byte*)pThis + 246), Value, 0, 32767, 7, bGenExcept);
		}
		/// <summary>
		/// fwi setters differ in their upper constant: 32000 for the field at 250 and 2048 for the
		/// field at 254.
		/// </summary>
		public static unsafe ushort eei(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwi(pThis, (int*)((byte*)pThis + 250), Value, 0, 32000, 5, bGenExcept);
		}
		public static unsafe ushort eej(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwi(pThis, (int*)((byte*)pThis + 254), Value, 0, 2048, 5, bGenExcept);
		}
		/// <summary>
		/// Rejects null, empty, or text whose first character code is 46 by returning 20107 without
		/// touching the stored string.
		/// </summary>
		public unsafe static ushort eek(CTListSubject* pThis, ushort* lpsz) {
            if (lpsz != null) {
                ushort firstChar = *lpsz;
                if (firstChar != 46 && firstChar != 0) {
                    // The old string is released before the new SafeStrDup copy replaces it, so
                    // the field owns exactly one allocation at a time.
                    delete(*(void**)((byte*)pThis + 258));
                    *(int*)((byte*)pThis + 258) = (int)SafeStrDup(lpsz, -1);
                    return 0;
                }
            }
            return 20107;
		}
		/// <summary>
		/// fwh writes a 16-bit field though the value arrives as an int; eem passes -2 as its lower
		/// constant where een passes 0.
		/// </summary>
		public static unsafe ushort eem(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwh(pThis, (short*)((byte*)pThis + 266), Value, -2, 32000, 5, bGenExcept);
		}
		public static unsafe ushort een(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwh(pThis, (short*)((byte*)pThis + 268), Value, 0, 32000, 5, bGenExcept);
		}
		public static unsafe ushort eeo(CTListSubject* pThis, int lToolTipsDelay, int bGenExcept) {
            return fwj(pThis, (int*)((byte*)pThis + 280), lToolTipsDelay, 0, 2147483647, 4, bGenExcept, 22);
		}
		public static unsafe ushort eeq(CTListSubject* pThis, short enumAutoDragMode, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 324), enumAutoDragMode, 0, 2, 0, bGenExcept, 23);
		}
		/// <summary>
		/// Mask -32 rejects any bit from 32 upward, negatives included, returning 20244; for
		/// example 31 is stored, 32 is rejected.
		/// </summary>
		public static unsafe ushort eer(CTListSubject* pThis, int lFlags) {
            if ((lFlags & -32) != 0) {
                return 20244;
            }
            *(int*)((byte*)pThis + 336) = lFlags;
            return 0;
		}
		public static unsafe ushort ees(CTListSubject* pThis, int lFlags) {
            if ((lFlags & -32) != 0) {
                return 20244;
            }
            *(int*)((byte*)pThis + 340) = lFlags;
            return 0;
		}
		/// <summary>
		/// Same check with mask -16, so only values 0 to 15 are stored and 16 returns 20244.
		/// </summary>
		public static unsafe ushort eet(CTListSubject* pThis, int lFlags) {
            if ((lFlags & -16) != 0) {
                return 20244;
            }
            *(int*)((byte*)pThis + 344) = lFlags;
            return 0;
		}
		public static unsafe ushort eeu(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 356), Value, 0, 3, 8, bGenExcept, 25);
		}
        /// <summary>
        /// True only when both the int at byte 58 and the int at byte 981 are zero.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool eex(TTList* pTList) {
            return *(int*)((byte*)pTList + 58) == 0 && *(int*)((byte*)pTList + 981) == 0;
        }
        /// <summary>
        /// The current item of the view embedded at byte 972 is turned into an index by ghf.
        /// </summary>
        public static unsafe int eey(TTList* pTList) {
            CTLTreeItem* pCurItem = eev((CTLView*)((byte*)pTList + 972));
            return ghf(pTList, (CTreeItem*)pCurItem);
        }
        /// <summary>
        /// Colour setters forward to fwe with one or two trailing constants; some pass a second
        /// constant and some rely on fwe's default.
        /// </summary>
        public static unsafe ushort efb(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 134), clr, 7, 1);
        }
        public static unsafe ushort efg(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 138), clr, 7);
        }
        public static unsafe ushort efh(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 142), clr, 1, 3);
        }
        public static unsafe ushort efi(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 146), clr, 1, 3);
        }
        public static unsafe ushort efj(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 150), clr, 7);
        }
        public static unsafe ushort efk(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 154), clr, 7);
        }
        public static unsafe ushort efl(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 158), clr, 4);
        }
        public static unsafe ushort efm(CTListSubject* pThis, uint clr) {
            return fwe(pThis, (uint*)((byte*)pThis + 162), clr, 4);
        }
        public static unsafe ushort efn(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 194), Value, 0, 5, 1, bGenExcept, 3);
        }
        public static unsafe ushort efo(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 98), bValue, 7, 0);
        }
        public static unsafe ushort efp(CTListSubject* pThis, int bValue) {
            return fwd(pThis, (int*)((byte*)pThis + 106), bValue, 1, 0);
        }
        public static unsafe ushort efq(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 204), Value, 0, 3, 1, bGenExcept, 0);
        }
        public static unsafe ushort efr(CTListSubject* pThis, short Value, int bGenExcept) {
            return fwf(pThis, (short*)((byte*)pThis + 206), Value, 0, 5, 1, bGenExcept, 0);
        }
        public static unsafe ushort efs(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwk(pThis, (int*)((byte*)pThis + 230), Value, 0, 32767, 5, bGenExcept, 0);
        }
        public static unsafe ushort eft(CTListSubject* pThis, int Value, int bGenExcept) {
            return fwk(pThis, (int*)((byte*)pThis + 234), Value, 0, 32767, 5, bGenExcept, 0);
        }
        /// <summary>
        /// Picture setters each pass the wrapper embedded at their offset to fwg; egb, egc and egd
        /// add a nonzero trailing code where the others pass 0.
        /// </summary>
        public static unsafe ushort efu(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 284), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort efv(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 288), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort efw(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 292), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort efx(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 296), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort efy(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 300), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort efz(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 304), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort ega(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 312), hpicValue, 1, bGenExcept, 0);
        }
        public static unsafe ushort egb(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 320), hpicValue, 1, bGenExcept, 3);
        }
        public static unsafe ushort egc(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 308), hpicValue, 1, bGenExcept, 7);
        }
        public static unsafe ushort egd(CTListSubject* pThis, CPictureX* hpicValue, int bGenExcept) {
            return fwg(pThis, (CPictureWrapperX*)((byte*)pThis + 316), hpicValue, 1, bGenExcept, 3);
        }
        /// <summary>
        /// When the first int of the children block at byte 40 is zero, fii is skipped and 0 is
        /// returned.
        /// </summary>
        public static unsafe int ege(CTreeItem* pTreeItem, int lOrder) {
            eu* pChildren = (eu*)((byte*)pTreeItem + 40);
            return *(int*)pChildren != 0 ? fii(djl(pChildren), lOrder) : 0;
        }
        /// <summary>
        /// Converts the index with ghk and delegates to the overload that takes the item pointer.
        /// </summary>
        public static unsafe int egf(TTList* pTList, int nIndex) {
            return egf(pTList, ghk(pTList, nIndex));
        }
        /// <summary>
        /// Same pattern with ghg, passing bSelect through.
        /// </summary>
        public static unsafe ushort egg(TTList* pTList, int nIndex, int bSelect) {
            return egg(pTList, ghg(pTList, nIndex), bSelect);
        }
        /// <summary>
        /// A null item yields 0 instead of calling hgs.
        /// </summary>
        public static unsafe int egh(TTList* pTList, CTreeItem* pTreeItem) {
            return pTreeItem != null ? hgs(pTreeItem) : 0;
        }
        /// <summary>
        /// Sets ahf to 1 when GetVersion has its high bit set with low word 4, or its high bit
        /// clear with low word 3; in every other case ahf is 0.
        /// </summary>
        public static void egk() {
            ahf = ((((GetVersion() & 2147483648u) != 0u && (ushort)GetVersion() == 4) || ((GetVersion() & 2147483648u) == 0u && (ushort)GetVersion() == 3)) ? 1 : 0);
        }
        /// <summary>
        /// The key byte sits at byte 8 of the mark; a null mark reads as 0.
        /// </summary>
        public static unsafe byte ego(TMark* pMark) {
            return pMark != null ? *((byte*)pMark + 8) : (byte)0;
        }
        /// <summary>
        /// Releases the picture wrapper at byte 9 through eua and the tag string at byte 13 through
        /// ccm.
        /// </summary>
        public static unsafe void egq(TMark* pMark) {
            eua((CPictureWrapperX*)((byte*)pMark + 9));
            ccm((CBstr*)((byte*)pMark + 13));
        }
        /// <summary>
        /// A null mark is ignored, so callers need not check before setting the tag.
        /// </summary>
        public static unsafe void egr(TMark* pMark, ushort* bstrTag) {
            if (pMark != null) {
                ccp((CBstr*)((byte*)pMark + 13), bstrTag);
            }
        }
		/// <summary>
		/// Nothing is written unless bzu reports 0 for the stream; the field order here (key byte,
		/// picture flag and picture, tag flag and tag, then a byte) is the order a reader must
		/// follow.
		/// </summary>
		public static unsafe void egs(TMark* pMark, TStream* Stream) {
            if (bzu(Stream) == 0) {
                cck(*(int*)((byte*)Stream + 4), *((byte*)pMark + 8));
                CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pMark + 9);
                // The flag is 1 when cbw returns 0, and only then is the picture written, so a
                // reader must test the flag before reading a picture.
                int hasPicture = cbw(pPicture) == 0 ? 1 : 0;
                cck(*(int*)((byte*)Stream + 4), (byte)hasPicture);
                if (hasPicture != 0) {
                    bzw(Stream, *(int*)pPicture);
                }
                CBstr* pTag = (CBstr*)((byte*)pMark + 13);
                // A zero first int in the tag means no string, so the flag is 0 and the tag body
                // is skipped.
                int hasTag = *(int*)pTag != 0 ? 1 : 0;
                cck(*(int*)((byte*)Stream + 4), (byte)hasTag);
                if (hasTag != 0) {
                    bzw(Stream, pTag);
                }
                // Only the low byte of the int at byte 17 is written.
                cck(*(int*)((byte*)Stream + 4), (byte)(*(int*)((byte*)pMark + 17)));
            }
		}
        /// <summary>
        /// Returns the mark's key byte as a pointer-sized value; a null item gives null.
        /// </summary>
        public static unsafe void* eha(TMarkList* pThis, void* item) {
            return item != null ? (void*)ego((TMark*)item) : null;
        }
        /// <summary>
        /// Only the low byte of each value is compared, giving 1, 0 or -1; for keys 5 and 3 the
        /// result is 1 - 0 = 1.
        /// </summary>
        public static unsafe int ehb(TMarkList* pThis, void* item1, void* item2) {
            byte b = (byte)item1;
            byte b2 = (byte)item2;
            return (int)((b > b2 ? 1 : 0) - (b < b2 ? 1 : 0));
        }
        /// <summary>
        /// Writes a 16-bit header value 19277, then the item count as 16 bits, then each mark in
        /// index order.
        /// </summary>
        public static unsafe void ehc(TMarkList* pThis, TStream* Stream) {
            if (bzu(Stream) == 0) {
                cck(*(int*)((byte*)Stream + 4), (ushort)19277);
                cck(*(int*)((byte*)Stream + 4), (ushort)(*(int*)((byte*)pThis + 8)));
                int i = 0;
                // The count is re-read from byte 8 on every pass, and null entries returned by crs
                // are skipped without writing anything for them.
                if (0 < *(int*)((byte*)pThis + 8)) {
                    do {
                        TMark* pMark = (TMark*)crs((TCollection*)pThis, i);
                        if (pMark != null) {
                            egs(pMark, Stream);
                        }
                        i = i + 1;
                    } while (i < *(int*)((byte*)pThis + 8));
                }
            }
        }
        /// <summary>
        /// Zeroes both int fields so the loader starts empty.
        /// </summary>
        public static unsafe void ehf(CMouseCursorLoader* pThis) {
            *(int*)pThis = 0;
            *(int*)((byte*)pThis + 4) = 0;
        }
        /// <summary>
        /// Assigning the storage already held does nothing; a different storage first runs ehy on
        /// the current state and then stores the new pointer.
        /// </summary>
        public static unsafe void ehx(TMemMedia* pThis, TMemMediaStorage* pStorage) {
            if (*(TMemMediaStorage**)((byte*)pThis + 18) != pStorage) {
                ehy(pThis);
                *(TMemMediaStorage**)((byte*)pThis + 18) = pStorage;
            }
        }
        /// <summary>
        /// Clears the collection with crr, then resets both the running total at byte 28 and the
        /// field at byte 32.
        /// </summary>
        public static unsafe void eig(TMemMediaStorage* pThis) {
		    crr((TCollection*)pThis);
            *(int*)((byte*)pThis + 28) = 0;
            *(int*)((byte*)pThis + 32) = 0;
        }
        public static unsafe int eih(TMemMediaStorage* pThis) {
            return *(int*)((byte*)pThis + 24);
        }
        public static unsafe int eii(TMemMediaStorage* pThis) {
            return *(int*)((byte*)pThis + 8);
        }
        /// <summary>
        /// Appends through crx at index -1; only on a 0 result is the per-item size at byte 24
        /// added to the running total, so a failed add leaves the total unchanged.
        /// </summary>
        public static unsafe ushort eij(TMemMediaStorage* pThis, void* item) {
            ushort num = crx((TCollection*)pThis, -1, item);
            if (num == 0) {
                *(int*)((byte*)pThis + 28) += *(int*)((byte*)pThis + 24);
            }
            return num;
        }
        /// <summary>
        /// An empty collection is left alone; otherwise the last item is removed, one item size is
        /// subtracted from the total and byte 32 is reset.
        /// </summary>
        public static unsafe void eik(TMemMediaStorage* pThis) {
            int count = *(int*)((byte*)pThis + 8);
            if (count != 0) {
                crw((TCollection*)pThis, count - 1);
                *(int*)((byte*)pThis + 28) -= *(int*)((byte*)pThis + 24);
                *(int*)((byte*)pThis + 32) = 0;
            }
        }
        public static unsafe void* eil(TMemMediaStorage* pThis, int index) {
            return crs((TCollection*)pThis, index);
        }
        /// <summary>
        /// Stores the list at byte 4 and saves its int at byte 106 into the first field, then
        /// zeroes that list field when it was nonzero.
        /// </summary>
        public static unsafe WELRONEX.TList.CSaveMSOutline* eip(WELRONEX.TList.CSaveMSOutline* pThis, TTList* pTList) {
            *(TTList**)((byte*)pThis + 4) = pTList;
            int oldPrintFormat = *(int*)((byte*)pTList + 106);
            *(int*)pThis = oldPrintFormat;
            if (oldPrintFormat != 0) {
                *(int*)((byte*)pTList + 106) = 0;
            }
            return pThis;
        }
        /// <summary>
        /// Attaches the parent sink through the sink holder at byte 4.
        /// </summary>
        public static unsafe void ejb(CEdObjBase* pThis, CEdObjectChangeSink* pParentSink) {
            iea((CSinkHolder*)((byte*)pThis + 4), (CSink*)pParentSink);
        }
        /// <summary>
        /// Each picture getter calls cop to fill its wrapper only when cbw returns nonzero, passing
        /// a fixed id (219 here) unchanged; the wrapper is returned either way.
        /// </summary>
        public static unsafe CPictureWrapperX* ejd(CChkPics* pThis) {
            if (cbw((CPictureWrapperX*)pThis) != 0) {
                cop(pThis, (CPictureWrapperX*)pThis, 219);
            }
            return (CPictureWrapperX*)pThis;
        }
        public static unsafe CPictureWrapperX* eje(CChkPics* pThis) {
            CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pThis + 4);
            if (cbw(pPicture) != 0) {
                cop(pThis, pPicture, 220);
            }
            return pPicture;
        }
        public static unsafe CPictureWrapperX* ejf(CChkPics* pThis) {
            CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pThis + 8);
            if (cbw(pPicture) != 0) {
                cop(pThis, pPicture, 221);
            }
            return pPicture;
        }
        public static unsafe CPictureWrapperX* ejg(CChkPics* pThis) {
            CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pThis + 12);
            if (cbw(pPicture) != 0) {
                cop(pThis, pPicture, 240);
            }
            return pPicture;
        }
        public static unsafe CPictureWrapperX* ejh(CChkPics* pThis) {
            CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pThis + 16);
            if (cbw(pPicture) != 0) {
                cop(pThis, pPicture, 243);
            }
            return pPicture;
        }
        public static unsafe CPictureWrapperX* eji(CChkPics* pThis) {
            CPictureWrapperX* pPicture = (CPictureWrapperX*)((byte*)pThis + 20);
            if (cbw(pPicture) != 0) {
                cop(pThis, pPicture, 242);
            }
            return pPicture;
        }
        /// <summary>
        /// A null source or copying onto itself is skipped; otherwise mode, state, the three
        /// pictures, the three variants and the appearance are copied from the source's data block.
        /// </summary>
        public static unsafe void ejo(CEdObjCheckbox* pThis, CEdObjCheckbox* pObj) {
            if (pObj != null && pThis != pObj) {
                bz* pSrc = (bz*)((byte*)pObj + 20);
                bz* pDst = (bz*)((byte*)pThis + 20);
                int mode = *(int*)cmd(pSrc);
                *(int*)cmd(pDst) = mode;
                int state = *(int*)((byte*)cmd(pSrc) + 4);
                *(int*)((byte*)cmd(pDst) + 4) = state;
                // Pictures come from the source's getters ejp, ejr and ejt, not from its raw
                // slots.
                eub((CPictureWrapperX*)((byte*)cmd(pDst) + 8), ejp(pObj));
                eub((CPictureWrapperX*)((byte*)cmd(pDst) + 12), ejr(pObj));
                eub((CPictureWrapperX*)((byte*)cmd(pDst) + 16), ejt(pObj));
                cvx((CVariant*)((byte*)cmd(pDst) + 20), (CVariant*)((byte*)cmd(pSrc) + 20));
                cvx((CVariant*)((byte*)cmd(pDst) + 36), (CVariant*)((byte*)cmd(pSrc) + 36));
                cvx((CVariant*)((byte*)cmd(pDst) + 52), (CVariant*)((byte*)cmd(pSrc) + 52));
                int sAppearance = *(int*)((byte*)cmd(pSrc) + 68);
                *(int*)((byte*)cmd(pDst) + 68) = sAppearance;
            }
        }
        /// <summary>
        /// Each of these picture setters replaces one slot (bytes 8, 12, 16 of the data block) via
        /// eue and then calls eaf to report the change.
        /// </summary>
        public static unsafe void ejq(CEdObjCheckbox* pThis, CPictureX* pPictX) {
            eue((CPictureWrapperX*)((byte*)cmd((bz*)((byte*)pThis + 20)) + 8), pPictX);
		    eaf((CEdObjectChangeSinkHolder*)pThis);
        }
        public static unsafe void ejs(CEdObjCheckbox* pThis, CPictureX* pPictX) {
            eue((CPictureWrapperX*)((byte*)cmd((bz*)((byte*)pThis + 20)) + 12), pPictX);
            eaf((CEdObjectChangeSinkHolder*)pThis);
        }
        public static unsafe void eju(CEdObjCheckbox* pThis, CPictureX* pPictX) {
            eue((CPictureWrapperX*)((byte*)cmd((bz*)((byte*)pThis + 20)) + 16), pPictX);
            eaf((CEdObjectChangeSinkHolder*)pThis);
        }
        /// <summary>
        /// Nothing happens when the appearance is unchanged, so eaf fires only on a real change.
        /// </summary>
        public static unsafe void ejv(CEdObjCheckbox* pThis, int sAppearance) {
            bz* pData = (bz*)((byte*)pThis + 20);
            if (*(int*)((byte*)cmd(pData) + 68) != sAppearance) {
                // Switching to appearance 2 first stores the current results of ejp, ejr and ejt
                // into the three picture slots.
                if (sAppearance == 2) {
                    eub((CPictureWrapperX*)((byte*)cmd(pData) + 8), ejp(pThis));
                    eub((CPictureWrapperX*)((byte*)cmd(pData) + 12), ejr(pThis));
                    eub((CPictureWrapperX*)((byte*)cmd(pData) + 16), ejt(pThis));
                }
                *(int*)((byte*)cmd(pData) + 68) = sAppearance;
                eaf((CEdObjectChangeSinkHolder*)pThis);
            }
        }
        /// <summary>
        /// Without data the result is 0; mode 0 gives 1 when hla matches the variant at 20, and
        /// mode 1 gives 0 when that fails, else 2 when the variant at 36 also matches and 1
        /// otherwise; any other mode gives 3.
        /// </summary>
        public unsafe static int ejy(CEdObjCheckbox* pThis, [MarshalAs(UnmanagedType.U1)] bool bDataExist, CVariant* vData) {
            if (!bDataExist) {
                return 0;
            }
            bz* pData = (bz*)((byte*)pThis + 20);
            int mode = *(int*)cmd(pData);
            switch (mode) {
                case 0:
                    return hla((CVariant*)((byte*)cmd(pData) + 20), vData, 0) != 0 ? 1 : 0;
                case 1:
                    if (hla((CVariant*)((byte*)cmd(pData) + 20), vData, 0) == 0) {
                        return 0;
                    }
                    return hla((CVariant*)((byte*)cmd(pData) + 36), vData, 0) != 0 ? 2 : 1;
                default:
                    return 3;
            }
        }
        /// <summary>
        /// State 0 maps to ejr, 1 to ejp and 2 to ejt; any other state gives null.
        /// </summary>
        public static unsafe CPictureX* ejz(CEdObjCheckbox* pThis, int state) {
            switch (state) {
                case 0:
                    return ejr(pThis);
                case 1:
                    return ejp(pThis);
                case 2:
                    return ejt(pThis);
                default:
                    return null;
            }
        }
        /// <summary>
        /// States 0 and 1 return the variants at 20 and 36; state 2 returns the one at 52 unless
        /// the mode is 0, and unknown states return vUndefData.
        /// </summary>
        public static unsafe CVariant* eka(CEdObjCheckbox* pThis, int eState, CVariant* vUndefData) {
            bz* pData = (bz*)((byte*)pThis + 20);
            switch (eState) {
                case 0:
                    return (CVariant*)((byte*)cmd(pData) + 20);
                case 1:
                    return (CVariant*)((byte*)cmd(pData) + 36);
                case 2:
                    // In mode 0 there is no third state, so vUndefData stands in for it.
                    return *(int*)cmd(pData) == 0 ? vUndefData : (CVariant*)((byte*)cmd(pData) + 52);
                default:
                    return vUndefData;
            }
        }
        /// <summary>
        /// Gives the next state: in mode 0 it toggles (0 to 1, anything else to 0); in other modes
        /// it cycles 0 to 1, 1 to 2, and 2 or any other value back to 0.
        /// </summary>
        public static unsafe int ekb(CEdObjCheckbox* pThis, int state) {
            if (*(int*)cmd((bz*)((byte*)pThis + 20)) == 0) {
                return state != 0 ? 0 : 1;
            }
            switch (state) {
                case 0:
                    return 1;
                case 1:
                    return 2;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// A zero pointer is skipped; otherwise ejj runs on the object before delete frees it.
        /// </summary>
        public static unsafe void ekd(bz* pThis) {
			int p = *(int*)pThis;
			if (p != 0) {
				ejj(p);
				delete((void*)p);
			}
        }
        /// <summary>
        /// Increments the counter at byte 28 and returns the new value, so the first call on a
        /// zeroed counter returns 1.
        /// </summary>
        public unsafe static uint ekf(CEdObjComboItem* pThis) {
            uint result;
            *(int*)((byte*)pThis + 28) += 1;
            result = *(uint*)((byte*)pThis + 28);
			return result;
        }
    }
}
