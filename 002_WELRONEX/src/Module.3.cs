/*
 * Low-level helpers that work on raw native memory by fixed byte offsets, in three main groups.
 * Fixed-size index blocks of up to eight element pointers are filled, shifted, spilled into
 * neighbouring blocks or split into a newly allocated block. The byte count at +4 and the slot
 * array from +5 are shared by every block routine. Tree-list cell navigation reads a cell's type
 * at +12, dispatches on it, and walks tree items forward through iae or backward through iag until
 * bwq accepts one. Other helpers cover level-definition sort settings and their stream output,
 * mouse-hook forwarding and a GCHandle slot for a .NET Stream, which ebs must create before ebu or
 * ebv use it and ebt releases.
 */
using System;

internal partial class Module
{

	/// <summary>
	/// Removes slot 0 from the block and appends pElemt at nIndex, moving the slots in between down
	/// by one, then returns the element that was in slot 0. The returned element keeps its
	/// back-pointer at +4, while pElemt's back-pointer is set to this block.
	/// </summary>
	public unsafe static CBaseElement* drb(CIndxBlock* a, byte nIndex, CBaseElement* pElemt)
	{
		CBaseElement* pTemp;
		pTemp = *(CBaseElement**)((byte*)a + 5);
		if (0 != nIndex)
		{
			// Each slot is a 4-byte pointer starting at +5, so nIndex << 2 bytes from +9 (slot 1)
			// move to +5 (slot 0). For example, with nIndex 3, slots 1..3 become slots 0..2 and
			// pElemt lands in slot 3.
			Module.memmove((byte*)a + 5, (byte*)a + 9, (uint)nIndex << 2);
		}
		*(CBaseElement**)((byte*)a + 5 + nIndex * 4) = pElemt;
		*(CIndxBlock**)((byte*)pElemt + 4) = a;
		return pTemp;
	}

	/// <summary>
	/// The up-node pointer sits at +37, right after eight 4-byte slots (5 + 8*4 = 37), and 37 + 4 =
	/// 41 matches the size that dre and drh allocate for a new block.
	/// </summary>
	public unsafe static void drd(CIndxBlock* a, CUpNodeInterface* pUpNode)
	{
		*(CUpNodeInterface**)((byte*)a + 37) = pUpNode;
	}

	/// <summary>
	/// Inserts pElemt at uIndex, which is truncated to a byte. A full block, with a count of 8, is
	/// relieved first through pArrPrev or pNext when either has room, and otherwise by splitting.
	/// Returns null whenever an existing block absorbed the element, and the new block only on the
	/// split path, so a non-null result tells the caller a block was created.
	/// </summary>
	public unsafe static CArrInterface* dre(CIndxBlock* a, int uIndex, CBaseElement* pElemt, CArrInterface* pArrPrev, CArrInterface* pNext)
	{
		CIndxBlock* pArrInsert;
		CBaseElement* pMove;
		byte uIndex2;
		byte kIndexSlot0;
		void* pMem;
		bool bConstructed;
		uIndex2 = unchecked((byte)uIndex);
		kIndexSlot0 = 0;
		// Inserting at position 0 while the previous block has room appends the element to that
		// block through dqz instead of touching this one.
		if (0 == uIndex2 && null != pArrPrev)
		{
			if (*((byte*)pArrPrev + 4) != 8)
			{
				Module.dqz((CIndxBlock*)pArrPrev, pElemt);
				Module.dqs((CIndxBlock*)pArrPrev);
				return (CArrInterface*)0;
			}
		}
		// When this block is not full, the element is inserted directly at uIndex2 and no
		// neighbour is involved.
		if (8 != *((byte*)a + 4))
		{
			Module.dra(a, uIndex2, pElemt);
			Module.dqs(a);
			return (CArrInterface*)0;
		}
		// With this block full, dqr takes an element out of it to make room, the new element is
		// inserted, and the removed one goes into slot 0 of the next block.
		if (null != pNext)
		{
			if (*((byte*)pNext + 4) != 8)
			{
				pMove = Module.dqr(a);
				Module.dra(a, uIndex2, pElemt);
				Module.dra((CIndxBlock*)pNext, kIndexSlot0, pMove);
				Module.dqs((CIndxBlock*)pNext);
				return (CArrInterface*)0;
			}
		}
		if (null != pArrPrev)
		{
			if (*((byte*)pArrPrev + 4) != 8)
			{
				// uIndex2 is at least 1 here, because index 0 with a non-full previous block
				// already returned above, so adding 255 in a byte subtracts one: 3 becomes
				// (byte)258 = 2. drb drops slot 0, which is then appended to the previous block.
				pMove = Module.drb(a, unchecked((byte)(uIndex2 + byte.MaxValue)), pElemt);
				Module.dqz((CIndxBlock*)pArrPrev, pMove);
				Module.dqs((CIndxBlock*)pArrPrev);
				return (CArrInterface*)0;
			}
		}
		// All neighbours are absent or full, so a new 41-byte block is set up through dqq with
		// slot 0 and passed to drc together with this block before the element is placed.
		pMem = (void*)Module.@new(41u);
		bConstructed = false;
		// bConstructed stays false only if dqq throws, and then the finally passes pMem to delete
		// before the exception propagates.
		try
		{
			if (null != pMem)
			{
				pArrInsert = Module.dqq((CIndxBlock*)pMem, kIndexSlot0);
			}
			else
			{
				pArrInsert = null;
			}
			bConstructed = true;
		}
		finally
		{
			if (!bConstructed)
			{
				Module.delete(pMem);
			}
		}
		Module.drc(pArrInsert, a);
		// Indices above 4 go into the new block rebased by 4, because 252 wraps to subtracting 4:
		// 6 becomes (byte)258 = 2. Index 4 is appended to this block by dqz, and smaller indices
		// are inserted into it by dra. No dqs call follows on this path.
		if (uIndex2 > 4)
		{
			Module.dra(pArrInsert, unchecked((byte)(uIndex2 + 252)), pElemt);
		}
		else if (uIndex2 == 4)
		{
			Module.dqz(a, pElemt);
		}
		else
		{
			Module.dra(a, uIndex2, pElemt);
		}
		return (CArrInterface*)pArrInsert;
	}

	/// <summary>
	/// Returns the element count kept in the byte at +4, which the insert paths compare against 8
	/// to decide whether a block is full.
	/// </summary>
	public unsafe static int drf(CIndxBlock* a)
	{
		return *((byte*)a + 4);
	}

	/// <summary>
	/// Swaps in pBy at uIndex, points pBy's back-pointer at this block, and clears the back-pointer
	/// of the element it displaces before returning that element.
	/// </summary>
	public unsafe static CBaseElement* drg(CIndxBlock* a, int uIndex, CBaseElement* pBy)
	{
		CBaseElement* pReturn;
		pReturn = *(CBaseElement**)((byte*)a + 5 + uIndex * 4);
		*(CBaseElement**)((byte*)a + 5 + uIndex * 4) = pBy;
		*(CIndxBlock**)((byte*)pBy + 4) = a;
		*(CIndxBlock**)((byte*)pReturn + 4) = null;
		return pReturn;
	}

	/// <summary>
	/// Appends pElemt. A full block is left untouched and the element goes into a freshly
	/// constructed block, which is returned. Otherwise dqz and dqs run on this block and null is
	/// returned.
	/// </summary>
	public unsafe static CArrInterface* drh(CIndxBlock* a, CBaseElement* pElemt)
	{
		if (8 == *((byte*)a + 4))
		{
			CIndxBlock* pIndxBlock;
			void* pMem = (void*)Module.@new(41u);
			bool bConstructed = false;
			try
			{
				if (null != pMem)
				{
					pIndxBlock = Module.dqq((CIndxBlock*)pMem, 0);
				}
				else
				{
					pIndxBlock = null;
				}
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
				{
					Module.delete(pMem);
				}
			}
			Module.dqz(pIndxBlock, pElemt);
			return (CArrInterface*)pIndxBlock;
		}
		Module.dqz(a, pElemt);
		Module.dqs(a);
		return (CArrInterface*)0;
	}

	public unsafe static CBaseElement* dri(CIndxBlock* a, int uIndex)
	{
		return *(CBaseElement**)((byte*)a + 5 + uIndex * 4);
	}

	public unsafe static CBaseElement* drj(CIndxBlock* a)
	{
		return *(CBaseElement**)((byte*)a + 5);
	}

	/// <summary>
	/// Reads the last used slot: with a count of 3 the address is 5 + 12 - 4 = 13, which is slot 2.
	/// This assumes a count of at least 1.
	/// </summary>
	public unsafe static CBaseElement* drk(CIndxBlock* a)
	{
		return *(CBaseElement**)((byte*)a + 5 + *((byte*)a + 4) * 4 - 4);
	}

	public unsafe static void drx(CIndxNBlock* a, CUpNodeInterface* pUpNode)
	{
		*(CUpNodeInterface**)((byte*)a + 41) = pUpNode;
	}

	/// <summary>
	/// Reads one of 32 ints stored from offset 0. Indices of 32 and above all read entry 31, for
	/// example 40 maps to 31.
	/// </summary>
	public unsafe static int dsq(CLimitsArray* a, int uIndx)
	{
		int kLimitIndex;
		if (uIndx < 32)
		{
			kLimitIndex = uIndx;
		}
		else
		{
			kLimitIndex = 31;
		}
		return *(int*)((byte*)a + kLimitIndex * 4);
	}

	public static void dss()
	{
		return;
	}

	/// <summary>
	/// Creates a 49-byte node through dqu, passing this collection as its up node and the int at
	/// +8. The node that is current at +4 and pNew are both given to it through drw, and the new
	/// node then replaces the one at +4.
	/// </summary>
	public unsafe static void dtd(CIndxCollection* a, CArrInterface* pNew)
	{
		CIndxNBlock* pSubItem;
		void* pMem = (void*)Module.@new(49u);
		bool bConstructed = false;
		try
		{
			if (null != pMem)
			{
				pSubItem = Module.dqu(pMem, (CUpNodeInterface*)a, *(int*)((byte*)a + 8));
			}
			else
			{
				pSubItem = null;
			}
			bConstructed = true;
		}
		finally
		{
			if (!bConstructed)
			{
				Module.delete(pMem);
			}
		}
		// The old pointer at +4 is read here, before the store below overwrites it, so it is
		// passed on rather than lost.
		Module.drw(pSubItem, *(CArrInterface**)((byte*)a + 4));
		Module.drw(pSubItem, pNew);
		*(CArrInterface**)((byte*)a + 4) = (CArrInterface*)pSubItem;
		return;
	}

	public unsafe static void dte(CIndxCollection* a)
	{
		return;
	}

	public unsafe static void dtf(CIndxCollection* a)
	{
		return;
	}

	public unsafe static void dtg(CIndxCollection* a)
	{
		return;
	}

	public unsafe static int dth(CIndxCollection* a, CArrInterface* pElemt)
	{
		return 0;
	}

	public unsafe static CBaseElement* dtj(CIndxCollection* a, CArrInterface* pElemt)
	{
		return null;
	}

	public unsafe static CBaseElement* dtk(CIndxCollection* a, CArrInterface* pElemt)
	{
		return null;
	}

	/// <summary>
	/// Calls dtb for each index from uTo - 1 down to uFrom, in descending order. For example, uFrom
	/// 2 and uTo 5 gives 4, 3, 2. Returns whether the range was non-empty, so equal bounds make no
	/// calls and return false.
	/// </summary>
	public unsafe static bool dtl(CSortCollection* a, int uFrom, int uTo)
	{
		int uIndex33;
		int uIndex3;
		uIndex33 = uTo - 1;
		if (uIndex33 >= uFrom)
		{
			uIndex3 = uIndex33;
			do
			{
				Module.dtb((CIndxCollection*)a, uIndex3);
				uIndex3--;
			}
			while (uIndex3 >= uFrom);
		}
		return 0 != (uFrom < uTo ? 1 : 0);
	}

	public unsafe static void dtq(fb* a)
	{
		Module.dua((fd*)a);
	}

	/// <summary>
	/// Fills e through cji from the int at +276, the same field that dtx and dty test, and returns
	/// e for chaining.
	/// </summary>
	public unsafe static bp* dtu(CItemMetrics* a, bp* e)
	{
		int pszString;
		pszString = *(int*)((byte*)a + 276);
		Module.cji(e, pszString);
		return e;
	}

	public unsafe static bool dtx(CItemMetrics* a)
	{
		return Module.chf(*(int*)((byte*)a + 276));
	}

	public unsafe static bool dty(CItemMetrics* a)
	{
		return Module.chg(*(int*)((byte*)a + 276));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static fb* dtz(fb* a, CItemCell* pif)
	{
		Module.duc((fd*)a, pif);
		return a;
	}

	/// <summary>
	/// Cell types 1 and 2 form one group, the same pair the dispatchers below route together.
	/// </summary>
	public unsafe static bool duf(CCellID* a)
	{
		int eCellType3;
		eCellType3 = *(int*)((byte*)a + 12);
		return 1 == eCellType3 || 2 == eCellType3;
	}

	/// <summary>
	/// Cell types 3 and 4 form the second group, routed together by every dispatcher below.
	/// </summary>
	public unsafe static bool dug(CCellID* a)
	{
		int eCellType3;
		eCellType3 = *(int*)((byte*)a + 12);
		return 3 == eCellType3 || 4 == eCellType3;
	}

	public unsafe static void duh(fe* a)
	{
		Module.dwt((ff*)a);
	}

	/// <summary>
	/// Forwards the tree list stored at +4 and the int at +8 to bwo with false. duq does the same
	/// through bwm.
	/// </summary>
	public unsafe static bool dup(CLevelCheckIsTreeItemAccessible* a, CTreeItem* pItem)
	{
		return Module.bwo(*(TTList**)((byte*)a + 4), (CTLTreeItem*)pItem, *(int*)((byte*)a + 8), false);
	}

	public unsafe static bool duq(CLevelCheckIsTreeItemAccessible* a, CTreeItem* pItem)
	{
		return Module.bwm(*(TTList**)((byte*)a + 4), (CTLTreeItem*)pItem, *(int*)((byte*)a + 8), false);
	}

	/// <summary>
	/// With no tree item behind the cell, the search falls back to dvd. Otherwise it starts from
	/// the item that iak maps to and tries a forward walk, then a backward walk, then bwk. When all
	/// three fail, cga is applied to the cell before false is returned.
	/// </summary>
	public unsafe static bool dvb(TTList* a, CCellID* objID)
	{
		CTLTreeItem* pTreeItem3;
		pTreeItem3 = Module.cgb(objID);
		if (null == pTreeItem3)
		{
			return Module.dvd(a, objID);
		}
		else
		{
			// dvh and dvg each test their starting item before stepping, so the mapped item itself
			// is checked by both walks.
			pTreeItem3 = Module.iak(a, pTreeItem3);
			if (Module.dvh(a, pTreeItem3, objID))
			{
				return true;
			}
			else if (Module.dvg(a, pTreeItem3, objID))
			{
				return true;
			}
			else if (Module.bwk(a, objID))
			{
				return true;
			}
			Module.cga(objID);
		}
		return false;
	}

	/// <summary>
	/// cgc pairs objID with the CCellID held inside the list at +1449, and bwc is tried on that
	/// stored cell first. Only when it fails does dvb run on objID.
	/// </summary>
	public unsafe static bool dvc(TTList* a, CCellID* objID)
	{
		CCellID* objTemp3;
		objTemp3 = (CCellID*)((byte*)a + 1449);
		Module.cgc(objID, objTemp3);
		if (Module.bwc(a, objTemp3))
		{
			return true;
		}
		return Module.dvb(a, objID);
	}

	/// <summary>
	/// Tries bwk first, and if that fails searches the whole list through dve.
	/// </summary>
	public unsafe static bool dvd(TTList* a, CCellID* objID)
	{
		if (Module.bwk(a, objID))
		{
			return true;
		}
		return Module.dve(a, objID);
	}

	/// <summary>
	/// Takes item 0 from ghr, steps from it with iae using true flags, and runs a forward search
	/// from there. A failed search leaves the cell passed through cga.
	/// </summary>
	public unsafe static bool dve(TTList* a, CCellID* objID)
	{
		CTLTreeItem* pTreeItem3;
		pTreeItem3 = (CTLTreeItem*)Module.ghr(a, 0);
		pTreeItem3 = Module.iae(a, pTreeItem3, true, true);
		if (Module.dvh(a, pTreeItem3, objID))
		{
			return true;
		}
		Module.cga(objID);
		return false;
	}

	/// <summary>
	/// Backward walk: tests each item with bwq and steps with iag until bwq accepts one or the step
	/// yields null. A null start returns false without calling bwq.
	/// </summary>
	public unsafe static bool dvg(TTList* a, CTLTreeItem* pTreeItem, CCellID* objCellID)
	{
		if (null != pTreeItem)
		{
			do
			{
				if (Module.bwq(a, pTreeItem, objCellID, false))
				{
					return true;
				}
				pTreeItem = Module.iag(a, pTreeItem, false);
			} while (null != pTreeItem);
		}
		return false;
	}

	/// <summary>
	/// Forward counterpart of dvg that steps with iae, stopping on the first item bwq accepts.
	/// </summary>
	public unsafe static bool dvh(TTList* a, CTLTreeItem* pTreeItem, CCellID* objCellID)
	{
		if (null != pTreeItem)
		{
			do
			{
				if (Module.bwq(a, pTreeItem, objCellID, false))
				{
					return true;
				}
				pTreeItem = Module.iae(a, pTreeItem, false, true);
			} while (null != pTreeItem);
		}
		return false;
	}

	/// <summary>
	/// Begins one step after the cell's own item, so that item is skipped. A cell with no item
	/// returns false.
	/// </summary>
	public unsafe static bool dvh(TTList* a, CCellID* objCellID)
	{
		CTLTreeItem* pTreeItemY;
		if (null == Module.cgb(objCellID))
		{
			return false;
		}
		pTreeItemY = Module.iae(a, Module.cgb(objCellID), false, true);
		return Module.dvh(a, pTreeItemY, objCellID);
	}

	/// <summary>
	/// Same backward walk as the other dvg overload, except it starts one item before the cell's
	/// own and passes bBackward through to bwq.
	/// </summary>
	public unsafe static bool dvg(TTList* a, CCellID* objCellID, bool bBackward)
	{
		CTLTreeItem* pTreeItemY;
		if (null == Module.cgb(objCellID))
		{
			return false;
		}
		pTreeItemY = Module.iag(a, Module.cgb(objCellID), false);
		if (null != pTreeItemY)
		{
			do
			{
				if (Module.bwq(a, pTreeItemY, objCellID, bBackward))
				{
					return true;
				}
				pTreeItemY = Module.iag(a, pTreeItemY, false);
			} while (null != pTreeItemY);
		}
		return false;
	}

	/// <summary>
	/// On a successful forward search from the item after pItem, dvo is applied with lCol. Without
	/// a match dvo is not called.
	/// </summary>
	public unsafe static bool dvq(TTList* a, CTLTreeItem* pItem, CCellID* objCellID, int lCol)
	{
		CTLTreeItem* pTreeItem8;
		pTreeItem8 = Module.iae(a, pItem, false, true);
		if (Module.dvh(a, pTreeItem8, objCellID))
		{
			Module.dvo(a, objCellID, lCol);
			return true;
		}
		return false;
	}

	public unsafe static bool dvr(TTList* a, CTLTreeItem* pItem, CCellID* objCellID, int lCol)
	{
		CTLTreeItem* pTreeItem123;
		pTreeItem123 = Module.iag(a, pItem, false);
		if (Module.dvg(a, pTreeItem123, objCellID))
		{
			// The check and the extra bwq call with true both use pTreeItem123, the item the
			// search started from, not necessarily the item where dvg succeeded.
			if (*(int*)((byte*)pTreeItem123 + 59) != 0)
			{
				Module.bwq(a, pTreeItem123, objCellID, true);
			}
			Module.dvo(a, objCellID, lCol);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each dispatcher first runs cgc on the cell with the view's result from +972, then routes by
	/// the type at +12. Type 0 always goes to dvc. Here unknown types return false.
	/// </summary>
	public unsafe static bool dvv(TTList* a, CCellID* objCellID)
	{
		Module.cgc(objCellID, Module.dui((CTLView*)((byte*)a + 972), null));
		switch (*(int*)((byte*)objCellID + 12))
		{
		case 0:
			return Module.dvc(a, objCellID);
		case 1:
		case 2:
			return Module.dvn(a, objCellID);
		case 3:
		case 4:
			return Module.dvs(a, objCellID);
		case 5:
			return Module.dvt(a, objCellID);
		case 6:
			return Module.dvu(a, objCellID);
		default:
			return false;
		}
	}

	/// <summary>
	/// Same routing as dvv with different targets, except that type 6 and unknown types both return
	/// false.
	/// </summary>
	public unsafe static bool dvz(TTList* a, CCellID* objCellID)
	{
		Module.cgc(objCellID, Module.dui((CTLView*)((byte*)a + 972), null));
		switch (*(int*)((byte*)objCellID + 12))
		{
		case 0:
			return Module.dvc(a, objCellID);
		case 1:
		case 2:
			return Module.dvw(a, objCellID);
		case 3:
		case 4:
			return Module.dvx(a, objCellID);
		case 5:
			return Module.dvy(a, objCellID);
		case 6:
			return false;
		default:
			return false;
		}
	}

	public unsafe static bool dwk(TTList* a, CCellID* objCellID)
	{
		Module.cgc(objCellID, Module.dui((CTLView*)((byte*)a + 972), null));
		switch (*(int*)((byte*)objCellID + 12))
		{
		case 0:
			return Module.dvc(a, objCellID);
		case 1:
		case 2:
			return Module.dwg(a, objCellID);
		case 3:
		case 4:
			return Module.dwh(a, objCellID);
		case 5:
			return Module.dwi(a, objCellID);
		case 6:
			return Module.dwj(a, objCellID);
		default:
			return false;
		}
	}

	/// <summary>
	/// Unlike dvv, dvz and dwk, an unknown type here returns true.
	/// </summary>
	public unsafe static bool dwp(TTList* a, CCellID* objCellID)
	{
		Module.cgc(objCellID, Module.dui((CTLView*)((byte*)a + 972), null));
		switch (*(int*)((byte*)objCellID + 12))
		{
		case 0:
			return Module.dvc(a, objCellID);
		case 1:
		case 2:
			return Module.dwl(a, objCellID);
		case 3:
		case 4:
			return Module.dwm(a, objCellID);
		case 5:
			return Module.dwn(a, objCellID);
		case 6:
			return Module.dwo(a, objCellID);
		default:
			return true;
		}
	}

	/// <summary>
	/// Types 3, 4 and 5 share dwq, type 6 returns false and unknown types return true.
	/// </summary>
	public unsafe static bool dwr(TTList* a, CCellID* objCellID)
	{
		Module.cgc(objCellID, Module.dui((CTLView*)((byte*)a + 972), null));
		switch (*(int*)((byte*)objCellID + 12))
		{
		case 0:
			return Module.dvc(a, objCellID);
		case 1:
		case 2:
			return Module.dvf(a, objCellID);
		case 3:
		case 4:
		case 5:
			return Module.dwq(a, objCellID);
		case 6:
			return false;
		default:
			return true;
		}
	}

	public unsafe static void dwu(CTLSortOpts* a)
	{
		Module.dxu((fg*)((byte*)a + 13));
	}

	/// <summary>
	/// The field at +28 may be zero. In that case the flag reads false and djl is never reached.
	/// </summary>
	public unsafe static bool dwv(CLevelDef* a)
	{
		CLevelDef* pDefaultCell2;
		pDefaultCell2 = (CLevelDef*)((byte*)a + 28);
		if (*(int*)pDefaultCell2 != 0)
		{
			return *(byte*)Module.djl((eu*)pDefaultCell2) != 0;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// A false value with a zero +28 writes nothing, which is consistent because dwv already
	/// reports false in that state. A true value always goes through djl.
	/// </summary>
	public unsafe static void dww(CLevelDef* a, bool bSorted)
	{
		CLevelDef* pDefaultCell3;
		pDefaultCell3 = (CLevelDef*)((byte*)a + 28);
		if (*(int*)pDefaultCell3 != 0 || bSorted)
		{
			*(bool*)Module.djl((eu*)pDefaultCell3) = bSorted;
		}
		return;
	}

	/// <summary>
	/// dwx, dwy and dwz share one pattern: with +28 zero they return a default (0, avl, 0),
	/// otherwise they ask djl's result for the entry at lOrder.
	/// </summary>
	public unsafe static int dwx(CLevelDef* a, int lOrder)
	{
		int useReg2;
		CLevelDef* pDefaultCell3;
		pDefaultCell3 = (CLevelDef*)((byte*)a + 28);
		if (*(int*)pDefaultCell3 != 0)
		{
			useReg2 = Module.fii(Module.djl((eu*)pDefaultCell3), lOrder);
		}
		else
		{
			useReg2 = 0;
		}
		return useReg2;
	}

	public unsafe static CAttribute* dwy(CLevelDef* a, int lOrder)
	{
		CAttribute* useReg2;
		CLevelDef* pDefaultCell3;
		pDefaultCell3 = (CLevelDef*)((byte*)a + 28);
		if (*(int*)pDefaultCell3 != 0)
		{
			useReg2 = Module.fil(Module.djl((eu*)pDefaultCell3), lOrder);
		}
		else
		{
			useReg2 = (CAttribute*)Module.avl;
		}
		return useReg2;
	}

	public unsafe static int dwz(CLevelDef* a, int lOrder)
	{
		int useReg2;
		CLevelDef* pDefaultCell3;
		pDefaultCell3 = (CLevelDef*)((byte*)a + 28);
		if (*(int*)pDefaultCell3 != 0)
		{
			useReg2 = Module.fin(Module.djl((eu*)pDefaultCell3), lOrder);
		}
		else
		{
			useReg2 = 0;
		}
		return useReg2;
	}

	public unsafe static void dxd(CLevelDef.XDefaultCellSink* a)
	{
		Module.cpl((CValuesSink*)a);
	}

	public unsafe static void dxg(CLevelDef* a)
	{
		Module.ieb((CSinkHolder*)((byte*)a + 8));
	}

	/// <summary>
	/// A negative order is rejected with 20146. Order 0 with no +28 field and style 0 is accepted
	/// without calling djl. Anything else is accepted only if fij agrees. dxm and dxn follow the
	/// same pattern with an attribute and a sort method.
	/// </summary>
	public unsafe static ushort dxl(CLevelDef* a, int lSortStyle, int lOrder)
	{
		if (0 > lOrder)
		{
			return 20146;
		}
		else if (0 == lOrder && *(int*)((byte*)a + 28) == 0 && 0 == lSortStyle)
		{
			return 0;
		}
		else if (Module.fij(Module.djl((eu*)((byte*)a + 28)), lSortStyle, lOrder))
		{
			return 0;
		}
		else
		{
			return 20146;
		}
	}

	public unsafe static ushort dxm(CLevelDef* a, CAttribute* pSortAttribute, int lOrder)
	{
		if (0 > lOrder)
		{
			return 20146;
		}
		// A null attribute is replaced by avl, so null and avl are treated alike both in the
		// shortcut check and when passed to fim.
		if (null == pSortAttribute)
		{
			pSortAttribute = (CAttribute*)Module.avl;
		}
		if (0 == lOrder && *(int*)((byte*)a + 28) == 0 && (CAttribute*)Module.avl == pSortAttribute)
		{
			return 0;
		}
		if (Module.fim(Module.djl((eu*)((byte*)a + 28)), pSortAttribute, lOrder))
		{
			return 0;
		}
		else
		{
			return 20146;
		}
	}

	public unsafe static ushort dxn(CLevelDef* a, int eSortMethod, int lOrder)
	{
		if (0 > lOrder)
		{
			return 20146;
		}
		else if (0 == lOrder && *(int*)((byte*)a + 28) == 0 && 0 == eSortMethod)
		{
			return 0;
		}
		else if (Module.fio(Module.djl((eu*)((byte*)a + 28)), eSortMethod, lOrder))
		{
			return 0;
		}
		else
		{
			return 20146;
		}
	}

	public unsafe static int dxq(CLevelDef.XDefaultCellSink* a)
	{
		return 0;
	}

	public unsafe static void dxs(CLevelDef.XDefaultCellSink* a, CValues* pValues, CValue* pValue, CValues* pCellDef, CValue* pCellDefValue)
	{
		return;
	}

	/// <summary>
	/// Writes a level definition through cck, using the int at Stream+4 on every call. A presence
	/// flag is followed by the nested definition at +24, written recursively until a zero link ends
	/// the chain, then the int at +20. The order of values must match whatever reads them back.
	/// </summary>
	public unsafe static void bzw(TStream* Stream, CLevelDef* LevelDef)
	{
		byte bReadSub;
		CLevelDef* pDefaultCell3;
		if (*(int*)((byte*)LevelDef + 24) != 0)
		{
			bReadSub = 1;
		}
		else
		{
			bReadSub = 0;
		}
		Module.cck(*(int*)((byte*)Stream + 4), bReadSub);
		if (bReadSub != 0)
		{
			Module.bzw(Stream, *(CLevelDef**)((byte*)LevelDef + 24));
		}
		Module.cck(*(int*)((byte*)Stream + 4), *(int*)((byte*)LevelDef + 20));
		// For stream versions below 22 (ushort at Stream+32), the order-0 sort settings are
		// written inline: the sorted flag, the method as a ushort, the attribute and the int from
		// dwx.
		if (*(ushort*)((byte*)Stream + 32) < 22)
		{
			int lSort3;
			ushort uSort3;
			Module.cck(*(int*)((byte*)Stream + 4), (byte)(Module.dwv(LevelDef) ? 1 : 0));
			uSort3 = (ushort)Module.dwz(LevelDef, 0);
			Module.cck(*(int*)((byte*)Stream + 4), uSort3);
			Module.bzw(Stream, Module.dwy(LevelDef, 0));
			lSort3 = Module.dwx(LevelDef, 0);
			Module.cck(*(int*)((byte*)Stream + 4), lSort3);
		}
		pDefaultCell3 = (CLevelDef*)((byte*)LevelDef + 28);
		if (*(int*)pDefaultCell3 != 0)
		{
			bReadSub = 1;
		}
		else
		{
			bReadSub = 0;
		}
		// A second presence flag guards the +28 data, which fip writes only when the field is
		// non-zero.
		Module.cck(*(int*)((byte*)Stream + 4), bReadSub);
		if (bReadSub != 0)
		{
			Module.fip(Module.djl((eu*)pDefaultCell3), Stream);
		}
		return;
	}

	/// <summary>
	/// Releases the sort options that a points to, running dwu on them before delete. A null
	/// pointer is skipped.
	/// </summary>
	public unsafe static void dxv(eu* a)
	{
		CTLSortOpts* pSortOpts;
		pSortOpts = *(CTLSortOpts**)a;
		if (null != pSortOpts)
		{
			Module.dwu(pSortOpts);
			Module.delete(pSortOpts);
		}
	}

	public unsafe static void dxz(CLevelDefs.XLevelDefSink* a)
	{
		Module.dyc((CLevelDefSink*)a);
	}

	public unsafe static void dyc(CLevelDefSink* a)
	{
		Module.hhx((CUnknown*)a);
	}

	public unsafe static void dyf(CLevelDefs* a)
	{
		Module.ieb((CSinkHolder*)((byte*)a + 32));
	}

	/// <summary>
	/// Negative indents return null without consulting crs.
	/// </summary>
	public unsafe static CLevelDef* dyg(CLevelDefs* a, int lIndent)
	{
		if (lIndent < 0)
		{
			return (CLevelDef*)0;
		}
		return (CLevelDef*)Module.crs((TCollection*)a, lIndent);
	}

	public unsafe static int dyk(CLevelDefs.XLevelDefSink* a)
	{
		return 0;
	}

	/// <summary>
	/// Writes the count from +8, then for each index a used flag followed by the definition when
	/// present. The loop checks bzu before each entry and stops early once it returns nonzero, even
	/// if entries remain.
	/// </summary>
	public unsafe static void bzw(TStream* Stream, CLevelDefs* LevelDefs)
	{
		int iIndex2;
		int lCount2;
		byte lUsedFlag;
		CLevelDef* pDef2;
		lCount2 = *(int*)((byte*)LevelDefs + 8);
		Module.cck(*(int*)((byte*)Stream + 4), lCount2);
		iIndex2 = 0;
		if (0 < lCount2)
		{
			while (Module.bzu(Stream) == 0)
			{
				pDef2 = (CLevelDef*)Module.crs((TCollection*)LevelDefs, iIndex2);
				if (null != pDef2)
				{
					lUsedFlag = 1;
				}
				else
				{
					lUsedFlag = 0;
				}
				Module.cck(*(int*)((byte*)Stream + 4), lUsedFlag);
				if (lUsedFlag != 0)
				{
					Module.bzw(Stream, pDef2);
				}
				iIndex2++;
				if (iIndex2 >= lCount2)
				{
					break;
				}
			}
		}
		return;
	}

	/// <summary>
	/// Tests bit 21 of fsa's result: 0x200000 gives true, 0x100000 gives false.
	/// </summary>
	public unsafe static bool dyp(CTListGrid* a)
	{
		return (Module.fsa(a) >> 21 & 1) != 0;
	}

	/// <summary>
	/// The view lives at +972 and its interface at +50. A null list passes a null interface to dui.
	/// dyu and dzd build the same pair for dyq.
	/// </summary>
	public unsafe static CCellID* dyt(TTList* a)
	{
		CTLView* pView2;
		CITLView* pITLView2;
		pView2 = (CTLView*)((byte*)a + 972);
		if (null == a)
		{
			pITLView2 = null;
		}
		else
		{
			pITLView2 = (CITLView*)((byte*)a + 50);
		}
		return Module.dui(pView2, pITLView2);
	}

	public unsafe static CTLTreeItem* dyu(TTList* a)
	{
		CTLView* pView2;
		CITLView* pITLView2;
		pView2 = (CTLView*)((byte*)a + 972);
		if (null == a)
		{
			pITLView2 = null;
		}
		else
		{
			pITLView2 = (CITLView*)((byte*)a + 50);
		}
		return Module.dyq(pView2, pITLView2);
	}

	/// <summary>
	/// dyw is applied only when bwc accepts the cell, and the result reports whether it was.
	/// </summary>
	public unsafe static bool dza(TTList* a, CCellID* objCellID)
	{
		if (Module.bwc(a, objCellID))
		{
			Module.dyw(a, objCellID);
			return true;
		}
		return false;
	}

	public unsafe static int dzd(TTList* a)
	{
		CTLView* pView2;
		CITLView* pITLView2;
		pView2 = (CTLView*)((byte*)a + 972);
		if (null == a)
		{
			pITLView2 = null;
		}
		else
		{
			pITLView2 = (CITLView*)((byte*)a + 50);
		}
		return Module.ghf(a, (CTreeItem*)Module.dyq(pView2, pITLView2));
	}

	public unsafe static int dzh(TTList* a)
	{
		return Module.ghs(a, (CTreeItem*)Module.dyu(a));
	}

	public unsafe static void dzp(TObjectList* a)
	{
		Module.der((CFlexCollection*)a);
		return;
	}

	public unsafe static void _FreeObject(void* pItem)
	{
		Module.delete(pItem);
		return;
	}

	/// <summary>
	/// Returns the first pointer stored in the item, which serves as its key.
	/// </summary>
	public unsafe static void* dzt(TObjectList* a, void* pItem)
	{
		return *(void**)pItem;
	}

	/// <summary>
	/// Orders keys by address: greater gives 1, smaller -1, and equal flips -1 with ~ to 0.
	/// </summary>
	public unsafe static int dzu(TObjectList* a, void* pKey1, void* pKey2)
	{
		int useReg2;
		if (pKey1 > pKey2)
		{
			return 1;
		}
		else
		{
			useReg2 = -1;
			if (pKey1 >= pKey2)
			{
				useReg2 = ~useReg2;
			}
			return useReg2;
		}
	}

	/// <summary>
	/// Matches when the mode int at +37 is 2 and cgd matches the cell against the one at +41. dzw
	/// does the same for mode 1.
	/// </summary>
	public unsafe static bool dzv(CTreeSelection* a, CCellID* objCellID)
	{
		return 2 == *(int*)((byte*)a + 37) && Module.cgd(objCellID, (CCellID*)((byte*)a + 41));
	}

	public unsafe static bool dzw(CTreeSelection* a, CCellID* objCellID)
	{
		return 1 == *(int*)((byte*)a + 37) && Module.cgd(objCellID, (CCellID*)((byte*)a + 41));
	}

	/// <summary>
	/// The hook is held as a 32-bit value at +10. A zero hook makes this and the next three
	/// forwarders do nothing.
	/// </summary>
	public unsafe static void dzy(CMouseActInfo* a)
	{
		uint pHook2;
		pHook2 = *(uint*)((byte*)a + 10);
		if (0u != pHook2)
		{
			Module.fhc(pHook2, a);
		}
		return;
	}

	public unsafe static void dzz(CMouseActInfo* a)
	{
		uint pHook2;
		pHook2 = *(uint*)((byte*)a + 10);
		if (0u != pHook2)
		{
			Module.fhe(pHook2, a);
		}
		return;
	}

	public unsafe static void eaa(CMouseActInfo* a)
	{
		uint pHook2;
		pHook2 = *(uint*)((byte*)a + 10);
		if (0u != pHook2)
		{
			Module.fhf(pHook2, a);
		}
		return;
	}

	public unsafe static void eab(CMouseActInfo* a)
	{
		uint pHook2;
		pHook2 = *(uint*)((byte*)a + 10);
		if (0u != pHook2)
		{
			Module.fhg(pHook2, a);
		}
		return;
	}

	/// <summary>
	/// Treats the hook value as an address and reads the selection 1485 bytes into it, comparing
	/// against the cell pointer stored first in this object.
	/// </summary>
	public unsafe static bool ead(CMouseActInfo* a)
	{
		uint pHook3;
		pHook3 = *(uint*)((byte*)a + 10);
		if (0u != pHook3)
		{
			return Module.dzv((CTreeSelection*)(pHook3 + 1485u), *(CCellID**)a);
		}
		return false;
	}

	public unsafe static bool eae(CMouseActInfo* a)
	{
		uint pHook3;
		pHook3 = *(uint*)((byte*)a + 10);
		if (0u != pHook3)
		{
			return Module.dzw((CTreeSelection*)(pHook3 + 1485u), *(CCellID**)a);
		}
		return false;
	}

	/// <summary>
	/// Writes the new value into the object returned by cmd before calling eaf, so whatever eaf
	/// triggers sees the updated data.
	/// </summary>
	public unsafe static void eag(CEdObjCheckbox* a, int lNewOptions)
	{
		*(int*)((byte*)Module.cmd((bz*)((byte*)a + 20)) + 4) = lNewOptions;
		Module.eaf((CEdObjectChangeSinkHolder*)a);
		return;
	}

	/// <summary>
	/// eah, eai and eaj differ only in which variant they copy into: +20, +36 or +52, 16 bytes
	/// apart.
	/// </summary>
	public unsafe static void eah(CEdObjCheckbox* a, CVariant* vNewData)
	{
		Module.cvx((CVariant*)((byte*)Module.cmd((bz*)((byte*)a + 20)) + 20), vNewData);
		Module.eaf((CEdObjectChangeSinkHolder*)a);
		return;
	}

	public unsafe static void eai(CEdObjCheckbox* a, CVariant* vNewData)
	{
		Module.cvx((CVariant*)((byte*)Module.cmd((bz*)((byte*)a + 20)) + 36), vNewData);
		Module.eaf((CEdObjectChangeSinkHolder*)a);
		return;
	}

	public unsafe static void eaj(CEdObjCheckbox* a, CVariant* vNewData)
	{
		Module.cvx((CVariant*)((byte*)Module.cmd((bz*)((byte*)a + 20)) + 52), vNewData);
		Module.eaf((CEdObjectChangeSinkHolder*)a);
		return;
	}

	public unsafe static void eak(fj* a)
	{
		Module.ean((fl*)a);
		return;
	}

	public unsafe static void eal(fk* a)
	{
		Module.eaq((fm*)a);
		return;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static fj* eam(fj* a, CPictureX* pif)
	{
		Module.eas((fl*)a, pif);
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static fk* eap(fk* a, CFontX* pif)
	{
		Module.eat((fm*)a, pif);
		return a;
	}

	/// <summary>
	/// Runs dev on both collections, at +20 and +67.
	/// </summary>
	public unsafe static void eaw(CEdObjComboItems* a)
	{
		Module.dev((CFlexCollection*)((byte*)a + 20));
		Module.dev((CFlexCollection*)((byte*)a + 67));
		return;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its address as a 32-bit int in the
	/// first four bytes. ebu later sets the target and ebt frees the handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static fs* ebs(fs* a)
	{
		System.Runtime.InteropServices.GCHandle handle2;
		handle2 = System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)a = System.Runtime.InteropServices.GCHandle.ToIntPtr(handle2).ToInt32();
		return a;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. After this, ebu, ebv and ebw cannot use the slot until
	/// ebs runs again.
	/// </summary>
	public unsafe static void ebt(fs* a)
	{
		System.Runtime.InteropServices.GCHandle gcHandle;
		gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)a));
		gcHandle.Free();
		*(int*)a = 0;
		return;
	}

	/// <summary>
	/// Sets the handle's target to t. The handle keeps t reachable until ebt frees it.
	/// </summary>
	public unsafe static fs* ebu(fs* a, System.IO.Stream t)
	{
		System.Runtime.InteropServices.GCHandle y;
		y = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)a));
		y.Target = t;
		return a;
	}

	/// <summary>
	/// Returns the current target, which is null until ebu has set one. ebw reads the slot the same
	/// way.
	/// </summary>
	public unsafe static System.IO.Stream ebv(fs* a)
	{
		System.Runtime.InteropServices.GCHandle y3;
		y3 = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)a));
		return (System.IO.Stream)y3.Target;
	}

	public unsafe static System.IO.Stream ebw(fs* a)
	{
		System.Runtime.InteropServices.GCHandle y3;
		y3 = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(int*)a));
		return (System.IO.Stream)y3.Target;
	}

	/// <summary>
	/// Deletes the pointer stored at a when it is non-null, and leaves the stored value unchanged.
	/// </summary>
	public unsafe static void ebx(fr* a)
	{
		void* pIFace2;
		pIFace2 = *(void**)a;
		if (null != pIFace2)
		{
			Module.delete(pIFace2);
		}
		return;
	}
}
