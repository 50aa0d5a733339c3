/*
 * Gives managed code access to native objects by reading and writing fields at fixed byte offsets
 * from raw pointers, and wraps Win32, C runtime and Windows Forms calls around them. The cell
 * helpers share one layout: the border width at +72 is derived from the style fields at +64 and
 * +68, and it is then used with the margins at +92 and +96 to size the text area. The TCollection
 * helpers treat +4 as an array of 4-byte item pointers, +8 as the item count and +12 as the
 * capacity. CompareStrings and CompareBSTRStrings choose a comparison mode from flag bits. Their
 * search helpers call back into them with the contains bit swapped for the prefix bit.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
	internal unsafe static bw* AttachCheckbox(bw* holder, CEdObjCheckbox* checkbox)
	{
		fhr((ei*)holder, checkbox);
		return holder;
	}

	internal unsafe static int GetWideCharCount(sbyte* source)
	{
		// With a source length of -1, the returned count includes the terminating null, so
		// subtracting 1 gives the character count without it. A failed conversion returns 0, which
		// becomes -1.
		return MultiByteToWideChar(3u, 0u, source, -1, null, 0) - 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsWindows2000()
	{
		// True only when bwk is 5, bwj is 0 and bwi is 2. Any other combination, including higher
		// values, gives false.
		return 5u == bwk && 0 == bwj && 2u == bwi;
	}

	internal unsafe static void RestoreCursor(CReSetCursor* cursor)
	{
		// The first 4 bytes of the cursor object cache a handle. A non-null cached handle is
		// applied directly, without loading it again.
		HICON__* intPtr = (HICON__*)(*(int*)cursor);
		if (intPtr != null)
		{
			SetCursor(intPtr);
			return;
		}
		// With no cached handle, a system cursor is loaded by resource id 32512 and stored back
		// into the object so later calls reuse it. If loading fails, the stored field stays null
		// and no cursor is set.
		HICON__* intPtr2 = (HICON__*)LoadCursorW(null, (char*)32512);
		*(int*)cursor = (int)intPtr2;
		if (intPtr2 != null)
		{
			SetCursor(intPtr2);
		}
	}

	internal unsafe static void EmptyUndoBuffer(CRTFWindow* window)
	{
		SendMessageW((HWND__*)(*(int*)((int)window + 4)), 205u, 0u, 0);
	}

	internal unsafe static void DrawRtfText(CRtfBoxProvider* provider, CSmartHDC* hdc, ATL.ba* text, CRect* rect, int multiline)
	{
		// The int at the start of what ini returns, plus 4, is used as the box pointer.
		// GetRtfFormat resolves the box the same way, so for a given multiline value both act on
		// the same box.
		fin((dn*)(*(int*)ini(provider, multiline) + 4), hdc, text, rect);
	}

	internal unsafe static CRtfFormatHlp* GetRtfFormat(CRtfBoxProvider* provider, int multiline)
	{
		return GetFormatHelper((dn*)(*(int*)ini(provider, multiline) + 4));
	}

	internal unsafe static HDC__* GetHdc(TTemporaryDC* dc)
	{
		return (HDC__*)(*(int*)((int)dc + 4));
	}

	internal unsafe static TTemporaryDC* ConstructTemporaryDC(TTemporaryDC* dc, HDC__* hdc, HWND__* hwnd)
	{
		*(int*)dc = 0;
		*(int*)((int)dc + 8) = (int)hwnd;
		// The first field is zeroed and the window is stored at +8 before jaz runs. Offset 4,
		// which GetHdc reads, is not set here.
		jaz(dc, hdc);
		return dc;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasBothDrawFlags(CDrawData* data)
	{
		// Both flag bytes, at +32 and +33, must be nonzero. If either is zero, the result is
		// false.
		return *(byte*)((int)data + 32) != 0 && *(byte*)((int)data + 33) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPictureMode(CTxtAndPicCell* cell)
	{
		// True only when the int at +160 is exactly 1. Any other value, such as 2, gives false.
		return (1 == *(int*)((int)cell + 160)) ? true : false;
	}

	internal unsafe static uint GetBackColor(CTxtAndPicCell* cell, [MarshalAs(UnmanagedType.U1)] bool selected)
	{
		// Selected cells use the color at +284 and other cells the color at +280. These are the
		// same two fields DrawBackground fills with.
		return (uint)((!selected) ? (*(int*)((int)cell + 280)) : (*(int*)((int)cell + 284)));
	}

	internal unsafe static void DrawBackground(CTxtAndPicCell* cell, CDCX* dc, CRect* bounds, [MarshalAs(UnmanagedType.U1)] bool selected)
	{
		// When ffw and fci both hold, etj on the wrapper at +120 returns 1, ibn returns 0 and the
		// cell is not selected, nothing is painted at all.
		if (ffw(cell) && fci(cell) && etj((CPictureWrapperX*)((int)cell + 120)) == 1 && ibn((CPictureWrapperX*)((int)cell + 120)) == 0 && !selected)
		{
			return;
		}
		// A selected cell gets the selection color only when the int at +108 is not 1. When +108
		// is 1, a selected cell is painted like an unselected one.
		if (selected && 1 != *(int*)((int)cell + 108))
		{
			DrawRect(dc, (uint)(*(int*)((int)cell + 284)), bounds);
		}
		else if (*(int*)((int)cell + 40) == 0)
		{
			// A zero at +40 means a plain fill with the color at +280. Any nonzero value there
			// hands painting to the gradient object at +32 instead.
			DrawRect(dc, (uint)(*(int*)((int)cell + 280)), bounds);
		}
		else
		{
			gkf((CGradient*)((int)cell + 32), dc, bounds, 0);
		}
	}

	internal unsafe static CRtfFormatHlp* GetFormatHelper(dn* box)
	{
		// The returned pointer addresses the slot at +292 inside the box itself, which imv is
		// given along with the record at +44. Callers therefore share that one slot rather than
		// getting separate storage.
		dn* intPtr = (dn*)((int)box + 292);
		imv((CRtfFormatHlp*)intPtr, (CRtfFormatHlp*)((int)box + 44));
		return (CRtfFormatHlp*)intPtr;
	}

	internal unsafe static int FormatRange(dn* box, _formatrange* range)
	{
		// The first send passes wParam 1 and the range, and its result is what the method returns.
		// The second send, with both parameters zero, always follows, and its result is discarded.
		int result = SendMessageW((HWND__*)(*(int*)((int)box + 8)), 1081u, 1u, (int)range);
		SendMessageW((HWND__*)(*(int*)((int)box + 8)), 1081u, 0u, 0);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasCheckboxFlag(CEdObjCheckbox* checkbox)
	{
		// Tests bit 15 of the int at offset 4 of the object fhj returns for the part at +20. For
		// example, 0x8000 gives true and 0x7FFF gives false.
		return ((uint)(*(int*)((int)fhj((ed*)((int)checkbox + 20)) + 4)) >> 15 & 1) != 0;
	}

	internal unsafe static CEdObjComboItems* GetComboItems(CEdObjCombobox* combobox)
	{
		return (CEdObjComboItems*)(*(int*)((int)combobox + 56));
	}

	internal unsafe static void ReleaseComboHolder(bs* holder)
	{
		fkf((eb*)holder);
	}

	internal unsafe static void ValidateMargins(CTxtAndPicCell* cell, CMeasureData* measureData)
	{
		// Each of the four ints at +92, +96, +100 and +104 is checked separately. A negative value
		// becomes 1, not 0, while zero and positive values are kept. GetTextAreaWidth subtracts
		// +92 and +96, so a negative margin there would widen the area.
		int num = *(int*)((int)cell + 92);
		if (num < 0)
		{
			*(int*)((int)cell + 92) = 1;
		}
		int num2 = *(int*)((int)cell + 96);
		if (num2 < 0)
		{
			*(int*)((int)cell + 96) = 1;
		}
		int num3 = *(int*)((int)cell + 100);
		if (num3 < 0)
		{
			*(int*)((int)cell + 100) = 1;
		}
		int num4 = *(int*)((int)cell + 104);
		if (num4 < 0)
		{
			*(int*)((int)cell + 104) = 1;
		}
	}

	internal unsafe static void CalcBorderWidth(CTxtAndPicCell* cell)
	{
		*(int*)((int)cell + 72) = 0;
		switch (*(int*)((int)cell + 64))
		{
		case 1:
			*(int*)((int)cell + 72) = 1;
			break;
		case 2:
			*(int*)((int)cell + 72) = 2;
			break;
		case 3:
		case 4:
			*(int*)((int)cell + 72) = *(int*)((int)cell + 76);
			break;
		}
		// The value at +68 can only raise the width computed above, never lower it. For example,
		// +64 = 1 with +68 = 4 gives 1, raised to 2. +64 = 3 with +76 = 5 and +68 = 4 keeps 5.
		switch (*(int*)((int)cell + 68))
		{
		case 3:
			if (1 > *(int*)((int)cell + 72))
			{
				*(int*)((int)cell + 72) = 1;
			}
			break;
		case 4:
			if (2 > *(int*)((int)cell + 72))
			{
				*(int*)((int)cell + 72) = 2;
			}
			break;
		case 5:
		case 6:
		{
			int num = *(int*)((int)cell + 76);
			if (num > *(int*)((int)cell + 72))
			{
				*(int*)((int)cell + 72) = num;
			}
			break;
		}
		}
	}

	internal unsafe static int GetTextWidth(CTxtAndPicCell* cell, int width)
	{
		// Widths of 0 or less give 0. Unless ffw holds and fci does not, the width is returned
		// unchanged.
		if (width <= 0)
		{
			return 0;
		}
		if (ffw(cell) && !fci(cell))
		{
			// In this branch, the ints at +136 and +212 share the width with 2 units kept between
			// them. A zero or negative +136, or a width of 2 or less, leaves no width.
			int num = *(int*)((int)cell + 136);
			if (0 >= num)
			{
				return 0;
			}
			if (2 >= width)
			{
				return 0;
			}
			int num2 = *(int*)((int)cell + 212);
			int num3 = num + num2 + 2;
			// When both fit, the result is half of the width minus the 2-unit gap, unless either
			// part needs at least that half. Example: +136 = 10, +212 = 10 and width 100 give (100
			// - 2) / 2 = 49. With +136 = 30 and +212 = 50, the result is 100 - 9 - 2 - 30 = 59.
			if (width >= num3)
			{
				int num4 = (width - 2) / 2;
				width = ((num2 >= num4 || num >= num4) ? (width - (width - num3) / 2 - 2 - num) : num4);
			}
			else
			{
				// When the two do not fit, the int at +112 picks the rule, and values other than 0
				// and 1 leave the width as passed. The value 42 is the point where 20 units plus
				// the 2-unit gap still leave 20. Below these thresholds the width is halved. In
				// mode 0, +212 = 15, +136 = 30 and width 40 give 15. In mode 1, +136 = 10, +212 =
				// 30 and width 40 give 40 - 2 - 10 = 28.
				int num5 = *(int*)((int)cell + 112);
				if (num5 != 0)
				{
					if (num5 == 1)
					{
						if (20 >= num)
						{
							width = ((width >= num * 2 + 2) ? (width - 2 - num) : (width / 2));
						}
						else if (20 < width - num2 - 2)
						{
							width = num2;
						}
						else
						{
							width = ((width >= 42) ? (width - 22) : (width / 2));
						}
					}
				}
				else if (20 >= num2)
				{
					width = ((width >= num2 * 2 + 2) ? num2 : (width / 2));
				}
				else
				{
					int num6 = width - num - 2;
					width = ((num6 >= 20) ? num6 : ((width >= 42) ? 20 : (width / 2)));
				}
			}
		}
		return width;
	}

	internal unsafe static int GetTextAreaWidth(CTxtAndPicCell* cell, CMeasureData* measureData)
	{
		int num = *(int*)((int)measureData + 36);
		// A measure width of -1 or lower at +36 is returned as -1, with no border or margin
		// applied.
		if (-1 >= num)
		{
			return -1;
		}
		// The border at +72 counts on both sides, and then the margins at +96 and +92 are
		// subtracted. Example: width 200, border 2 and margins 3 and 5 give 200 - 4 - 5 - 3 = 188.
		num = *(int*)((int)cell + 72) * -2 - *(int*)((int)cell + 96) - *(int*)((int)cell + 92) + num;
		if (num > 0 && ffw(cell) && !fci(cell))
		{
			int num2 = *(int*)((int)cell + 112);
			// For modes 0 and 1, a further 2 units are reserved. The +136 part is then removed if
			// at least 20 would remain; otherwise the result is 20 when at least 40 is available,
			// else half. Continuing the example with +136 = 50: 186 - 50 = 136.
			if (num2 == 0 || num2 == 1)
			{
				num -= 2;
				int num3 = *(int*)((int)cell + 136);
				num = ((num3 <= num - 20) ? (num - num3) : ((num >= 40) ? 20 : (num / 2)));
			}
		}

		// Results of zero or less become 1, so only the -1 case above returns less than 1.
		return (num <= 0) ? 1 : num;
	}

	internal unsafe static void SplitTextAlignment(CTxtAndPicCell* cell, int alignText, int* alignHor, int* alignVer)
	{
		*alignHor = (alignText - 1) / 3 + 1;
		int num = alignText % 3;
		*alignVer = ((num > 0) ? num : 3);
	}

	internal unsafe static void SplitPictureAlignment(CTxtAndPicCell* cell, int alignPic, int* alignHor, int* alignVer)
	{
		*alignHor = (alignPic - 1) / 3 + 1;
		int num = alignPic % 3;
		*alignVer = ((num > 0) ? num : 3);
	}

	internal unsafe static int FindOneOf(ATL.ba* text, char* charSet)
	{
		char* intPtr = wcspbrk((char*)(*(int*)text), charSet);
		// The byte distance from the buffer start is halved to give a character index, because
		// each character is 2 bytes. No match gives -1.
		return (intPtr != null) ? (((int)intPtr - *(int*)text) >> 1) : (-1);
	}

	internal unsafe static char* GetBufferSetLength(ATL.bb* text, int length)
	{
		// eea runs before edv, both with the same length, and the caller receives the pointer from
		// eea.
		char* result = eea(text, length);
		edv(text, length);
		return result;
	}

	internal unsafe static bs* AttachCombobox(bs* holder, CEdObjCombobox* combobox)
	{
		fki((eb*)holder, combobox);
		return holder;
	}

	internal unsafe static CEdObjCombobox* GetCombobox(eb* holder)
	{
		return (CEdObjCombobox*)(*(int*)holder);
	}

	internal unsafe static void SafeMemCopy(void* destination, uint destinationSize, void* source, uint count)
	{
		// The status returned by memcpy_s is passed to eum whether it reports success or an error.
		eum(memcpy_s(destination, destinationSize, source, count));
	}

	internal unsafe static void SafeMemMove(void* destination, uint destinationSize, void* source, uint count)
	{
		eum(memmove_s(destination, destinationSize, source, count));
	}

	internal unsafe static char* FindString(char* block, char* match)
	{
		return wcsstr(block, match);
	}

	internal unsafe static char* FindSubstring(char* block, char* match)
	{
		return wcsstr(block, match);
	}

	internal unsafe static int SafeStrLen(char* text)
	{
		// A null pointer gives 0, and wcslen is not called.
		return (int)((text != null) ? wcslen(text) : 0u);
	}

	internal unsafe static char* _wcsdec(char* start, char* current)
	{
		// Steps back one 2-byte character. When current is at or before start, the result is null
		// rather than a pointer before the buffer.
		return (((uint)start < (uint)current) ? ((char*)((int)current - 2)) : null);
	}

	internal unsafe static int GetTextMetrics(HDC__* hdc, tagTEXTMETRICW* metrics)
	{
		return GetTextMetricsW(hdc, metrics);
	}

	internal unsafe static int SafeStrNLen(char* text, uint maxCount)
	{
		return (int)((text != null) ? wcsnlen(text, maxCount) : 0u);
	}

	internal unsafe static void GetCharNum(int number, char* numberText)
	{
		// Negative numbers give an empty string. Other numbers are written as letters, lowest
		// letter first, and then reversed, so 0 is A, 25 is Z and 26 is AA. Example: 27 writes B,
		// then 27 / 26 - 1 = 0 writes A, and reversing gives AB. The buffer must hold every letter
		// plus the terminator.
		if (number < 0)
		{
			*numberText = '\0';
			return;
		}
		*numberText = (char)(number % 26 + 65);
		char* ptr = (char*)((int)numberText + 2);
		if (number >= 26)
		{
			do
			{
				// Subtracting 1 after dividing is what makes AA follow Z. Plain division would
				// turn 26 into BA.
				number = number / 26 - 1;
				*ptr = (char)(number % 26 + 65);
				ptr = (char*)((int)ptr + 2);
			}
			while (number >= 26);
		}
		*ptr = '\0';
		MakeReverse(numberText);
	}

	internal unsafe static void MakeReverse(char* text)
	{
		// Swaps characters from both ends toward the middle. With an odd length the middle
		// character stays in place, so abc becomes cba, and strings shorter than 2 are left
		// unchanged.
		int length = lstrlenW(text);
		int half = length / 2;
		int i = 0;
		if (0 < half)
		{
			char* ptr = (char*)((int)text + length * 2 - 2);
			do
			{
				char c = text[i];
				text[i] = *ptr;
				*ptr = c;
				i++;
				ptr = (char*)((int)ptr - 2);
			}
			while (i < half);
		}
	}

	internal unsafe static void Unlock(CSingleLockX* singleLock)
	{
		jad(singleLock);
	}

	internal unsafe static CViewportOffset* ConstructViewportOffset(CViewportOffset* offset, CDCX* dc)
	{
		*(int*)offset = (int)dc;
		*(long*)((int)offset + 4) = 0L;
		*(int*)((int)offset + 12) = 0;
		// The DC pointer goes in the first slot, and the 12 bytes after it are zeroed.
		return offset;
	}

	internal unsafe static void RestoreClip(CClipper* clipper)
	{
		flc(clipper, (CRect*)((int)clipper + 20));
	}

	internal unsafe static void ReadValue(TStream* stream, int* value)
	{
		// These reads and WriteValue all pass the int at offset 4 of the stream, not the stream
		// pointer itself.
		etu(*(int*)((int)stream + 4), value);
	}

	internal unsafe static void ReadValue(TStream* stream, byte* value)
	{
		etu(*(int*)((int)stream + 4), value);
	}

	internal unsafe static void WriteValue(TStream* stream, byte value)
	{
		etv(*(int*)((int)stream + 4), value);
	}

	internal unsafe static CValuesSink* GetValuesSink(CValue* value)
	{
		// A null value stays null. Any other value is offset by 4 bytes.
		return (CValuesSink*)((value != null) ? ((int)value + 4) : 0);
	}

	internal unsafe static CCellDef* GetCellDef(CColDef* colDef)
	{
		return (CCellDef*)(*(int*)((int)colDef + 44));
	}

	internal unsafe static void ReleaseDefaultCellSink(CColDef.XDefaultCellSink* sink)
	{
		ReleaseValuesSink((CValuesSink*)sink);
	}

	internal unsafe static void ReleaseCaptionSink(CColDef.XCaptionSink* sink)
	{
		eje((CValueSink*)sink);
	}

	internal unsafe static void ReleaseValuesSink(CValuesSink* sink)
	{
		lkv((CUnknown*)sink);
	}

	internal unsafe static void ReleaseColDefSinks(CColDef* colDef)
	{
		itg((CSinkHolder*)((int)colDef + 40));
	}

	internal unsafe static void ReleaseColDefValue(CColDef* colDef)
	{
		// A zero at +48 skips lll.
		uint num = (uint)(*(int*)((int)colDef + 48));
		if (num != 0)
		{
			lll(num);
		}
	}

	internal unsafe static int OnDefaultCellSinkQuery(CColDef.XDefaultCellSink* sink)
	{
		return 0;
	}

	internal unsafe static void OnDefaultCellChanged(CColDef.XDefaultCellSink* sink, CValues* values, CValue* value, CValues* cellDef, CValue* cellDefValue)
	{
	}

	internal unsafe static int OnCaptionSinkQuery(CColDef.XCaptionSink* sink)
	{
		return 0;
	}

	internal unsafe static void WriteColDef(TStream* stream, CColDef* colDef)
	{
		// Fields are written in a fixed order that a reader must follow. First come a presence
		// byte and the cell definition at +44, then a presence byte and the value at +48. Next is
		// the attribute at +52, with no presence byte, then the int at +56, and last the int at
		// +60 cut to one byte.
		int num = ((*(int*)((int)colDef + 44) != 0) ? 1 : 0);
		etv(*(int*)((int)stream + 4), (byte)num);
		if (num != 0)
		{
			eqw(stream, (CCellDef*)(*(int*)((int)colDef + 44)));
		}
		int num2 = ((*(int*)((int)colDef + 48) != 0) ? 1 : 0);
		etv(*(int*)((int)stream + 4), (byte)num2);
		if (num2 != 0)
		{
			eqw(stream, (CValue*)(*(int*)((int)colDef + 48)));
		}
		eqw(stream, (CAttribute*)(*(int*)((int)colDef + 52)));
		etv(*(int*)((int)stream + 4), *(int*)((int)colDef + 56));
		etv(*(int*)((int)stream + 4), (byte)(*(int*)((int)colDef + 60)));
	}

	internal unsafe static void ReleaseColDefsSink(CColDefs.XColDefSink* sink)
	{
		ReleaseColDefSink((CColDefSink*)sink);
	}

	internal unsafe static void ReleaseColDefSink(CColDefSink* sink)
	{
		lkv((CUnknown*)sink);
	}

	internal unsafe static void ReleaseColDefsSinks(CColDefs* colDefs)
	{
		itg((CSinkHolder*)((int)colDefs + 84));
	}

	internal unsafe static void RemoveColDef(CColDefs* colDefs, int index)
	{
		geu((CFlexCollection*)colDefs, index, 1);
	}

	internal unsafe static CColDef* FindColDefByAttribute(CColDefs* colDefs, CAttribute* attribute)
	{
		// Every item is scanned without stopping at the first hit, so when several definitions
		// share the attribute, the last one is returned. A null attribute or a count of zero at
		// +16 gives null, and null items are skipped.
		CColDef* result = null;
		if (attribute != null)
		{
			int i = 0;
			if (0 < *(int*)((int)colDefs + 16))
			{
				do
				{
					if (gev((CFlexCollection*)colDefs, i) != null && *(int*)((int)gev((CFlexCollection*)colDefs, i) + 52) == (int)attribute)
					{
						result = (CColDef*)gev((CFlexCollection*)colDefs, i);
					}
					i++;
				}
				while (i < *(int*)((int)colDefs + 16));
			}
		}
		return result;
	}

	internal unsafe static int OnColDefSinkQuery(CColDefs.XColDefSink* sink)
	{
		return 0;
	}

	internal unsafe static void WriteColDefs(TStream* stream, CColDefs* colDefs)
	{
		// The stream gets the count, then for each index the index itself, a presence byte and, if
		// present, the definition. equ is checked before each item, and writing stops as soon as
		// it returns nonzero, so fewer items than the count may follow.
		int num = *(int*)((int)colDefs + 16);
		etv(*(int*)((int)stream + 4), num);
		int i = 0;
		if (0 < num)
		{
			while (equ(stream) == 0)
			{
				etv(*(int*)((int)stream + 4), i);
				WriteValue(stream, (byte)(((int)gev((CFlexCollection*)colDefs, i) != 0) ? 1 : 0));
				if ((int)gev((CFlexCollection*)colDefs, i) != 0)
				{
					WriteColDef(stream, (CColDef*)gev((CFlexCollection*)colDefs, i));
				}
				i++;
				if (i >= num)
				{
					break;
				}
			}
		}
	}

	internal unsafe static void ClearCollection(TCollection* collection)
	{
		// fod runs first and ReleaseAll second.
		fod(collection);
		ReleaseAll(collection);
	}

	internal unsafe static ushort ReleaseAll(TCollection* collection)
	{
		// Passes the count at +8 to foj. When there is no array at +4, the result is 0 and foj is
		// not called.
		return (ushort)((*(int*)((int)collection + 4) != 0) ? foj(collection, (uint)(*(int*)((int)collection + 8))) : 0);
	}

	internal unsafe static ushort RemoveAt(TCollection* collection, int index)
	{
		// Valid indexes run from 0 to count - 1. Any other index returns 20004 and leaves the
		// collection unchanged.
		if (index >= 0)
		{
			int num = *(int*)((int)collection + 8);
			if (index < num)
			{
				num = (*(int*)((int)collection + 8) = num - 1);
				if (num != index)
				{
					// Shifts the pointers after the index down one slot. Example: count 5 and
					// index 1 give count 4, and 3 pointers (12 bytes) move from slot 2 to slot 1.
					// Removing the last item needs no move, and the removed pointer is not freed
					// here.
					int num2 = index * 4 + *(int*)((int)collection + 4);
					memmove((void*)num2, (void*)(num2 + 4), (uint)(num - index << 2));
				}
				return 0;
			}
		}
		return 20004;
	}

	internal unsafe static ushort RemoveRange(TCollection* collection, int from, int to)
	{
		// Removes from through to, inclusive. Example: count 10, from 2 and to 4 give a new count
		// of 7, and 5 pointers move from slot 5 to slot 2. When to is the last index, no move
		// happens. A reversed range, a negative from or a to past the end returns 20004.
		if (from <= to && from >= 0)
		{
			int num = *(int*)((int)collection + 8);
			if (to < num)
			{
				num = from + (num - to) - 1;
				*(int*)((int)collection + 8) = num;
				if (num != from)
				{
					int num2 = *(int*)((int)collection + 4);
					memmove((void*)(from * 4 + num2), (void*)(to * 4 + num2 + 4), (uint)(num - from << 2));
				}
				return 0;
			}
		}
		return 20004;
	}

	internal unsafe static int InsertItem(TCollection* collection, int* index, void* item)
	{
		// A nonzero result from fob counts as failure: the index becomes -1 and 0 is returned. On
		// success, a negative requested index is replaced by count - 1, the last slot.
		if (fob(collection, *index, item) != 0)
		{
			*index = -1;
			return 0;
		}
		if (*index < 0)
		{
			*index = *(int*)((int)collection + 8) - 1;
		}
		return 1;
	}

	internal unsafe static void FreeItem(TCollection* collection, void* item)
	{
		delete(item);
	}

	internal unsafe static int ValidateCollection(TCollection* collection)
	{
		// Returns 0 when the 24-byte header is readable and writable and the array matches it. A
		// null array is accepted only with a count of zero, and a non-null array must be readable
		// and writable for capacity (+12) times 4 bytes. Every other case returns 1.
		if (IsBadReadPtr(collection, 24u) == 0 && IsBadWritePtr(collection, 24u) == 0)
		{
			uint num = (uint)(*(int*)((int)collection + 4));
			if (num != 0 || *(int*)((int)collection + 8) == 0)
			{
				if (num == 0 || (IsBadReadPtr((void*)num, (uint)(*(int*)((int)collection + 12) << 2)) == 0 && IsBadWritePtr((void*)(*(int*)((int)collection + 4)), (uint)(*(int*)((int)collection + 12) << 2)) == 0))
				{
					return 0;
				}
			}
		}
		return 1;
	}

	internal unsafe static void** AllocItems(TCollection* collection, uint count)
	{
		// Each slot is a 4-byte pointer, so the count is shifted left by 2 to give a byte size.
		return (void**)mkr(count << 2);
	}

	internal unsafe static void FreeItems(TCollection* collection, void** items)
	{
		delete((void*)items);
	}

	internal static void InitPaletteDevice()
	{
		g_bPaletteDevice = CheckPaletteDevice();
	}

	internal unsafe static int IsPureColor(uint color, CDCX* dc)
	{
		// Colors with the top bit set count as pure without checking the device. Other colors are
		// pure only when GetNearestColor on the handle at +8 returns them unchanged.
		if ((color & 2147483648u) != 0)
		{
			return 1;
		}
		return (color == GetNearestColor((HDC__*)(*(int*)((int)dc + 8)), color)) ? 1 : 0;
	}

	internal unsafe static int CompareBSTRStrings(char* text1, int length1, char* text2, int length2, int flags)
	{
		// Bit 134217728 compares only the first length2 characters. Bit 67108864 searches for
		// text2 inside text1. Otherwise the whole strings are compared, and length1 is used only
		// by the search.
		if ((flags & 134217728) != 0)
		{
			return wcsncmp(text1, text2, (uint)length2);
		}
		if ((flags & 67108864) != 0)
		{
			return strstrBSTR(text1, length1, text2, length2, flags);
		}
		return wcscmp(text1, text2);
	}

	internal unsafe static int strstrBSTR(char* text1, int length1, char* text2, int length2, int flags)
	{
		// Returns -1 when text2 is longer, 0 when it occurs at any offset and 1 when it does not.
		// Example: "abcd" and "cd" try offsets 0, 1 and 2, and match at 2.
		if (length1 < length2)
		{
			return -1;
		}
		// Swapping the bits makes each inner CompareBSTRStrings call take its prefix branch at the
		// current offset, instead of starting a new search.
		flags = (flags & -67108865) | 134217728;
		int num = 0;
		int num2 = length1 - length2;
		if (0 <= num2)
		{
			char* ptr = text1;
			int remaining = length1;
			do
			{
				if (0 == CompareBSTRStrings(ptr, remaining, text2, length2, flags))
				{
					return 0;
				}
				num++;
				remaining--;
				ptr = (char*)((int)ptr + 2);
			}
			while (num <= num2);
		}
		return 1;
	}

	internal unsafe static int CompareStrings(char* text1, char* text2, int flags)
	{
		// A null sorts before any string, and two nulls compare equal.
		if (text1 == null)
		{
			return (text2 == null) ? 0 : (-1);
		}
		if (text2 == null)
		{
			return 1;
		}
		// The first matching flag wins, in this order: prefix, contains, floating-point numeric,
		// numeric, then bit 1 for the locale-aware compare.
		if ((flags & 134217728) != 0)
		{
			return strcmpStartsWith(text1, (int)wcslen(text1), text2, (int)wcslen(text2), flags);
		}
		if ((flags & 67108864) != 0)
		{
			return strstrCS(text1, text2, flags);
		}
		if ((flags & 536870912) != 0)
		{
			return FloatNumCompareStrings(text1, text2, flags);
		}
		if ((flags & 16777216) != 0)
		{
			return NumCompareStrings(text1, text2, flags);
		}
		if ((flags & 1) != 0)
		{
			// CompareStringW returns 1, 2 or 3 for less, equal and greater, so subtracting 2 gives
			// -1, 0 or 1. A result of 0 means failure and falls back to _wcsicmp. Only the bits in
			// 200711 are passed on as its flags.
			int num = CompareStringW(1024u, (uint)(flags & 200711), text1, -1, text2, -1);
			if (num != 0)
			{
				return num - 2;
			}
			return _wcsicmp(text1, text2);
		}
		return wcscmp(text1, text2);
	}

	internal unsafe static int strcmpStartsWith(char* text1, int length1, char* text2, int length2, int flags)
	{
		// Only the first length2 characters are compared. length1 is used only to reject a text1
		// that is too short, with -1.
		if (length1 < length2)
		{
			return -1;
		}
		if ((flags & 1) != 0)
		{
			int num = CompareStringW(1024u, (uint)(flags & 200711), text1, length2, text2, length2);
			if (num != 0)
			{
				return num - 2;
			}
			return _wcsnicmp(text1, text2, (uint)length2);
		}
		return wcsncmp(text1, text2, (uint)length2);
	}

	internal unsafe static int strstrCS(char* text1, char* text2, int flags)
	{
		int num = (int)wcslen(text1);
		int num2 = (int)wcslen(text2);
		if (num < num2)
		{
			return -1;
		}
		// An empty text2 returns 1, the same result as no match.
		if (num2 == 0)
		{
			return 1;
		}
		flags = (flags & -67108865) | 134217728;
		int num3 = 0;
		int num4 = num - num2;
		if (0 <= num4)
		{
			// remaining shrinks with each step so that strcmpStartsWith sees the length left at
			// that offset. Because the loop ends at length1 - length2, that length check never
			// fails inside it.
			int remaining = num;
			do
			{
				if (0 == strcmpStartsWith(text1, remaining, text2, num2, flags))
				{
					return 0;
				}
				text1 = (char*)((int)text1 + 2);
				num3++;
				remaining--;
			}
			while (num3 <= num4);
		}
		return 1;
	}

	internal unsafe static WELRONEX.TList.RectCvt* ConstructRectCvt(WELRONEX.TList.RectCvt* rect, ref Rectangle newData)
	{
		*(long*)rect = 0L;
		*(long*)((int)rect + 8) = 0L;
		// The Rectangle is read through its edges and stored as left, top, right and bottom.
		// Example: X 10, Y 20, width 30 and height 40 store 10, 20, 40 and 60.
		int bottom = newData.Bottom;
		int right = newData.Right;
		int top = newData.Top;
		int left = newData.Left;
		*(int*)rect = left;
		*(int*)((int)rect + 4) = top;
		*(int*)((int)rect + 8) = right;
		*(int*)((int)rect + 12) = bottom;
		return rect;
	}

	internal unsafe static CRect* ToCRect(WELRONEX.TList.RectCvt* rect)
	{
		// Reinterprets the same memory, so the four-edge layout must match CRect.
		return (CRect*)rect;
	}

	internal unsafe static Rectangle ToRectangle(WELRONEX.TList.RectCvt* rect)
	{
		int num = *(int*)((int)rect + 4);
		int left = *(int*)rect;
		// Width and height are computed from the edges, so the example above gives back 10, 20, 30
		// and 40.
		return new Rectangle(left, num, *(int*)((int)rect + 8) - left, *(int*)((int)rect + 12) - num);
	}

	internal unsafe static string PtrToString(char* nativeText)
	{
		// A null pointer gives a null string, not an empty one.
		object result = null;
		if (nativeText != null)
		{
			IntPtr ptr = new IntPtr(nativeText);
			result = Marshal.PtrToStringUni(ptr);
		}
		return (string)result;
	}

	internal unsafe static string BstrToString(char* bstr)
	{
		object result = null;
		if (bstr != null)
		{
			IntPtr ptr = new IntPtr(bstr);
			result = Marshal.PtrToStringBSTR(ptr);
		}
		return (string)result;
	}

	internal unsafe static CPictureX* CreatePictureX(Image image)
	{
		CPictureX* result = null;
		if (image != null)
		{
			// The 16 bytes from @new are deleted in the finally block only if ibu throws. A null
			// from @new gives a null result without calling ibu.
			CPictureX* ptr = (CPictureX*)@new(16u);
			bool flag = false;
			try
			{
				result = ((ptr != null) ? ibu(ptr, image) : null);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
		}
		return result;
	}

	internal unsafe static Image GetImage(CPictureX* picture)
	{
		Image result = null;
		if (picture != null)
		{
			result = iby(picture);
		}
		return result;
	}

	internal unsafe static Image GetWrappedImage(CPictureWrapperX* wrapper)
	{
		Image result = null;
		if (wrapper != null)
		{
			// A null wrapper or a zero first field gives null, and iby is not called.
			int num = *(int*)wrapper;
			if (num != 0)
			{
				result = iby((CPictureX*)num);
			}
		}
		return result;
	}

	internal static Color ToColor(uint nativeColor)
	{
		return ColorTranslator.FromOle((int)nativeColor);
	}

	internal static uint ToOleColor(Color color)
	{
		return (uint)ColorTranslator.ToOle(color);
	}

	internal static Keys ToKeys(int keyCode, int shift)
	{
		// Bits 1, 2 and 4 of shift add Keys.Shift (65536), Keys.Control (131072) and Keys.Alt
		// (262144). Example: key 65 with shift 3 gives 65 + 65536 + 131072.
		Keys keys = (Keys)keyCode;
		if (0 != (shift & 1))
		{
			keys = (Keys)(keyCode + 65536);
		}
		if (0 != (shift & 2))
		{
			keys = (Keys)((int)keys + 131072);
		}
		if (0 != (shift & 4))
		{
			keys = (Keys)((int)keys + 262144);
		}
		return keys;
	}

	internal static MouseButtons ToMouseButtons(short buttonFlags)
	{
		// Only one button is reported, because later checks overwrite earlier ones: Right beats
		// Middle, and Middle beats Left. Example: flags 3 gives Right.
		MouseButtons mouseButtons = MouseButtons.None;
		if ((short)(buttonFlags & 1) != 0)
		{
			mouseButtons = MouseButtons.Left;
		}
		if ((short)(buttonFlags & 0x10) != 0)
		{
			mouseButtons = MouseButtons.Middle;
		}
		if ((short)(buttonFlags & 2) != 0)
		{
			mouseButtons = MouseButtons.Right;
		}
		return mouseButtons;
	}

	internal unsafe static ushort GetStreamError(TStream* stream)
	{
		return *(ushort*)((int)stream + 32);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEmpty(CTltpDProxy* proxy)
	{
		return (*(int*)((int)proxy + 8) == 0) ? true : false;
	}

	internal unsafe static CTooltipData* GetTooltipData(cv* holder)
	{
		return (CTooltipData*)(*(int*)holder);
	}

	internal unsafe static int DestroyControl(CDateTimeCtrlEx* control)
	{
		int num = 0;
		// The handle at +4 is cleared whether or not a window existed. With no window,
		// DestroyWindow is not called and the result is 0.
		uint num2 = (uint)(*(int*)((int)control + 4));
		if (num2 != 0)
		{
			num = DestroyWindow((HWND__*)num2);
		}
		*(int*)((int)control + 4) = 0;
		return num;
	}

	internal unsafe static HFONT__* GetMonthCalFont(CDateTimeCtrlEx* control)
	{
		return (HFONT__*)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4106u, 0u, 0);
	}

	internal unsafe static HWND__* GetMonthCal(CDateTimeCtrlEx* control)
	{
		return (HWND__*)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4104u, 0u, 0);
	}

	internal unsafe static void SetMonthCalStyle(CDateTimeCtrlEx* control, uint style)
	{
		// Sends the same message 4104 as GetMonthCal, and skips the style change when no window
		// comes back.
		HWND__* intPtr = (HWND__*)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4104u, 0u, 0);
		if (intPtr != null)
		{
			ModifyWindowStyle(intPtr, -16, 0u, style, 1u);
		}
	}

	internal unsafe static void SetMonthCalFont(CDateTimeCtrlEx* control, HFONT__* font, int redraw)
	{
		// redraw is cut to 16 bits before it is sent as lParam.
		SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4105u, (uint)font, (ushort)redraw);
	}

	internal unsafe static uint SetMonthCalColor(CDateTimeCtrlEx* control, int colorIndex, uint color)
	{
		return (uint)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4102u, (uint)colorIndex, (int)color);
	}

	internal unsafe static uint GetSystemTime(CDateTimeCtrlEx* control, _SYSTEMTIME* time)
	{
		return (uint)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4097u, 0u, (int)time);
	}

	internal unsafe static uint GetMonthCalColor(CDateTimeCtrlEx* control, int colorIndex)
	{
		return (uint)SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4103u, (uint)colorIndex, 0);
	}

	internal unsafe static int SetFormat(CDateTimeCtrlEx* control, char* format)
	{
		return SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4146u, 0u, (int)format);
	}

	internal unsafe static int SetSystemTime(CDateTimeCtrlEx* control, _SYSTEMTIME* time)
	{
		// A null time pointer sends wParam 1, and any other pointer sends 0. The pointer itself is
		// always passed as lParam.
		int num = (time == null) ? 1 : 0;
		return SendMessageW((HWND__*)(*(int*)((int)control + 4)), 4098u, (uint)num, (int)time);
	}
}
