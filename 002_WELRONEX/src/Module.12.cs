/*
 * Provides native list-control callbacks that check a flag bit before passing work to helpers, a
 * byte mixer over a four-byte state, an in-place XOR on wide strings, and an unsigned integer of
 * any length stored as 32-bit words. The integer keeps its used word count at offset 0 and its
 * capacity at offset 4, and a heap buffer pointer at offset 8 once the capacity passes 16 words;
 * ifs yields the word array. igm grows storage and ign writes one word, trimming the count through
 * igl. igg reads a missing word as zero, so compare, add, subtract, shift and multiply treat a
 * shorter operand as padded with zero words.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
	public static unsafe void ieg(CTListCtrl* pThis, CTreeItem* pTreeItem)
	{
		// Bit 16 of the flag word at offset 332 gates the whole update, as it also gates iek; a
		// null item or a cleared bit changes nothing.
		if (pTreeItem != null && (*(int*)((nint)pThis + 332) & 16) != 0)
		{
			CLevelDefs* levelDefs = *(CLevelDefs**)((nint)pThis + 1844);
			if (levelDefs != null)
			{
				// The definition is looked up for the level one past what hgs returns for the
				// item, and it is used only when dwv accepts it.
				CLevelDef* levelDef = dyg(levelDefs, hgs(pTreeItem) + 1);
				if (levelDef != null && dwv(levelDef))
				{
					// The int at offset 28 of that definition is applied to the item first, so htx
					// on the view at offset 972 and then ghq see the updated item.
					fja(pTreeItem, *(int*)((nint)levelDef + 28));
					htx((CTLView*)((nint)pThis + 972), 0, -1);
					ghq((TTList*)pThis, pTreeItem);
				}
			}
		}
	}

	public static unsafe void ieh(CTListCtrl* pThis, CTreeItem* pTreeItem)
	{
	}

	public static unsafe void iei(CTListCtrl* pThis, CTreeItem* pTreeItem)
	{
	}

	public static unsafe void iej(CTListCtrl* pThis)
	{
	}

	public static unsafe int iek(CTListCtrl* pThis, IMAIL* pIMAIL)
	{
		// With the bit clear this returns 0 without calling ien; otherwise ien receives a pointer
		// 8 bytes below pThis and 0.
		return ((*(int*)((nint)pThis + 332) & 16) == 0) ? 0 : ien((CTListCtrl*)((nint)pThis + -8), pIMAIL, 0);
	}

	public static unsafe int iem(CTListCtrl* pThis, IMAIL* pIMAIL)
	{
		return 0;
	}

	public static unsafe void iep(TTList* pThis, CSmartHDC* shdc, CRect* rcPage, int bDrawBackground)
	{
		if (bDrawBackground != 0)
		{
			// rcPage is passed as both rectangle arguments; with bDrawBackground zero nothing is
			// drawn.
			htp((CTLView*)((nint)pThis + 972), shdc, rcPage, rcPage);
		}
	}

	public static unsafe void iew(TTList* pThis, HDC__* hDC, CRect* rcPage)
	{
	}

	public static unsafe void iey(jt* pThis)
	{
		ifd((ju*)pThis);
	}

	[SpecialName]
	public static unsafe jt* ifc(jt* pThis, CSampleCell* pif)
	{
		// Both overloads forward to ife on the ju view of the same object and return pThis so
		// calls can be chained.
		ife((ju*)pThis, pif);
		return pThis;
	}

	[SpecialName]
	public static unsafe jt* ifc(jt* pThis, jt* si)
	{
		ife((ju*)pThis, (ju*)si);
		return pThis;
	}

	public static unsafe void ifk(CTListCtrl* pThis, TMedia* Media, CTreeBuffer* rTreeBuffer, int Action)
	{
		// Actions 0 and 2 reach ifj as true and every other action as false; when the int at
		// offset 1824 is zero, ifj is skipped and ifl receives 0.
		bool isMatchingAction = Action == 0 || Action == 2;
		int result;
		if (*(int*)((nint)pThis + 1824) != 0)
		{
			result = ifj(pThis, rTreeBuffer, isMatchingAction);
		}
		else
		{
			result = 0;
		}
		ifl(pThis, Media, rTreeBuffer, Action, result);
	}

	public static unsafe void ifp(BTEncrypt* pThis, ushort* pstrBuf, int nBuf)
	{
		// The string is converted up to its terminator, and its byte length comes from strlen; the
		// converted copy is freed after mixing, and a failed conversion leaves the state
		// unchanged.
		sbyte* mbString = SafeWCToMBStr(pstrBuf, -1);
		if (mbString != null)
		{
			ifq(pThis, (void*)mbString, (int)strlen(mbString));
			delete((void*)mbString);
		}
	}

	public static unsafe void ifq(BTEncrypt* pThis, void* pBuf, int nBuf)
	{
		// The first four bytes at pThis are the state. The loop runs twice the larger of nBuf and
		// 4. Each step adds the state byte to a running key that starts at 90, rotates the key
		// left by two bits, and stores the state byte minus (buffer byte XOR key). Example: nBuf 3
		// gives 8 steps; state indices run 0 to 3 twice and buffer indices run 0,1,2,0,1,2,0,1.
		byte key = 90;
		int total = ((4 < nBuf) ? nBuf : 4) * 2;
		if (total != 0)
		{
			int stateIndex = 0;
			int bufIndex = 0;
			uint remaining = (uint)total;
			do
			{
				byte stateByte = *(byte*)((nint)pThis + stateIndex);
				key = (byte)(stateByte + key);
				key = (byte)((byte)(key << 2) | (key >> 6));
				*(sbyte*)((nint)pThis + stateIndex) = (sbyte)(stateByte - (*(byte*)((nint)pBuf + bufIndex) ^ key));
				bufIndex++;
				stateIndex++;
				if (bufIndex >= nBuf)
				{
					bufIndex = 0;
				}
				if ((uint)stateIndex >= 4u)
				{
					stateIndex = 0;
				}
				remaining--;
			}
			while (remaining != 0);
		}
	}

	[SpecialName]
	public static unsafe @ulong* ifr(@ulong* pThis, @ulong* source)
	{
		*(int*)((nint)pThis + 72) = 0;
		*(int*)((nint)pThis + 4) = 0;
		igo(pThis, (void*)ifs(source), (uint)(*(int*)source << 2));
		return pThis;
	}

	public static unsafe void MakeNormalString(ushort* str)
	{
		// The length is taken once before the loop, so a unit that becomes zero partway through
		// does not cut the pass short; XOR with 0xFF9D run twice gives back the input.
		int length = lstrlenW(str);
		for (int index = 0; index < length; index++)
		{
			*(short*)(index * 2 + (nint)str) = (short)(*(ushort*)(index * 2 + (nint)str) ^ 0xFF9D);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ifv(ATL.d* str1, ATL.d* str2)
	{
		// The first int of each operand is used as a wide-string pointer; the result is true when
		// wcscmp finds the strings different.
		int second = *(int*)str2;
		int result;
		if (wcscmp((ushort*)(*(int*)str1), (ushort*)second) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	[SpecialName]
	public static unsafe modulo* ifw(modulo* pThis, @ulong* m)
	{
		ifr((@ulong*)pThis, m);
		return pThis;
	}

	[SpecialName]
	public static unsafe @ulong* ifr(@ulong* pThis, void* pVal, uint sz)
	{
		*(int*)((nint)pThis + 72) = 0;
		*(int*)((nint)pThis + 4) = 0;
		igo(pThis, pVal, sz);
		return pThis;
	}

	public static unsafe void ifx(modulo* pThis)
	{
		igk((@ulong*)pThis);
	}

	public static unsafe @ulong* ify(@ulong* pThis, @ulong* source)
	{
		// Unlike ifr, this keeps the current capacity, so the existing storage is reused when it
		// is large enough.
		igo(pThis, (void*)ifs(source), (uint)(*(int*)source << 2));
		return pThis;
	}

	public static unsafe int igc(CAnsiString* pThis)
	{
		// A null string pointer gives length 0 without calling strlen.
		uint str = (uint)(*(int*)pThis);
		uint length;
		if (str != 0u)
		{
			length = strlen((sbyte*)str);
		}
		else
		{
			length = 0u;
		}
		return (int)length;
	}

	public static unsafe uint igg(@ulong* pThis, uint pos)
	{
		int value;
		// Reading past the used count returns 0, which is what lets the arithmetic mix operands of
		// different lengths.
		if (pos < (uint)(*(int*)pThis))
		{
			value = *(int*)((int)(pos * 4u) + (nint)ifs(pThis));
		}
		else
		{
			value = 0;
		}
		return (uint)value;
	}

	public static unsafe void igh(@ulong* pThis, @ulong* u)
	{
		// u is subtracted only when it is not larger than pThis, so the value never wraps below
		// zero.
		if (igr(pThis, u) >= 0)
		{
			igt(pThis, u);
		}
	}

	public static unsafe void igk(@ulong* pThis)
	{
		// Only capacities above 16 words own a heap buffer at offset 8, so only those buffers are
		// freed.
		if ((uint)(*(int*)((nint)pThis + 4)) > 16u)
		{
			ihe((void*)(*(int*)((nint)pThis + 8)));
		}
		*(int*)((nint)pThis + 4) = 0;
		*(int*)pThis = 0;
	}

	public static unsafe void igl(@ulong* pThis)
	{
		int count = *(int*)pThis;
		// Zero words are dropped from the top until the top word is nonzero or the count reaches
		// 0. Example: words [7,0,0] with count 3 end with count 1.
		uint* word = (uint*)(count * 4 + (nint)ifs(pThis) - 4);
		if (count != 0)
		{
			while (*word == 0)
			{
				*(int*)pThis = *(int*)pThis - 1;
				word--;
				if (*(int*)pThis == 0)
				{
					break;
				}
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool igm(@ulong* pThis, uint size)
	{
		// Growing past 16 words allocates size*4 bytes, copies the used words, frees any earlier
		// heap buffer and stores the new pointer. A failed allocation returns false and leaves the
		// integer as it was.
		if (size > (uint)(*(int*)((nint)pThis + 4)))
		{
			if (size > 16u)
			{
				uint* buffer = (uint*)ihh(size << 2);
				if (buffer == null)
				{
					return false;
				}
				memmove((void*)buffer, (void*)ifs(pThis), (uint)(*(int*)pThis << 2));
				if ((uint)(*(int*)((nint)pThis + 4)) > 16u)
				{
					ihe((void*)(*(int*)((nint)pThis + 8)));
				}
				*(int*)((nint)pThis + 8) = (int)buffer;
			}
			*(int*)((nint)pThis + 4) = (int)size;
		}
		uint used = (uint)(*(int*)pThis);
		// Words from the used count up to size are zeroed, so newly exposed words read as 0 even
		// when the capacity did not change.
		if (used < size)
		{
			memset((void*)((int)(used * 4u) + (nint)ifs(pThis)), 0, (size - used) << 2);
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ign(@ulong* pThis, uint pos, uint val)
	{
		// A zero written at or beyond the count is dropped; a nonzero word beyond the count grows
		// storage to pos+1 words and zero-fills the gap.
		if (pos < (uint)(*(int*)pThis))
		{
			*(int*)((int)(pos * 4u) + (nint)ifs(pThis)) = (int)val;
			if (val == 0u)
			{
				igl(pThis);
			}
		}
		else if (val != 0u)
		{
			uint newSize = pos + 1u;
			if (!igm(pThis, newSize))
			{
				return false;
			}
			*(int*)((int)(pos * 4u) + (nint)ifs(pThis)) = (int)val;
			*(int*)pThis = (int)newSize;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool igo(@ulong* pThis, void* pVal, uint sz)
	{
		// sz bytes round up to whole words, so sz 5 gives 2 words. The count is set one below that
		// before igm, so igm zero-fills the top word and the partial copy leaves its upper 3 bytes
		// zero.
		uint words = (sz + 3u) >> 2;
		if (words != 0u)
		{
			*(int*)pThis = (int)words - 1;
			if (!igm(pThis, words))
			{
				return false;
			}
			memmove((void*)ifs(pThis), pVal, sz);
		}
		*(int*)pThis = (int)words;
		igl(pThis);
		return true;
	}

	public static unsafe uint igp(@ulong* pThis)
	{
		// Returns the bit length, index*32 plus the 1-based position of the highest set bit.
		// Example: a single word 5 stops at bit 3; a zero value gives 0.
		uint bit = 0u;
		uint word = 0u;
		uint index = (uint)(*(int*)pThis);
		while (index > 0u || bit != 0u)
		{
			if (bit == 0u)
			{
				index--;
				word = (uint)(*(int*)((int)(index * 4u) + (nint)ifs(pThis)));
				bit = 32u;
			}
			if (((1 << ((int)bit - 1)) & (int)word) != 0)
			{
				break;
			}
			bit--;
		}
		return index * 32u + bit;
	}

	public static unsafe uint igq(@ulong* pThis, uint* rNum)
	{
		*(int*)rNum = *(int*)pThis;
		// The word index of the highest set bit goes into rNum and the return value is a mask
		// holding only that bit. Example: 5 gives rNum 0 and mask 4; zero gives mask 0.
		uint mask = 0u;
		uint word = 0u;
		while (true)
		{
			uint index = (uint)(*(int*)rNum);
			if (index <= 0u && mask == 0u)
			{
				break;
			}
			if (mask == 0u)
			{
				index = index - 1u;
				*(int*)rNum = (int)index;
				word = (uint)(*(int*)((int)(index * 4u) + (nint)ifs(pThis)));
				mask = 2147483648u;
			}
			if ((mask & word) != 0u)
			{
				break;
			}
			mask >>= 1;
		}
		return mask;
	}

	public static unsafe int igr(@ulong* pThis, @ulong* op)
	{
		uint count = (uint)(*(int*)op);
		uint ownCount = (uint)(*(int*)pThis);
		// Comparing word counts first is valid only because igl keeps both operands trimmed.
		if (ownCount > count)
		{
			return 1;
		}
		if (ownCount < count)
		{
			return -1;
		}
		while (count != 0u)
		{
			count--;
			uint ownWord = igg(pThis, count);
			uint otherWord = igg(op, count);
			if (ownWord > otherWord)
			{
				return 1;
			}
			if (ownWord < otherWord)
			{
				return -1;
			}
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool igs(@ulong* pThis, @ulong* addend)
	{
		uint size = (uint)(*(int*)pThis);
		uint addendSize = (uint)(*(int*)addend);
		if (addendSize > size)
		{
			if (!igm(pThis, addendSize))
			{
				return false;
			}
			size = addendSize;
			*(int*)pThis = (int)addendSize;
		}
		uint carry = 0u;
		// The loop runs one word past the longer operand so that a final carry lands in a new top
		// word. Example: 0xFFFFFFFF + 1 writes word 0 as 0 with a carry, then word 1 as 1.
		for (uint index = 0u; index < size + 1u; index++)
		{
			uint sum = igg(pThis, index) + carry;
			carry = (uint)(sum < carry ? 1 : 0);
			uint addendWord = igg(addend, index);
			sum = addendWord + sum;
			carry = (uint)(sum < addendWord ? 1 : 0) + carry;
			if (!ign(pThis, index, sum))
			{
				return false;
			}
		}
		return true;
	}

	public static unsafe void igt(@ulong* pThis, @ulong* subtrahend)
	{
		uint borrow = 0u;
		uint size = (uint)(*(int*)pThis);
		for (uint index = 0u; index < size; index++)
		{
			// If the subtrahend word is 0xFFFFFFFF and a borrow is pending, amount wraps to 0. The
			// word is then left alone and the borrow carries on, which equals subtracting 2^32.
			uint amount = igg(subtrahend, index) + borrow;
			if (amount >= borrow)
			{
				uint word = igg(pThis, index);
				uint difference = word - amount;
				borrow = (uint)(difference > word ? 1 : 0);
				ign(pThis, index, difference);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool igu(@ulong* pThis, uint sh)
	{
		// Whole words move up by sh>>5 and bits by sh&31. Words are processed from the top down,
		// so each source word is read before anything overwrites it. The final carry then goes
		// into word sh>>5 and the words below it are zeroed. Example: sh 33 on 0x80000001 gives
		// words [0,2,1].
		uint wordShift = sh >> 5;
		sh &= 31u;
		uint index = (uint)(*(int*)pThis);
		uint carry = 0u;
		while (index > 0u)
		{
			index--;
			uint word = igg(pThis, index);
			if (sh != 0u)
			{
				ign(pThis, wordShift + index + 1u, (word >> (32 - (int)sh)) | carry);
				carry = word << (int)sh;
			}
			else if (!ign(pThis, index + wordShift, word))
			{
				return false;
			}
		}
		if (sh != 0u)
		{
			wordShift++;
		}
		while (wordShift > 0u)
		{
			wordShift--;
			if (!ign(pThis, wordShift, carry))
			{
				return false;
			}
			carry = 0u;
		}
		return true;
	}

	public static unsafe void igv(@ulong* pThis, @ulong* md, @ulong* mr, uint bits)
	{
		// A bits value of 0 means the full width, the sum of both bit lengths; the result is
		// rebuilt from zero with bits rounded up to whole words, so bits 40 gives 2 words.
		if (bits == 0u)
		{
			bits = igp(md) + igp(mr);
		}
		uint resultWords = (bits + 31u) >> 5;
		*(int*)pThis = 0;
		igm(pThis, resultWords);
		uint mdWords = (uint)(*(int*)md);
		if (mdWords > resultWords)
		{
			mdWords = resultWords;
		}
		for (uint mdIndex = 0u; mdIndex < mdWords; mdIndex++)
		{
			uint carry = 0u;
			uint mdWord = igg(md, mdIndex);
			uint end = (uint)(*(int*)mr) + mdIndex;
			if (end > resultWords)
			{
				end = resultWords;
			}
			uint target = mdIndex;
			if (mdIndex < end)
			{
				// Each 32x32 product is built from 16-bit halves so that every partial product
				// fits in 32 bits. The high halves of the cross products and the high-by-high
				// product go into the carry, and an addition has overflowed when its sum drops
				// below an addend.
				uint mdLow = mdWord & 65535u;
				uint mdHigh = mdWord >> 16;
				uint mrIndex = 0u;
				do
				{
					uint mrWord = igg(mr, mrIndex);
					uint sum = igg(pThis, target) + carry;
					carry = (uint)(sum < carry ? 1 : 0);
					uint mrLow = mrWord & 65535u;
					uint lowProduct = mdLow * mrLow;
					sum = lowProduct + sum;
					carry = (uint)(sum < lowProduct ? 1 : 0) + carry;
					uint firstCross = mdHigh * mrLow;
					carry = (firstCross >> 16) + carry;
					firstCross <<= 16;
					sum = firstCross + sum;
					carry = (uint)(sum < firstCross ? 1 : 0) + carry;
					uint mrHigh = mrWord >> 16;
					uint secondCross = mrHigh * mdLow;
					carry = (secondCross >> 16) + carry;
					secondCross <<= 16;
					sum = secondCross + sum;
					carry = (uint)(sum < secondCross ? 1 : 0) + (mrHigh * mdHigh + carry);
					ign(pThis, target, sum);
					target++;
					mrIndex++;
				}
				while (target < end);
				// A leftover carry moves upward until it is absorbed or the result width is
				// reached, where it is discarded.
				if (carry != 0u)
				{
					while (target < resultWords)
					{
						ign(pThis, target, igg(pThis, target) + carry);
						carry = (uint)(igg(pThis, target) < carry ? 1 : 0);
						target++;
						if (carry == 0u)
						{
							break;
						}
					}
				}
			}
		}
		// Bits above the requested width are cleared, so bits 40 keeps only the low 8 bits of word
		// 1.
		bits &= 31u;
		if (bits != 0u)
		{
			uint lIndex = resultWords - 1u;
			ign(pThis, lIndex, igg(pThis, lIndex) & ((1u << (int)bits) - 1u));
		}
		*(int*)pThis = (int)resultWords;
		igl(pThis);
	}
}
