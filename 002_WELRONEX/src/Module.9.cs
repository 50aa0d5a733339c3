/*
 * Small helpers that read and write native objects through raw pointers at fixed byte offsets, for
 * a grid, a list, its subject, tooltips, timers and variants. The CTListGrid methods pass
 * selection changes to the selection object at offset 144 and then set the byte at 209. The TTList
 * capture methods share the capture mode at offset 1352: fvc sets it, fvf checks whether capture
 * should continue, and fvd ends it. The CTimer methods keep a running flag in the first int, so
 * starting or stopping twice calls Windows only once. The provider-chain builders append data
 * providers in a fixed order, each located 42 bytes into its owning object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal static partial class Module
{
	/// <summary>
	/// Short-circuit evaluation means fpj and the selection's dmn run only if the earlier checks
	/// succeed, so the selection is consulted only for a column the grid accepts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool fri(CTListGrid* self, int lCol)
	{
		return gef(self) && fpj((CGrid*)self, lCol) && dmn((CGridSelection*)((nint)self + 144), lCol);
	}

	/// <summary>
	/// The tree item is first mapped to a row index with ger, and that row must pass both gdz and
	/// the selection's dmm.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool frl(CTListGrid* self, CTLTreeItem* pItem)
	{
		if (!gef(self))
		{
			return false;
		}
		int row = ger(self, pItem);
		return gdz(self, row) && dmm((CGridSelection*)((nint)self + 144), row);
	}

	public static unsafe ushort frm(CTListGrid* self, CTLTreeItem* pItem)
	{
		return frm(self, ger(self, pItem));
	}

	/// <summary>
	/// Returns 0 without touching the selection when gef fails.
	/// </summary>
	public static unsafe int fro(CTListGrid* self)
	{
		return (!gef(self)) ? 0 : dnf((CGridSelection*)((nint)self + 144));
	}

	/// <summary>
	/// The item is resolved to a row only when both ints at 152 and 24 are nonzero; otherwise only
	/// the byte at 209 is set, which the row overload also always sets.
	/// </summary>
	public static unsafe void frs(CTListGrid* self, CTLTreeItem* pItem)
	{
		if (*(int*)((nint)self + 152) != 0)
		{
			if (*(int*)((nint)self + 24) != 0)
			{
				frs(self, ger(self, pItem));
				return;
			}
		}
		*(sbyte*)((nint)self + 209) = 1;
	}

	/// <summary>
	/// Same pattern as fru and frv: the selection is updated only when the int at 24 is nonzero,
	/// but the byte at 209 is set in every case.
	/// </summary>
	public static unsafe void frs(CTListGrid* self, int lRow)
	{
		if (*(int*)((nint)self + 24) != 0)
		{
			dmd((CGridSelection*)((nint)self + 144), lRow);
		}
		*(sbyte*)((nint)self + 209) = 1;
	}

	/// <summary>
	/// Unlike the other row updates, this one also requires the int at 152 to be nonzero before
	/// calling dme.
	/// </summary>
	public static unsafe void frt(CTListGrid* self, int lRow)
	{
		if (*(int*)((nint)self + 24) != 0)
		{
			if (*(int*)((nint)self + 152) != 0)
			{
				dme((CGridSelection*)((nint)self + 144), lRow);
			}
		}
		*(sbyte*)((nint)self + 209) = 1;
	}

	public static unsafe void fru(CTListGrid* self, int lRow, int lCount)
	{
		if (*(int*)((nint)self + 24) != 0)
		{
			dmf((CGridSelection*)((nint)self + 144), lRow, lCount);
		}
		*(sbyte*)((nint)self + 209) = 1;
	}

	public static unsafe void frv(CTListGrid* self, int lFrom, int lTo)
	{
		if (*(int*)((nint)self + 24) != 0)
		{
			dmg((CGridSelection*)((nint)self + 144), lFrom, lTo);
		}
		*(sbyte*)((nint)self + 209) = 1;
	}

	public static unsafe void frx(CTListGrid* self)
	{
		*(sbyte*)((nint)self + 209) = 1;
	}

	/// <summary>
	/// A hidden column is first removed from the selection, and then both index collections, at 210
	/// and 226, go through dtc whether the column is shown or hidden.
	/// </summary>
	public static unsafe void fry(CTListGrid* self, [MarshalAs(UnmanagedType.U1)] bool bVisible, int lCol)
	{
		if (!bVisible)
		{
			dmr((CGridSelection*)((nint)self + 144), lCol);
		}
		dtc((CIndxCollection*)((nint)self + 210));
		dtc((CIndxCollection*)((nint)self + 226));
	}

	/// <summary>
	/// A -1 at offset 87 means the options were never set locally, so the value is re-read from the
	/// owning list's field at 352 on each call; if there is no list, the existing int at 91 is
	/// returned.
	/// </summary>
	public static unsafe int fsa(CTListGrid* self)
	{
		if (-1 == *(int*)((nint)self + 87))
		{
			TTList* list = cfs(self);
			if ((nint)list != 0)
			{
				*(int*)((nint)self + 91) = *(int*)((nint)list + 352);
			}
		}
		return *(int*)((nint)self + 91);
	}

	/// <summary>
	/// Writes 1 or 0 to offset 87, never -1, so fsa then returns this value without asking the
	/// list. Example: 5 has bit 0 set, so 87 becomes 0; 4 gives 1.
	/// </summary>
	public static unsafe void fsb(CTListGrid* self, int lSelOpts)
	{
		*(int*)((nint)self + 91) = lSelOpts;
		if ((lSelOpts & 1) == 0)
		{
			*(int*)((nint)self + 87) = 1;
		}
		else
		{
			*(int*)((nint)self + 87) = 0;
		}
	}

	/// <summary>
	/// fsd accepts modes 2 and 3 and fse accepts 1 and 3, so mode 3 satisfies both checks.
	/// </summary>
	public static unsafe int fsd(CGrid* self)
	{
		int result;
		switch (*(int*)((nint)self + 32))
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

	public static unsafe int fse(CGrid* self)
	{
		int result;
		switch (*(int*)((nint)self + 32))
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

	/// <summary>
	/// Returns null when the item has no value set or none for the attribute; otherwise returns the
	/// pointer held as an int at offset 16 of the value.
	/// </summary>
	public static unsafe CValues* GetIValuesXXX(CTreeItem* pTreeItem, CAttribute* pAttr)
	{
		CValues* values = fsc(pTreeItem);
		if (values == null)
		{
			return null;
		}

		CValue* value = hjw(values, pAttr);
		return (value != null) ? (CValues*)*(int*)((nint)value + 16) : null;
	}

	/// <summary>
	/// fsh, fsi, fsj and fsk each set or clear only their own mask in the byte at 52 and keep the
	/// other bits.
	/// </summary>
	public static unsafe void fsh(CBorderCellMetric* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(*(byte*)((nint)self + 52) | qv);
		}
		else
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(~qv & *(byte*)((nint)self + 52));
		}
	}

	public static unsafe void fsi(CBorderCellMetric* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(*(byte*)((nint)self + 52) | qu);
		}
		else
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(~qu & *(byte*)((nint)self + 52));
		}
	}

	public static unsafe void fsj(CBorderCellMetric* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(*(byte*)((nint)self + 52) | qt);
		}
		else
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(~qt & *(byte*)((nint)self + 52));
		}
	}

	public static unsafe void fsk(CBorderCellMetric* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(*(byte*)((nint)self + 52) | qs);
		}
		else
		{
			*(sbyte*)((nint)self + 52) = (sbyte)(~qs & *(byte*)((nint)self + 52));
		}
	}

	public static unsafe void fsm(hl* self)
	{
		ftf((ho*)self);
	}

	public static unsafe void fsn(hm* self)
	{
		fth((hp*)self);
	}

	/// <summary>
	/// Providers are appended in this order: the item's inner values, its values, the cell
	/// definition of the item's level, the list's provider and the default provider. A null owner
	/// yields a null provider and a missing level leaves cellDef null; each csz result is used as
	/// the chain for the next append.
	/// </summary>
	public static unsafe void fsq(TTList* self, CTLTreeItem* pTreeItem, CDataProvidersChain* objChain)
	{
		CCellDef* cellDef = null;
		CLevelDefs* levelDefs = (CLevelDefs*)*(int*)((nint)self + 1844);
		if ((nint)levelDefs != 0)
		{
			CLevelDef* levelDef = dyg(levelDefs, hgs((CTreeItem*)pTreeItem));
			if ((nint)levelDef != 0)
			{
				cellDef = (CCellDef*)*(int*)((nint)levelDef + 24);
			}
		}
		CValues* values = GetIValuesXXX((CTreeItem*)pTreeItem, avl);
		CValues* innerValues = GetIValuesXXX((CTreeItem*)pTreeItem, aub);
		int defaultProvider = *(int*)((nint)self + 1856);
		int listProvider = *(int*)((nint)self + 62);
		CDataProvidersChain* chain = csz(objChain, (CDataProvider*)(((nint)innerValues == 0) ? 0 : ((nint)innerValues + 42)), true);
		chain = csz(chain, (CDataProvider*)(((nint)values == 0) ? 0 : ((nint)values + 42)), true);
		chain = csz(chain, (CDataProvider*)(((nint)cellDef == 0) ? 0 : ((nint)cellDef + 42)), true);
		chain = csz(chain, (CDataProvider*)((listProvider == 0) ? 0 : (listProvider + 42)), true);
		csz(chain, (CDataProvider*)((defaultProvider == 0) ? 0 : (defaultProvider + 42)), true);
	}

	public static unsafe void ftd(hn* self)
	{
		ftj((hq*)self);
	}

	/// <summary>
	/// Copies through bxy and returns self so calls can be chained; fte, ftg and fti follow the
	/// same pattern to initialise their objects.
	/// </summary>
	[SpecialName]
	public static unsafe k* bwy(k* self, k* si)
	{
		bxy((ac*)self, (ac*)si);
		return self;
	}

	[SpecialName]
	public static unsafe hl* fte(hl* self, CItemMetrics* pif)
	{
		ftm((ho*)self, pif);
		return self;
	}

	[SpecialName]
	public static unsafe hm* ftg(hm* self, CTreeGridRowMetrics* pif)
	{
		ftn((hp*)self, pif);
		return self;
	}

	[SpecialName]
	public static unsafe hn* fti(hn* self, CSpecGridCell* pif)
	{
		fto((hq*)self, pif);
		return self;
	}

	/// <summary>
	/// An all-ones first word is rejected before the bit test. Example: 0x1FF gives true, 0x0FF
	/// false and 0xFFFFFFFF false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ftp(CVersionInfo* self)
	{
		uint flags = (uint)(*(int*)self);
		return flags != uint.MaxValue && 0 != (flags & 0x100);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ftq(CTListSubject* self)
	{
		return 0 == *(short*)((nint)self + 156);
	}

	public static unsafe int ftr(CTListSubject* self)
	{
		return *(int*)((nint)self + 204);
	}

	public static unsafe void fts(TTList* self)
	{
		htk((CTLView*)((nint)self + 968));
	}

	public static unsafe void ftt(TTList* self)
	{
		htl((CTLView*)((nint)self + 968));
	}

	/// <summary>
	/// The int flag is converted to a bool for htm; note this view is at 972, not 968 as in fts and
	/// ftt.
	/// </summary>
	public static unsafe void ftu(TTList* self, int bRedraw)
	{
		htm((CTLView*)((nint)self + 972), bRedraw != 0);
	}

	public static unsafe void ftv(TTList* self, int bLockRedraw)
	{
	}

	public static unsafe bl* ftw(TTList* self)
	{
		return (bl*)*(int*)((nint)self + 1251);
	}

	public static unsafe void* ftx(TTList* self)
	{
		return null;
	}

	public static unsafe void fty(TTList* self)
	{
		fxr((CBTTimesToolTips*)((nint)self + 1654));
	}

	/// <summary>
	/// Runs its work at most once while the global ayc stays zero. It needs the int at 1920 to be
	/// zero, a license object, hlf returning 0 for its version info and a nonzero int at 20; only
	/// then does it call ctt with the window handle and clear ayc.
	/// </summary>
	public static unsafe void fuc(CTListCtrl* self)
	{
		if (*(int*)((nint)self + 1920) == 0 && ayc != 0)
		{
			TDemoAndLicense* license = (TDemoAndLicense*)*(int*)((nint)self + 364);
			if (license != null && hlf((CVersionInfo*)((nint)license + 16)) == 0 && *(int*)((nint)license + 20) != 0)
			{
				ctt(license, eca((TTList*)((nint)self + 8)));
				ayc = 0;
			}
		}
	}

	/// <summary>
	/// The pointer is moved back 4 bytes to the containing TTList before gky is called, and then
	/// the error code is passed on.
	/// </summary>
	public static unsafe void fuh(CTListCtrl* self, ushort err)
	{
		gky((TTList*)((nint)self - 4));
		TList_ThrowException(err);
	}

	/// <summary>
	/// A negative cached value means it has not been computed: fuk is called on the object 58 bytes
	/// before, and the field is read again. fuj does the same for offset 1842; a value that is
	/// still negative is returned as it is.
	/// </summary>
	public static unsafe int fui(CTListCtrl* self)
	{
		int value = *(int*)((nint)self + 1838);
		if (value < 0)
		{
			fuk((CTListCtrl*)((nint)self - 58));
			value = *(int*)((nint)self + 1838);
		}
		return value;
	}

	public static unsafe int fuj(CTListCtrl* self)
	{
		int value = *(int*)((nint)self + 1842);
		if (value < 0)
		{
			fuk((CTListCtrl*)((nint)self - 58));
			value = *(int*)((nint)self + 1842);
		}
		return value;
	}

	/// <summary>
	/// Passing a null rectangle invalidates the whole client area of the window.
	/// </summary>
	public static unsafe void ful(CTListCtrl* self)
	{
		fun((CTListCtrl*)((nint)self - 8), null, 1);
	}

	/// <summary>
	/// Does nothing when there is no window handle yet.
	/// </summary>
	public static unsafe void fun(CTListCtrl* self, tagRECT* lpRect, int bErase)
	{
		HWND__* hwnd = eca((TTList*)((nint)self + 8));
		if (hwnd != null)
		{
			InvalidateRect(hwnd, lpRect, 0);
		}
	}

	/// <summary>
	/// The source length is taken from cda and passed to fma together with the string.
	/// </summary>
	public static unsafe ATL.ap* flz(ATL.ap* self, ushort* pszSrc)
	{
		fma(self, pszSrc, cda(pszSrc));
		return self;
	}

	/// <summary>
	/// GetKeyState sets the high bit, which makes the short negative, while virtual key 16 (Shift)
	/// is held down.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsShiftPressed()
	{
		return GetKeyState(16) < 0;
	}

	public static unsafe int fur(TTList* self)
	{
		int result;
		switch (*(short*)((nint)self + 188))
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

	public static unsafe int fus(TTList* self)
	{
		int result;
		switch (*(short*)((nint)self + 188))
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
	/// Scroll code 8 (SB_ENDSCROLL) is sent only if the first step reports that it did something.
	/// </summary>
	public static unsafe void fuw(TTList* self, uint uSBCode)
	{
		if (fuv(self, uSBCode, 0u))
		{
			fuv(self, 8u, 0u);
		}
	}

	/// <summary>
	/// Runs at most lCount steps and stops early when fuy returns false. Example: lCount 3 makes
	/// three calls, then sends code 8. With lCount of 0 or less, or a failing first step, no steps
	/// run and no end code is sent.
	/// </summary>
	public static unsafe void fva(TTList* self, uint uSBCode, int lCount)
	{
		int initialCount = lCount;
		lCount--;
		if (0 < initialCount && fuy(self, uSBCode, 0u))
		{
			do
			{
				int remaining = lCount;
				lCount--;
				if (remaining <= 0)
				{
					break;
				}
			}
			while (fuy(self, uSBCode, 0u));
			fuy(self, 8u, 0u);
		}
	}

	/// <summary>
	/// Mode 0 means not capturing. Only the first call records the mode and, unless the mode is 2,
	/// takes mouse capture; later calls keep the existing mode. fvl runs on every call.
	/// </summary>
	public static unsafe void fvc(TTList* self, CPoint pt, int captureMode)
	{
		if (0 == *(int*)((nint)self + 1352))
		{
			if (captureMode != 2)
			{
				SetCapture(eca(self));
			}
			*(int*)((nint)self + 1352) = captureMode;
		}
		fvl(self, pt);
	}

	/// <summary>
	/// Modes other than 2 hold real mouse capture, which is released; mode 2 instead repaints the
	/// whole window with erase. The timer at 1433 is stopped and the mode reset to 0.
	/// </summary>
	public static unsafe void fvd(TTList* self)
	{
		int captureMode = *(int*)((nint)self + 1352);
		if (0 != captureMode)
		{
			if (captureMode != 2)
			{
				ReleaseCapture();
			}
			if (*(int*)((nint)self + 1352) == 2)
			{
				InvalidateRect(eca(self), null, 1);
			}
			fxw((CTimer*)((nint)self + 1433), eca(self));
			*(int*)((nint)self + 1352) = 0;
		}
	}

	/// <summary>
	/// Returns whether capture continues, and ends it otherwise. Mode 1 ends when the byte at 386
	/// is 0, mode 2 ends when fus is 0 and fur is nonzero, mode 0 is false and any other mode stays
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool fvf(TTList* self)
	{
		bool result = true;
		switch (*(int*)((nint)self + 1352))
		{
		case 0:
			result = false;
			break;
		case 1:
			if (*(byte*)((nint)self + 386) == 0)
			{
				fvd(self);
				result = false;
			}
			break;
		case 2:
			if (fus(self) == 0 && fur(self) != 0)
			{
				fvd(self);
				result = false;
			}
			break;
		}
		return result;
	}

	public static unsafe void fvm(CBTTimesToolTips* self)
	{
		ham((CBTToolTips*)self);
	}

	/// <summary>
	/// The shown flag at 101 is latched only while it is 0, so a true result stays set until fvp
	/// clears it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool fvo(CTListToolTips* self)
	{
		bool shown = har((CBTToolTips*)self);
		if (*(byte*)((nint)self + 101) == 0)
		{
			*(bool*)((nint)self + 101) = shown;
		}
		return shown;
	}

	/// <summary>
	/// When enabled by the int at 93, it returns false if the tip is already shown for the same id
	/// and an equal cell. In every other case it clears the shown flag, copies the view info into
	/// the copy at 102 and calls cfd, then returns true; when disabled it returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool fvp(CTListToolTips* self, CViewInfo* objViewInfo)
	{
		bool result = true;
		if (*(int*)((nint)self + 93) != 0)
		{
			if (*(byte*)((nint)self + 101) != 0)
			{
				if (*(int*)((nint)self + 106) == *(int*)((nint)objViewInfo + 4))
				{
					if (cgd((CCellID*)((nint)self + 110), (CCellID*)((nint)objViewInfo + 8)))
					{
						return false;
					}
				}
				*(sbyte*)((nint)self + 101) = 0;
			}
			CViewInfo* objViewInfo2 = (CViewInfo*)((nint)self + 102);
			hrd(objViewInfo2, objViewInfo);
			cfd((aj*)objViewInfo2, null);
		}
		return result;
	}

	public static unsafe void fvs(TTList* self)
	{
		fxr((CBTTimesToolTips*)((nint)self + 1280));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool fvv(CTListSubject* self, int CancelledBy)
	{
		return true;
	}

	public static unsafe void fvw(CTListSubject* self, int lBitMask)
	{
	}

	public static unsafe void fvw(CTListSubject* self, int lBitMask, int lProp)
	{
	}

	/// <summary>
	/// Returns 0 only when every nested condition holds: pure color at 134, a picture or style 11,
	/// zero ints at 126 and 194, and a license whose version check hlf is nonzero.
	/// </summary>
	public static unsafe int fwn(CTListSubject* self)
	{
		int result = 1;
		if (IsPureColor((uint)(*(int*)((nint)self + 134)), 0) != 0)
		{
			if (cbw((CPictureWrapperX*)((nint)self + 316)) != 0 || *(short*)((nint)self + 186) == 11)
			{
				if (*(int*)((nint)self + 126) == 0)
				{
					if (*(short*)((nint)self + 194) == 0)
					{
						int license = *(int*)((nint)self + 352);
						if (0 != license && hlf((CVersionInfo*)(license + 16)) != 0)
						{
							result = 0;
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 0 when there is no mark table at 62 or no mark for byMark; otherwise returns the int
	/// at offset 17 of the mark.
	/// </summary>
	public static unsafe int fwo(CTListSubject* self, byte byMark)
	{
		TMark* mark = null;
		uint marks = (uint)(*(int*)((nint)self + 62));
		if (0 != marks)
		{
			mark = egy(marks, byMark);
		}
		return (mark != null) ? *(int*)((nint)mark + 17) : 0;
	}

	public static unsafe CTLTreeItem* fwp(CTListSubject* self)
	{
		return (CTLTreeItem*)eep((CTListSubject*)((nint)self - 46));
	}

	public static unsafe int fws(CTListSubject* self)
	{
		return *(int*)((nint)self + 282);
	}

	/// <summary>
	/// Option bit 2 combined with flag 4 gives 0 lines and returns 0, and option bit 1 gives 1
	/// line. Otherwise the count stored at 50 is written out, and a stored -1 makes the result 0.
	/// </summary>
	public static unsafe int fwt(CTListSubject* self, uint* uLines, uint fFlags)
	{
		if ((fFlags & 4) > 0 && 0 < (*(int*)((nint)self + 336) & 2))
		{
			*(int*)uLines = 0;
			return 0;
		}
		if ((*(int*)((nint)self + 336) & 1) > 0)
		{
			*(int*)uLines = 1;
			return 1;
		}
		*(int*)uLines = *(int*)((nint)self + 50);
		return (*(int*)((nint)self + 50) != -1) ? 1 : 0;
	}

	/// <summary>
	/// Returns 1 when option bit 1 or 0x10 is set, when bit 2 is set together with flag 4, or when
	/// bit 4 is set together with flag 8.
	/// </summary>
	public static unsafe int fwu(CTListSubject* self, uint fFlags)
	{
		int options = *(int*)((nint)self + 336);
		if ((options & 1) > 0 || (options & 0x10) > 0
			|| ((options & 2) > 0 && (fFlags & 4) > 0)
			|| ((options & 4) != 0 && (fFlags & 8) > 0))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Setting the style it already has returns 0 with no changes. Style 10 first derives the
	/// highlight (174) and shadow (178) colors from the base color at 170, and then fwf stores the
	/// new value.
	/// </summary>
	public static unsafe ushort fww(CTListSubject* self, short Value, int bGenExcept)
	{
		CTListSubject* borderStyle = (CTListSubject*)((nint)self + 218);
		if (*(short*)borderStyle == Value)
		{
			return 0;
		}
		if (10 == Value)
		{
			*(int*)((nint)self + 174) = (int)Get3DHightliteColor((uint)(*(int*)((nint)self + 170)));
			*(int*)((nint)self + 178) = (int)Get3DShadowColor((uint)(*(int*)((nint)self + 170)));
		}
		return fwf(self, (short*)borderStyle, Value, 0, 11, 1, bGenExcept, 0);
	}

	/// <summary>
	/// Styles 5 to 8 replace the base color with system colors: 5 uses COLOR_BTNSHADOW, 6
	/// COLOR_BTNHIGHLIGHT, and 7 and 8 COLOR_BTNFACE.
	/// </summary>
	public static unsafe uint fwx(CTListSubject* self)
	{
		uint result = (uint)(*(int*)((nint)self + 170));
		switch (*(short*)((nint)self + 218))
		{
		case 5:
			result = GetSysColor(16);
			break;
		case 6:
			result = GetSysColor(20);
			break;
		case 7:
		case 8:
			result = GetSysColor(15);
			break;
		}
		return result;
	}

	/// <summary>
	/// By default returns the stored highlight with bit 0x2000000 added. Style 7 uses
	/// COLOR_BTNSHADOW, style 8 COLOR_BTNHIGHLIGHT, and styles 9 and 10 return the stored color
	/// without the added bit.
	/// </summary>
	public static unsafe uint fwz(CTListSubject* self)
	{
		uint color = (uint)(*(int*)((nint)self + 174));
		uint result = (color | 0x2000000u);
		switch (*(short*)((nint)self + 218))
		{
		case 7:
			result = GetSysColor(16);
			break;
		case 8:
			result = GetSysColor(20);
			break;
		case 9:
		case 10:
			result = color;
			break;
		}
		return result;
	}

	public unsafe static ushort fxa(CTListSubject* self, uint newColor)
	{
		return fwe(self, (uint*)((nint)self + 174), newColor, 3);
	}

	/// <summary>
	/// Mirrors fwz for the shadow color at 178, with system colors chosen for styles 5 to 8.
	/// </summary>
	public static unsafe uint fxb(CTListSubject* self)
	{
		uint color = (uint)(*(int*)((nint)self + 178));
		uint result = (color | 0x2000000u);
		switch (*(short*)((nint)self + 218))
		{
		case 5:
			result = GetSysColor(20);
			break;
		case 6:
		case 8:
			result = GetSysColor(16);
			break;
		case 7:
			result = GetSysColor(20);
			break;
		case 9:
		case 10:
			result = color;
			break;
		}
		return result;
	}

	public unsafe static ushort fxc(CTListSubject* self, uint newColor)
	{
		return fwe(self, (uint*)((nint)self + 178), newColor, 3);
	}

	public static unsafe int fxd(CTListSubject* self)
	{
		return *(short*)((nint)self + 220);
	}

	public static unsafe int fxe(CTListSubject* self)
	{
		return *(short*)((nint)self + 222);
	}

	public static unsafe int fxf(CTListSubject* self)
	{
		return *(int*)((nint)self + 180);
	}

	/// <summary>
	/// Stores the device's physical size in millimetres (HORZSIZE at 16, VERTSIZE at 8) next to its
	/// size in pixels (HORZRES at 20, VERTRES at 12).
	/// </summary>
	public static unsafe void fxj(CTransformCoordsEx* self, HDC__* hdc)
	{
		*(int*)((nint)self + 16) = GetDeviceCaps(hdc, 4);
		*(int*)((nint)self + 20) = GetDeviceCaps(hdc, 8);
		*(int*)((nint)self + 8) = GetDeviceCaps(hdc, 6);
		*(int*)((nint)self + 12) = GetDeviceCaps(hdc, 10);
	}

	public static unsafe void fxn(CBTTimesToolTips* self)
	{
		fxr(self);
		hao((CBTToolTips*)self);
	}

	/// <summary>
	/// The flag at 89 is set before both timers at 65 and 77 are stopped for the window stored at
	/// 4, and then haq runs.
	/// </summary>
	public static unsafe void fxr(CBTTimesToolTips* self)
	{
		*(int*)((nint)self + 89) = 1;
		fxw((CTimer*)((nint)self + 65), (HWND__*)*(int*)((nint)self + 4));
		fxw((CTimer*)((nint)self + 77), (HWND__*)*(int*)((nint)self + 4));
		haq((CBTToolTips*)self);
	}

	/// <summary>
	/// When no DC is given, one is obtained with GetDC for the window at offset 8, and the byte at
	/// 12 records that this object acquired it.
	/// </summary>
	public static unsafe void fxt(TTemporaryDC* self, HDC__* hdc)
	{
		*(int*)((nint)self + 4) = (int)hdc;
		*(sbyte*)((nint)self + 12) = 0;
		*(sbyte*)((nint)self + 13) = 0;
		if (hdc == null)
		{
			*(int*)((nint)self + 4) = (int)GetDC((HWND__*)*(int*)((nint)self + 8));
			*(sbyte*)((nint)self + 12) = 1;
		}
	}

	/// <summary>
	/// Stores the timer id and timeout and marks the timer as not running; fxv and fxw depend on
	/// that flag.
	/// </summary>
	[SpecialName]
	public unsafe static CTimer* fxu(CTimer* self, uint uIDTimer, uint uTimeOut)
	{
		*(int*)((nint)self + 4) = (int)uIDTimer;
		*(int*)((nint)self + 8) = (int)uTimeOut;
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The running flag prevents a second SetTimer; fxw likewise calls KillTimer only when the
	/// timer is running.
	/// </summary>
	public static unsafe void fxv(CTimer* self, HWND__* hWnd)
	{
		if (*(int*)self == 0)
		{
			*(int*)self = 1;
			SetTimer(hWnd, (uint)(*(int*)((nint)self + 4)), (uint)(*(int*)((nint)self + 8)), null);
		}
	}

	public static unsafe void fxw(CTimer* self, HWND__* hWnd)
	{
		if (*(int*)self != 0)
		{
			*(int*)self = 0;
			KillTimer(hWnd, (uint)(*(int*)((nint)self + 4)));
		}
	}

	/// <summary>
	/// For a VT_I2 variant the value is stored directly, and for VT_BOOL it is stored as -1 or 0.
	/// Any other type is cleared with hkg and becomes VT_I2.
	/// </summary>
	[SpecialName]
	public unsafe static void cvx(CVariant* self, short nSrc)
	{
		switch (*(ushort*)self)
		{
		case 2:
			*(short*)((nint)self + 8) = nSrc;
			break;
		case 11:
			*(short*)((nint)self + 8) = ((nSrc != 0) ? ((short)(-1)) : ((short)0));
			break;
		default:
			hkg(self);
			*(short*)self = 2;
			*(short*)((nint)self + 8) = nSrc;
			break;
		}
	}

	/// <summary>
	/// Any type other than VT_R4 is cleared with hkg first, and then the float is stored at offset
	/// 8.
	/// </summary>
	[SpecialName]
	public unsafe static void cvx(CVariant* self, float fltSrc)
	{
		if (*(ushort*)self != 4)
		{
			hkg(self);
			*(short*)self = 4;
		}
		*(float*)((nint)self + 8) = fltSrc;
	}

	public static unsafe void fxz(CTListCellDef* self)
	{
		*(int*)((nint)self + 58) = 0;
	}

	public static unsafe void fya(CTListCellDef* self, uint nNewValue, CAttribute* pAttribute)
	{
	}

	public static unsafe void fyc(CTListCellDef* self, CPictureX* pPicture, CAttribute* pAttribute)
	{
	}

	public static unsafe void fye(CTListCellDef* self, CFontX* pFont)
	{
	}

	/// <summary>
	/// For an item, it appends the optional inner cell definition and the cell definition, then a
	/// new 40-byte provider that holds the item's variant. Only that new provider is added with the
	/// flag true; the list and default providers are appended last. If hig throws, the allocation
	/// is freed and the exception rethrown.
	/// </summary>
	public static unsafe void fyl(TTList* self, CTreeItem* pTreeItem, CDataProvidersChain* dpChain, int bGetInnerCellDef)
	{
		int valueProvider = 0;
		TTListItemValue* itemValue = null;
		if (pTreeItem != null)
		{
			itemValue = (TTListItemValue*)hgp(pTreeItem);
			if (itemValue != null)
			{
				if (bGetInnerCellDef != 0)
				{
					int innerCellDef = gxc(itemValue, aub);
					csz(dpChain, (CDataProvider*)((innerCellDef == 0) ? 0 : (innerCellDef + 42)), false);
				}
				int cellDef = gxc(itemValue, avl);
				csz(dpChain, (CDataProvider*)((cellDef == 0) ? 0 : (cellDef + 42)), false);
			}
			int memory = @new(40u);
			try
			{
				if (memory != 0)
				{
					valueProvider = hig(memory, auc, 0);
				}
				else
				{
					valueProvider = 0;
				}
			}
			catch
			{
				delete(memory);
				throw;
			}
			hin(valueProvider, (CVariant*)((nint)pTreeItem + 20));
			csz(dpChain, (CDataProvider*)valueProvider, true);
		}
		int listProvider = *(int*)((nint)self + 62);
		csz(dpChain, (CDataProvider*)((listProvider == 0) ? 0 : (listProvider + 42)), false);
		int defaultProvider = *(int*)((nint)self + 1856);
		csz(dpChain, (CDataProvider*)((defaultProvider == 0) ? 0 : (defaultProvider + 42)), false);
	}

	/// <summary>
	/// Row 0 goes to fyn whatever the column, column 0 to fyp, and all other cells to fyo.
	/// </summary>
	public static unsafe void fym(TTList* self, CTListGrid* pGrid, int lRowIndex, int lColIndex, CDataProvidersChain* dpChain)
	{
		if (lRowIndex == 0)
		{
			fyn(self, pGrid, lColIndex, dpChain);
		}
		else if (lColIndex == 0)
		{
			fyp(self, pGrid, lRowIndex, dpChain);
		}
		else
		{
			fyo(self, pGrid, lRowIndex, lColIndex, dpChain);
		}
	}

	/// <summary>
	/// Each setter from fyq to fyx sets or clears only its own mask in the int at 112 and leaves
	/// the other bits unchanged.
	/// </summary>
	public static unsafe void fyq(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awl;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awl;
		}
	}

	public static unsafe void fyr(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awk;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awk;
		}
	}

	public static unsafe void fys(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awj;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awj;
		}
	}

	public static unsafe void fyt(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awi;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awi;
		}
	}

	public static unsafe void fyu(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awh;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awh;
		}
	}

	public static unsafe void fyv(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awg;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awg;
		}
	}

	public static unsafe void fyw(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awf;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awf;
		}
	}

	public static unsafe void fyx(CTreeCellData* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		if (bSet)
		{
			*(int*)((nint)self + 112) |= awe;
		}
		else
		{
			*(int*)((nint)self + 112) &= ~awe;
		}
	}
}
