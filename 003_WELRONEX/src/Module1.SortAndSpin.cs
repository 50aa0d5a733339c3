/*
 * Helpers that work on native structures by reading and writing fields at fixed byte offsets, with
 * pointers held as 32-bit ints. They cover selection bookkeeping, bit-for-bit translation of
 * selection, sort and find flag words, and sort options made of a primary key plus lazily created
 * numbered sub-keys that can be written to a stream. They also wrap an edit box and an up-down
 * spin control by sending Win32 messages, and duplicate or convert strings into buffers from lod.
 * Small lock, size-limit and device-context helpers complete the set.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ATL;

internal unsafe partial class Module1
{
	internal static unsafe void iav(TTList* pThis, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
	{
		// The cell id produced by epm is written into the field at offset 1596, and the
		// multi-action flag is stored beside it at offset 1628.
		epp((CCellID*)((nint)pThis + 1596), epm(objCellID), 1);
		*(bool*)((nint)pThis + 1628) = bMultiAct;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ibe(TTList* pThis, CTLTreeItem* pTreeItem)
	{
		return hzn((CTreeItem*)pTreeItem, *(int*)((nint)pThis + 372));
	}

	internal static unsafe void ibm(TTList* pThis, CTreeItem* pParentItem, [MarshalAs(UnmanagedType.U1)] bool bSel)
	{
		// Both checks must pass before anything changes: dwe must report non-zero for the item and
		// liv must accept it. ibn runs only after jir, and only when hzm reports non-zero for the
		// same item.
		if (dwe(pParentItem) != 0 && liv(pThis, (CTLTreeItem*)pParentItem))
		{
			jir((CTLTreeItem*)pParentItem, bSel);
			if (hzm(pParentItem) != 0)
			{
				ibn(pThis, pParentItem, bSel);
			}
		}
	}

	internal static unsafe void ibo(TTList* pThis, CPoint* pt, ushort fwKeys)
	{
		// Read as Win32 MK_ flags, fwKeys must have bit 1 (left button) set and bit 8 (Control)
		// clear. The three fields at offsets 412, 124 and 1128 must also be in the states tested
		// here before jsz is called.
		if (*(byte*)((nint)pThis + 412) != 0 && (ushort)(fwKeys & 1) != 0 && (ushort)(fwKeys & 8) == 0 && *(int*)((nint)pThis + 124) == 0 && *(byte*)((nint)pThis + 1128) == 0)
		{
			jsz(pThis, *pt, 1);
		}
	}

	internal static unsafe void ibt(CTListGrid* pThis, CTLTreeItem* pTLTreeItem)
	{
		// gid is also the call icf makes on a stale selection, and here it is applied to both
		// index collections at offsets 240 and 256.
		gck((CGridSelection*)((nint)pThis + 168), pTLTreeItem);
		gid((CIndxCollection*)((nint)pThis + 240));
		gid((CIndxCollection*)((nint)pThis + 256));
	}

	internal static unsafe void ibz(TTList* pThis, CGrid* pGrid, CTreeItem* pGridItem)
	{
		// Either argument may be null and is then skipped, so callers can pass whatever they hold.
		if (pGrid != null)
		{
			hya((CTListGrid*)pGrid);
		}
		if (pGridItem != null)
		{
			iby(pThis, (CTLTreeItem*)pGridItem);
		}
	}

	internal static unsafe void ibz(TTList* pThis, CTLTreeItem* pTLTreeItem)
	{
		// The item keeps its grid as a 32-bit value at offset 64; the overload above tolerates a
		// null grid and a null item.
		ibz(pThis, (CGrid*)(*(int*)((nint)pTLTreeItem + 64)), (CTreeItem*)pTLTreeItem);
		CTListGrid* pGrid = jit(pTLTreeItem);
		if (pGrid != null)
		{
			ibt(pGrid, pTLTreeItem);
		}
	}

	internal static int Convert_InerSelOpts_To_ExtSelOpts(int lInnerSelOpts)
	{
		// Moves inner bit 17 to bit 0, bit 16 to bit 1 and bit 19 to bit 2; for example 0x80000
		// gives 4. All other bits are dropped, and the function below is its exact inverse.
		return (lInnerSelOpts >> 17) & 1 | (((lInnerSelOpts >> 15) & 2) | ((lInnerSelOpts >>> 17) & 4));
	}

	internal static int Convert_ExtSelOpts_To_InerSelOpts(int lExtSelOpts)
	{
		// Ext bit 0 goes to bit 17, bit 1 to bit 16 and bit 2 to bit 19, so 7 gives 0xB0000.
		return ((lExtSelOpts & 2) << 15) | ((lExtSelOpts & 1) << 17) | ((lExtSelOpts & 4) << 17);
	}

	internal static unsafe uint ica(CRtfBoxProvider* pThis, uint clrBkgColor, int bMultiline)
	{
		// The int read from the pointer hxm returns is offset by 8 before foi uses it with the
		// background colour.
		return foi(*(int*)hxm(pThis, bMultiline) + 8, clrBkgColor);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool icf(CVirtSelection* pThis, int lFromTo, int lValidSel)
	{
		// The int at offset 12 is a validity stamp for the stored ranges. A caller with a
		// different stamp first discards the ranges and zeroes the stamp, so the lookup then
		// returns false.
		if (*(int*)((nint)pThis + 12) != lValidSel)
		{
			gid((CIndxCollection*)pThis);
			*(int*)((nint)pThis + 12) = 0;
		}
		// A stamp of zero always means no selection, so passing lValidSel 0 never reports a hit.
		return 0 != *(int*)((nint)pThis + 12) && icd((CRangeArray2*)pThis, lFromTo);
	}

	internal static unsafe void icg(CVirtSelection* pThis, int lFromTo, int lValidSel)
	{
		// A zero stamp goes to hqj and leaves the current stamp and ranges alone. Any other stamp
		// replaces ranges recorded under a different stamp before hqi adds the new one.
		if (lValidSel == 0)
		{
			hqj((CRangeArray2*)pThis, lFromTo);
		}
		else
		{
			if (*(int*)((nint)pThis + 12) != lValidSel)
			{
				gid((CIndxCollection*)pThis);
				*(int*)((nint)pThis + 12) = 0;
			}
			*(int*)((nint)pThis + 12) = lValidSel;
			hqi((CRangeArray2*)pThis, lFromTo);
		}
	}

	internal static unsafe void icg(CVirtSelection* pThis, int lFrom, int lTo, int lValidSel)
	{
		// Same stamp handling as the single-position overload, applied to the range lFrom to lTo.
		if (lValidSel == 0)
		{
			hqj((CRangeArray2*)pThis, lFrom, lTo);
		}
		else
		{
			if (*(int*)((nint)pThis + 12) != lValidSel)
			{
				gid((CIndxCollection*)pThis);
				*(int*)((nint)pThis + 12) = 0;
			}
			*(int*)((nint)pThis + 12) = lValidSel;
			hqi((CRangeArray2*)pThis, lFrom, lTo);
		}
	}

	internal static unsafe CSafeOleGridCell* ich(CSafeOleGridCell* pThis)
	{
		*(int*)pThis = 0;
		*(int*)((nint)pThis + 4) = -1;
		*(int*)((nint)pThis + 8) = -1;
		// An offset-0 field of zero and both indexes at -1 is the state ick treats as empty.
		return pThis;
	}

	internal static unsafe void ici(CSafeOleGridCell* pThis)
	{
		icj(pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ick(CSafeOleGridCell* pThis)
	{
		// The cell counts as unset if any one of its three fields still holds its initial value.
		return *(int*)pThis == 0 || *(int*)((nint)pThis + 4) == -1 || *(int*)((nint)pThis + 8) == -1;
	}

	internal static unsafe int icm(CSink* pThis)
	{
		return 0;
	}

	internal static unsafe int icv(int lOldSortMethod, CAttribute** pAttribute, int* lSorted)
	{
		int result = 0;
		// Methods 0 and 1 force cgk and differ only in the sorted flag. Methods 2 and 4 keep the
		// caller's attribute, or use cgo when it is null. Only methods 3 and 4 return 1, and 3
		// forces cgk. For any other value lSorted is not written and only the null-attribute
		// fallback below applies.
		switch (lOldSortMethod)
		{
		case 0:
			*lSorted = 0;
			*pAttribute = cgk;
			break;
		case 1:
			result = 0;
			*pAttribute = cgk;
			*lSorted = 1;
			break;
		case 2:
			result = 0;
			*lSorted = 1;
			if (*pAttribute == null)
			{
				*pAttribute = cgo;
			}
			break;
		case 3:
			result = 1;
			*pAttribute = cgk;
			*lSorted = 1;
			break;
		case 4:
			result = 1;
			*lSorted = 1;
			if (*pAttribute == null)
			{
				*pAttribute = cgo;
			}
			break;
		}
		if (*pAttribute == null)
		{
			*pAttribute = cgk;
		}
		return result;
	}

	internal static int Convert_BasSortS_To_TLSortS(int lSortStyle)
	{
		// Spreads the ten low bits: bit 0 stays, bit 1 goes to 24, 2 to 12, 3 to 4, 4 to 5, 5 to
		// 16, 6 to 1, 7 to 2, 8 to 17 and 9 to 29. For example 0x0A becomes 0x01000010. Higher
		// input bits are dropped.
		return (lSortStyle & 1) | ((lSortStyle & 2) << 23) | ((lSortStyle & 4) << 10) | ((lSortStyle & 8) << 1) | ((lSortStyle & 0x10) << 1) | ((lSortStyle & 0x20) << 11) | ((lSortStyle >>> 5) & 2) | ((lSortStyle >>> 5) & 4) | ((lSortStyle & 0x100) << 9) | ((lSortStyle & 0x200) << 20);
	}

	internal static int Convert_TLSortS_To_BasSortS(int lSortStyle)
	{
		// Exact inverse of the mapping above, so a round trip returns the original ten low bits.
		return (lSortStyle & 1) | ((lSortStyle >>> 23) & 2) | ((lSortStyle >>> 10) & 4) | ((lSortStyle >>> 1) & 8) | ((lSortStyle >>> 1) & 0x10) | ((lSortStyle >>> 11) & 0x20) | ((lSortStyle & 2) << 5) | ((lSortStyle & 4) << 5) | ((lSortStyle >>> 9) & 0x100) | ((lSortStyle >>> 20) & 0x200);
	}

	internal static int Convert_BasFindS_To_TLSortS(short wFindFlags)
	{
		// Bit 0 stays, and bits 1 to 3 move to bits 26 to 28, which the sort-style mapping never
		// uses; 0x0F gives 0x1C000001.
		return (wFindFlags & 1) | ((wFindFlags & 2) << 25) | ((wFindFlags & 4) << 25) | ((wFindFlags & 8) << 25);
	}

	/// <summary>
	/// Layout: a flag byte at 0, the primary attribute at 4, style at 8, method at 12, and the
	/// sub-key collection pointer at 16, which stays zero until idk creates it. Order 0 addresses
	/// these primary fields, and order n from 1 up addresses sub-key n.
	/// </summary>
	internal static unsafe CTLSortOpts* icy(CTLSortOpts* pThis)
	{
		*(sbyte*)pThis = 0;
		*(CAttribute**)((nint)pThis + 4) = cgk;
		*(int*)((nint)pThis + 8) = 0;
		*(int*)((nint)pThis + 12) = 0;
		*(int*)((nint)pThis + 16) = 0;
		return pThis;
	}

	internal static unsafe int icz(CTLSortOpts* pThis, int lOrder)
	{
		if (lOrder == 0)
		{
			// Sub-keys store the style at offset 8, the attribute at 12 and the method at 16, for
			// 20 bytes in all.
			return *(int*)((nint)pThis + 8);
		}
		CSubSortKey* pKey = icx(pThis, lOrder);
		if (pKey != null)
		{
			return *(int*)((nint)pKey + 8);
		}
		// An order with no sub-key reads as style 0 rather than failing.
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ida(CTLSortOpts* pThis, int lSortStyle, int lOrder)
	{
		if (lOrder == 0)
		{
			*(int*)((nint)pThis + 8) = lSortStyle;
		}
		else
		{
			if (lOrder < 0)
			{
				// Negative orders are rejected. A positive order with no key yet is created
				// through idi with default attribute and method.
				return false;
			}
			CSubSortKey* pKey = icx(pThis, lOrder);
			if (pKey == null)
			{
				idi(pThis, 0, cgk, lSortStyle, lOrder);
			}
			else
			{
				*(int*)((nint)pKey + 8) = lSortStyle;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idb(CTLSortOpts* pThis)
	{
		CAttribute* pAttribute = *(CAttribute**)((nint)pThis + 4);
		if (cgk != pAttribute && cez != pAttribute)
		{
			ci* pSubKeys = (ci*)((nint)pThis + 16);
			// The pointer is tested before calling idk so that this query never allocates the
			// collection.
			if (*(int*)pSubKeys != 0 && *(int*)((nint)idk(pSubKeys) + 8) != 0)
			{
				CSubSortKey* pKey = (CSubSortKey*)ghy((CIndxCollection*)idk(pSubKeys));
				while (pKey != null)
				{
					CAttribute* pKeyAttribute = *(CAttribute**)((nint)pKey + 12);
					// Returns true as soon as any sub-key uses cgk or cez; false only when the
					// primary and every sub-key use other attributes or no sub-keys exist.
					if (cgk == pKeyAttribute || cez == pKeyAttribute)
					{
						return true;
					}
					pKey = (CSubSortKey*)gao((CIndxElement*)pKey);
				}
			}
			return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idd(CTLSortOpts* pThis, CAttribute* pSortAttribute, int lOrder)
	{
		if (lOrder == 0)
		{
			*(CAttribute**)((nint)pThis + 4) = pSortAttribute;
		}
		else
		{
			if (lOrder < 0)
			{
				return false;
			}
			CSubSortKey* pKey = icx(pThis, lOrder);
			if (pKey == null)
			{
				// A newly created key gets this attribute with style 0 and method 0, and idi pads
				// any earlier missing orders.
				idi(pThis, 0, pSortAttribute, 0, lOrder);
			}
			else
			{
				*(CAttribute**)((nint)pKey + 12) = pSortAttribute;
			}
		}
		return true;
	}

	internal static unsafe int ide(CTLSortOpts* pThis, int lOrder)
	{
		if (lOrder == 0)
		{
			return *(int*)((nint)pThis + 12);
		}
		CSubSortKey* pKey = icx(pThis, lOrder);
		if (pKey != null)
		{
			return *(int*)((nint)pKey + 16);
		}
		// Method counterpart of icz: order 0 reads offset 12, and a missing sub-key reads as 0.
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idf(CTLSortOpts* pThis, int eSortMethod, int lOrder)
	{
		if (lOrder == 0)
		{
			*(int*)((nint)pThis + 12) = eSortMethod;
		}
		else
		{
			if (lOrder < 0)
			{
				return false;
			}
			CSubSortKey* pKey = icx(pThis, lOrder);
			if (pKey == null)
			{
				// A new key created here gets the method with cgk and style 0.
				idi(pThis, eSortMethod, cgk, 0, lOrder);
			}
			else
			{
				*(int*)((nint)pKey + 16) = eSortMethod;
			}
		}
		return true;
	}

	internal static unsafe void idg(CTLSortOpts* pThis, TStream* Stream)
	{
		// Written in this order: primary attribute, style, method, sub-key count, then attribute,
		// style and method for each sub-key, then the flag byte as 0 or 1. Whatever reads this
		// back must follow the same order.
		egn(Stream, *(CAttribute**)((nint)pThis + 4));
		eje(*(int*)((nint)Stream + 4), *(int*)((nint)pThis + 8));
		eje(*(int*)((nint)Stream + 4), *(int*)((nint)pThis + 12));
		// When the collection was never created the count is written as 0 without allocating it.
		int count = ((*(int*)((nint)pThis + 16) != 0) ? *(int*)((nint)idk((ci*)((nint)pThis + 16)) + 8) : 0);
		eje(*(int*)((nint)Stream + 4), count);
		int index = 0;
		if (0 < count)
		{
			do
			{
				CSubSortKey* pKey = ido(idk((ci*)((nint)pThis + 16)), index);
				egn(Stream, *(CAttribute**)((nint)pKey + 12));
				eje(*(int*)((nint)Stream + 4), *(int*)((nint)pKey + 8));
				eje(*(int*)((nint)Stream + 4), *(int*)((nint)pKey + 16));
				index++;
			}
			while (index < count);
		}
		eje(*(int*)((nint)Stream + 4), (byte)((*(byte*)pThis != 0) ? 1 : 0));
	}

	internal static unsafe void idi(CTLSortOpts* pThis, int eMethod, CAttribute* pAttr, int lStyle, int lOrder)
	{
		int count = *(int*)((nint)idk((ci*)((nint)pThis + 16)) + 8);
		// Pads with default keys so the new key lands at 1-based position lOrder. With a count of
		// 1 and lOrder 4, two fillers are added and the new key becomes the fourth element. When
		// lOrder is not beyond the count, nothing is padded and the key is simply appended.
		int missing = lOrder - count - 1;
		if (0 < missing)
		{
			uint remaining = (uint)missing;
			do
			{
				CSubSortKey* pFillerMem = (CSubSortKey*)@new(20u);
				bool fillerConstructed = false;
				CSubSortKey* pFiller;
				try
				{
					pFiller = (pFillerMem != null) ? icw(pFillerMem, 0, cgk, 0) : null;
					fillerConstructed = true;
				}
				finally
				{
					// If the constructor throws, the raw 20-byte block is freed here instead of
					// leaking.
					if (!fillerConstructed)
					{
						delete((void*)pFillerMem);
					}
				}
				ghw((CIndxCollection*)idk((ci*)((nint)pThis + 16)), (CIndxElement*)pFiller);
				remaining--;
			}
			while (remaining > 0);
		}
		CSubSortKey* pKeyMem = (CSubSortKey*)@new(20u);
		bool constructed = false;
		CSubSortKey* pKey;
		try
		{
			pKey = (pKeyMem != null) ? icw(pKeyMem, eMethod, pAttr, lStyle) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)pKeyMem);
			}
		}
		ghw((CIndxCollection*)idk((ci*)((nint)pThis + 16)), (CIndxElement*)pKey);
	}

	internal static unsafe void idj(CTLSortOpts* pThis, int eMethod, CAttribute* pAttr, int lStyle)
	{
		// Appends one key at the end with no padding, unlike idi.
		CSubSortKey* pKeyMem = (CSubSortKey*)@new(20u);
		bool constructed = false;
		CSubSortKey* pKey;
		try
		{
			pKey = (pKeyMem != null) ? icw(pKeyMem, eMethod, pAttr, lStyle) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)pKeyMem);
			}
		}
		ghw((CIndxCollection*)idk((ci*)((nint)pThis + 16)), (CIndxElement*)pKey);
	}

	internal static unsafe cj* idk(ci* pThis)
	{
		// The 12-byte collection is created on first use, and its address is kept as a 32-bit int
		// in the owner's field.
		if (*(int*)pThis == 0)
		{
			cj* pCollectionMem = (cj*)@new(12u);
			bool constructed = false;
			cj* pCollection;
			try
			{
				pCollection = (pCollectionMem != null) ? idn(pCollectionMem) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)pCollectionMem);
				}
			}
			*(int*)pThis = (int)pCollection;
		}
		return (cj*)(*(int*)pThis);
	}

	internal static unsafe CSubSortKey* ido(cj* pThis, int Index)
	{
		// Index is 0-based and is checked against the count at offset 8; out-of-range gives null.
		if (0 <= Index && Index < *(int*)((nint)pThis + 8))
		{
			return (CSubSortKey*)ghz((CIndxCollection*)pThis, Index);
		}
		return null;
	}

	internal static unsafe void idp(CQuickSorter* pThis, int sz)
	{
		// Sizes 0 and 1 need no sorting, and sz - 1 would otherwise pass a negative upper bound.
		if (sz > 1)
		{
			idq(pThis, 0, sz - 1);
		}
	}

	internal static unsafe void idr(CTreeItem* pThis, CTLSortOpts* pSortOpts)
	{
		// Null removes the item's own options through hkv and skips kjw.
		if (pSortOpts == null)
		{
			hkv((ck*)((nint)pThis + 44));
			return;
		}
		CTLSortOpts* pCopyMem = (CTLSortOpts*)@new(20u);
		bool constructed = false;
		CTLSortOpts* pCopy;
		try
		{
			// The item receives its own 20-byte copy, so the caller keeps ownership of pSortOpts.
			pCopy = (pCopyMem != null) ? icy(pCopyMem, pSortOpts) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)pCopyMem);
			}
		}
		idt((ck*)((nint)pThis + 44), pCopy);
		kjw(pThis);
	}

	internal static unsafe int ids(CSortSetter* pThis, CTreeItem* TreeItem)
	{
		// Every item visited gets a separate copy of the same options held at offset 4; returning
		// 1 is unconditional.
		idr(TreeItem, *(CTLSortOpts**)((nint)pThis + 4));
		return 1;
	}

	internal static unsafe void idt(ck* pThis, CTLSortOpts* p)
	{
		CTLSortOpts* pOld = *(CTLSortOpts**)pThis;
		// Installing the pointer already held is a no-op, which keeps it from being freed while
		// being set. Otherwise the old options go through gmg and are deleted.
		if (p != pOld)
		{
			if (pOld != null)
			{
				gmg(pOld);
				delete((void*)pOld);
			}
			*(CTLSortOpts**)pThis = p;
		}
	}

	internal static unsafe CEditCtrl* idw(CEditCtrl* pThis)
	{
		*(int*)pThis = 0;
		return pThis;
	}

	internal static unsafe void idz(CEditCtrl* pThis)
	{
		iea(pThis);
	}

	internal static unsafe int iea(CEditCtrl* pThis)
	{
		int result = 0;
		// DestroyWindow's result is returned when a window exists; otherwise 0. The handle is
		// cleared in both cases.
		HWND__* hWnd = *(HWND__**)pThis;
		if (hWnd != null)
		{
			result = DestroyWindow(hWnd);
		}
		*(int*)pThis = 0;
		return result;
	}

	internal static unsafe int iee(CSpinCtrl* pThis)
	{
		int result = 0;
		HWND__* hWnd = *(HWND__**)((nint)pThis + 8);
		if (hWnd != null)
		{
			result = DestroyWindow(hWnd);
		}
		*(int*)((nint)pThis + 8) = 0;
		return result;
	}

	internal static unsafe int ieh(CSpinCtrl* pThis, int nAccel, _UDACCEL* pAccel)
	{
		// 1131 is UDM_SETACCEL (WM_USER + 107); only the low 16 bits of the reply are returned.
		return (ushort)SendMessageW(*(HWND__**)((nint)pThis + 8), 1131u, (uint)nAccel, (int)pAccel);
	}

	internal static unsafe int iei(CSpinCtrl* pThis, int nBase)
	{
		// 1133 is UDM_SETBASE; the reply is returned unchanged.
		return SendMessageW(*(HWND__**)((nint)pThis + 8), 1133u, (uint)nBase, 0);
	}

	internal static unsafe HWND__* iej(CSpinCtrl* pThis, HWND__* hWndBuddy)
	{
		// 1129 is UDM_SETBUDDY; the reply is the previous buddy handle.
		return (HWND__*)SendMessageW(*(HWND__**)((nint)pThis + 8), 1129u, (uint)hWndBuddy, 0);
	}

	internal static unsafe int iek(CSpinCtrl* pThis, int nPos)
	{
		// 1127 is UDM_SETPOS. The position is cut to 16 bits, and the reply is read as a signed
		// short so negative previous positions survive.
		return (short)SendMessageW(*(HWND__**)((nint)pThis + 8), 1127u, 0u, (ushort)nPos);
	}

	internal static unsafe void iel(CSpinCtrl* pThis, short nLower, short nUpper)
	{
		// 1125 is UDM_SETRANGE, which takes the upper bound in the low word and the lower bound in
		// the high word. For example, -5 to 5 packs to 0xFFFB0005.
		SendMessageW(*(HWND__**)((nint)pThis + 8), 1125u, 0u, (ushort)nLower << 16 | (ushort)nUpper);
	}

	internal static unsafe int ien(CSpinWindow* pThis)
	{
		int result = 0;
		HWND__* hWnd = *(HWND__**)((nint)pThis + 28);
		if (hWnd != null)
		{
			result = DestroyWindow(hWnd);
		}
		*(int*)((nint)pThis + 28) = 0;
		return result;
	}

	internal static unsafe void iep(CSpinWindow* pThis)
	{
		// The edit handle sits at offset 8 and the spin handle at 12 + 8 = 20, the same two
		// handles ieq shows and hides.
		iea((CEditCtrl*)((nint)pThis + 8));
		iee((CSpinCtrl*)((nint)pThis + 12));
	}

	internal static unsafe void ieq(CSpinWindow* pThis, int bShow, uint nStatus)
	{
		// 5 is SW_SHOW and 0 is SW_HIDE.
		int nCmdShow = ((bShow != 0) ? 5 : 0);
		ShowWindow(*(HWND__**)((nint)pThis + 8), nCmdShow);
		ShowWindow(*(HWND__**)((nint)pThis + 20), nCmdShow);
	}

	internal static unsafe void iet(CSpinWindow* pThis, int lOpts)
	{
		// Bit 4 is forced on unless bit 8 is given: 0x1 is stored as 0x5, while 0x9 is stored as
		// it is.
		if ((lOpts & 8) != 0)
		{
			*(int*)((nint)pThis + 24) = lOpts;
		}
		else
		{
			*(int*)((nint)pThis + 24) = lOpts | 4;
		}
	}

	internal static unsafe void ieu(CSpinWindow* pThis, int nLower, int nUpper)
	{
		// Bounds are cut to 16 bits because UDM_SETRANGE carries each bound in one word.
		iel((CSpinCtrl*)((nint)pThis + 12), (short)nLower, (short)nUpper);
	}

	internal static unsafe int iev(CSpinWindow* pThis, int nPos)
	{
		return iek((CSpinCtrl*)((nint)pThis + 12), nPos);
	}

	internal static unsafe int iew(CSpinWindow* pThis, int nBase)
	{
		return iei((CSpinCtrl*)((nint)pThis + 12), nBase);
	}

	internal static unsafe int iey(HWND__* hWnd, uint Message, uint wParam, int lParam)
	{
		// The instance pointer is read from class extra bytes at index 0; a zero there means every
		// message goes straight to DefWindowProcW.
		CSpinWindow* pSpinWindow = (CSpinWindow*)GetClassLongW(hWnd, 0);
		if (pSpinWindow != null)
		{
			switch (Message)
			{
			case 2:
				// On WM_DESTROY (2) the slot is cleared before the child windows are destroyed, so
				// later messages find no instance.
				SetClassLongW(hWnd, 0, 0);
				iep(pSpinWindow);
				break;
			case 24:
			{
				// On WM_SHOWWINDOW (24) a wParam of exactly 1 means show. WM_COMMAND (273) goes to
				// ier, and every message still reaches DefWindowProcW.
				int bShow = ((wParam == 1u) ? 1 : 0);
				ieq(pSpinWindow, bShow, (uint)lParam);
				break;
			}
			case 273:
				ier(pSpinWindow, wParam, lParam);
				break;
			}
		}
		return DefWindowProcW(hWnd, Message, wParam, lParam);
	}

	internal static unsafe void ife(CStartEditing* pThis)
	{
		*(int*)((nint)pThis + 16) = 0;
		// The reset leaves the flag at offset 16 off, both indexes at -1 and no item at offset 12.
		eqo((cq*)pThis, 0);
		*(int*)((nint)pThis + 4) = -1;
		*(int*)((nint)pThis + 8) = -1;
		fwg((co*)((nint)pThis + 12), null);
	}

	internal static unsafe void iff(CStartEditing* pThis, CTreeItem* pTreeItem)
	{
		// A null item is the same as a full reset. Otherwise only the item and the flag change,
		// and the two indexes keep their values.
		if (pTreeItem == null)
		{
			ife(pThis);
			return;
		}
		fwg((co*)((nint)pThis + 12), pTreeItem);
		*(int*)((nint)pThis + 16) = 1;
	}

	[SpecialName]
	internal static unsafe bf* ebo(bf* pThis, bf* si)
	{
		edh((co*)pThis, (co*)si);
		return pThis;
	}

	internal static unsafe void ifl()
	{
		// ifm is registered to run at process exit.
		_atexit_m((delegate*<void>)(&ifm));
	}

	internal static unsafe CAttribute* GetAttributeFromStringMG(string strName)
	{
		if (null == strName)
		{
			return null;
		}
		char* pszName = null;
		CAttribute* result = null;
		// The name is copied into unmanaged UTF-16 memory for the lookup and freed right after.
		// Null and empty names both return null.
		IntPtr hName = Marshal.StringToHGlobalUni(strName);
		pszName = (char*)(void*)hName;
		if (pszName != null)
		{
			if (wcslen(pszName) > 0u)
			{
				result = egs(GetStdAttributesCollection(), pszName);
			}
			IntPtr hglobal = new IntPtr(pszName);
			Marshal.FreeHGlobal(hglobal);
		}
		return result;
	}

	internal static unsafe CAttribute* GetAttributeFromSTRING(char* lpsz)
	{
		// Native counterpart of the method above: a null or empty string returns null without
		// searching.
		if (lpsz != null && wcslen(lpsz) > 0u)
		{
			return egs(GetStdAttributesCollection(), lpsz);
		}
		return null;
	}

	internal static unsafe char* SafeStrDup(char* lpszSrc, int nLen)
	{
		// A negative nLen means measure with lstrlenW. A null source or zero length returns null,
		// not an empty string.
		int nChars = ((nLen >= 0) ? nLen : ((lpszSrc != null) ? lstrlenW(lpszSrc) : 0));
		char* pszCopy = null;
		if (lpszSrc != null && nChars != 0)
		{
			int nBufferChars = nChars + 1;
			// The buffer holds nChars + 1 wide characters; nLen 3 asks lod for 8 bytes.
			pszCopy = (char*)lod(((uint)nBufferChars <= int.MaxValue) ? ((uint)(nBufferChars * 2)) : uint.MaxValue);
			if (pszCopy != null)
			{
				lstrcpynW(pszCopy, lpszSrc, nChars + 1);
				*(ushort*)(nChars * 2 + (nint)pszCopy) = 0;
			}
		}
		return pszCopy;
	}

	internal static unsafe sbyte* SafeWCToMBStr(char* wstr, int nLen)
	{
		// The byte count is measured first with the ANSI code page (0). With nLen -1 that count
		// includes the terminator, and the terminator is written into the last measured byte.
		nLen = WideCharToMultiByte(0u, 0u, wstr, nLen, null, 0, null, null);
		sbyte* pszResult = null;
		if (wstr != null && nLen != 0)
		{
			pszResult = (sbyte*)lod((uint)nLen);
			if (pszResult != null)
			{
				WCharToMByteHlp(pszResult, wstr, nLen);
				*(sbyte*)(nLen + (nint)pszResult - 1) = 0;
			}
		}
		return pszResult;
	}

	internal static unsafe char* SafeMBToWCStr(sbyte* pStr)
	{
		char* pszResult = null;
		// Passing -1 makes the count include the terminator, so the last of nChars wide characters
		// is forced to 0.
		int nChars = MultiByteToWideChar(0u, 0u, pStr, -1, null, 0);
		pszResult = null;
		if (pStr != null && nChars > 0)
		{
			pszResult = (char*)lod(((uint)nChars <= int.MaxValue) ? ((uint)(nChars * 2)) : uint.MaxValue);
			if (pszResult != null)
			{
				AnsiToWCharHlp(pszResult, pStr, nChars);
				*(ushort*)(nChars * 2 + (nint)pszResult - 2) = 0;
			}
		}
		return pszResult;
	}

	internal static unsafe sbyte* SafeAnsiStrDup(sbyte* lpszSrc, int nLen)
	{
		// Same rules as SafeStrDup: a negative nLen measures with strlen, and a null or empty
		// source gives null.
		uint nChars = ((nLen < 0) ? ((lpszSrc != null) ? strlen(lpszSrc) : 0u) : (uint)nLen);
		sbyte* pszCopy = null;
		if (lpszSrc != null && nChars != 0)
		{
			uint nBufferSize = nChars + 1;
			pszCopy = (sbyte*)lod(nBufferSize);
			if (pszCopy != null)
			{
				strncpy_s(pszCopy, nBufferSize, lpszSrc, nChars);
				pszCopy[nChars] = 0;
			}
		}
		return pszCopy;
	}

	internal static unsafe void ifr(CAnsiString* pThis)
	{
		sbyte* pszValue = *(sbyte**)pThis;
		if (pszValue != null)
		{
			delete((void*)pszValue);
		}
		*(int*)pThis = 0;
	}

	internal static unsafe void ifs(CAnsiString* pThis, sbyte* pASrc, int lLen)
	{
		// A null or empty append is a no-op, and a first append just duplicates the input.
		if (pASrc != null && lLen > 0)
		{
			sbyte* pszOld = *(sbyte**)pThis;
			if (pszOld == null)
			{
				*(sbyte**)pThis = SafeAnsiStrDup(pASrc, lLen);
				return;
			}
			uint nOldLen = strlen(pszOld);
			// The new buffer holds old text, new text and a terminator: "ab" plus three characters
			// needs 6 bytes. The old buffer is released with loa only after the copy.
			sbyte* pszNew = (sbyte*)lod((uint)lLen + nOldLen + 1);
			strcpy_s(pszNew, nOldLen + 1, pszOld);
			sbyte* pszTail = (sbyte*)((int)nOldLen + (nint)pszNew);
			strncpy_s(pszTail, (uint)(lLen + 1), pASrc, (uint)lLen);
			pszTail[lLen] = 0;
			loa(pszOld);
			*(sbyte**)pThis = pszNew;
		}
	}

	internal static unsafe int ift(CAnsiString* pThis, char** ppWSrc)
	{
		int result = 0;
		if (ppWSrc != null)
		{
			*ppWSrc = SafeMBToWCStr(*(sbyte**)pThis);
			result = 1;
		}
		return result;
	}

	internal static unsafe uint* ifz(TStream* pThis, uint value)
	{
		return gpe(*(int*)((nint)pThis + 8), value);
	}

	internal static unsafe void ejf(TStream* pThis, sbyte* pszValue)
	{
		if (pszValue != null)
		{
			// The temporary wide copy exists only for the gqs call and is deleted right after; a
			// null string is passed on as null.
			char* pszWide = SafeMBToWCStr(pszValue);
			gqs(*(int*)((nint)pThis + 4), pszWide);
			if (pszWide != null)
			{
				delete((void*)pszWide);
			}
		}
		else
		{
			gqs(*(int*)((nint)pThis + 4), null);
		}
	}

	internal static unsafe void ejf(TStream* pThis, char* pszValue)
	{
		gqs(*(int*)((nint)pThis + 4), pszValue);
	}

	internal static unsafe int igc(CSyncObjectX* pThis, int lCount, int* lpPrevCount)
	{
		return 1;
	}

	internal static unsafe int igg(CSyncObjectX* pThis, uint dwTimeout)
	{
		// Only WAIT_OBJECT_0 (0) counts as success; timeout and failure both give 0.
		return (WaitForSingleObject(*(void**)((nint)pThis + 4), dwTimeout) == 0u) ? 1 : 0;
	}

	internal static unsafe int igk(CCriticalSectionX* pThis)
	{
		// Blocks until entered; the timeout overload below ignores its timeout and waits the same
		// way.
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)pThis + 8));
		return 1;
	}

	internal static unsafe int igk(CCriticalSectionX* pThis, uint dwTimeout)
	{
		return igk(pThis);
	}

	internal static unsafe int igl(CCriticalSectionX* pThis)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)pThis + 8));
		return 1;
	}

	internal static unsafe CSingleLockX* igm(CSingleLockX* pThis, CSyncObjectX* pObject, int bInitialLock)
	{
		*(CSyncObjectX**)pThis = pObject;
		*(int*)((nint)pThis + 4) = *(int*)((nint)pObject + 4);
		*(int*)((nint)pThis + 8) = 0;
		if (bInitialLock != 0)
		{
			// uint.MaxValue is INFINITE, so an initial lock waits without limit.
			ign(pThis, uint.MaxValue);
		}
		return pThis;
	}

	internal static unsafe ATL.ar* igp(ATL.ar* pThis, ATL.at* str)
	{
		igq((ATL.at*)pThis, str);
		return pThis;
	}

	/// <summary>
	/// All four limits start at -1.
	/// </summary>
	internal static unsafe CSizeLimits* igs(CSizeLimits* pThis)
	{
		*(int*)pThis = -1;
		*(int*)((nint)pThis + 4) = -1;
		*(int*)((nint)pThis + 8) = -1;
		*(int*)((nint)pThis + 12) = -1;
		return pThis;
	}

	internal static unsafe CSizeLimits* igt(CSizeLimits* pThis, CSizeLimits* rObj)
	{
		*(int*)pThis = *(int*)rObj;
		*(int*)((nint)pThis + 4) = *(int*)((nint)rObj + 4);
		*(int*)((nint)pThis + 8) = *(int*)((nint)rObj + 8);
		*(int*)((nint)pThis + 12) = *(int*)((nint)rObj + 12);
		return pThis;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool igu(CSizeLimits* pThis, TStream* rStream)
	{
		// Writes the four ints in field order; igv must read them back in the same order.
		eje(*(int*)((nint)rStream + 4), *(int*)pThis);
		eje(*(int*)((nint)rStream + 4), *(int*)((nint)pThis + 4));
		eje(*(int*)((nint)rStream + 4), *(int*)((nint)pThis + 8));
		eje(*(int*)((nint)rStream + 4), *(int*)((nint)pThis + 12));
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool igv(CSizeLimits* pThis, TStream* rStream)
	{
		ejd(*(int*)((nint)rStream + 4), (int*)pThis);
		ejd(*(int*)((nint)rStream + 4), (int*)((nint)pThis + 4));
		ejd(*(int*)((nint)rStream + 4), (int*)((nint)pThis + 8));
		ejd(*(int*)((nint)rStream + 4), (int*)((nint)pThis + 12));
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool igy(CTreeCellData* pThis)
	{
		int cellType = *(int*)((nint)pThis + 84);
		// Only cell types 1 to 4 give false: 0 gives true, 3 gives false, and 5 gives true.
		return !(0 < cellType && 5 > cellType);
	}

	internal static unsafe void ihb(TTemporaryDC* pThis, HDC__* hdc)
	{
		*(HDC__**)((nint)pThis + 4) = hdc;
		*(sbyte*)((nint)pThis + 12) = 0;
		*(sbyte*)((nint)pThis + 13) = 0;
		// With no DC supplied one is fetched for the window at offset 8, and offset 12 records
		// that it came from GetDC rather than from the caller.
		if (hdc == null)
		{
			*(HDC__**)((nint)pThis + 4) = GetDC(*(HWND__**)((nint)pThis + 8));
			*(sbyte*)((nint)pThis + 12) = 1;
		}
	}

	internal static unsafe CTLTreeItem* ihk(CItemProvIDer* pThis)
	{
		return *(CTLTreeItem**)((nint)pThis + 4);
	}

	internal static unsafe void ihr(CTreeGridRowMetrics* pThis, CDrawData* rDData)
	{
		fzq((CGridRowMetrics*)pThis, rDData);
	}
}
