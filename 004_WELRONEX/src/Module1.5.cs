/*
 * Static helpers read and write native records through fixed byte offsets and keep pointers in
 * 32-bit int fields. A scrolls record links a list (+4) to a view (+8) and forwards range and
 * position queries to them. Grid and subject predicates test bits of a flag word in which bit 0
 * overrides the others. Selections are ascending, non-overlapping [start (+4), end (+8)] ranges
 * counted at +16; helpers delete, merge, clip, count and index them. Sort options hold a primary
 * key plus one-based sub-keys, which are created on demand by iua and written to a stream by ity.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe int ioe(TTList* a)
	{
		// The value at +544 caches ioe's result; any negative value means it has not been computed
		// yet, so the first call fills it and later calls return the cached value.
		if (-1 >= *(int*)((IntPtr)a + 544))
		{
			*(int*)((IntPtr)a + 544) = Module1.ioe(a, Module1.inz((CTListSubject*)((IntPtr)a + 4)));
		}
		return *(int*)((IntPtr)a + 544);
	}

	internal static unsafe void ioi(CTLScrolls* a, TTList* pTList)
	{
		*(int*)((IntPtr)a + 4) = (int)((long)((ulong)((UIntPtr)((void*)pTList))));
	}

	/// <summary>
	/// Stores the view at +8, then hands this record to lwh only when the view is non-null, so a
	/// null view is just recorded.
	/// </summary>
	internal static unsafe void ioj(CTLScrolls* a, CTLView* pView)
	{
		*(int*)((IntPtr)a + 8) = (int)((long)((ulong)((UIntPtr)((void*)pView))));
		if (!((IntPtr)0 == (IntPtr)((void*)pView)))
		{
			Module1.lwh(pView, a);
		}
	}

	/// <summary>
	/// Returns false only when a list is attached and hmg accepts it; in that case ioo is run
	/// first. It returns true when no list is set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iom(CTLScrolls* a)
	{
		uint num = (uint)(*(int*)((IntPtr)a + 4));
		if (0u != num && Module1.hmg(num))
		{
			Module1.ioo(a);
			return false;
		}
		return true;
	}

	/// <summary>
	/// The new type at +12 takes effect only through the ioo call that follows.
	/// </summary>
	internal static unsafe void ion(CTLScrolls* a, int sbType)
	{
		*(int*)((IntPtr)a + 12) = sbType;
		Module1.ioo(a);
	}

	/// <summary>
	/// When iop reports true and a view is attached, hib and lwo run on the view and byte +75 is
	/// cleared. Afterwards iop runs a second time, with its result ignored, if ioq holds and byte
	/// +74 is zero.
	/// </summary>
	internal static unsafe void ioo(CTLScrolls* a)
	{
		if (Module1.iop(a))
		{
			uint num = (uint)(*(int*)((IntPtr)a + 8));
			if (0u != num)
			{
				Module1.hib(num);
				Module1.lwo(*(int*)((IntPtr)a + 8));
				*((sbyte*)((IntPtr)a + 75)) = 0;
			}
		}
		if (Module1.ioq(a) && *((byte*)((IntPtr)a + 74)) == 0)
		{
			Module1.iop(a);
		}
	}

	/// <summary>
	/// The range is ioe of the list minus one, so 10 gives 9. iow returns it unchanged.
	/// </summary>
	internal static unsafe int ios(CTLScrolls* a)
	{
		return Module1.iow(a, Module1.ioe(*(int*)((IntPtr)a + 4)) - 1);
	}

	internal static unsafe int iou(CTLScrolls* a)
	{
		// The view's current item comes from ioc. jrp turns it into a position in the list, and
		// iox returns that position unchanged.
		CTreeItem* value = (CTreeItem*)((long)Module1.ioc(*(int*)((IntPtr)a + 8)));
		int lPos = Module1.jrp(*(int*)((IntPtr)a + 4), value);
		return Module1.iox(a, lPos, Module1.ioe(*(int*)((IntPtr)a + 4)) - 1);
	}

	/// <summary>
	/// iow, iox, ioy and ioz all return the value they are given and ignore the other arguments.
	/// </summary>
	internal static unsafe int iow(CTLScrolls* a, int lRange)
	{
		return lRange;
	}

	internal static unsafe int iox(CTLScrolls* a, int lPos, int lRange)
	{
		return lPos;
	}

	internal static unsafe int ioy(CTLScrolls* a, int lPage, int lRange)
	{
		return lPage;
	}

	internal static unsafe uint ioz(CTLScrolls* a, uint nPos, int lRange)
	{
		return nPos;
	}

	internal static unsafe void ipa(CTLScrolls* a, uint nPixels)
	{
		Module1.lyd(*(int*)((IntPtr)a + 8), (int)nPixels);
	}

	internal static unsafe uint ipb(CTLScrolls* a)
	{
		// Negates iod's result and reinterprets it as unsigned, so 5 becomes 0xFFFFFFFB and -5
		// becomes 5.
		return (uint)(-(uint)Module1.iod(*(int*)((IntPtr)a + 8)));
	}

	internal static unsafe void ipe(CTLScrolls* a, uint nPixels)
	{
		// Clamps to ioe minus one, e.g. 15 with ioe 10 gives 9. The comparison is unsigned, so
		// when ioe returns 0 the limit is 0xFFFFFFFF and nothing is clamped.
		if (nPixels > (uint)(Module1.ioe(*(int*)((IntPtr)a + 4)) - 1))
		{
			Module1.lxs(*(int*)((IntPtr)a + 8), (uint)(Module1.ioe(*(int*)((IntPtr)a + 4)) - 1));
			return;
		}
		Module1.lxs(*(int*)((IntPtr)a + 8), nPixels);
	}

	internal static unsafe uint ipf(CTLScrolls* a)
	{
		CTreeItem* value = (CTreeItem*)((long)Module1.ioc(*(int*)((IntPtr)a + 8)));
		// A position of -1 from jrp comes back as 0xFFFFFFFF.
		return (uint)Module1.jrp(*(int*)((IntPtr)a + 4), value);
	}

	internal static unsafe uint ipg(CTLScrolls* a, uint nPos)
	{
		uint num = (uint)(*(int*)((IntPtr)a + 4));
		// With no list attached the result is 0. Otherwise nPos passes through ioz unchanged.
		if (0u != num)
		{
			return Module1.ioz(a, nPos, Module1.ioe(num) - 1);
		}
		return 0u;
	}

	internal static unsafe uint iph(CTLScrolls* a)
	{
		return (uint)Module1.ioe(*(int*)((IntPtr)a + 4));
	}

	/// <summary>
	/// Resets a block of seven ints: the first two get 28 and 23 and the rest get zero. ipj does
	/// the same for the block 28 bytes further on.
	/// </summary>
	internal static unsafe void ipi(CTLScrolls* a)
	{
		*(int*)((IntPtr)a + 16) = 28;
		*(int*)((IntPtr)a + 20) = 23;
		*(int*)((IntPtr)a + 24) = 0;
		*(int*)((IntPtr)a + 40) = 0;
		*(int*)((IntPtr)a + 28) = 0;
		*(int*)((IntPtr)a + 32) = 0;
		*(int*)((IntPtr)a + 36) = 0;
	}

	internal static unsafe void ipj(CTLScrolls* a)
	{
		*(int*)((IntPtr)a + 44) = 28;
		*(int*)((IntPtr)a + 48) = 23;
		*(int*)((IntPtr)a + 52) = 0;
		*(int*)((IntPtr)a + 68) = 0;
		*(int*)((IntPtr)a + 56) = 0;
		*(int*)((IntPtr)a + 60) = 0;
		*(int*)((IntPtr)a + 64) = 0;
	}

	internal static unsafe void ipm(CTListGrid* a)
	{
		// The selection is embedded at +296. Its collection is cleared with gvq before gpz runs on
		// it.
		CGridSelection* ptr = (CGridSelection*)((IntPtr)a + 296);
		Module1.gvq((CIndxCollection*)((IntPtr)ptr));
		Module1.gpz((CGridSelection*)((IntPtr)ptr));
	}

	/// <summary>
	/// kbs runs only when ipp's bit is clear.
	/// </summary>
	internal static unsafe void ipn(CTListGrid* a)
	{
		if (!Module1.ipp(a))
		{
			Module1.kbs((CGridSelection*)((IntPtr)a + 296));
		}
	}

	/// <summary>
	/// A true flag goes to ipn and a false one to ipm.
	/// </summary>
	internal static unsafe void ipo(CTListGrid* a, [MarshalAs(UnmanagedType.U1)] bool bSelect)
	{
		if (bSelect)
		{
			Module1.ipn(a);
			return;
		}
		Module1.ipm(a);
	}

	/// <summary>
	/// Tests bit 0 of the flag word from jmt.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipp(CTListGrid* a)
	{
		return (Module1.jmt(a) & 1) != 0;
	}

	/// <summary>
	/// True only when bit 3 is set and bit 0 is clear, so bit 0 masks bit 3.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipq(CTListGrid* a)
	{
		int num = Module1.jmt(a);
		int num2;
		if ((num & 1) == 0 && (num & 8) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	/// <summary>
	/// Tests bit 12 of jmt's flag word, with no bit 0 override.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipr(CTListGrid* a)
	{
		return (Module1.jmt(a) >> 12 & 1) != 0;
	}

	/// <summary>
	/// ips, ipt, ipu and ipv read the word at +356 and need bit 0 clear plus bit 1, 2, 3 or 5 set
	/// respectively. For example 0x0A makes ipu true, while 0x0B makes it false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ips(CTListSubject* a)
	{
		int num = *(int*)((IntPtr)a + 356);
		int num2;
		if ((num & 1) == 0 && (num & 2) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipt(CTListSubject* a)
	{
		int num = *(int*)((IntPtr)a + 356);
		int num2;
		if ((num & 1) == 0 && (num & 4) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipu(CTListSubject* a)
	{
		int num = *(int*)((IntPtr)a + 356);
		int num2;
		if ((num & 1) == 0 && (num & 8) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ipv(CTListSubject* a)
	{
		int num = *(int*)((IntPtr)a + 356);
		int num2;
		if ((num & 32) != 0 && (num & 1) == 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	/// <summary>
	/// Returns 1 only when both ipk and egj are non-zero for the item; the filter argument is
	/// unused.
	/// </summary>
	internal static unsafe int ipx(CVisibleItemsOnlyTreeVisitorFilter* a, CTreeItem* TreeItem)
	{
		int num;
		if (Module1.ipk(TreeItem) != 0 && Module1.egj(TreeItem) != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Fills the record in place and returns it: the cell pointer at 0, the action at +8, the list
	/// at +12, byte +16 cleared, and the short at +4 set to 4 with bShift or 0 without.
	/// </summary>
	internal static unsafe CMouseActInfo* iqg(CMouseActInfo* a, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bShift, int eUserAct, TTList* pTList)
	{
		*(int*)((IntPtr)a) = (int)((long)objCellID);
		*(int*)((IntPtr)a + 8) = eUserAct;
		*(int*)((IntPtr)a + 12) = (int)((long)((ulong)((UIntPtr)((void*)pTList))));
		*((sbyte*)((IntPtr)a + 16)) = 0;
		int num;
		if (!bShift)
		{
			num = 0;
		}
		else
		{
			num = 4;
		}
		int num2 = num;
		*(short*)((IntPtr)a + 4) = (short)num2;
		return a;
	}

	internal static unsafe void iqr(TTList* a, [MarshalAs(UnmanagedType.U1)] bool bLastSelWasMulti, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
	{
		// Bit 15 of the word at +360 forces ire. Otherwise ire runs only when neither multi flag
		// is set and ipu is false on the subject at +4; in every other case nothing happens.
		if ((byte)(*(int*)((IntPtr)a + 360) >> 15 & 1) != 0)
		{
			Module1.ire(a);
			return;
		}
		if (!bLastSelWasMulti && !bMultiAct && !Module1.ipu((CTListSubject*)((IntPtr)(TTList*)((ulong)((UIntPtr)((void*)a)) + 4UL))))
		{
			Module1.ire(a);
			return;
		}
	}

	internal static unsafe void iqt(TTList* a, CCellID* objCellID, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
	{
		// Copies the cell produced by fax into the cell at +1636, then records bMultiAct as 0 or 1
		// in byte +1668.
		Module1.fba((CCellID*)((IntPtr)(TTList*)((ulong)((UIntPtr)((void*)a)) + 1636UL)), Module1.fax(objCellID), 1);
		*((byte*)((IntPtr)(TTList*)((ulong)((UIntPtr)((void*)a)) + 1668UL))) = (byte)(bMultiAct ? 1 : 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool irc(TTList* a, CTLTreeItem* pTreeItem)
	{
		return Module1.ipl((CTreeItem*)pTreeItem, *(int*)((IntPtr)(TTList*)((ulong)((UIntPtr)((void*)a)) + 376UL)));
	}

	internal static unsafe void irl(TTList* a, CTreeItem* pParentItem, [MarshalAs(UnmanagedType.U1)] bool bSel)
	{
		// Nothing happens unless egj is non-zero and mel accepts the item. irm is reached only
		// when ipk is also non-zero, and it gets the same bSel.
		if (Module1.egj(pParentItem) != 0 && Module1.mel(a, (CTLTreeItem*)pParentItem))
		{
			Module1.kdb((CTLTreeItem*)pParentItem, bSel);
			if (Module1.ipk(pParentItem) != 0)
			{
				Module1.irm(a, pParentItem, bSel);
			}
		}
	}

	internal static unsafe void irn(TTList* a, CPoint* pt, ushort fwKeys)
	{
		// knl runs only when all of these hold: byte +416 is set, bit 0 of fwKeys is set, bit 3 is
		// clear, the int at +124 is zero and byte +1168 is zero.
		if (*((byte*)((IntPtr)a + 416)) != 0 && (fwKeys & 1) != 0 && (fwKeys & 8) == 0 && *(int*)((IntPtr)(TTList*)((ulong)((UIntPtr)((void*)a)) + 124UL)) == 0 && *((byte*)((IntPtr)a + 1168)) == 0)
		{
			Module1.knl(a, *pt, 1);
		}
	}

	internal static unsafe void irs(CTListGrid* a, CTLTreeItem* pTLTreeItem)
	{
		// After gpw on the selection at +296, the index collections at +368 and +384 are cleared.
		Module1.gpw((CGridSelection*)((IntPtr)a + 296), pTLTreeItem);
		Module1.gvq((CIndxCollection*)((IntPtr)a + 368));
		Module1.gvq((CIndxCollection*)((IntPtr)a + 384));
	}

	internal static unsafe void iry(TTList* a, CGrid* pGrid, CTreeItem* pGridItem)
	{
		// Each argument is used only if non-null, so either one may be omitted.
		if (!((IntPtr)0 == (IntPtr)((void*)pGrid)))
		{
			Module1.inx((CTListGrid*)pGrid);
		}
		if (!((IntPtr)0 == (IntPtr)((void*)pGridItem)))
		{
			Module1.irx(a, (CTLTreeItem*)pGridItem);
		}
	}

	internal static unsafe void iry(TTList* a, CTLTreeItem* pTLTreeItem)
	{
		// The grid pointer is read from +96 of the item. A second grid from kdd, when present,
		// also drops the item through irs.
		Module1.iry(a, (CGrid*)(*(int*)((IntPtr)pTLTreeItem + 96)), (CTreeItem*)pTLTreeItem);
		CTListGrid* ptr = Module1.kdd(pTLTreeItem);
		if (!((IntPtr)0 == (IntPtr)((void*)ptr)))
		{
			Module1.irs(ptr, pTLTreeItem);
		}
	}

	/// <summary>
	/// Moves inner bit 16 to bit 1, bit 17 to bit 0 and bit 19 to bit 2, and drops all other bits;
	/// 0x30000 gives 3. The next method is the exact inverse.
	/// </summary>
	internal static int Convert_InerSelOpts_To_ExtSelOpts(int lInnerSelOpts)
	{
		int num = lInnerSelOpts >> 15 & 2;
		int num2 = lInnerSelOpts >> 17 & 1;
		return (lInnerSelOpts >> 17 & 4) | num2 | num;
	}

	internal static int Convert_ExtSelOpts_To_InerSelOpts(int lExtSelOpts)
	{
		int num = (lExtSelOpts & 2) << 15;
		int num2 = (lExtSelOpts & 1) << 17;
		return ((lExtSelOpts & 4) << 17) | num2 | num;
	}

	/// <summary>
	/// A non-zero bSelect goes to the three-argument irz, and zero goes to isk.
	/// </summary>
	internal static unsafe int irz(CSelection* a, int lIndexFrom, int lIndexTo, int bSelect)
	{
		int num;
		if (bSelect != 0)
		{
			num = Module1.irz(a, lIndexFrom, lIndexTo);
		}
		else
		{
			num = Module1.isk(a, lIndexFrom, lIndexTo);
		}
		return num;
	}

	/// <summary>
	/// Only ever lowers the end at +8, to lIndex when lIndex is smaller.
	/// </summary>
	internal static unsafe void isb(CSelectionRange* a, int lIndex)
	{
		int num;
		int num2 = *(int*)((IntPtr)a + 8);
		if (num2 < lIndex)
		{
			num = num2;
		}
		else
		{
			num = lIndex;
		}
		*(int*)((IntPtr)a + 8) = num;
	}

	/// <summary>
	/// Deletes indices lFrom..lTo (n = lTo-lFrom+1) and shifts later ranges down by n. Scanning
	/// from the last range, it stops at the first range ending before lFrom, which relies on
	/// ascending order.
	/// </summary>
	internal static unsafe void ish(CSelection* a, int lFrom, int lTo)
	{
		int num3 = *(int*)((IntPtr)a + 16) - 1;
		int num = lTo - lFrom + 1;
		int num5;
		if (num3 >= 0)
		{
			do
			{
				CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), num3));
				int num4 = *(int*)((IntPtr)ptr + 8);
				// Every range before this one ends before lFrom too, so none of them needs to
				// change.
				if (num4 < lFrom)
				{
					break;
				}
				int num2 = *(int*)((IntPtr)ptr + 4);
				// A range holding lFrom either shrinks by n when the deleted block lies inside it,
				// or is cut to end at lFrom-1. For example, deleting 4..9 turns [2,5] into [2,3].
				if (num2 <= lFrom && lFrom <= num4)
				{
					if (lTo <= num4)
					{
						*(int*)((IntPtr)ptr + 8) = num4 - num;
					}
					else
					{
						*(int*)((IntPtr)ptr + 8) = lFrom - 1;
					}
				}
				else if (lFrom < num2 && num2 <= lTo)
				{
					// A range starting inside the deleted block vanishes if it also ends there
					// (end -1 forces start>end). Otherwise it restarts at lFrom; deleting 4..9
					// turns [8,12] into [4,6].
					if (num4 <= lTo)
					{
						*(int*)((IntPtr)ptr + 8) = -1;
					}
					else
					{
						*(int*)((IntPtr)ptr + 4) = lFrom;
						*(int*)((IntPtr)ptr + 8) = num4 - num;
					}
				}
				else
				{
					*(int*)((IntPtr)ptr + 4) = num2 - num;
					*(int*)((IntPtr)ptr + 8) = num4 - num;
				}
				// Any range left with start greater than end is removed from the collection.
				if (*(int*)((IntPtr)ptr + 4) > *(int*)((IntPtr)ptr + 8))
				{
					Module1.geu((CFlexCollection*)((IntPtr)a), num3, 1);
				}
				num3--;
			}
			while (num3 >= 0);
		}
		*(int*)((IntPtr)a + 44) = *(int*)((IntPtr)a + 44) - num;
		// The counter at +44 drops by n but is floored at 0.
		int num6 = *(int*)((IntPtr)a + 44);
		if (num6 > 0)
		{
			num5 = num6;
		}
		else
		{
			num5 = 0;
		}
		*(int*)((IntPtr)a + 44) = num5;
	}

	internal static unsafe void isi(CSelection* a)
	{
		*(int*)((IntPtr)a + 44) = 0;
		Module1.gem((CFlexCollection*)((IntPtr)a));
	}

	/// <summary>
	/// Copies into a the parts of Selection's ranges that overlap lFrom..lTo, shifted by lOffset.
	/// For example, [3,9] clipped to 5..7 with offset 10 selects 15..17. The scan stops at the
	/// first range starting after lTo.
	/// </summary>
	internal static unsafe void isl(CSelection* a, CSelection* Selection, int lFrom, int lTo, int lOffset)
	{
		int num4 = *(int*)((IntPtr)Selection + 16);
		if (num4 != 0)
		{
			int i = 0;
			while (i < num4)
			{
				CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)Selection), i));
				int num = *(int*)((IntPtr)ptr + 8);
				int num2 = *(int*)((IntPtr)ptr + 4);
				if (lFrom <= num && num2 <= lTo)
				{
					int lFrom2;
					if (num2 > lFrom)
					{
						lFrom2 = num2;
					}
					else
					{
						lFrom2 = lFrom;
					}
					int lTo2;
					if (num < lTo)
					{
						lTo2 = num;
					}
					else
					{
						lTo2 = lTo;
					}
					Module1.irz(a, lFrom2 + lOffset, lTo2 + lOffset, 1);
				}
				else if (lTo < num2)
				{
					break;
				}
				i++;
			}
		}
	}

	/// <summary>
	/// Sums end-start+1 over all ranges, e.g. [2,3] and [4,6] give 5. An empty selection gives 0.
	/// </summary>
	internal static unsafe int ism(CSelection* a)
	{
		int num = 0;
		int i = 0;
		if (0 < *(int*)((IntPtr)a + 16))
		{
			do
			{
				CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), i));
				num = *(int*)((IntPtr)ptr + 8) - *(int*)((IntPtr)ptr + 4) + num + 1;
				i++;
			}
			while (i < *(int*)((IntPtr)a + 16));
		}
		return num;
	}

	/// <summary>
	/// Same count, but each range is clipped to lFrom..lTo first.
	/// </summary>
	internal static unsafe int ism(CSelection* a, int lFrom, int lTo)
	{
		int num = 0;
		int i = 0;
		while (i < *(int*)((IntPtr)a + 16))
		{
			CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), i));
			int num2 = *(int*)((IntPtr)ptr + 8);
			int num3 = *(int*)((IntPtr)ptr + 4);
			if (lFrom <= num2 && num3 <= lTo)
			{
				int num4;
				if (num2 < lTo)
				{
					num4 = num2;
				}
				else
				{
					num4 = lTo;
				}
				int num5;
				if (num3 > lFrom)
				{
					num5 = num3;
				}
				else
				{
					num5 = lFrom;
				}
				num = num4 - num5 + num + 1;
			}
			else if (lTo < num3)
			{
				break;
			}
			i++;
		}
		return num;
	}

	/// <summary>
	/// Returns the selected index at zero-based rank lIndex within lFrom..lTo, or -1 when fewer are
	/// selected. For ranges [2,3] and [7,9] with lIndex 3, the second range gives 7-2+3 = 8.
	/// </summary>
	internal static unsafe int isn(CSelection* a, int lFrom, int lTo, int lIndex)
	{
		int num = 0;
		int i = 0;
		while (i < *(int*)((IntPtr)a + 16))
		{
			CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), i));
			int num3 = *(int*)((IntPtr)ptr + 8);
			int num4 = *(int*)((IntPtr)ptr + 4);
			if (lFrom <= num3 && num4 <= lTo)
			{
				// num2 holds how many selected indices came before this range, so the offset into
				// the range is lIndex-num2.
				int num2 = num;
				int num5;
				if (num3 < lTo)
				{
					num5 = num3;
				}
				else
				{
					num5 = lTo;
				}
				int num6;
				if (num4 > lFrom)
				{
					num6 = num4;
				}
				else
				{
					num6 = lFrom;
				}
				num = num5 - num6 + num + 1;
				if (num > lIndex)
				{
					int num7 = *(int*)((IntPtr)ptr + 4);
					int result;
					if (num7 > lFrom)
					{
						result = num7;
					}
					else
					{
						result = lFrom;
					}
					return result - num2 + lIndex;
				}
			}
			else if (lTo < num4)
			{
				break;
			}
			i++;
		}
		return -1;
	}

	/// <summary>
	/// Deletes, from range hi backwards, every range that reaches lFrom, and returns lFrom lowered
	/// to the start of a range that contains it. An hi at or past the count returns lFrom
	/// untouched. *pChanged is only ever set to 1, never reset.
	/// </summary>
	internal static unsafe int isp(CSelection* a, int hi, int lFrom, int* pChanged)
	{
		if (hi >= *(int*)((IntPtr)a + 16))
		{
			return lFrom;
		}
		while (hi >= 0)
		{
			CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), hi));
			if (*(int*)((IntPtr)ptr + 8) < lFrom)
			{
				break;
			}
			// The range contains lFrom. Its start becomes the merged start, as in [1,3] with lFrom
			// 2 giving 1, and nothing earlier can overlap, so the scan stops.
			if (*(int*)((IntPtr)ptr + 4) <= lFrom)
			{
				lFrom = *(int*)((IntPtr)ptr + 4);
				Module1.geu((CFlexCollection*)((IntPtr)a), hi, 1);
				*pChanged = 1;
				break;
			}
			Module1.geu((CFlexCollection*)((IntPtr)a), hi, 1);
			*pChanged = 1;
			hi--;
		}
		return lFrom;
	}

	/// <summary>
	/// Deletes ranges starting after lLimit, beginning at hi (clamped to the last range). It then
	/// cuts the first remaining range so it ends no later than lLimit: [1,5] and [7,9] with limit 3
	/// become [1,3].
	/// </summary>
	internal static unsafe void isq(CSelection* a, int hi, int lLimit, int* pChanged)
	{
		int num = *(int*)((IntPtr)a + 16);
		if (hi >= num)
		{
			hi = num - 1;
		}
		while (hi >= 0)
		{
			CSelectionRange* ptr = (CSelectionRange*)((long)Module1.gev((CFlexCollection*)((IntPtr)a), hi));
			if (*(int*)((IntPtr)ptr + 4) <= lLimit)
			{
				Module1.isb(ptr, lLimit);
				*pChanged = 1;
				break;
			}
			Module1.geu((CFlexCollection*)((IntPtr)a), hi, 1);
			*pChanged = 1;
			hi--;
		}
	}

	/// <summary>
	/// Orders ranges so that overlapping ones compare equal. [5,7] against [1,3] gives 1, [1,3]
	/// against [5,7] gives -1 and [2,6] against [5,7] gives 0, since ~(-1) is 0.
	/// </summary>
	internal unsafe static int isr(CSelection* a, void* key1, void* key2)
	{
		if (*(int*)((IntPtr)key1 + 4) > *(int*)((IntPtr)key2 + 8))
		{
			return 1;
		}
		int num = -1;
		if (*(int*)((IntPtr)key1 + 8) >= *(int*)((IntPtr)key2 + 4))
		{
			num = ~num;
		}
		return num;
	}

	internal static unsafe uint ist(CRtfBoxProvider* a, uint clrBkgColor, int bMultiline)
	{
		return Module1.gbh(*(int*)(Module1.ini(a, bMultiline) + 8L), clrBkgColor);
	}

	/// <summary>
	/// The int at +12 is a validity stamp. When it differs from lValidSel, the stored ranges are
	/// cleared and the stamp reset, so the answer is false. A stamp of 0 always answers false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool isx(CVirtSelection* a, int lFromTo, int lValidSel)
	{
		if (*(int*)((IntPtr)a + 12) != lValidSel)
		{
			Module1.gvq((CIndxCollection*)((IntPtr)a));
			*(int*)((IntPtr)a + 12) = 0;
		}
		if (0 == *(int*)((IntPtr)a + 12))
		{
			return false;
		}
		return Module1.isw((CRangeArray2*)((IntPtr)a), lFromTo);
	}

	internal static unsafe void isy(CVirtSelection* a, int lFromTo, int lValidSel)
	{
		// A zero stamp goes to ify and leaves the stored stamp alone. Otherwise ranges stored
		// under another stamp are cleared before ifx runs under the new one.
		if (0 == lValidSel)
		{
			Module1.ify((CRangeArray2*)((IntPtr)a), lFromTo);
			return;
		}
		if (*(int*)((IntPtr)a + 12) != lValidSel)
		{
			Module1.gvq((CIndxCollection*)((IntPtr)a));
			*(int*)((IntPtr)a + 12) = 0;
		}
		*(int*)((IntPtr)a + 12) = lValidSel;
		Module1.ifx((CRangeArray2*)((IntPtr)a), lFromTo);
	}

	internal static unsafe void isy(CVirtSelection* a, int lFrom, int lTo, int lValidSel)
	{
		if (0 == lValidSel)
		{
			Module1.ify((CRangeArray2*)((IntPtr)a), lFrom, lTo);
			return;
		}
		// Same stamp handling as the single-index overload, applied to the range lFrom..lTo.
		if (*(int*)((IntPtr)a + 12) != lValidSel)
		{
			Module1.gvq((CIndxCollection*)((IntPtr)a));
			*(int*)((IntPtr)a + 12) = 0;
		}
		*(int*)((IntPtr)a + 12) = lValidSel;
		Module1.ifx((CRangeArray2*)((IntPtr)a), lFrom, lTo);
	}

	/// <summary>
	/// Initialises the three fields to 0, -1 and -1. itc treats any field still holding its initial
	/// value as unset.
	/// </summary>
	internal static unsafe CSafeOleGridCell* isz(CSafeOleGridCell* a)
	{
		*(int*)((IntPtr)a) = 0;
		*(int*)((IntPtr)a + 4) = -1;
		*(int*)((IntPtr)a + 8) = -1;
		return a;
	}

	internal static unsafe void ita(CSafeOleGridCell* a)
	{
		Module1.itb(a);
	}

	/// <summary>
	/// Returns true when any of the three fields still holds its initial value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itc(CSafeOleGridCell* a)
	{
		int num;
		if (*(int*)((IntPtr)a) != 0 && *(int*)((IntPtr)a + 4) != -1 && *(int*)((IntPtr)a + 8) != -1)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal unsafe static int ite(CSink* a)
	{
		return 0;
	}

	/// <summary>
	/// Maps old method codes 0 to 4 onto a sorted flag, an attribute and a return value. Codes 2
	/// and 4 keep a non-null caller attribute and fall back to cok, while 0, 1 and 3 force cog.
	/// Codes 3 and 4 return 1; for example, 4 with a null attribute gives cok, sorted 1 and result
	/// 1.
	/// </summary>
	internal static unsafe int itn(int lOldSortMethod, CAttribute** pAttribute, int* lSorted)
	{
		int result = 0;
		switch (lOldSortMethod)
		{
		case 0:
			*lSorted = 0;
			*(int*)pAttribute = Module1.cog;
			break;
		case 1:
			result = 0;
			*(int*)pAttribute = Module1.cog;
			*lSorted = 1;
			break;
		case 2:
			result = 0;
			*lSorted = 1;
			if (0 == *(int*)pAttribute)
			{
				*(int*)pAttribute = Module1.cok;
			}
			break;
		case 3:
			result = 1;
			*(int*)pAttribute = Module1.cog;
			*lSorted = 1;
			break;
		case 4:
			result = 1;
			*lSorted = 1;
			if (0 == *(int*)pAttribute)
			{
				*(int*)pAttribute = Module1.cok;
			}
			break;
		}
		// Codes outside 0 to 4 leave *lSorted untouched. A null attribute still becomes cog here.
		if (0 == *(int*)pAttribute)
		{
			*(int*)pAttribute = Module1.cog;
		}
		return result;
	}

	/// <summary>
	/// Moves bits 0-9 to bits 0, 24, 12, 4, 5, 16, 1, 2, 17 and 29, and drops all other bits; 0x41
	/// gives 3. The next method is the exact inverse.
	/// </summary>
	internal unsafe static int Convert_BasSortS_To_TLSortS(int lSortStyle)
	{
		int num = lSortStyle & 1;
		int num2 = (lSortStyle & 2) << 23;
		int num3 = (lSortStyle & 4) << 10;
		int num4 = (lSortStyle & 8) << 1;
		int num5 = (lSortStyle & 16) << 1;
		int num6 = (lSortStyle & 32) << 11;
		int num7 = lSortStyle >> 5 & 2;
		int num8 = lSortStyle >> 5 & 4;
		int num9 = (lSortStyle & 256) << 9;
		return ((lSortStyle & 512) << 20) | num9 | num8 | num7 | num6 | num5 | num4 | num3 | num2 | num;
	}

	internal unsafe static int Convert_TLSortS_To_BasSortS(int lSortStyle)
	{
		int num = lSortStyle & 1;
		int num2 = lSortStyle >> 23 & 2;
		int num3 = lSortStyle >> 10 & 4;
		int num4 = lSortStyle >> 1 & 8;
		int num5 = lSortStyle >> 1 & 16;
		int num6 = lSortStyle >> 11 & 32;
		int num7 = (lSortStyle & 2) << 5;
		int num8 = (lSortStyle & 4) << 5;
		int num9 = lSortStyle >> 9 & 256;
		return (lSortStyle >> 20 & 512) | num9 | num8 | num7 | num6 | num5 | num4 | num3 | num2 | num;
	}

	/// <summary>
	/// Keeps bit 0 and moves bits 1-3 to bits 26-28, so 0x6 gives 0x0C000000. Higher flag bits are
	/// dropped.
	/// </summary>
	internal static int Convert_BasFindS_To_TLSortS(short wFindFlags)
	{
		int num = wFindFlags & 1;
		int num2 = (wFindFlags & 2) << 25;
		int num3 = (wFindFlags & 4) << 25;
		return ((wFindFlags & 8) << 25) | num3 | num2 | num;
	}

	/// <summary>
	/// Layout: a flag byte at 0, the primary attribute at +4, the style at +8, the method at +12
	/// and the sub-key list pointer at +16, which starts at zero.
	/// </summary>
	internal static unsafe CTLSortOpts* itq(CTLSortOpts* a)
	{
		*((sbyte*)((IntPtr)a)) = 0;
		*(int*)((IntPtr)a + 4) = Module1.cog;
		*(int*)((IntPtr)a + 8) = 0;
		*(int*)((IntPtr)a + 12) = 0;
		*(int*)((IntPtr)a + 16) = 0;
		return a;
	}

	/// <summary>
	/// Order 0 reads the primary style. Any other order reads the sub-key that itp finds, or gives
	/// 0 when there is none.
	/// </summary>
	internal unsafe static int itr(CTLSortOpts* a, int lOrder)
	{
		if (0 == lOrder)
		{
			return *(int*)((IntPtr)a + 8);
		}
		CSubSortKey* ptr = Module1.itp(a, lOrder);
		int result;
		if (!((IntPtr)0 == (IntPtr)((void*)ptr)))
		{
			result = *(int*)((IntPtr)ptr + 8);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Order 0 sets the primary style. A negative order fails, an existing sub-key is updated, and
	/// a missing one is created through iua with method 0 and attribute cog.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool its(CTLSortOpts* a, int lSortStyle, int lOrder)
	{
		if (0 == lOrder)
		{
			*(int*)((IntPtr)a + 8) = lSortStyle;
		}
		else
		{
			if (0 > lOrder)
			{
				return false;
			}
			CSubSortKey* ptr = Module1.itp(a, lOrder);
			if (!((IntPtr)0 != (IntPtr)((void*)ptr)))
			{
				Module1.iua(a, 0, (CAttribute*)Module1.cog, lSortStyle, lOrder);
			}
			else
			{
				*(int*)((IntPtr)ptr + 8) = lSortStyle;
			}
		}
		return true;
	}

	/// <summary>
	/// True when the primary attribute or any sub-key attribute (+12) is cog or cmv. Sub-keys are
	/// walked from gvl through gnz until null, and only when the list exists and is non-empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itt(CTLSortOpts* a)
	{
		int num = *(int*)((IntPtr)a + 4);
		if (Module1.cog != num && Module1.cmv != num)
		{
			CTLSortOpts* ptr = (CTLSortOpts*)((IntPtr)a + 16);
			if (*(int*)ptr != 0)
			{
				ct* ptr2 = Module1.iuc((cs*)((IntPtr)ptr));
				if (0 != *(int*)((IntPtr)ptr2 + 8))
				{
					CSubSortKey* ptr3 = (CSubSortKey*)((long)Module1.gvl((CIndxCollection*)((IntPtr)Module1.iuc((cs*)((IntPtr)ptr)))));
					while (!((IntPtr)0 == (IntPtr)((void*)ptr3)))
					{
						int num2 = *(int*)((IntPtr)ptr3 + 12);
						if (Module1.cog == num2 || Module1.cmv == num2)
						{
							return true;
						}
						ptr3 = (CSubSortKey*)((long)Module1.gnz((CIndxElement*)((IntPtr)ptr3)));
					}
				}
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same pattern as its, but for the attribute, which is stored as a 32-bit int.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itv(CTLSortOpts* a, CAttribute* pSortAttribute, int lOrder)
	{
		if (0 == lOrder)
		{
			*(int*)((IntPtr)a + 4) = (int)((long)((ulong)((UIntPtr)((void*)pSortAttribute))));
		}
		else
		{
			if (0 > lOrder)
			{
				return false;
			}
			CSubSortKey* ptr = Module1.itp(a, lOrder);
			if (!((IntPtr)0 != (IntPtr)((void*)ptr)))
			{
				Module1.iua(a, 0, pSortAttribute, 0, lOrder);
			}
			else
			{
				*(int*)((IntPtr)ptr + 12) = (int)((long)((ulong)((UIntPtr)((void*)pSortAttribute))));
			}
		}
		return true;
	}

	/// <summary>
	/// Same pattern as itr, for the method at +12 and the sub-key field at +16.
	/// </summary>
	internal unsafe static int itw(CTLSortOpts* a, int lOrder)
	{
		if (0 == lOrder)
		{
			return *(int*)((IntPtr)a + 12);
		}
		CSubSortKey* ptr = Module1.itp(a, lOrder);
		int result;
		if (!((IntPtr)0 == (IntPtr)((void*)ptr)))
		{
			result = *(int*)((IntPtr)ptr + 16);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Same pattern as its, for the sort method.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool itx(CTLSortOpts* a, int eSortMethod, int lOrder)
	{
		if (0 == lOrder)
		{
			*(int*)((IntPtr)a + 12) = eSortMethod;
		}
		else
		{
			if (0 > lOrder)
			{
				return false;
			}
			CSubSortKey* ptr = Module1.itp(a, lOrder);
			if (!((IntPtr)0 != (IntPtr)((void*)ptr)))
			{
				Module1.iua(a, eSortMethod, (CAttribute*)Module1.cog, 0, lOrder);
			}
			else
			{
				*(int*)((IntPtr)ptr + 16) = eSortMethod;
			}
		}
		return true;
	}

	internal unsafe static void ity(CTLSortOpts* a, TStream* Stream)
	{
		// Writes in a fixed order: primary attribute, style and method, then the sub-key count (0
		// without a list), then each sub-key's attribute, style and method, and finally the flag
		// byte as 0 or 1.
		Module1.eqw(Stream, *(int*)((IntPtr)a + 4));
		Module1.etv(*(int*)((IntPtr)Stream + 4), *(int*)((IntPtr)a + 8));
		Module1.etv(*(int*)((IntPtr)Stream + 4), *(int*)((IntPtr)a + 12));
		int num;
		if (*(int*)((IntPtr)a + 16) == 0)
		{
			num = 0;
		}
		else
		{
			num = *(int*)((IntPtr)Module1.iuc((cs*)((IntPtr)a + 16)) + 8);
		}
		Module1.etv(*(int*)((IntPtr)Stream + 4), num);
		int i = 0;
		if (0 < num)
		{
			do
			{
				CSubSortKey* ptr = Module1.iug(Module1.iuc((cs*)((IntPtr)a + 16)), i);
				Module1.eqw(Stream, *(int*)((IntPtr)ptr + 12));
				Module1.etv(*(int*)((IntPtr)Stream + 4), *(int*)((IntPtr)ptr + 8));
				Module1.etv(*(int*)((IntPtr)Stream + 4), *(int*)((IntPtr)ptr + 16));
				i++;
			}
			while (i < num);
		}
		int num2;
		if (*(sbyte*)((IntPtr)a) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		Module1.etv(*(int*)((IntPtr)Stream + 4), (byte)num2);
	}

	/// <summary>
	/// Makes the new key the lOrder-th, counting from one. Filler keys (method 0, cog, style 0) are
	/// appended first until lOrder-1 exist; with 1 existing and lOrder 4, two fillers come first. A
	/// list already that long just gets the key appended.
	/// </summary>
	internal unsafe static void iua(CTLSortOpts* a, int eMethod, CAttribute* pAttr, int lStyle, int lOrder)
	{
		int i = lOrder - *(int*)((IntPtr)Module1.iuc((cs*)((IntPtr)a + 16)) + 8) - 1;
		if (0 < i)
		{
			do
			{
				CSubSortKey* ptr = (CSubSortKey*)Module1.@new(20u);
				CSubSortKey* ptr2;
				// If ito throws, the 20-byte block from new is freed before the exception is
				// rethrown, so the collection never receives a half-built key.
				try
				{
					if (ptr != null)
					{
						ptr2 = Module1.ito(ptr, 0, (CAttribute*)Module1.cog, 0);
					}
					else
					{
						ptr2 = null;
					}
				}
				catch
				{
					Module1.delete(ptr);
					throw;
				}
				Module1.gvj((CIndxCollection*)((IntPtr)Module1.iuc((cs*)((IntPtr)a + 16))), (CIndxElement*)ptr2);
				i--;
			}
			while (i > 0);
		}
		CSubSortKey* ptr3 = (CSubSortKey*)Module1.@new(20u);
		CSubSortKey* ptr4;
		try
		{
			if (ptr3 != null)
			{
				ptr4 = Module1.ito(ptr3, eMethod, pAttr, lStyle);
			}
			else
			{
				ptr4 = null;
			}
		}
		catch
		{
			Module1.delete(ptr3);
			throw;
		}
		Module1.gvj((CIndxCollection*)((IntPtr)Module1.iuc((cs*)((IntPtr)a + 16))), (CIndxElement*)ptr4);
	}
}
