/*
 * Helpers that work on native objects through raw pointers and fixed byte offsets rather than
 * managed fields. They find and remove entries in pointer collections, fill dialog controls with
 * text, and grow reference-counted ATL string buffers whose header sits 16 bytes before the
 * character data. They also manage chained 256-bit bit arrays, draw bitmaps and text through a
 * device context kept at offset 4 of a wrapper, and write BSTRs to streams. Many methods are thin
 * forwards or callbacks with a fixed result; those that allocate pair @new with delete and release
 * nested blocks recursively. Many methods do not check their pointer arguments, so callers must
 * pass valid objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


internal partial class Module1
{
	/// <summary>
	/// Removes the entry whose handle matches hDC; the index from dtb is passed to fcm only when a
	/// match was found, so an unknown handle leaves the list unchanged.
	/// </summary>
	internal static unsafe void dta(CAbortWindowList* a, HDC__* hDC)
	{
		int num = dtb(a, hDC);
		if (num != -1)
		{
			fcm((TCollection*)a, num);
		}
	}

	internal static unsafe int dtb(CAbortWindowList* a, HDC__* hDC)
	{
		int i;
		// The item count is read from offset 8 of the collection. The scan is linear and returns
		// the first match, so a duplicated handle finds only its earliest entry.
		for (i = 0; i < *(int*)((nint)a + 8); i++)
		{
			IntPtr* ptr = (IntPtr*)fci((TCollection*)a, i);
			CAbortWndPair* ptr2 = (CAbortWndPair*)ptr;
			// Null slots are skipped; the handle is compared with the first int of each pair.
			if (ptr2 != null && *(int*)ptr2 == (nint)hDC)
			{
				return i;
			}
		}
		// Not found, which includes an empty collection.
		return -1;
	}

	internal static unsafe void dtc(CAbortWindowList* a, void* pItem)
	{
		// Frees only the item; the collection passed as a is not touched.
		if (pItem != null)
		{
			delete(pItem);
		}
	}

	internal static unsafe int dte(CAboutDialog* a, HWND__* hParent)
	{
		return fet((CDialogX*)a, 100, hParent);
	}

	internal static unsafe int dtf(CAboutDialog* a)
	{
		// The dialog window handle is at offset 4. The strings at offsets 8 and 12 go into
		// controls 201 and 202, and a control that is missing is skipped rather than treated as an
		// error.
		HWND__* hWnd_ = GetDlgItem((HWND__*)*(int*)((nint)a + 4), 201);
		if (hWnd_ != null)
		{
			SetWindowTextW(hWnd_, (char*)*(int*)((nint)a + 8));
		}
		HWND__* hWnd_2 = GetDlgItem((HWND__*)*(int*)((nint)a + 4), 202);
		if (hWnd_2 != null)
		{
			SetWindowTextW(hWnd_2, (char*)*(int*)((nint)a + 12));
		}
		return 1;
	}

	internal static unsafe int dth(CNoLicenseDialog* a, HWND__* hParent)
	{
		return fet((CDialogX*)a, 200, hParent);
	}

	internal static unsafe int dti(CNoLicenseDialog* a)
	{
		// Same pattern as dtf, with one string at offset 8 placed in control 239.
		HWND__* hWnd_ = GetDlgItem((HWND__*)*(int*)((nint)a + 4), 239);
		if (hWnd_ != null)
		{
			SetWindowTextW(hWnd_, (char*)*(int*)((nint)a + 8));
		}
		return 1;
	}

	internal static unsafe void dtk(ATL.ar* a)
	{
		// The object holds a pointer to the characters; the ATL header lies 16 bytes before it and
		// is handed to dtz.
		dtz((ATL.CStringData*)(*(int*)a - 16));
	}

	internal static unsafe void dtm(ATL.at* a)
	{
		dtz((ATL.CStringData*)(*(int*)a - 16));
	}

	internal static unsafe ATL.at* dtn(ATL.at* a, char* pszSrc)
	{
		// dty gives 0 for a null source, so assigning null assigns an empty string.
		dto(a, pszSrc, dty(pszSrc));
		return a;
	}

	internal static unsafe char* dtr(ATL.at* a, int nMinBufferLength)
	{
		return dts(a, nMinBufferLength);
	}

	internal static unsafe char* dts(ATL.at* a, int nLength)
	{
		ATL.CStringData* ptr = (ATL.CStringData*)(*(int*)a - 16);
		// ATL keeps the allocated length at header offset 8 and the reference count at 12. The OR
		// is negative if either term is negative, meaning the buffer is shared or too small.
		// Example: refs 1, capacity 10, request 20 gives 0 | -10, so dtt runs; refs 2, capacity
		// 50, request 20 gives -1 | 30, which is still negative.
		if ((1 - *(int*)((nint)ptr + 12) | *(int*)((nint)ptr + 8) - nLength) < 0)
		{
			dtt(a, nLength);
		}
		// Read after dtt because reallocation can move the characters.
		return (char*)(*(int*)a);
	}

	internal static unsafe void dtt(ATL.at* a, int nLength)
	{
		ATL.CStringData* ptr = (ATL.CStringData*)(*(int*)a - 16);
		// The data length sits at header offset 4; the new size never drops below it, so existing
		// text is kept.
		int num = *(int*)((nint)ptr + 4);
		if (num > nLength)
		{
			nLength = num;
		}
		// A shared buffer is handed to dtu instead of being resized in place.
		if (*(int*)((nint)ptr + 12) > 1)
		{
			dtu(a, nLength);
			return;
		}
		int num2 = *(int*)((nint)ptr + 8);
		if (num2 < nLength)
		{
			// Growth doubles up to 1024 and then adds 1024, but never gives less than the request.
			// Example: capacity 100, need 150 gives 200; capacity 2000, need 2100 gives 3024; need
			// 5000 gives 5000.
			int num3 = num2;
			if (num3 > 1024)
			{
				num3 += 1024;
			}
			else
			{
				num3 <<= 1;
			}
			if (num3 < nLength)
			{
				num3 = nLength;
			}
			dtw(a, num3);
		}
	}

	internal static void dtv()
	{
		dua(-2147024882);
	}

	internal static unsafe int dty(char* psz)
	{
		// Null counts as length 0 instead of being passed to wcslen.
		return (psz == null) ? 0 : (int)wcslen(psz);
	}

	internal static unsafe char* dub(ATL.at* a)
	{
		// Returns the current character pointer as is; no buffer is ensured.
		return (char*)(*(int*)a);
	}

	internal static unsafe void* duc(CSortedFlexCollection* a, void* pItem)
	{
		return pItem;
	}

	internal static unsafe void due(CSortedFlexCollection* a)
	{
		fri((CFlexCollection*)a);
	}

	[SpecialName]
	internal static unsafe CVariant* duf(CVariant* a, CVariant* varSrc)
	{
		// The destination is initialized first so kst receives a variant in a defined state rather
		// than uninitialized memory.
		VariantInitX((tagVARIANT*)a);
		kst(a, (tagVARIANT*)a, (tagVARIANT*)varSrc);
		return a;
	}

	internal static unsafe CAttribute* dug()
	{
		return cgk;
	}

	internal static unsafe void duo(CDataProvider* a)
	{
	}

	internal static unsafe void dup(CDataProvider* a)
	{
	}

	internal static unsafe byte duv(CIndxBlock* a)
	{
		return *(byte*)((nint)a + 4);
	}

	internal static unsafe void duw(CIndxBlock* a, byte lLevel)
	{
	}

	internal static unsafe CArrInterface* dux(CIndxBlock* a)
	{
		return (CArrInterface*)a;
	}

	internal static unsafe byte duy(CIndxNBlock* a)
	{
		return *(byte*)((nint)a + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dvd(CIndxElement* a, int act)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dvk(CRangeKey2* a, int act)
	{
		// Calls dvn and then reports false whatever act is.
		dvn(a);
		return false;
	}

	/// <summary>
	/// Filter callback that accepts every item and ignores its arguments.
	/// </summary>
	internal static unsafe int dvv(CTreeVisitorFilter* a, CTreeItem* TreeItem)
	{
		return 1;
	}

	internal static unsafe int dvw(CTreeVisitorFilter* a, CTreeItem* TreeItem)
	{
		return 1;
	}

	internal static unsafe int dvy(CTreeVisitor* a, CTreeItem* rTreeItem)
	{
		return 1;
	}

	internal static unsafe int dvz(CTreeVisitor* a, CTree* b)
	{
		return 1;
	}

	internal static unsafe int dwa(CTreeVisitor* a, CTree* objTree, int lFrom, int lTo)
	{
		return 0;
	}

	internal static unsafe int dwb(CTreeVisitor* a)
	{
		return 0;
	}

	internal static unsafe int dwc(CTreeVisitor* a, int lNotificationCode)
	{
		return 0;
	}

	internal static unsafe int dwe(CTreeItem* a)
	{
		if (a != null)
		{
			// Tests bit 2 of the 16-bit flags at offset 52; a null item gives 0. Example: flags
			// 0x0004 give 1, flags 0x0003 give 0.
			return (int)(*(ushort*)((nint)a + 52) >> 2 & 1);
		}
		return 0;
	}

	internal static unsafe int dwf(CTreeItem* a)
	{
		// Inverse of dwe, so a null item yields 1.
		return (dwe(a) == 0) ? 1 : 0;
	}

	internal static unsafe void dwh(CSink* a)
	{
		kps((CUnknown*)a);
	}

	internal static unsafe int dwo(CGrid* a)
	{
		return *(int*)((nint)a + 76);
	}

	internal static unsafe int dwy(CBTGridRow* a)
	{
		return *(int*)((nint)a + 404);
	}

	/// <summary>
	/// Forwards to the release routine of the underlying wrapper type; the methods below follow the
	/// same pattern.
	/// </summary>
	internal static unsafe void dxa(bf* a)
	{
		ebp((co*)a);
	}

	internal static unsafe void dxb(bc* a)
	{
		ebs((cq*)a);
	}

	internal static unsafe void dxg(bg* a)
	{
		ebw((cr*)a);
	}

	internal static unsafe void dxh(bh* a)
	{
		eby((cs*)a);
	}

	internal static unsafe CTreeItem* dxk(CTListTreeVisitor* a)
	{
		return null;
	}

	internal static unsafe int dxl(CTListTreeVisitor* a)
	{
		return -1;
	}

	internal static unsafe void dxm(CTListTreeVisitor* a, int idxClosest)
	{
	}

	internal static unsafe int dxn(CTListTreeVisitor* a, CTree* objTree, int lFrom, int lTo)
	{
		return 1;
	}

	internal static unsafe CTListGrid* dxq(CTLTreeItem* a)
	{
		// The grid pointer is stored at offset 64; dxr only tests it for non-zero.
		return (CTListGrid*)*(int*)((nint)a + 64);
	}

	internal static unsafe int dxr(CTLTreeItem* a)
	{
		return (*(int*)((nint)a + 64) == 0) ? 0 : 1;
	}

	internal static unsafe void dxt(bd* a)
	{
		eca((cu*)a);
	}

	internal static unsafe int dxv(CCellID* a)
	{
		return *(int*)((nint)a + 12);
	}

	internal static unsafe int dyf(CRtfBoxProvider* a, _GUID* riid, void** ppv)
	{
		// Always returns the same failure code and never writes to ppv.
		return -2147467262;
	}

	internal static unsafe void dyl(bi* a)
	{
		ecf((de*)a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dyt(CTxtAndPicCell* a)
	{
		return true;
	}

	internal static unsafe void dza(CValueSink* a)
	{
		kps((CUnknown*)a);
	}

	internal static unsafe int dzh(CLevelFilter* a, CTreeItem* TreeItem)
	{
		// Passes items whose kix value is below the limit at offset 4. Example: with limit 2,
		// values 0 and 1 pass and 2 fails.
		return (kix(TreeItem) < *(int*)((nint)a + 4)) ? 1 : 0;
	}

	internal static unsafe int dzi(CExpLevelFilter* a, CTreeItem* rItem)
	{
		// The && skips dzh whenever dwe reports 0.
		return (dwe(rItem) != 0 && dzh((CLevelFilter*)a, rItem) != 0) ? 1 : 0;
	}

	internal static unsafe int dzk(CLevelVisitor* a)
	{
		return 1;
	}

	internal static unsafe void dzp(bb* a)
	{
		eco((ed*)a);
	}

	internal static unsafe void dzu(br* a)
	{
		ecq((eg*)a);
	}

	internal static unsafe void dzv(bs* a)
	{
		ecs((ei*)a);
	}

	internal static unsafe void dzx(CGridRowMetrics* a)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eao(CHCurResizer* a)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ear(CVCurResizer* a)
	{
		return true;
	}

	/// <summary>
	/// Zeroes four ints and the byte flag at offset 16; returns a for chaining.
	/// </summary>
	internal static unsafe CFocusLine* eat(CFocusLine* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		*(int*)((nint)a + 8 + 4) = 0;
		*(sbyte*)((nint)a + 16) = 0;
		return a;
	}

	internal static unsafe CTListGrid* eau(TTList* a)
	{
		// The grid pointer lives at offset 1944 of the list; eav only checks it for non-zero.
		return (CTListGrid*)*(int*)((nint)a + 1944);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eav(TTList* a)
	{
		return *(int*)((nint)a + 1944) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ebj(TTList* a, CTLTreeItem* pTreeItem, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bBackward)
	{
		bool result;
		// The search order depends on direction: backward tries ebg first, forward tries ebi
		// first. The second search runs only when the first returns false.
		if (bBackward)
		{
			result = ebg(a, pTreeItem, objCellID, bBackward);
			if (!result)
			{
				result = ebi(a, pTreeItem, objCellID, bBackward);
			}
		}
		else
		{
			result = ebi(a, pTreeItem, objCellID, false);
			if (!result)
			{
				result = ebg(a, pTreeItem, objCellID, false);
			}
		}
		return result;
	}

	[SpecialName]
	internal static unsafe ATL.ar* dtj(ATL.ar* a, ATL.ar* strSrc)
	{
		// Assignment is delegated to dtl, which makes a point at the source's string data.
		dtl((ATL.at*)a, (ATL.at*)strSrc);
		return a;
	}

	internal static unsafe bf* ebo(bf* a, CTreeItem* pif)
	{
		edh((co*)a, pif);
		return a;
	}

	internal static unsafe bc* ebq(bc* a, CTListGrid* pif)
	{
		ebr((cq*)a, pif);
		return a;
	}

	[SpecialName]
	internal static unsafe bc* ebq(bc* a, bc* si)
	{
		ebr((cq*)a, (cq*)si);
		return a;
	}

	internal static unsafe CTListGrid* ebt(cq* a)
	{
		return (CTListGrid*)*(int*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ebu(cq* a)
	{
		return *(int*)a != 0;
	}

	internal static unsafe bg* ebv(bg* a, CBTGridRow* pif)
	{
		edi((cr*)a, pif);
		return a;
	}

	internal static unsafe bh* ebx(bh* a, CBTGridCol* pif)
	{
		edj((cs*)a, pif);
		return a;
	}

	internal static unsafe bd* ebz(bd* a, CTLTreeItem* pif)
	{
		edk((cu*)a, pif);
		return a;
	}

	internal static unsafe void ecd(cw* a)
	{
		edl((ev*)a);
	}

	/// <summary>
	/// Orders by address, not by variant contents: it returns 1 when tKey1 is higher, 0 when equal,
	/// and ~0, which is -1, when lower.
	/// </summary>
	internal static unsafe int ech(dh* a, CVariant* tKey1, CVariant* tKey2)
	{
		int num;
		if ((nint)tKey1 > (nint)tKey2)
		{
			num = 1;
		}
		else
		{
			int num2 = 0;
			if ((nint)tKey1 != (nint)tKey2)
			{
				num2 = ~num2;
			}
			num = num2;
		}
		return num;
	}

	internal static unsafe CVariant* eci(dh* a, CEdObjComboItem* tData)
	{
		return (CVariant*)tData;
	}

	[SpecialName]
	internal static unsafe bo* ecl(bo* a, bo* si)
	{
		edm((dv*)a, (dv*)si);
		return a;
	}

	[SpecialName]
	internal static unsafe bb* ecn(bb* a, bb* si)
	{
		edn((ed*)a, (ed*)si);
		return a;
	}

	internal static unsafe br* ecp(br* a, CBTGridCell* pif)
	{
		edo((eg*)a, pif);
		return a;
	}

	internal static unsafe bs* ecr(bs* a, CBorderCellMetric* pif)
	{
		edq((ei*)a, pif);
		return a;
	}

	[SpecialName]
	internal static unsafe ATL.at* dtl(ATL.at* a, ATL.at* strSrc)
	{
		// Takes the source header, passes it to edu, and stores the returned header plus 16 as a's
		// character pointer.
		ATL.CStringData* ptr = (ATL.CStringData*)(*(int*)strSrc - 16);
		*(int*)a = (int)((nint)edu(ptr) + 16);
		return a;
	}

	/// <summary>
	/// Increments the counter at offset 12 and returns the new value.
	/// </summary>
	internal static unsafe uint edr(eu* a)
	{
		*(int*)((nint)a + 12) = *(int*)((nint)a + 12) + 1;
		return (uint)(*(int*)((nint)a + 12));
	}

	internal static unsafe void eeb(dh* a)
	{
		*(sbyte*)((nint)a + 48) = 0;
	}

	internal static unsafe void eec(dh* a, int i, int j)
	{
		// The dh part lies 44 bytes inside its CFlexCollection, so the pointer is moved back to
		// the container first. The item at j is written to slot i, and the value fru returns is
		// then written to slot j.
		dh* a2 = (dh*)((nint)a - 44);
		fru((CFlexCollection*)a2, j, fru((CFlexCollection*)a2, i, frt((CFlexCollection*)a2, j)));
	}

	internal static unsafe void* eed(dh* a, int i)
	{
		// Uses the same 44-byte step back to the container as eec.
		return frt((CFlexCollection*)((nint)a - 44), i);
	}

	internal static unsafe int efp(CDCX* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat, tagDRAWTEXTPARAMS* lpDTParams)
	{
		// The HDC sits at offset 4 of CDCX; the text calls below all pass it straight to GDI.
		return DrawTextExW((HDC__*)*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat, lpDTParams);
	}

	internal static unsafe int efq(CDCX* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat)
	{
		return DrawTextW((HDC__*)*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat);
	}

	internal static unsafe CSize* efr(CDCX* a, CSize* b, int x, int y, char* lpszString, int nCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
	{
		// TabbedTextOutW packs the width in the low word and the height in the high word. Each is
		// sign-extended through short. Example: 0x00100050 gives cx 80 and cy 16.
		uint num = (uint)TabbedTextOutW((HDC__*)*(int*)((nint)a + 4), x, y, lpszString, nCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
		*(int*)b = (short)num;
		*(int*)((nint)b + 4) = (short)(num >> 16);
		return b;
	}

	internal static unsafe int efs(CDCX* a, int x, int y, uint nOptions, tagRECT* lpRect, char* lpszString, uint nCount, int* lpDxWidths)
	{
		return ExtTextOutW((HDC__*)*(int*)((nint)a + 4), x, y, nOptions, lpRect, lpszString, nCount, lpDxWidths);
	}

	internal static unsafe int eft(CDCX* a, int x, int y, char* lpszString, int nCount)
	{
		return TextOutW((HDC__*)*(int*)((nint)a + 4), x, y, lpszString, nCount);
	}

	internal static unsafe CPoint* efu(CPoint* a, int initX, int initY)
	{
		*(int*)a = initX;
		*(int*)((nint)a + 4) = initY;
		return a;
	}

	internal static unsafe CRect* efv(CRect* a)
	{
		return a;
	}

	internal static unsafe void efx(bu* a)
	{
		egj((el*)a);
	}

	internal static unsafe WELRONEX.TList.IEventSinkMG efz(TTList* a)
	{
		// The sink is held at offset 1756 of the list as a GCHandle value.
		return egk((es*)((nint)a + 1756));
	}

	internal static unsafe int ega(TTList* a, CTreeItem* pTreeItem)
	{
		return iww(a, pTreeItem);
	}

	internal static unsafe CTListGrid* egi(bc* a)
	{
		return (CTListGrid*)*(int*)a;
	}

	[SpecialName]
	internal static unsafe bd* ebz(bd* a, bd* si)
	{
		edk((cu*)a, (cu*)si);
		return a;
	}

	internal static unsafe WELRONEX.TList.IEventSinkMG egk(es* a)
	{
		// The stored int is turned back into a GCHandle. Its Target is cast to the sink interface,
		// which throws if the target has another type.
		IntPtr value = new IntPtr(*(int*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (WELRONEX.TList.IEventSinkMG)gCHandle.Target;
	}

	internal static unsafe CAttribute* egm(CAttribute* a, char* lpszStr)
	{
		*(int*)a = (int)SafeStrDup(lpszStr, -1);
		return a;
	}

	internal static unsafe void egn(TStream* Stream, CAttribute* pAttribute)
	{
		// The value is written only when ify returns 2.
		if (ify(Stream, pAttribute) == 2)
		{
			ejf(Stream, *(int*)pAttribute);
		}
	}

	internal static unsafe CAttribute* egt(CAttributes* a, char* b)
	{
		// A null name returns null without a lookup.
		return (b == null) ? null : egu(a, b);
	}

	internal static unsafe int egw(CAttributes* a, void* pKey1, void* pKey2)
	{
		// Non-null keys compare without regard to case through lstrcmpiW. Null sorts first: both
		// null give ~-1, which is 0; only pKey1 null gives -1; only pKey2 null gives 1.
		if (pKey1 != null)
		{
			if (pKey2 != null)
			{
				return lstrcmpiW((char*)pKey1, (char*)pKey2);
			}
			return 1;
		}
		int num = -1;
		if ((nint)pKey2 == 0)
		{
			num = ~num;
		}
		return num;
	}

	internal static unsafe void* egx(CAttributes* a, void* pItem)
	{
		// The key is the pointer stored in the item's first field.
		return (pItem == null) ? null : (void*)*(int*)pItem;
	}

	internal static unsafe void _FreeAttributeItem(void* pItem)
	{
		if (pItem != null)
		{
			// The string in the first field must be freed before the item, because reading that
			// field after deleting the item would touch freed memory.
			delete((void*)*(int*)pItem);
			delete(pItem);
		}
	}

	internal static unsafe CTreeItem* egz(TTList* a, int nIndex)
	{
		return iwx(a, nIndex);
	}

	internal static unsafe int eha(TTList* a, int lSourceItem, int lTargetItem)
	{
		// A target of -1 gives 0, and a source of -1 with a valid target gives 1. Otherwise the
		// target item and each successive kiv result are checked with ehb until one matches.
		int num = 0;
		if (lTargetItem != -1)
		{
			if (lSourceItem == -1)
			{
				num = 1;
			}
			else
			{
				CTreeItem* pif;
				for (pif = iwx(a, lTargetItem); pif != null; pif = kiv(pif))
				{
					num = ehb(a, pif, lSourceItem);
					if (num != 0)
					{
						break;
					}
				}
			}
		}
		return num;
	}

	internal static unsafe int ehb(TTList* a, CTreeItem* pTargetItem, int lSourceIndex)
	{
		int num = 0;
		// A non-negative source is compared directly. Otherwise each index from ibj is checked,
		// negative ones are skipped, and the loop stops at the first match.
		if (lSourceIndex >= 0)
		{
			return (iwx(a, lSourceIndex) == pTargetItem) ? 1 : 0;
		}
		int num2 = ibk(a);
		for (int i = 0; i < num2; i++)
		{
			if (num != 0)
			{
				break;
			}
			int num3 = ibj(a, i);
			if (num3 >= 0)
			{
				num = ((iwx(a, num3) == pTargetItem) ? 1 : 0);
			}
		}
		return num;
	}

	/// <summary>
	/// Same selection logic as ehb, but it tests each candidate with jtk.
	/// </summary>
	internal static unsafe int ehc(TTList* a, int lSourceIndex)
	{
		if (lSourceIndex >= 0)
		{
			return (jtk(a, iwx(a, lSourceIndex)) == 0) ? 0 : 1;
		}
		int num = ibk(a);
		for (int i = 0; i < num; i++)
		{
			int num2 = ibj(a, i);
			if (num2 >= 0)
			{
				if (jtk(a, iwx(a, num2)) != 0)
				{
					return 1;
				}
			}
		}
		return 0;
	}

	internal static unsafe CBitArray* ehd(CBitArray* a)
	{
		// 32 bytes hold 256 bits; offset 32 holds the pointer to the next block, which starts at
		// zero.
		memset(a, 0, 32u);
		*(int*)((nint)a + 32) = 0;
		return a;
	}

	internal static unsafe void ehe(CBitArray* a)
	{
		// Frees every block after a, recursively; a itself stays allocated and its next field is
		// not reset.
		uint ptr;
		if ((ptr = (uint)(*(int*)((nint)a + 32))) != 0u)
		{
			CBitArray* ptr2 = (CBitArray*)ptr;
			ehe(ptr2);
			delete(ptr2);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ehf(CBitArray* a, int i)
	{
		// Bit i is in int i/32 at position i%32; example i=37 is word 1, bit 5. Only this block is
		// read, with no chaining.
		return (1 << i % 32 & *(int*)((nint)a + 4 * (i / 32))) != 0;
	}

	internal static unsafe void ehg(CBitArray* a, int i)
	{
		// Each block covers 256 bits, so i>>8 hops are taken, creating missing blocks, and i is
		// reduced to the local index. Example: i=600 takes 2 hops and sets local bit 88, which is
		// word 2, bit 24.
		if (i >= 256)
		{
			uint num = (uint)(i >> 8);
			i += (int)num * -256;
			do
			{
				if (*(int*)((nint)a + 32) == 0)
				{
					CBitArray* ptr = (CBitArray*)@new(36u);
					// flag stays false only if construction throws; in that case the raw block is
					// freed before the exception propagates.
					bool flag = false;
					CBitArray* value;
					try
					{
						if (ptr != null)
						{
							value = ehd(ptr);
						}
						else
						{
							value = null;
						}
						flag = true;
					}
					finally
					{
						if (!flag)
						{
							delete(ptr);
						}
					}
					*(int*)((nint)a + 32) = (int)value;
				}
				a = (CBitArray*)*(int*)((nint)a + 32);
				num -= 1u;
			}
			while (num > 0u);
		}
		int* ptr2 = (int*)((nint)a + 4 * (i / 32));
		*ptr2 = *ptr2 | 1 << i % 32;
	}

	internal static unsafe void ehh(CBitArray* a, CBitArray* BitArray)
	{
		// Copies the bits, frees a's old chain, and then deep-copies the source chain block by
		// block.
		memcpy(a, BitArray, 32u);
		uint ptr;
		if ((ptr = (uint)(*(int*)((nint)a + 32))) != 0u)
		{
			CBitArray* ptr2 = (CBitArray*)ptr;
			ehe(ptr2);
			delete(ptr2);
		}
		if (*(int*)((nint)BitArray + 32) != 0)
		{
			CBitArray* ptr3 = (CBitArray*)@new(36u);
			bool flag = false;
			CBitArray* value;
			try
			{
				if (ptr3 != null)
				{
					CBitArray* bitArray = (CBitArray*)*(int*)((nint)BitArray + 32);
					*(int*)((nint)ptr3 + 32) = 0;
					ehh(ptr3, bitArray);
					value = ptr3;
				}
				else
				{
					value = null;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete(ptr3);
				}
			}
			*(int*)((nint)a + 32) = (int)value;
			return;
		}
		*(int*)((nint)a + 32) = 0;
	}

	internal static unsafe int ehi(CBitArray* a)
	{
		// Capacity is 256 bits per block in the chain; two blocks report 512.
		int num = 256;
		CBitArray* ptr = a;
		while (*(int*)((nint)ptr + 32) != 0)
		{
			num += 256;
			ptr = (CBitArray*)*(int*)((nint)ptr + 32);
		}
		return num;
	}

	internal static unsafe TBitmap* ehj(TBitmap* a, HBITMAP__* b)
	{
		*(int*)a = (int)b;
		return a;
	}

	internal static unsafe void ehk(TBitmap* a)
	{
		uint ptr;
		if ((ptr = (uint)(*(int*)a)) != 0u)
		{
			DeleteObject((void*)ptr);
		}
	}

	internal static unsafe int ehl(TBitmap* a, HDC__* b, tagRECT* e, int i, CSize* j, HDC__* l)
	{
		// With no bitmap nothing is drawn and 0 is returned. An empty target rectangle returns 1
		// without drawing.
		if (*(int*)a == 0)
		{
			return 0;
		}
		int num = *(int*)((nint)e + 8) - *(int*)e;
		int num2 = *(int*)((nint)e + 12) - *(int*)((nint)e + 4);
		if (num == 0)
		{
			return 1;
		}
		if (num2 == 0)
		{
			return 1;
		}
		HDC__* hdc;
		// A caller-supplied memory DC is reused. Otherwise a compatible DC is created here and
		// deleted at the end.
		if (l != null)
		{
			hdc = l;
		}
		else
		{
			hdc = CreateCompatibleDC(b);
		}
		HBITMAP__* hBITMAP__ = (HBITMAP__*)SelectObject(hdc, (void*)*(int*)a);
		// When the source size j equals the target size, the bitmap is copied 1:1; otherwise it is
		// stretched. Example: rect (10,20,110,70) is 100x50, so j of 100x50 uses BitBlt.
		if (*(int*)j == num && *(int*)((nint)j + 4) == num2)
		{
			BitBlt(b, *(int*)e, *(int*)((nint)e + 4), num, num2, hdc, 0, 0, (uint)i);
		}
		else
		{
			int num3 = SetStretchBltMode(b, 3);
			StretchBlt(b, *(int*)e, *(int*)((nint)e + 4), num, num2, hdc, 0, 0, *(int*)j, *(int*)((nint)j + 4), (uint)i);
			// The previous stretch mode is restored so the caller's DC is left as it was found.
			SetStretchBltMode(b, num3);
		}
		// The old bitmap goes back into the DC before it can be deleted.
		SelectObject(hdc, (void*)hBITMAP__);
		if (hdc != null && l == null)
		{
			DeleteDC(hdc);
		}
		return 1;
	}

	internal static unsafe CSize* ehm(CSize* a, int initCX, int initCY)
	{
		*(int*)a = initCX;
		*(int*)((nint)a + 4) = initCY;
		return a;
	}

	internal static unsafe CBackgroundChain* ehq(CBackgroundChain* a, CBackground* pBackground)
	{
		if (pBackground != null)
		{
			// Up to 5 background pointers are kept from offset 8 on; null or extra entries are
			// ignored.
			int num = *(int*)((nint)a + 4);
			if (num < 5)
			{
				*(int*)(num * 4 + (nint)a + 8) = (int)pBackground;
				*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 1;
			}
		}
		return a;
	}

	internal static unsafe int ehr(CRect* a)
	{
		return IsRectEmpty((tagRECT*)a);
	}

	internal static unsafe void ehu(CFastBitmapBackground* a)
	{
		hwn((CResizableBitmap*)((nint)a + 24));
	}

	internal static unsafe CRect* efv(CRect* a, int l, int t, int r, int b)
	{
		*(int*)a = l;
		*(int*)((nint)a + 4) = t;
		*(int*)((nint)a + 8) = r;
		*(int*)((nint)a + 12) = b;
		return a;
	}

	internal static unsafe CSize* ehx(CRect* a, CSize* b)
	{
		*(int*)b = *(int*)((nint)a + 8) - *(int*)a;
		*(int*)((nint)b + 4) = *(int*)((nint)a + 12) - *(int*)((nint)a + 4);
		return b;
	}

	internal static unsafe void ehz(CSelectFont* a)
	{
		// Puts back the object saved at offset 0 by eia into the DC whose wrapper is at offset 4.
		SelectObject(eim((CDCX*)*(int*)((nint)a + 4)), (void*)*(int*)a);
	}

	internal static unsafe CSelectFont* eia(CSelectFont* a, CDCX* dc, HFONT__* hFont)
	{
		*(int*)((nint)a + 4) = (int)dc;
		*(int*)a = (int)SelectObject(eim(dc), (void*)hFont);
		return a;
	}

	internal static unsafe int eig(CLicenseBackground* a)
	{
		return 1;
	}

	internal static unsafe void eii(ATL.ar* a, char* pszFormat, sbyte* args)
	{
		// A null format is reported through dua; _vscwprintf then measures the output, and dts
		// provides a buffer for that many characters.
		if (pszFormat == null)
		{
			dua(-2147024809);
		}
		int num = _vscwprintf(pszFormat, args);
		vswprintf_s(dts((ATL.at*)a, num), (uint)(num + 1), pszFormat, args);
		// dtq records the formatted length after vswprintf_s has written the text.
		dtq((ATL.at*)a, num);
	}

	internal static unsafe void eij(CRect* a, int x, int y)
	{
		OffsetRect((tagRECT*)a, x, y);
	}

	internal static unsafe int eik(CRect* a)
	{
		return *(int*)((nint)a + 12) - *(int*)((nint)a + 4);
	}

	internal static unsafe int eil(CRect* a)
	{
		return *(int*)((nint)a + 8) - *(int*)a;
	}

	internal static unsafe HDC__* eim(CDCX* a)
	{
		return (a == null) ? null : (HDC__*)*(int*)((nint)a + 4);
	}

	internal static unsafe int eio(CClipper* a)
	{
		return IsRectEmpty((tagRECT*)((nint)a + 4));
	}

	internal static unsafe int eip(CViewportClipper* a)
	{
		return IsRectEmpty((tagRECT*)((nint)a + 4)) == 0 ? 1 : 0;
	}

	internal static unsafe int eiq(CSmartHDC* a)
	{
		return *(int*)((nint)a + 16);
	}

	internal static unsafe void eiw(CPictureBackground* a, CSmartHDC* shdc, CRect* rect)
	{
		// When the flag at offset 16 is set, eiv is used with the value at offset 20; otherwise
		// eiu is called with fixed arguments.
		if (*(int*)((nint)shdc + 16) != 0)
		{
			eiv(*(int*)((nint)a + 16), ejb((CDCX*)shdc), rect, 0, *(int*)((nint)shdc + 20));
			return;
		}
		eiu(*(int*)((nint)a + 16), ejb((CDCX*)shdc), rect, 13369376, 0, 1);
	}

	internal static unsafe void eiw(CPictureBackground* a, CSmartHDC* shdc, CPoint* pt)
	{
		if (*(int*)((nint)shdc + 16) != 0)
		{
			eiv(*(int*)((nint)a + 16), ejb((CDCX*)shdc), pt, 0, *(int*)((nint)shdc + 20));
			return;
		}
		eiu(*(int*)((nint)a + 16), ejb((CDCX*)shdc), pt, 13369376, 0, 1);
	}

	/// <summary>
	/// The alignment index is split into a 3x3 grid using 1-based positions; example 5 gives
	/// horizontal 2 and vertical 3.
	/// </summary>
	internal static unsafe void eiz(CPictureBackground* a, int alignBackPic, int* ralignHor, int* ralignVer)
	{
		*ralignHor = alignBackPic / 3 + 1;
		*ralignVer = alignBackPic % 3 + 1;
	}

	internal static unsafe void eja(CRect* a, int x1, int y1, int x2, int y2)
	{
		SetRect((tagRECT*)a, x1, y1, x2, y2);
	}

	internal static unsafe HDC__* ejb(CDCX* a)
	{
		return (a == null) ? null : (HDC__*)*(int*)((nint)a + 4);
	}

	internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	internal static unsafe void ejf(TStream* a, int b)
	{
		// The underlying stream pointer sits at offset 4 of TStream.
		eje((int)*(IntPtr**)((nint)a + 4), b);
	}

	internal static unsafe void ejg(TStream* a, void* b, uint e)
	{
		gqy(*(void**)((nint)a + 4), b, e);
	}

	internal static unsafe void ejh(TStream* a, uint* b)
	{
		ejd((int)*(IntPtr**)((nint)a + 4), (int*)b);
	}

	internal static unsafe void eji(CBstr* a)
	{
		ejj(a);
	}

	internal static unsafe void ejj(CBstr* a)
	{
		uint ptr;
		// The pointer is zeroed after freeing, so a second call does nothing.
		if ((ptr = (uint)(*(int*)a)) != 0u)
		{
			SysFreeString((char*)ptr);
			*(int*)a = 0;
		}
	}

	internal static unsafe void ejm(CBstr* a, char* b)
	{
		// Any old string is freed first. A null source leaves the pointer at zero, an empty source
		// gets a zero-length BSTR rather than null, and a failed allocation throws.
		ejj(a);
		if (b != null)
		{
			int num = (int)wcslen(b);
			if (num <= 0)
			{
				char* ptr = SysAllocStringLen(null, 0u);
				*(int*)a = (int)ptr;
				if (ptr == null)
				{
					System_OutOfMemoryException();
				}
				return;
			}
			char* ptr2 = SysAllocStringLen(b, (uint)num);
			*(int*)a = (int)ptr2;
			if (ptr2 == null)
			{
				System_OutOfMemoryException();
			}
		}
	}

	internal static unsafe CBstr* ejn(CBstr* a, string pSrcStrMG)
	{
		*(int*)a = (int)fdc(pSrcStrMG);
		return a;
	}

	internal static unsafe void egn(TStream* stream, CBstr* cbstrSrc)
	{
		// Writes the byte length first and then the bytes; a length of 0 writes no data block.
		uint num = SysStringByteLen((char*)*(int*)cbstrSrc);
		eje((int)*(IntPtr**)((nint)stream + 4), (int)num);
		if (num != 0u)
		{
			gqz(*(void**)((nint)stream + 4), (void*)*(int*)cbstrSrc, num);
		}
	}

	internal static unsafe ATL.ar* ejo(ATL.ar* a, ATL.ar* strSrc)
	{
		// Same assignment as dtj, without the operator marking.
		dtl((ATL.at*)a, (ATL.at*)strSrc);
		return a;
	}
}
