internal partial class Module1
{
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool klg(CTListCtrl* self, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
	{
		// The handler pointer is read from offset 1756 of the control; a zero value means no
		// handler is attached, and the draw request is declined.
		uint handler = (uint)(*(int*)((nint)self + 1756));
		// Only control id 100 is forwarded to kkj. Any other id returns false even when a handler
		// exists, so the caller can carry on with its own drawing.
		if (handler != 0u && nIDCtl == 100)
		{
			kkj(handler, lpDrawItemStruct, 100u);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true only when a handler is stored at offset 1756 and kkq reports a nonzero result
	/// for the two message arguments. Without a handler, kkq is never called.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool klh(CTListCtrl* self, uint wParam, int lParam)
	{
		uint handler = (uint)(*(int*)((nint)self + 1756));
		bool result = handler != 0 && kkq(handler, wParam, lParam) != 0;
		return result;
	}

	/// <summary>
	/// Acts only when the notification's first field matches the window handle stored at offset 8.
	/// It then moves that window to the x and y kept at offsets 32 and 36. Width and height come
	/// from the rectangle that starts 12 bytes into the notification: right minus left and bottom
	/// minus top. For example, left 10 and right 110 give a width of 100.
	/// </summary>
	internal static unsafe int kli(dn* self, tagNMHDR* pNMHDR)
	{
		if (pNMHDR != null)
		{
			uint hwnd = (uint)(*(int*)((nint)self + 8));
			if (*(int*)pNMHDR == (int)hwnd)
			{
				// The final argument 1 asks MoveWindow to repaint after the move.
				MoveWindow(hwnd, *(int*)((nint)self + 32), *(int*)((nint)self + 36), *(int*)((nint)pNMHDR + 12 + 8) - *(int*)((nint)pNMHDR + 12), *(int*)((nint)pNMHDR + 12 + 12) - *(int*)((nint)pNMHDR + 12 + 4), 1);
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// The background is drawn by lwv on the view embedded at offset 1072 only when bDrawBackground
	/// is nonzero. The page rectangle is passed as both of lwv's rectangle arguments.
	/// </summary>
	internal static unsafe void kll(TTList* self, CSmartHDC* shdc, CRect* rcPage, int bDrawBackground)
	{
		if (bDrawBackground != 0)
		{
			lwv((CTLView*)((nint)self + 1072), shdc, rcPage, rcPage);
		}
	}

	internal static unsafe void klp(mw* self)
	{
		kmi((na*)self);
	}

	internal static unsafe void kls(mx* self)
	{
		kmg((mz*)self);
	}

	internal static unsafe void klu(TTList* self, HDC__* hDC, CRect* rcPage)
	{
	}

	internal static unsafe void klw(my* self)
	{
		kmk((nb*)self);
	}

	/// <summary>
	/// A null psz raises the fixed error code through eee before any comparison. Otherwise the
	/// stored string pointer is compared with psz by _wcsicmp, which ignores case and returns a
	/// negative, zero or positive order.
	/// </summary>
	internal static unsafe int kmb(ATL.ba* self, char* psz)
	{
		if (psz == null)
		{
			eee(-2147467259);
		}
		return _wcsicmp(*(int*)self, psz);
	}

	/// <summary>
	/// Runs kml on the string and then passes the result to kmm.
	/// </summary>
	internal static unsafe ATL.ba* kmd(ATL.ba* self)
	{
		return kmm(kml(self));
	}

	/// <summary>
	/// kme, kmf, kmh and both kmj overloads forward to the matching base-type routine and return
	/// self, so calls can be chained.
	/// </summary>
	internal static unsafe mx* kme(mx* self, CItemGridColCaption* pif)
	{
		kmn((mz*)self, pif);
		return self;
	}

	internal static unsafe mx* kmf(mx* self, CItemGridColCaption* pif)
	{
		kmo((mz*)self, pif);
		return self;
	}

	internal static unsafe mw* kmh(mw* self, CTreeGridColCaption* pif)
	{
		kmp((na*)self, pif);
		return self;
	}

	internal static unsafe my* kmj(my* self, CSampleCell* pif)
	{
		kmr((nb*)self, pif);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe my* kmj(my* self, my* si)
	{
		kmr((nb*)self, (nb*)si);
		return self;
	}

	/// <summary>
	/// Scans the wide string once and keeps trailingStart at the first character of the current run
	/// of whitespace. Any non-space character resets it to null, so after the loop it marks only a
	/// run that reaches the end. For "ab  ", trailingStart ends at index 2, and length 2 is passed
	/// to eea and then edv. An empty string or one without trailing whitespace is returned
	/// untouched.
	/// </summary>
	internal static unsafe ATL.ba* kml(ATL.ba* self)
	{
		char* cursor = (char*)*(int*)self;
		char* trailingStart = null;
		ushort current;
		if ((current = *(ushort*)cursor) != 0)
		{
			do
			{
				char ch = (char)current;
				if (iswspace(ch) != 0)
				{
					if (trailingStart == null)
					{
						trailingStart = cursor;
					}
				}
				else
				{
					trailingStart = null;
				}
				cursor = (char*)((nint)cursor + 2);
			}
			while ((current = *(ushort*)cursor) != 0);
			if (trailingStart != null)
			{
				// The byte distance is halved because each wide character is 2 bytes.
				int length = (int)(((nint)trailingStart - *(int*)self) >> 1);
				eea((ATL.bb*)self, length);
				edv((ATL.bb*)self, length);
			}
		}
		return self;
	}

	/// <summary>
	/// The string header sits 16 bytes before the character data. When the header field at offset
	/// 12 is greater than 1, edw is called with the length stored at offset 4 before the pointer is
	/// returned. After that step, the buffer that is returned is the one the string holds once edw
	/// has run.
	/// </summary>
	internal static unsafe char* eeb(ATL.bb* self)
	{
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
		if ((byte)((*(int*)((nint)data + 12) > 1) ? 1 : 0) != 0)
		{
			edw(self, *(int*)((nint)data + 4));
		}
		return (char*)*(int*)self;
	}

	/// <summary>
	/// Returns the negation of faz for the two cell ids.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kmv(CCellID* self, CCellID* rObj)
	{
		return (byte)((!faz(self, rObj)) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// kmx and kmy both read the short at offset 190. kmx is 1 for values 1 and 3, and kmy is 1 for
	/// values 2 and 3. A value of 3 therefore satisfies both, and 0 or any other value satisfies
	/// neither.
	/// </summary>
	internal static unsafe int kmx(TTList* self)
	{
		return *(short*)((nint)self + 190) switch
		{
			3 => 1, 
			1 => 1, 
			_ => 0, 
		};
	}

	internal static unsafe int kmy(TTList* self)
	{
		return *(short*)((nint)self + 190) switch
		{
			3 => 1, 
			2 => 1, 
			_ => 0, 
		};
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kna(TTList* self)
	{
		return kmz((CTLView*)((nint)self + 1072));
	}

	/// <summary>
	/// knb and knc cache system metrics in the static fields dfs and dfq. They must run before any
	/// code that reads those fields.
	/// </summary>
	internal static void knb()
	{
		dfs = GetSystemMetrics(3);
	}

	internal static void knc()
	{
		dfq = GetSystemMetrics(2);
	}

	/// <summary>
	/// Sends uSBCode through kne, and only if that call reports success sends a follow-up with code
	/// 8.
	/// </summary>
	internal static unsafe void knf(TTList* self, uint uSBCode)
	{
		if (kne(self, uSBCode, 0u))
		{
			kne(self, 8u, 0u);
		}
	}

	/// <summary>
	/// Calls knh with uSBCode at most lCount times and stops at the first failure. For lCount 3,
	/// the first call is made before the loop, and the loop makes calls while previous is 2 and
	/// then 1, so there are three in total. The closing call with code 8 is made only when the
	/// first call succeeded. A count of zero or less makes no calls at all.
	/// </summary>
	internal static unsafe void knj(TTList* self, uint uSBCode, int lCount)
	{
		int total = lCount;
		int remaining = lCount - 1;
		if (0 < total && knh(self, uSBCode, 0u))
		{
			int previous;
			do
			{
				previous = remaining;
				remaining = remaining - 1;
			}
			while (previous > 0 && knh(self, uSBCode, 0u));
			knh(self, 8u, 0u);
		}
	}

	/// <summary>
	/// The int at offset 1496 holds the current capture mode, and 0 means none. A new mode is
	/// recorded only when none is active, and mouse capture is taken for every mode except 2. knv
	/// is called with the point whether or not capture was started.
	/// </summary>
	internal static unsafe void knl(TTList* self, CPoint pt, int e)
	{
		int captureActive = ((0 != *(int*)((nint)self + 1496)) ? 1 : 0);
		if ((byte)captureActive == 0)
		{
			if (e != 2)
			{
				SetCapture(hid(self));
			}
			*(int*)((nint)self + 1496) = e;
		}
		knv(self, pt);
	}

	/// <summary>
	/// Undoes knl. Mouse capture is released only for modes other than 2, because mode 2 never took
	/// it. Mode 2 instead invalidates the whole window with erasing. The timer at offset 1580 is
	/// then handled by jcb, and the mode is reset to 0 so a later knl can start again.
	/// </summary>
	internal static unsafe void knm(TTList* self)
	{
		int captureMode = *(int*)((nint)self + 1496);
		int captureActive = ((0 != captureMode) ? 1 : 0);
		if ((byte)captureActive != 0)
		{
			if (captureMode != 2)
			{
				ReleaseCapture();
			}
			if (*(int*)((nint)self + 1496) == 2)
			{
				InvalidateRect(hid(self), 0, 1);
			}
			jcb((CTimer*)((nint)self + 1580), hid(self));
			*(int*)((nint)self + 1496) = 0;
		}
	}

	/// <summary>
	/// Reports whether the current capture should go on. Mode 0 is false, and modes other than 1
	/// and 2 are always true. Mode 1 lasts only while the byte at offset 416 is set. Mode 2 lasts
	/// only while kmy or kmx is nonzero. When a condition fails, knm ends the capture before false
	/// is returned.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kno(TTList* self)
	{
		int captureMode = *(int*)((nint)self + 1496);
		switch (captureMode)
		{
		case 0:
			return false;
		default:
			return true;
		case 1:
			if (*(byte*)((nint)self + 416) == 0)
			{
				knm(self);
				return false;
			}
			return true;
		case 2:
			if (kmy(self) == 0 && kmx(self) == 0)
			{
				knm(self);
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A null item gives 20245. An item whose tree has a nonzero flag at offset 128 gives 20119,
	/// and any other item gives 0.
	/// </summary>
	internal static unsafe ushort knw(TTList* self, CTreeItem* pTreeItem)
	{
		if (pTreeItem != null)
		{
			CTLTree* tree = (CTLTree*)ghv(pTreeItem);
			if (tree != null && *(int*)((nint)tree + 128) != 0)
			{
				return 20119;
			}
			return 0;
		}
		return 20245;
	}

	/// <summary>
	/// Packs the two flags into the int at offset 56. Fixed width adds 2 and fixed height adds 1,
	/// so width only gives 2 and both give 3.
	/// </summary>
	internal static unsafe void kob(CMeasureData* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFixedWidth, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFixedHeight)
	{
		if (bFixedWidth)
		{
			*(int*)((nint)self + 56) = bFixedHeight ? 3 : 2;
		}
		else
		{
			*(int*)((nint)self + 56) = bFixedHeight ? 1 : 0;
		}
	}

	/// <summary>
	/// koc and kod expose and set the rectangle embedded at offset 12. kod fills all four sides
	/// through SetRect.
	/// </summary>
	internal static unsafe CRect* koc(CBTToolTips* self)
	{
		return (CRect*)((nint)self + 12);
	}

	internal static unsafe void kod(CBTToolTips* self, int iLeft, int iTop, int iRight, int iBottom)
	{
		SetRect((tagRECT*)((nint)self + 12), iLeft, iTop, iRight, iBottom);
	}

	/// <summary>
	/// kof, kog and koh each report one of the flag bytes at offsets 72, 73 and 74.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kof(CTLShowTooltip* self)
	{
		return *(byte*)((nint)self + 72) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kog(CTLShowTooltip* self)
	{
		return *(byte*)((nint)self + 73) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool koh(CTLShowTooltip* self)
	{
		return *(byte*)((nint)self + 74) != 0;
	}

	/// <summary>
	/// The byte at offset 108 only ever moves from false to true here. Once a call to lag has
	/// returned true, later false results leave the stored flag set.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool koj(CTListToolTips* self)
	{
		bool shown = lag((CBTToolTips*)self);
		if (*(byte*)((nint)self + 108) == 0)
		{
			*(bool*)((nint)self + 108) = shown;
		}
		return shown;
	}

	/// <summary>
	/// When the field at offset 96 is zero, nothing is stored and true is returned. Otherwise, if
	/// the flag at offset 108 is set and the stored view info matches the new one, false is
	/// returned with nothing changed. A match needs the int at stored offset 116 to equal the int
	/// at new offset 4 and the two cell ids to satisfy faz. On any mismatch the flag is cleared,
	/// the new info is copied to offset 112 by luh, and ezn is called on the copy.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kok(CTListToolTips* self, CViewInfo* objViewInfo)
	{
		if (*(int*)((nint)self + 96) != 0)
		{
			if (*(byte*)((nint)self + 108) != 0)
			{
				if (*(int*)((nint)self + 116) == *(int*)((nint)objViewInfo + 4) && faz((CCellID*)((nint)self + 120), (CCellID*)((nint)objViewInfo + 8)))
				{
					return false;
				}
				*(sbyte*)((nint)self + 108) = 0;
			}
			CViewInfo* pObjViewInfo = (CViewInfo*)((nint)self + 112);
			luh(pObjViewInfo, objViewInfo);
			ezn((dp*)pObjViewInfo, 0);
		}
		return true;
	}

	internal static unsafe void koo(nc* self)
	{
		hir((bm*)self);
	}

	internal static unsafe void kop(CDevalidOnSTTExit* self)
	{
		hir((bm*)self);
	}

	/// <summary>
	/// Forwards to lku on the tooltip object embedded at offset 1400.
	/// </summary>
	internal static unsafe void koq(TTList* self)
	{
		lku((CBTTimesToolTips*)((nint)self + 1400));
	}

	/// <summary>
	/// kos and kow read the pointer stored in the holder's first field. kot and koz test it for
	/// nonzero, and koy tests it for zero.
	/// </summary>
	internal static unsafe CTltpDProviderAbs* kos(co* self)
	{
		return (CTltpDProviderAbs*)*(int*)self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kot(co* self)
	{
		int isSet = ((*(int*)self != 0) ? 1 : 0);
		return (byte)isSet != 0;
	}

	internal static unsafe CGetTltpData* kow(hn* self)
	{
		return (CGetTltpData*)*(int*)self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool koy(hn* self)
	{
		return (byte)((*(int*)self == 0) ? 1u : 0u) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool koz(hn* self)
	{
		int isSet = ((*(int*)self != 0) ? 1 : 0);
		return (byte)isSet != 0;
	}

	/// <summary>
	/// kpg through kpn read, and kpq through kpx write, the fields at offsets 12 to 40 in steps of
	/// 4. The first three fields are unsigned and the rest are signed. kpo and kpp assign the text
	/// at offset 4 and the picture at offset 8 through their own routines.
	/// </summary>
	internal static unsafe uint kpg(CTooltipData* self)
	{
		return (uint)(*(int*)((nint)self + 12));
	}

	internal static unsafe uint kph(CTooltipData* self)
	{
		return (uint)(*(int*)((nint)self + 16));
	}

	internal static unsafe uint kpi(CTooltipData* self)
	{
		return (uint)(*(int*)((nint)self + 20));
	}

	internal static unsafe int kpj(CTooltipData* self)
	{
		return *(int*)((nint)self + 24);
	}

	internal static unsafe int kpk(CTooltipData* self)
	{
		return *(int*)((nint)self + 28);
	}

	internal static unsafe int kpl(CTooltipData* self)
	{
		return *(int*)((nint)self + 32);
	}

	internal static unsafe int kpm(CTooltipData* self)
	{
		return *(int*)((nint)self + 36);
	}

	internal static unsafe int kpn(CTooltipData* self)
	{
		return *(int*)((nint)self + 40);
	}

	internal static unsafe void kpo(CTooltipData* self, ATL.ba* strText)
	{
		edr((ATL.bb*)((nint)self + 4), (ATL.bb*)strText);
	}

	internal static unsafe void kpp(CTooltipData* self, CPictureWrapperX* pic)
	{
		ibi((CPictureWrapperX*)((nint)self + 8), pic);
	}

	internal static unsafe void kpq(CTooltipData* self, uint clr)
	{
		*(int*)((nint)self + 12) = (int)clr;
	}

	internal static unsafe void kpr(CTooltipData* self, uint clr)
	{
		*(int*)((nint)self + 16) = (int)clr;
	}

	internal static unsafe void kps(CTooltipData* self, uint clr)
	{
		*(int*)((nint)self + 20) = (int)clr;
	}

	internal static unsafe void kpt(CTooltipData* self, int eValue)
	{
		*(int*)((nint)self + 24) = eValue;
	}

	internal static unsafe void kpu(CTooltipData* self, int eValue)
	{
		*(int*)((nint)self + 28) = eValue;
	}

	internal static unsafe void kpv(CTooltipData* self, int eValue)
	{
		*(int*)((nint)self + 32) = eValue;
	}

	internal static unsafe void kpw(CTooltipData* self, int eValue)
	{
		*(int*)((nint)self + 36) = eValue;
	}

	internal static unsafe void kpx(CTooltipData* self, int eValue)
	{
		*(int*)((nint)self + 40) = eValue;
	}

	internal static unsafe uint kqe(CTltpDProviderAbs* self)
	{
		return llb((CUnk*)self);
	}

	internal static unsafe uint kqf(CTltpDProviderAbs* self)
	{
		return llc((CUnk*)self);
	}

	/// <summary>
	/// Creates the tooltip data only when the holder at offset 8 is empty, so repeated calls keep
	/// the first object. The 52-byte block is freed if kpb throws, and the exception is rethrown.
	/// If allocation returns null, fpo receives null.
	/// </summary>
	internal static unsafe void kqt(CTltpDProxy* self)
	{
		CTltpDProxy* dataHolder = (CTltpDProxy*)((nint)self + 8);
		if ((byte)((*(int*)dataHolder == 0) ? 1u : 0u) != 0)
		{
			CTooltipData* memory = (CTooltipData*)@new(52u);
			CTooltipData* data;
			try
			{
				data = ((memory != null) ? kpb(memory, 0) : null);
			}
			catch
			{
				delete((void*)memory);
				throw;
			}
			fpo((cv*)dataHolder, data);
		}
	}

	internal static unsafe void kta(CTltpDValProvider* self)
	{
		lne(*(int*)((nint)self + 16) + 56);
	}

	internal static unsafe uint ktj(CITooltipData* self)
	{
		// Increments the counter at offset 8 and returns the new value. For example, a count of 2
		// becomes 3 and 3 is returned.
		uint newCount = (uint)(*(int*)((nint)self + 8) + 1);
		uint result = newCount;
		*(int*)((nint)self + 8) = (int)newCount;
		return result;
	}

	internal static unsafe CITooltipData* ktl(CITooltipData* self)
	{
		return self;
	}

	/// <summary>
	/// Writes a flag saying whether the pointer at offset 12 is set, and serializes that object
	/// through kpy only when it is. A reader can then tell from the flag whether data follows. The
	/// method returns true in every case.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kto(CITooltipData* self, TStream* stream)
	{
		int hasData = ((*(int*)((nint)self + 12) != 0) ? 1 : 0);
		etv(*(int*)((nint)stream + 4), hasData);
		if (1 == hasData)
		{
			kpy(*(int*)((nint)self + 12), stream);
		}
		return true;
	}

	/// <summary>
	/// ktr and ktt index the item collection embedded at offset 44 directly.
	/// </summary>
	internal static unsafe CTreeItem* ktr(CTree* self, int nIndex)
	{
		return (CTreeItem*)gev((CFlexCollection*)((nint)self + 44), nIndex);
	}

	/// <summary>
	/// The int at offset 128 is the tree's virtual-mode flag, and many methods below branch on it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool kts(CTLTree* self)
	{
		int isVirtual = ((*(int*)((nint)self + 128) != 0) ? 1 : 0);
		return (byte)isVirtual != 0;
	}

	internal static unsafe CTLTreeItem* ktt(CTLTree* self, int hiIndex)
	{
		return (CTLTreeItem*)gev((CFlexCollection*)((nint)self + 44), hiIndex);
	}

	/// <summary>
	/// Returns false only when ipk and ghz are both 0 and the int at offset 4 is at most 1. A value
	/// of 2 at offset 4 is enough to return true. ktv applies the same test without the offset-4
	/// condition.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ktu(CTLTreeItem* self)
	{
		int keep = ((ipk((CTreeItem*)self) == 0 && ghz(self) == 0 && *(int*)((nint)self + 4) <= 1) ? 0 : 1);
		return (byte)keep != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ktv(CTLTreeItem* self)
	{
		int keep = ((ipk((CTreeItem*)self) == 0 && ghz(self) == 0) ? 0 : 1);
		return (byte)keep != 0;
	}

	/// <summary>
	/// In virtual mode, the count comes from offset 132 instead of the collection count at offset
	/// 60.
	/// </summary>
	internal static unsafe int kua(CTLTree* self)
	{
		if (*(int*)((nint)self + 128) != 0)
		{
			return *(int*)((nint)self + 132);
		}
		return *(int*)((nint)self + 60);
	}

	/// <summary>
	/// Virtual trees resolve the index through kuf, and others read the collection at offset 44.
	/// </summary>
	internal static unsafe CTreeItem* kue(CTLTree* self, int lIndex)
	{
		CTLTreeItem* result = ((*(int*)((nint)self + 128) != 0) ? kuf(self, lIndex) : ((CTLTreeItem*)gev((CFlexCollection*)((nint)self + 44), lIndex)));
		return (CTreeItem*)result;
	}

	/// <summary>
	/// Visits indices from count minus 1 down to 0 and calls geu with the index and 1 for each item
	/// that ktu rejects. Because the walk runs downward, only indices not yet visited are lower
	/// than the one being handled. An empty collection starts at -1 and skips the loop.
	/// </summary>
	internal static unsafe void kug(CTLTree* self)
	{
		int index = *(int*)((nint)self + 60) - 1;
		if (index >= 0)
		{
			CFlexCollection* items = (CFlexCollection*)((nint)self + 44);
			do
			{
				if (!ktu((CTLTreeItem*)gev(items, index)))
				{
					geu(items, index, 1);
				}
				index--;
			}
			while (index >= 0);
		}
	}

	/// <summary>
	/// In virtual mode the byte at offset 92 is set, and lch is not called.
	/// </summary>
	internal static unsafe void kum(CTLTree* self)
	{
		if (*(int*)((nint)self + 128) != 0)
		{
			*(sbyte*)((nint)self + 92) = 1;
		}
		else
		{
			lch((CTree*)self);
		}
	}

	/// <summary>
	/// In virtual mode, all three overloads set the index to -1 and return 20004 without searching.
	/// Otherwise they defer to the matching kzl overload.
	/// </summary>
	internal static unsafe ushort kun(CTLTree* self, int* nIndex, CTreeItem* pTreeItem)
	{
		if (*(int*)((nint)self + 128) != 0)
		{
			*nIndex = -1;
			return 20004;
		}
		return kzl((CTree*)self, nIndex, pTreeItem);
	}

	internal static unsafe ushort kun(CTLTree* self, int* nIndex, char* pszKey, ushort uOpts)
	{
		if (*(int*)((nint)self + 128) != 0)
		{
			*nIndex = -1;
			return 20004;
		}
		return kzl((CTree*)self, nIndex, pszKey, uOpts);
	}

	internal static unsafe ushort kun(CTLTree* self, int* nIndex, CVariant* vKey, ushort uOpts)
	{
		if (*(int*)((nint)self + 128) != 0)
		{
			*nIndex = -1;
			return 20004;
		}
		return kzl((CTree*)self, nIndex, vKey, uOpts);
	}

	/// <summary>
	/// The value is ignored in virtual mode.
	/// </summary>
	internal static unsafe void kuo(CTLTree* self, int value)
	{
		if (*(int*)((nint)self + 128) == 0)
		{
			lbo((CTree*)self, value);
		}
	}

	/// <summary>
	/// Orders the two keys by address alone. Equal pointers give 0, a higher key1 gives 1, and a
	/// lower key1 gives -1.
	/// </summary>
	internal static unsafe int kup(CTLTree* self, void* key1, void* key2)
	{
		if ((nint)key1 == (nint)key2)
		{
			return 0;
		}
		int order = 1;
		if ((nint)key1 <= (nint)key2)
		{
			order = -order;
		}
		return order;
	}

	/// <summary>
	/// Does nothing when the stored flag already equals bVirtual. The check compares integers
	/// exactly, so 2 counts as a change from 1. Otherwise lbm runs first, then the virtualizer at
	/// offset 124, if any, is attached with med or detached with mee. The byte at offset 92 is set
	/// to match, the new flag is stored, and kuu is called with 0.
	/// </summary>
	internal static unsafe void kur(CTLTree* self, int bVirtual)
	{
		if (*(int*)((nint)self + 128) != bVirtual)
		{
			lbm((CTree*)self);
			if (bVirtual != 0)
			{
				uint virtualizer = (uint)(*(int*)((nint)self + 124));
				if (virtualizer != 0)
				{
					med(virtualizer, (CTree*)self);
				}
				*(sbyte*)((nint)self + 92) = 1;
			}
			else
			{
				uint virtualizer = (uint)(*(int*)((nint)self + 124));
				if (virtualizer != 0)
				{
					mee(virtualizer, (CTree*)self);
				}
				*(sbyte*)((nint)self + 92) = 0;
			}
			*(int*)((nint)self + 128) = bVirtual;
			kuu(self, 0);
		}
	}

	/// <summary>
	/// The virtualizer is stored before the mode changes. A switch into virtual mode then attaches
	/// the new virtualizer rather than the old one.
	/// </summary>
	internal static unsafe void kur(CTLTree* self, CVirtualizer* pVirtualizer, int bVirtual)
	{
		kus(self, pVirtualizer);
		kur(self, bVirtual);
	}

	/// <summary>
	/// Assigning the same pointer again returns at once. The virtualizer at offset 124 is only
	/// attached or detached while virtual mode is on. The old one is detached with mee before it is
	/// replaced, and the new non-null one is attached with med.
	/// </summary>
	internal static unsafe void kus(CTLTree* self, CVirtualizer* pVirtualizer)
	{
		uint current = (uint)(*(int*)((nint)self + 124));
		if ((int)current == (nint)pVirtualizer)
		{
			return;
		}
		if (*(int*)((nint)self + 128) != 0 && current != 0)
		{
			mee(current, (CTree*)self);
		}
		*(int*)((nint)self + 124) = (int)pVirtualizer;
		if (*(int*)((nint)self + 128) != 0)
		{
			if (pVirtualizer != null)
			{
				med((uint)pVirtualizer, (CTree*)self);
			}
		}
	}

	/// <summary>
	/// After lck runs on the source tree, the source's virtual flag is copied. In virtual mode, its
	/// count at offset 132 is also applied through kut.
	/// </summary>
	internal static unsafe void kuz(CTLTree* self, CTree* pTree)
	{
		lck((CTree*)self, pTree);
		if (pTree != null)
		{
			kur(self, *(int*)((nint)pTree + 128));
			if (*(int*)((nint)self + 128) != 0)
			{
				kut(self, *(int*)((nint)pTree + 132));
			}
		}
	}

	/// <summary>
	/// Actions 0 and 2 give a true flag for kvf. kvf is consulted only when the field at offset
	/// 2088 is nonzero, and otherwise kvh receives 0.
	/// </summary>
	internal static unsafe void kvg(CTListCtrl* self, TMedia* Media, CTreeBuffer* rTreeBuffer, int Action)
	{
		bool actionFlag = (byte)(Action switch
		{
			0 => 1, 
			2 => 1, 
			_ => 0, 
		}) != 0;
		int bufferValue = (*(int*)((nint)self + 2088) != 0) ? kvf(self, rTreeBuffer, actionFlag) : 0;
		kvh(self, Media, rTreeBuffer, Action, bufferValue);
	}

	/// <summary>
	/// Frees only when the data pointer does not point at the inline buffer at offset 4.
	/// </summary>
	internal static unsafe void kvl(ATL.ng* self)
	{
		if (!((nint)(*(int*)self) == (nint)self + 4))
		{
			kvo(self);
		}
	}

	/// <summary>
	/// The element count and 2, the size of a wide character, go to kvr, and kvn receives its
	/// result as the byte count.
	/// </summary>
	internal static unsafe char* kvm(ATL.ng* self, uint nElements)
	{
		return kvn(self, kvr(nElements, 2u));
	}

	/// <summary>
	/// Requests of up to 10 bytes use the inline buffer at offset 4, and larger ones are allocated
	/// by kvp. For example, 8 bytes stay inline, while 12 bytes go to the heap.
	/// </summary>
	internal static unsafe char* kvn(ATL.ng* self, uint nBytes)
	{
		if (nBytes > 10)
		{
			kvp(self, nBytes);
		}
		else
		{
			*(int*)self = (int)((nint)self + 4);
		}
		return (char*)*(int*)self;
	}

	internal static unsafe void kvo(ATL.ng* self)
	{
		free(*(int*)self);
	}

	/// <summary>
	/// A failed allocation raises the fixed error code through eee.
	/// </summary>
	internal static unsafe void kvp(ATL.ng* self, uint nBytes)
	{
		char* buffer = (char*)malloc(nBytes);
		if (buffer == null)
		{
			eee(-2147024882);
		}
		*(int*)self = (int)buffer;
	}

	/// <summary>
	/// Multiplies in 64 bits so that overflow can be detected. For 3000 times 2, 6000 is stored and
	/// 0 is returned. For 65536 times 65536, the product 4294967296 exceeds uint.MaxValue, so the
	/// error code is returned and *piResult is left untouched.
	/// </summary>
	internal static unsafe int kvq(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > uint.MaxValue)
		{
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Writes ch into nLength wide characters starting at psz and adds no terminator. A length of
	/// zero or less writes nothing.
	/// </summary>
	internal static unsafe void kvs([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char ch, int nLength, char* psz)
	{
		int index = 0;
		if (0 < nLength)
		{
			do
			{
				*(char*)(index * 2 + (nint)psz) = ch;
				index++;
			}
			while (index < nLength);
		}
	}

	/// <summary>
	/// Shifts the pointer by 4 while keeping null as null.
	/// </summary>
	internal static unsafe CValuesSink* kvt(TTListItemValue* self)
	{
		nint result = ((self != null) ? ((nint)self + 4) : 0);
		return (CValuesSink*)result;
	}

	/// <summary>
	/// Clearing the cached item at offset 56 makes the next kwc call rebuild it through kwa.
	/// </summary>
	internal static unsafe void kvy(TTListItemValue* self)
	{
		itg((CSinkHolder*)((nint)self + 44));
		itf((CSinkHolder*)((nint)self + 48), 0);
		*(int*)((nint)self + 56) = 0;
	}

	internal static unsafe CValues* kwb(TTListItemValue* self)
	{
		return (CValues*)*(int*)((nint)self + 52);
	}

	/// <summary>
	/// The item is computed lazily and is fetched by kwa only while the cache at offset 56 is
	/// empty.
	/// </summary>
	internal static unsafe CTreeItem* kwc(TTListItemValue* self)
	{
		if (*(int*)((nint)self + 56) == 0)
		{
			kwa(self);
		}
		return (CTreeItem*)*(int*)((nint)self + 56);
	}

	/// <summary>
	/// Nothing is written when no values object is stored at offset 52.
	/// </summary>
	internal static unsafe void kwd(TTListItemValue* self, TStream* Stream)
	{
		uint values = (uint)(*(int*)((nint)self + 52));
		if (values != 0)
		{
			eqw(Stream, values);
		}
	}

	/// <summary>
	/// When no value exists for the attribute, the result depends only on the variant type in the
	/// first field of vCompare. Type 0 gives 0, and any other type gives ~0, which is -1. Otherwise
	/// the comparison is done by loa after the mask clears bit 0x10000000 from lFlags.
	/// </summary>
	internal static unsafe int kwf(TTListItemValue* self, CVariant* vCompare, int lFlags, CAttribute* pAttribute)
	{
		CValue* value = kwh(self, pAttribute);
		if (value == null)
		{
			int result = 0;
			if (*(ushort*)vCompare != 0)
			{
				result = ~result;
			}
			return result;
		}
		return loa((CVariant*)((nint)value + 56), vCompare, lFlags & -268435457);
	}

	internal static unsafe CValue* kwg(TTListItemValue* self, CAttribute* pValueAttr)
	{
		return lmo(*(int*)((nint)self + 52), pValueAttr);
	}

	/// <summary>
	/// Returns null when either the values object at offset 52 or the attribute is missing, so lmu
	/// is never called with either one absent.
	/// </summary>
	internal static unsafe CValue* kwh(TTListItemValue* self, CAttribute* pValueAttr)
	{
		CValue* result;
		uint values = (uint)(*(int*)((nint)self + 52));
		if (values != 0 && pValueAttr != null)
		{
			result = lmu(values, pValueAttr);
		}
		else
		{
			result = null;
		}
		return result;
	}

	/// <summary>
	/// The cell definition pointer is read from offset 48 of the value found by kwh.
	/// </summary>
	internal static unsafe CCellDef* kwj(TTListItemValue* self, CAttribute* pAttribute)
	{
		CCellDef* cellDef = null;
		CValue* value = kwh(self, pAttribute);
		if (value != null)
		{
			cellDef = (CCellDef*)*(int*)((nint)value + 48);
		}
		return cellDef;
	}

	/// <summary>
	/// Looks up the cell definition under attribute cog and reports 1 only if it holds a value for
	/// pValueAttr.
	/// </summary>
	internal static unsafe int kwk(TTListItemValue* self, CAttribute* pValueAttr)
	{
		CCellDef* cellDef = kwj(self, cog);
		if (cellDef != null)
		{
			return (lmu((CValues*)cellDef, pValueAttr) != null) ? 1 : 0;
		}
		return 0;
	}

	/// <summary>
	/// Returns the variant 56 bytes into the value that kwg finds for attribute cok.
	/// </summary>
	internal static unsafe CVariant* kwl(TTListItemValue* self)
	{
		return (CVariant*)((nint)kwg(self, cok) + 56);
	}

	/// <summary>
	/// Returns null unless both the cell definition under cog and its value under cnd exist.
	/// </summary>
	internal static unsafe char* kwn(TTListItemValue* self)
	{
		CValue* value;
		CCellDef* cellDef;
		char* text = null;
		if ((cellDef = kwj(self, cog)) != null && (value = lmu((CValues*)cellDef, cnd)) != null)
		{
			text = hkg((CVariant*)((nint)value + 56));
		}
		return text;
	}

	internal static unsafe void kwt(TTListItemValue* self)
	{
	}

	internal static unsafe int kwv(CWithoutChildrenFilter* self, CTreeItem* TreeItem)
	{
		return 0;
	}

	/// <summary>
	/// Reads the short at offset 212 and treats 1 and 3 as set.
	/// </summary>
	internal static unsafe int kwx(CTListSubject* self)
	{
		return *(short*)((nint)self + 212) switch
		{
			1 => 1, 
			3 => 1, 
			_ => 0, 
		};
	}

	internal static unsafe int kwy(TTList* self)
	{
		CTreeItem* pTreeItem = (CTreeItem*)ioc((CTLView*)((nint)self + 1072));
		return jrp(self, pTreeItem);
	}

	/// <summary>
	/// A null item gives 20245. Expanding returns kxg's result, which uses the int at offset 120.
	/// Collapsing returns 0.
	/// </summary>
	internal static unsafe ushort kxf(TTList* self, CTreeItem* pTreeItem, int bExpand)
	{
		if (pTreeItem == null)
		{
			return 20245;
		}
		ushort result = 0;
		if (bExpand != 0)
		{
			result = kxg(self, pTreeItem, *(int*)((nint)self + 120));
		}
		else if (kxi(self, pTreeItem) == 0)
		{
			return 0;
		}
		return result;
	}

	internal static unsafe void kxh(nh* self)
	{
		kys((ni*)self);
	}

	/// <summary>
	/// lxc is called only when the parent exists and ipk reports 1. In addition, either the low
	/// four bits of the int at offset 88 must be clear or the int at offset 116 of the list must be
	/// nonzero.
	/// </summary>
	internal static unsafe void kyl(TTList* self, CTreeItem* pNewTreeItemParent)
	{
		if (pNewTreeItemParent != null && ipk(pNewTreeItemParent) == 1 && ((*(int*)((nint)pNewTreeItemParent + 88) & 0xF) == 0 || *(int*)((nint)self + 116) != 0))
		{
			lxc((CTLView*)((nint)self + 1072), (CTLTreeItem*)pNewTreeItemParent);
		}
	}

	/// <summary>
	/// Both outputs start at -1 and stay there unless every condition holds. The field at offset 60
	/// must be zero, ipk and egj must be nonzero, the parent index must be at least 0 and the child
	/// count must be nonzero. With the parent at index 5 and 3 children, the range is 6 to 8.
	/// </summary>
	internal static unsafe void kyn(TTList* self, CTreeItem* pParentItem, int* lFrom, int* lTo)
	{
		*lTo = -1;
		*lFrom = -1;
		if ((byte)((*(int*)((nint)self + 60) == 0) ? 1u : 0u) != 0 && ipk(pParentItem) != 0 && egj(pParentItem) != 0)
		{
			int parentIndex = jrp(self, pParentItem);
			if (parentIndex >= 0)
			{
				int childCount = ioe(self, ghm(pParentItem));
				if (childCount != 0)
				{
					int firstChild = parentIndex + 1;
					*lFrom = firstChild;
					*lTo = childCount + firstChild - 1;
				}
			}
		}
	}

	/// <summary>
	/// The flag at offset 16 makes this step run once, however many times it is called.
	/// </summary>
	internal static unsafe void kyp(CRebuildTree* self)
	{
		if (*(int*)((nint)self + 16) == 0)
		{
			jrm(*(int*)self, 0);
			*(int*)((nint)self + 16) = 1;
		}
	}

	/// <summary>
	/// kyp runs first. lbx is called on the tree at offset 4 only when the field at offset 12 is
	/// set. jzw is then called in every case.
	/// </summary>
	internal static unsafe void kyq(CRebuildTree* self)
	{
		kyp(self);
		if (*(int*)((nint)self + 12) != 0)
		{
			int tree = *(int*)((nint)self + 4);
			if (tree != 0)
			{
				lbx(tree);
			}
		}
		jzw(*(int*)self + 4, true);
	}

	internal static unsafe nh* kyr(nh* self, CTree* pif)
	{
		kyt((ni*)self, pif);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nh* kyr(nh* self, nh* si)
	{
		kyt((ni*)self, (ni*)si);
		return self;
	}

	/// <summary>
	/// Reads offset 132 of the object returned by ghm, or gives 0 when ghm returns null.
	/// </summary>
	internal static unsafe int kyv(CTLTreeItem* self)
	{
		int result;
		if (ghm((CTreeItem*)self) != null)
		{
			result = *(int*)((nint)ghm((CTreeItem*)self) + 132);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// With no item, the list's tree flag at offset 128 is returned instead of the item's ghz
	/// value.
	/// </summary>
	internal static unsafe int kyx(TTList* self, CTreeItem* pTreeItem)
	{
		int result = ((pTreeItem != null) ? ghz((CTLTreeItem*)pTreeItem) : (*(int*)((nint)kal((CTListSubject*)((nint)self + 4)) + 128)));
		return result;
	}

	/// <summary>
	/// With an item, the count is returned only if ghz is nonzero. Without an item, the tree's
	/// offset-132 count is returned only in virtual mode. Every other case gives 0.
	/// </summary>
	internal static unsafe int kyz(TTList* self, CTreeItem* pTreeItem)
	{
		if (pTreeItem != null)
		{
			return (ghz((CTLTreeItem*)pTreeItem) != 0) ? kyv((CTLTreeItem*)pTreeItem) : 0;
		}
		CTLTree* tree = (CTLTree*)kal((CTListSubject*)((nint)self + 4));
		if (tree != null && *(int*)((nint)tree + 128) != 0)
		{
			return *(int*)((nint)tree + 132);
		}
		return 0;
	}

	/// <summary>
	/// In virtual mode, the item is first passed to kud. The return value is 0 only when the item
	/// is the one stored at offset 8, and 1 otherwise.
	/// </summary>
	internal static unsafe int kzc(CRefreshFixedItemsVisitor* self, CTreeItem* TreeItem)
	{
		CTLTree* tree = (CTLTree*)ghv(TreeItem);
		if (*(int*)((nint)tree + 128) != 0)
		{
			kud(tree, (CTLTreeItem*)TreeItem);
		}
		int result = (((nint)TreeItem != (nint)(uint)(*(int*)((nint)self + 8))) ? 1 : 0);
		return result;
	}

	internal static unsafe int kzd(CRefreshFixedItemsVisitor* self, CTree* Tree, int lFrom, int lTo)
	{
		return 1;
	}
}
