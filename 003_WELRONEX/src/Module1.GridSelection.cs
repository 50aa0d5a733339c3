/*
 * Decides how mouse actions change a grid's selection, and answers selection queries for the grid.
 * Option bits come from isr, which caches them at grid offset 108, and the bit-test predicates
 * read them on every call. The handlers iqw, iqx, iqz and ira combine those bits with the flag
 * word at offset 4 of the mouse info to pick an ir* action. Most actions update the selection
 * block embedded at grid offset 168, set its four position ints (24 and 32 take the epu value, 28
 * and 36 the epy value) and end with gpq and a kind code. The remaining helpers gate queries on
 * itz, forward row edits to the selection block and fetch column attributes and cell values.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

using System.Runtime.ConstrainedExecution ;

using System.Resources;
using System.Drawing.Text;


using System.Windows.Forms;

internal partial class Module1
{
	#region TList2 dll hooks
	/// <summary>
	/// Looks up the column definition through the collection pointer at grid offset 28. Returns
	/// true only when one exists and its int at offset 28 is nonzero; when frt returns null the
	/// result is false.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqa(CGrid* pGrid, int lCol)
	{
		CColDef* pColDef = (CColDef*)frt(((CFlexCollection*)*(int*)((IntPtr)pGrid + 28)), lCol);
		return (null != pColDef) && (0 != *(int*)((IntPtr)pColDef + 28));
	}

	/// <summary>
	/// Bit 0x1 overrides this test: options 0x2 give true, but 0x3 give false. iqc and iqi follow
	/// the same rule for bits 0x4 and 0x20.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqb(CTListGrid* pGrid)
	{
		int lSelOptions = isr(pGrid);
		return (0 == (lSelOptions & 0x1)) &&
			(0 != (lSelOptions & 0x2));
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqc(CTListGrid* pGrid)
	{
		int lSelOptions = isr(pGrid);
		return 0 == (lSelOptions & 0x1) && 0 != (lSelOptions & 0x4);
	}

	/// <summary>
	/// These single-bit tests call isr each time, so options stored by iss take effect at once.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqd(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x40);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqe(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x80);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqf(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x200);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqg(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x400);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqh(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x10);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqi(CTListGrid* pGrid)
	{
		int lSelOptions = isr(pGrid);
		return 0 == (lSelOptions & 0x1) && 0 != (lSelOptions & 0x20);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqj(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x100);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqk(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x800);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iql(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x2000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqm(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x4000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqn(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x8000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqo(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x10000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqp(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x20000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqq(CTListGrid* pGrid)
	{
		// Also true when the int at grid offset 88 is zero, whatever the option bits are; ira
		// compares the same int with 3.
		return (0) != (isr(pGrid) & 0x40000) || 0 == *(int*)((IntPtr)pGrid + 88);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqr(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x80000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqs(CTListGrid* pGrid)
	{
		return (0) != (isr(pGrid) & 0x100000);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		iqt(CCellID* objCellID)
	{
		// True only for cell kinds 4 and 6 at offset 12; irm separately lets kind 6 proceed when
		// goc holds.
		return (4 == *(int*)((IntPtr)objCellID + 12)) || 6 == *(int*)((IntPtr)objCellID + 12);
	}

	internal static unsafe void iqw(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		// Nothing happens unless epx of the cell is non-negative, or iqq holds together with
		// either iqs or a zero byte at grid offset 92. && binds tighter than ||, so iqq guards
		// only the second alternative.
		if (0 <= epx(lpCellID) || (iqs(pGrid) || 0 == *(byte*)((IntPtr)pGrid + 92)) && iqq(pGrid))
		{
			// irc runs only when iqd is set and flag 0x4 is clear, and it has side effects; when
			// it reports that it handled the action, the rest is skipped.
			if (!iqd(pGrid) || (0) != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4) || !irc(pGrid, objMInfo))
			{
				// For an already selected cell, iri runs when iqj holds; with only iqe, irh runs
				// only when options were set locally (offset 104 not -1) or flag 0x4 is set. For
				// an unselected cell, irh runs under iqd.
				if (irt(pGrid, lpCellID))
				{
					if (iqj(pGrid))
						iri(pGrid, objMInfo);
					else if (iqe(pGrid))
					{
						if (-1 != *(int*)((IntPtr)pGrid + 104) || (0) != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4))
							irh(pGrid, objMInfo);
					}
				}
				else if (iqd(pGrid))
					irh(pGrid, objMInfo);
			}
		}
	}

	internal static unsafe void iqx(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		if (0 <= epx(lpCellID) || (iqs(pGrid) || 0 == *(byte*)((IntPtr)pGrid + 92)) && iqq(pGrid))
		{
			// Same entry gate and irc short-circuit as iqw, but keyed on iqf instead of iqd.
			if (!iqf(pGrid) || (0) != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4) || !irc(pGrid, objMInfo))
			{
				if (irt(pGrid, lpCellID))
				{
					// For a selected cell, iqk or flag 0x8 together with iqb sends the action to
					// iri unless gps returns true; otherwise iqg decides whether irh runs.
					if (!iqk(pGrid) && ((0 == (*(ushort*)((IntPtr)objMInfo + 4) & 0x8)) || !iqb(pGrid)))
					{
						if (iqg(pGrid))
							irh(pGrid, objMInfo);
					}
					else if (!gps(objMInfo))
						iri(pGrid, objMInfo);
				}
				else if (iqf(pGrid) && !gpr(objMInfo))
					irh(pGrid, objMInfo);
			}
		}
	}

	/// <summary>
	/// Flag 0x4 with iqc hands over to irm, and goc with hzt hands over to gpp. Otherwise the
	/// position ints are set to the clicked cell, then gpq reports kind 1 after irk, or kind 3 with
	/// no selection call.
	/// </summary>
	internal static unsafe void iqz(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4)) && iqc(pGrid))
			irm(pGrid, objMInfo);
		else if (goc(pGrid) && hzt(pGrid))
			gpp(objMInfo);
		else
		{
			CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);

			*(int*)((IntPtr)pGrid + 168 + 28) = *(int*)((IntPtr)pGrid + 168 + 36) = epy(lpCellID);
			*(int*)((IntPtr)pGrid + 168 + 24) = *(int*)((IntPtr)pGrid + 168 + 32) = epu(lpCellID);

			if (hzt(pGrid))
			{
				if (!hzs(pGrid))
					hzo(pGrid);
				irk(pGrid, lpCellID);
				gpq(objMInfo, lpCellID, 1, (0) != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4));
			}
			else
				gpq(objMInfo, lpCellID, 3, (0) != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4));
		}
	}

	internal static unsafe void ira(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		// With flag 0x8, a nonzero byte at grid offset 92 and iqo, the epy value is tested with
		// gbo: true leads to ire under iqm, false to ird under iql.
		if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x8)) && (0 != *(byte*)((IntPtr)pGrid + 92)) && iqo(pGrid))
		{
			if (gbo((CGridSelection*)((IntPtr)pGrid + 168), epy(lpCellID)))
			{
				if (iqm(pGrid))
					ire(pGrid, objMInfo);
			}
			else if (iql(pGrid))
				ird(pGrid, objMInfo);
		}
		else
		{
			// With flag 0x4 set and the int at grid offset 88 equal to 3, the byte at 92 flips
			// before it is tested below, so the branch follows the new value. Example: a byte of 1
			// becomes 0, and the outer else branch runs.
			if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4)) && (3 == *(int*)((IntPtr)pGrid + 88)))
				*(byte*)((IntPtr)pGrid + 92) = (byte)((0 == *(byte*)((IntPtr)pGrid + 92)) ? 1 : 0);
			if (!iqs(pGrid) && 0 != *(byte*)((IntPtr)pGrid + 92))
			{
				if (irt(pGrid, lpCellID))
				{
					if (iqm(pGrid))
					{
						// Under iqp with flag 0x4, gbq gets only the epu value; otherwise gbx gets
						// both values.
						if (iqp(pGrid) && ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4))))
							gbq((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID));
						else
							gbx((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID), epy(lpCellID));
						gpq(objMInfo, lpCellID, 2, !hzr(pGrid));
					}
				}
				else if (iql(pGrid))
				{
					// hzo runs when hzr holds, or when hzs is false and iqb is off.
					if (hzr(pGrid) || !hzs(pGrid) && !iqb(pGrid))
					{
						hzo(pGrid);
					}
					if (iqp(pGrid) && ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4))))
						gbp((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID));
					else
						gbw((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID), epy(lpCellID));

					gpq(objMInfo, lpCellID, 1, !hzr(pGrid));
				}
			}
			else
			{
				// Reached when iqs holds or byte 92 is zero; membership is then tested with gbn on
				// the epu value alone.
				CGridSelection* pSel = (CGridSelection*)((IntPtr)pGrid + 168);
				if (gbn(pSel, epu(lpCellID)))
				{
					if (iqm(pGrid))
					{
						gbq(pSel, epu(lpCellID));
						gpq(objMInfo, lpCellID, 2, !hzr(pGrid));
					}
				}
				else if (iql(pGrid))
				{
					if (hzr(pGrid) || !hzs(pGrid) && !iqb(pGrid))
					{
						hzo(pGrid);
					}
					gbp(pSel, epu(lpCellID));
					gpq(objMInfo, lpCellID, 1, !hzr(pGrid));
				}
			}
		}
	}

	/// <summary>
	/// iqn forces hzo. Otherwise hzo runs only under goc when neither flag argument is set and hzs
	/// is false. The four position ints are reset to -1 in every case.
	/// </summary>
	internal static unsafe void irb(CTListGrid* pGrid, [MarshalAs(UnmanagedType.U1)] bool bLastSelWasMulti, [MarshalAs(UnmanagedType.U1)] bool bMultiAct)
	{
		if (iqn(pGrid))
			hzo(pGrid);
		else if (goc(pGrid) && !bLastSelWasMulti && !bMultiAct && !hzs(pGrid))
			hzo(pGrid);
		*(int*)((IntPtr)pGrid + 168 + 28) = *(int*)((IntPtr)pGrid + 168 + 36) = *(int*)((IntPtr)pGrid + 168 + 24) = *(int*)((IntPtr)pGrid + 168 + 32) = -1;
	}

	/// <summary>
	/// Tries three cases in order, acts on the first that matches and returns true; false means
	/// nothing was done and the caller goes on. The first case needs flag 0x8 clear and ends in hzo
	/// or hzp, depending on gbl and gcj.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		irc(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		if (iqr(pGrid) && 0 == (*(ushort*)((IntPtr)objMInfo + 4) & 0x8) && iqu(lpCellID))
		{
			CGridSelection* pSel = (CGridSelection*)((IntPtr)pGrid + 168);
			if (gbl(pSel, epu(lpCellID), epy(lpCellID)))
			{
				if (gcj(pSel))
					hzo(pGrid);
				else
					hzp(pGrid);
			}
			else
				hzp(pGrid);
			return true;
		}
		else if (iqo(pGrid) && iqt(lpCellID))
		{
			// Cell kinds 4 or 6 under iqo go to ire or ird according to gbo; the next case pairs
			// iqp and iqv with irg or irf according to gbn.
			if (gbo((CGridSelection*)((IntPtr)pGrid + 168), epy(lpCellID)))
				ire(pGrid, objMInfo);
			else
				ird(pGrid, objMInfo);
			return true;
		}
		else if (iqp(pGrid) && iqv(lpCellID))
		{
			if (gbn((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID)))
				irg(pGrid, objMInfo);
			else
				irf(pGrid, objMInfo);
			return true;
		}
		return false;
	}

	internal static unsafe void ird(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		int lin = epy((CCellID*)(*(int*)objMInfo));

		// hzo runs only when hzs is false and neither the 0x4-with-iqc nor the 0x8-with-iqb
		// combination is active, so those combinations keep the existing state.
		if ((!hzs(pGrid)) &&
			((0) == (*(ushort*)((IntPtr)objMInfo + 4) & 0x4) || !iqc(pGrid)) &&
			((0) == (*(ushort*)((IntPtr)objMInfo + 4) & 0x8) || !iqb(pGrid)))
		{
			hzo(pGrid);
		}
		int cin;

		gbr((CGridSelection*)((IntPtr)pGrid + 168), lin);
		cin = epu((CCellID*)(*(int*)objMInfo));
		CGridSelection* pSel = (CGridSelection*)((IntPtr)pGrid + 168);
		*(int*)((IntPtr)pSel + 32) = *(int*)((IntPtr)pSel + 24) = cin;
		*(int*)((IntPtr)pSel + 36) = *(int*)((IntPtr)pSel + 28) = lin;
		// In this file kind 1 goes with gbp, gbr, gbw and gbi, and kind 2 with gbq, gbs and gbx.
		gpq(objMInfo, (CCellID*)(*(int*)objMInfo), 1, false);
	}

	/// <summary>
	/// Counterpart of ird: gbs gets the epy value, the position ints are left unchanged and gpq
	/// gets kind 2.
	/// </summary>
	internal static unsafe void ire(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		int lin = epy((CCellID*)(*(int*)objMInfo));
		gbs((CGridSelection*)((IntPtr)pGrid + 168), lin);
		gpq(objMInfo, (CCellID*)(*(int*)objMInfo), 2, false);
	}

	/// <summary>
	/// Under goc the action goes to gpn and the selection is untouched. Otherwise it uses ird's hzo
	/// rule, passes the epu value to gbp and sets the position ints.
	/// </summary>
	internal static unsafe void irf(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		if (goc(pGrid))
		{
			gpn(objMInfo);
		}
		else
		{
			if ((!hzs(pGrid)) &&
				((0) == (*(ushort*)((IntPtr)objMInfo + 4) & 0x4) || !iqc(pGrid)) &&
				((0) == (*(ushort*)((IntPtr)objMInfo + 4) & 0x8) || !iqb(pGrid)))
			{
				hzo(pGrid);
			}
			CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
			gbp((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID));
			int lin = epy(lpCellID);
			int cin = epu(lpCellID);
			CGridSelection* pSel = (CGridSelection*)((IntPtr)pGrid + 168);
			*(int*)((IntPtr)pSel + 36) = *(int*)((IntPtr)pSel + 28) = lin;
			*(int*)((IntPtr)pSel + 32) = *(int*)((IntPtr)pSel + 24) = cin;
			gpq(objMInfo, (CCellID*)(*(int*)objMInfo), 1, false);
		}
	}

	/// <summary>
	/// Counterpart of irf: gbq on the epu value, no change to the position ints, gpq kind 2.
	/// </summary>
	internal static unsafe void irg(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		gbq((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID));
		gpq(objMInfo, (CCellID*)(*(int*)objMInfo), 2, false);
	}

	/// <summary>
	/// Flag 0x4 with iqc defers to irm, and goc defers to gpn; otherwise the position ints are set
	/// first and irk applies the cell.
	/// </summary>
	internal static unsafe void irh(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4)) && iqc(pGrid))
			irm(pGrid, objMInfo);
		else if (goc(pGrid))
			gpn(objMInfo);
		else
		{
			CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
			int cin, lin;
			bool bInvalTC = true;

			lin = epy(lpCellID);
			cin = epu(lpCellID);
			*(int*)((IntPtr)pGrid + 168 + 28) = *(int*)((IntPtr)pGrid + 168 + 36) = lin;
			*(int*)((IntPtr)pGrid + 168 + 24) = *(int*)((IntPtr)pGrid + 168 + 32) = cin;

			// Flag 0x8 with iqb calls only irk and leaves bInvalTC true. The other path may call
			// hzo, calls gow when the mouse-info byte at 16 is nonzero and epd is non-null, and
			// passes false to gpq.
			if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x8)) && iqb(pGrid))
				irk(pGrid, lpCellID);
			else
			{
				if (!hzs(pGrid))
					hzo(pGrid);
				irk(pGrid, lpCellID);
				if (0 != *(byte*)((IntPtr)objMInfo + 16) && null != epd(pGrid))
				{
					gow(epd(pGrid), (CCellID*)(*(int*)objMInfo));
				}
				bInvalTC = false;
			}

			gpq(objMInfo, lpCellID, 1, bInvalTC);
		}
	}

	/// <summary>
	/// Same structure as irh, using gpo, irl and gpq kind 2, with no gow step.
	/// </summary>
	internal static unsafe void iri(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x4)) && iqc(pGrid))
			irm(pGrid, objMInfo);
		else if (goc(pGrid))
			gpo(objMInfo);
		else
		{
			CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
			int cin, lin;
			bool bInvalTC = true;
			lin = epy(lpCellID);
			cin = epu(lpCellID);
			*(int*)((IntPtr)pGrid + 168 + 28) = *(int*)((IntPtr)pGrid + 168 + 36) = lin;
			*(int*)((IntPtr)pGrid + 168 + 24) = *(int*)((IntPtr)pGrid + 168 + 32) = cin;

			if ((0 != (*(ushort*)((IntPtr)objMInfo + 4) & 0x8)) && iqb(pGrid))
				irl(pGrid, (CCellID*)(*(int*)objMInfo));
			else
			{
				if (!hzs(pGrid))
					hzo(pGrid);
				irl(pGrid, (CCellID*)(*(int*)objMInfo));
				bInvalTC = false;
			}

			gpq(objMInfo, lpCellID, 2, bInvalTC);
		}
	}

	/// <summary>
	/// With goc set, the cell goes to ibb on the epd result and is dropped when that is null;
	/// otherwise hzo runs unless hzs holds, then irk applies the cell.
	/// </summary>
	internal static unsafe void irj(CTListGrid* pGrid, CCellID* objCellID)
	{
		if (goc(pGrid))
		{
			TTList* pTList = epd(pGrid);
			if (null != pTList)
				ibb(pTList, objCellID);
		}
		else
		{
			if (!hzs(pGrid))
				hzo(pGrid);
			irk(pGrid, objCellID);
		}
	}

	/// <summary>
	/// gbp gets only the epu value when iqs holds, the byte at grid offset 92 is zero or epx of the
	/// cell is negative; otherwise gbw gets both values. irl makes the same choice between gbq and
	/// gbx.
	/// </summary>
	internal static unsafe void irk(CTListGrid* pGrid, CCellID* objCellID)
	{
		if (iqs(pGrid) || 0 == *(byte*)((IntPtr)pGrid + 92) || 0 > epx(objCellID))
		{
			gbp((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID));
		}
		else
		{
			gbw((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID), epy(objCellID));
		}
	}

	internal static unsafe void irl(CTListGrid* pGrid, CCellID* objCellID)
	{
		if (iqs(pGrid) || 0 == *(byte*)((IntPtr)pGrid + 92) || 0 > epx(objCellID))
		{
			gbq((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID));
		}
		else
		{
			gbx((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID), epy(objCellID));
		}
	}

	internal static unsafe void irm(CTListGrid* pGrid, CMouseActInfo* objMInfo)
	{
		CCellID* lpCellID = (CCellID*)(*(int*)objMInfo);
		// Under goc, only cell kind 6 gets past this early gpm return.
		if (goc(pGrid) && (6 != *(int*)((IntPtr)lpCellID + 12)))
		{
			gpm(objMInfo);
			return;
		}
		// When hzs is false, hzo runs, and if hzr then holds, the position ints are reset to -1.
		if (!hzs(pGrid))
		{
			hzo(pGrid);
			if (hzr(pGrid))
				*(int*)((IntPtr)pGrid + 168 + 28) = *(int*)((IntPtr)pGrid + 168 + 36) = *(int*)((IntPtr)pGrid + 168 + 24) = *(int*)((IntPtr)pGrid + 168 + 32) = -1;
		}
		// The third argument is true exactly when iqs is off and byte 92 is nonzero, the same test
		// irk uses apart from its epx check.
		gbi((CGridSelection*)((IntPtr)pGrid + 168), epu(lpCellID), epy(lpCellID),
			!iqs(pGrid) && 0 != *(byte*)((IntPtr)pGrid + 92), true);
		gpq(objMInfo, lpCellID, 1, true);
	}

	/// <summary>
	/// Returns 0 without consulting the selection when itz fails; irx, isf, irz and isc use the
	/// same gate, returning 0 or false.
	/// </summary>
	internal static unsafe int irq(CTListGrid* pGrid)
	{
		if (!itz(pGrid))
			return 0;
		return gbz((CGridSelection*)((IntPtr)pGrid + 168));
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		irr(CTListGrid* pGrid, CCellID* objCellID)
	{
		// True for cell kinds 4 and 6, or when epc for the epy value returns the cgj pointer.
		return iqt(objCellID) || (IntPtr)cgj == (IntPtr)epc((CGrid*)pGrid, epy(objCellID));
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		irt(CTListGrid* pGrid, CCellID* objCellID)
	{
		// A negative epy value tests only the epu value with gbn; otherwise gbm must accept both
		// values and irs must also return true.
		if (0 > epy(objCellID))
			return gbn((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID));
		return gbm((CGridSelection*)((IntPtr)pGrid + 168), epu(objCellID), epy(objCellID))
			&& irs(pGrid, objCellID);
	}

	/// <summary>
	/// Unlike the cell overload, this one returns false when itz fails and passes lRow and lCol to
	/// gbm without calling irs.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		irt(CTListGrid* pGrid, int lRow, int lCol)
	{
		if (!itz(pGrid))
			return false;
		return gbm((CGridSelection*)((IntPtr)pGrid + 168), lRow, lCol);
	}

	internal static unsafe int irx(CTListGrid* pGrid)
	{
		if (!itz(pGrid))
			return 0;
		return gcc((CGridSelection*)((IntPtr)pGrid + 168));
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		irz(CTListGrid* pGrid, int lCol)
	{
		// Also false when iqa rejects the column, so gbo is reached only for columns whose
		// definition has a nonzero int at offset 28.
		if (!itz(pGrid) || !iqa((CGrid*)pGrid, lCol))
			return false;
		return gbo((CGridSelection*)((IntPtr)pGrid + 168), lCol);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		isc(CTListGrid* pGrid, CTLTreeItem* pItem)
	{
		if (!itz(pGrid))
			return false;
		// iul turns the item into a row index, and itt must accept that index before gbn is asked.
		int iRow = iul(pGrid, pItem);
		if (!itt(pGrid, iRow))
			return false;
		return gbn((CGridSelection*)((IntPtr)pGrid + 168), iRow);
	}

	internal static unsafe ushort
		isd(CTListGrid* pGrid, CTLTreeItem* pItem)
	{
		// Converts the item with iul and forwards to the int overload.
		return isd(pGrid, iul(pGrid, pItem));
	}

	internal static unsafe int isf(CTListGrid* pGrid)
	{
		if (!itz(pGrid))
			return 0;
		return gcg((CGridSelection*)((IntPtr)pGrid + 168));
	}

	internal static unsafe void isj(CTListGrid* pGrid, CTLTreeItem* pItem)
	{
		// When the int at grid offset 176 or 24 is zero, only the byte at 236 is set and the iul
		// lookup is skipped; otherwise the row overload does the work.
		if ((0 == *(int*)((IntPtr)pGrid + 176) || 0 == *(int*)((IntPtr)pGrid + 24)))
			*(sbyte*)((IntPtr)pGrid + 236) = 1;
		else
			isj(pGrid, iul(pGrid, pItem));
	}

	internal static unsafe void isj(CTListGrid* pGrid, int lRow)
	{
		// isj, isk, isl and ism call into the selection only when the int at grid offset 24 is
		// nonzero, yet they set the byte at 236 to 1 in every case, as iso does on its own.
		if (*(int*)((IntPtr)pGrid + 24) != 0)
		{
			gbe((CGridSelection*)((IntPtr)pGrid + 168), lRow);
		}
		*(sbyte*)((IntPtr)pGrid + 236) = 1;
	}

	internal static unsafe void isk(CTListGrid* pGrid, int lRow)
	{
		if (*(int*)((IntPtr)pGrid + 24) != 0)
		{
			// isk also needs a nonzero int at grid offset 176 before it calls gbf.
			if (0 != *(int*)((IntPtr)pGrid + 176))
				gbf((CGridSelection*)((IntPtr)pGrid + 168), lRow);
		}
		*(sbyte*)((IntPtr)pGrid + 236) = 1;
	}

	internal static unsafe void isl(CTListGrid* pGrid, int lRow, int lCount)
	{
		if (*(int*)((IntPtr)pGrid + 24) != 0)
		{
			gbg((CGridSelection*)((IntPtr)pGrid + 168), lRow, lCount);
		}
		*(sbyte*)((IntPtr)pGrid + 236) = 1;
	}

	internal static unsafe void ism(CTListGrid* pGrid, int lFrom, int lTo)
	{
		if (*(int*)((IntPtr)pGrid + 24) != 0)
			gbh((CGridSelection*)((IntPtr)pGrid + 168), lFrom, lTo);
		*(sbyte*)((IntPtr)pGrid + 236) = 1;
	}

	internal static unsafe void iso(CTListGrid* pGrid)
	{
		*(sbyte*)((IntPtr)pGrid + 236) = 1;
	}

	internal static unsafe void
		isp(CTListGrid* pGrid, [MarshalAs(UnmanagedType.U1)] bool bVisible, int lCol)
	{
		// A hidden column is passed to gbs first; the index collections at 240 and 256 go through
		// gid whether or not visibility changed.
		if (!bVisible)
			gbs((CGridSelection*)((IntPtr)pGrid + 168), lCol);

		gid((CIndxCollection*)((IntPtr)pGrid + 240));
		gid((CIndxCollection*)((IntPtr)pGrid + 256));
	}

	internal static unsafe int isr(CTListGrid* pGrid)
	{
		// Offset 104 holding -1 means no local options: the value at offset 356 of the epd result
		// is then copied into 108 on every call, and 108 keeps its old value when epd returns
		// null.
		if (-1 == *(int*)((IntPtr)pGrid + 104))
		{
			TTList* pTList = epd(pGrid);
			if (null != pTList)
				*(int*)((IntPtr)pGrid + 108) = *(int*)((IntPtr)pTList + 356);
		}
		return *(int*)((IntPtr)pGrid + 108);
	}

	internal static unsafe void iss(CTListGrid* pGrid, int lSelOpts)
	{
		*(int*)((IntPtr)pGrid + 108) = lSelOpts;
		// Storing options sets offset 104 to 1 or 0, never -1, so isr stops copying from epd after
		// this call. Example: 0x6 sets 104 to 1, and 0x7 sets it to 0.
		if (!(0 != (lSelOpts & 0x1)))
			*(int*)((IntPtr)pGrid + 104) = 1;
		else
			*(int*)((IntPtr)pGrid + 104) = 0;
	}

	/// <summary>
	/// Passes the int at stream offset 4 and the data cast to int to eje; values above int.MaxValue
	/// arrive negative.
	/// </summary>
	internal static unsafe void ejf(TStream* pStream, uint ulData)
	{eje(*(int*)((IntPtr)pStream + 4), (int)ulData);}

	internal static unsafe void ejh(TStream* pStream, short* rsData)
	{ejd(*(int*)((IntPtr)pStream + 4), rsData);}

	/// <summary>
	/// The short is widened to int with its sign kept before it reaches eje.
	/// </summary>
	internal static unsafe void ejf(TStream* pStream, short sData)
	{eje(*(int*)((IntPtr)pStream + 4), sData);}

	internal static unsafe CValues* GetIValuesXXX(CTreeItem* pTreeItem, CAttribute* pAttr)
	{
		// Returns null when either lookup finds nothing; otherwise the pointer at offset 16 of the
		// found value is returned as a values collection.
		CValues* pValues = ist(pTreeItem);
		if (null == pValues)
			return null;
		CValue* pValue = krr(pValues, pAttr);
		return (null != pValue) ? (CValues*)(*(int*)((IntPtr)pValue + 16)) : null;
	}

	internal static unsafe CValues* GetTreeItemValues(CTreeItem* pTreeItem)
	{
		// Uses the cgk attribute, which iur also handles separately.
		return GetIValuesXXX(pTreeItem, cgk);
	}

	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		isx(CViewInfo* pViewInfo)
	{
		// True only when the int at offset 20 is 3 or 4.
		int lOwner = *(int*)((IntPtr)pViewInfo + 20);
		return (4 == lOwner) || (3 == lOwner);
	}

	/// <summary>
	/// itb, itd and itf cast the embedded sink to its base type and forward it: the
	/// column-definition sink reaches kps through iti, and the two cell sinks go to fad.
	/// </summary>
	internal static unsafe void itb(CTListGrid.XColDefsSink* pSink)
	{iti((CColDefsSink*)pSink);}

	internal static unsafe void itd(CTListGrid.XDefaultCellSink* pSink)
	{fad((CValuesSink*)pSink);}

	internal static unsafe void itf(CTListGrid.XDefaultColTitleCellSink* pSink)
	{fad((CValuesSink*)pSink);}

	internal static unsafe void iti(CColDefsSink* pSink)
	{kps((CUnknown*)pSink);}

	internal static unsafe void itp(CTListGrid* pGrid)
	{
		// ico and icn run on the two sink holders and its runs before offsets 272, 160 and 164 are
		// zeroed; itz and iue read 272 and 160.
		ico((CSinkHolder*)((IntPtr)pGrid + 128));
		icn((CSinkHolder*)((IntPtr)pGrid + 156), null);
		its(pGrid);
		*(int*)((IntPtr)pGrid + 272) = 0;
		*(int*)((IntPtr)pGrid + 160) = 0;
		*(int*)((IntPtr)pGrid + 164) = 0;
	}

	internal static unsafe int itx(CTListGrid* pGrid)
	{
		// Returns the int at offset 16 of the column definitions at grid offset 28, or -1 when
		// there are none.
		CColDefs* pColDefs = (CColDefs*)(*(int*)((IntPtr)pGrid + 28));
		return (null != pColDefs) ? *(int*)((IntPtr)pColDefs + 16) : -1;
	}

	internal static unsafe void ity(CTListGrid* pGrid, int lCount)
	{
		CColDefs* pColDefs = (CColDefs*)(*(int*)((IntPtr)pGrid + 28));
		// Does nothing when no column definitions exist or lCount is negative; otherwise fbp gets
		// the count and isn runs afterwards.
		if (null != pColDefs && lCount >= 0)
		{
			fbp(pColDefs, lCount);
			isn(pGrid);
		}
	}
	/// <summary>
	/// Fails when the int at offset 24 is zero, or after its runs, when the pointer at 272 is zero.
	/// A null item at 160, or one equal to gxu of the object at 272 plus 4, passes; a zero dwe
	/// result fails; otherwise lja must return the same item.
	/// </summary>
	[ return: MarshalAs(UnmanagedType.U1) ] internal static unsafe bool
		itz(CTListGrid* pGrid)
	{
		if (0 == *(int*)((IntPtr)pGrid + 24))
			return false;
		its(pGrid);
		CTreeItem* pTreeItem = (CTreeItem*)(*(int*)((IntPtr)pGrid + 160));
		uint pEnum = (uint)*(int*)((IntPtr)pGrid + 272);
		if (0 == pEnum)
			return false;
		if (null == pTreeItem)
			return true;
		if ((IntPtr)pTreeItem == (IntPtr)gxu((CTListSubject*)(pEnum + 4)))
			return true;
		if (0 == dwe(pTreeItem))
			return false;
		return (IntPtr)lja((TTList*)pEnum, (CTLTreeItem*)pTreeItem) == (IntPtr)pTreeItem;
	}

	internal static unsafe int iue(CTListGrid* pGrid)
	{
		its(pGrid);
		uint pEnum = (uint)*(int*)((IntPtr)pGrid + 272);
		// Returns -1 when the pointer at 272 is zero; otherwise iww decides, getting the item at
		// 160 even when that is null.
		if (0 != pEnum)
		{
			CTreeItem* pTreeItem = (CTreeItem*)(*(int*)((IntPtr)pGrid + 160));
			return iww((TTList*)pEnum, pTreeItem);
		}
		return -1;
	}

	internal static unsafe int iuf(CTListGrid* pGrid)
	{
		its(pGrid);
		// Returns 1 when no item is stored at offset 160 and 0 otherwise, read after its has run.
		return 0 == *(int*)((IntPtr)pGrid + 160) ? 1 : 0;
	}

	internal static unsafe CValue* iuq(CTListGrid* pGrid, int lRowIndex,
		int lColIndex)
	{
		// Returns null when iuw finds no attribute or iuo no values; this path uses iuo and krl,
		// while iur, ius and iuu use iup and krr.
		CValue* pValue = null;
		CAttribute* pAttr = iuw(pGrid, lColIndex);
		if (null != pAttr)
		{
			CValues* pValues = iuo(pGrid, lRowIndex);
			if (null != pValues)
				pValue = krl(pValues, pAttr);
		}
		return pValue;
	}

	internal static unsafe CValue* iur(CTListGrid* pGrid, int lRowIndex,
		int lColIndex)
	{
		CValue* pValue = null;
		CAttribute* pAttr = iuw(pGrid, lColIndex);
		if (null != pAttr)
		{
			// For the cgk and cez attributes, the value is built from the variant at offset 24 of
			// the row's tree item instead of being looked up in the values collection.
			if ((IntPtr)cgk == (IntPtr)pAttr || (IntPtr)cez == (IntPtr)pAttr)
			{
				CTreeItem* pTreeItem = iuj(pGrid, lRowIndex);
				if (null != pTreeItem)
				{
					// The 40-byte block is freed in the finally block only when kqb throws,
					// because mUse1stThrow is still false then; after a normal return it is not
					// freed here.
					CValue* pTVValue = (CValue*)@new(40);
					bool mUse1stThrow = false;
					try
					{
                        if (null != pTVValue)
                        {
                            CValue* pTmpValue = kqb(pTVValue, (CVariant*)((IntPtr)pTreeItem + 24), pAttr, null, false);
							mUse1stThrow = true;
							pValue = pTmpValue;
						}
						else
						{
							// A failed allocation yields a null result rather than an exception.
							mUse1stThrow = true;
							pValue = null;
						}
					}
					finally
					{
						if (!mUse1stThrow)
							delete(pTVValue);
					}
				}
			}
			else
			{
				CValues* pValues = iup(pGrid, lRowIndex);
				if (null != pValues)
					pValue = krr(pValues, pAttr);
			}
		}
		return pValue;
	}

	internal static unsafe void ius(CTListGrid* pGrid, int lRowIndex,
		int lColIndex)
	{
		// Does nothing when the attribute, the values or the value is missing; otherwise kqi is
		// applied to the found value.
		CAttribute* pAttr = iuw(pGrid, lColIndex);
		if (null != pAttr)
		{
			CValues* pValues = iup(pGrid, lRowIndex);
			if (null != pValues)
			{
				CValue* pValue=krr(pValues, pAttr);
				if (null != pValue)
					kqi(pValue);
			}
		}
	}

	internal static unsafe CCellDef* iuu(CTListGrid* pGrid, int lRowIndex,
		int lColIndex)
	{
		CCellDef* pCellDef = null;
		CValues* pValues = iup(pGrid, lRowIndex);
		if (null != pValues)
		{
			CAttribute* pAttr = iuw(pGrid, lColIndex);
			if (null != pAttr)
			{
				// The cell definition is read from offset 16 of the value, the same slot
				// GetIValuesXXX reads as a values collection.
				CValue* pValue = krr(pValues, pAttr);
				if (null != pValue)
					pCellDef = (CCellDef*)(*(int*)((IntPtr)pValue + 16));
			}
		}
		return pCellDef;
	}

	internal static unsafe CAttribute* iuw(CTListGrid* pGrid, int lColIndex)
	{
		// The attribute pointer is at offset 20 of the column definition; iqa reads offset 28 of
		// the same definition.
		CColDef* pColDef = (CColDef*)frt((CFlexCollection*)*(int*)((IntPtr)pGrid + 28), lColIndex);
		return (null != pColDef) ? (CAttribute*)(*(int*)((IntPtr)pColDef+20)) : null;
	}
	#endregion
}
