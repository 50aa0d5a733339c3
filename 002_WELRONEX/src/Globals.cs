/*
 * Static helpers operate on native-style objects whose fields are read and written at fixed byte
 * offsets, with pointers kept in 32-bit int slots. Edit controls are driven through Win32
 * messages, selection clamping and window-procedure swapping. Sinks, data blocks and values share
 * one pattern: allocate, then construct, and delete the raw block only if construction throws.
 * Fonts are System.Drawing.Font objects reached through a GCHandle stored in the native object, so
 * that handle must be constructed before it is set or read, and freed once. Fonts are saved and
 * loaded with BinaryFormatter, limited by a binder to three drawing types, while tree, forest and
 * chunk-collection helpers walk linked pointers and keep counters in the same raw layouts.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

internal partial class Module
{
	public static unsafe void ReleaseTextboxRef(ee* self)
	{
		Module.dax((eg*)self);
	}

	/// <summary>
	/// The byte at offset 12 is the lock flag; any non-zero value counts as locked.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsUnkLockerLocked(CUnkLocker* self)
	{
		return *((byte*)self + 12) != 0;
	}

	public static unsafe void ResetEditNotify(CEditNotify* self)
	{
		*(int*)((sbyte*)self + 13) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool GetGlobalFlag()
	{
		return Module.yl;
	}

	/// <summary>
	/// Initializes the reference in place through dbf and returns the same pointer, so the call
	/// works as a constructor expression; the textbox variant below does the same through dbg.
	/// </summary>
	[SpecialName]
	public static unsafe ed* ConstructSpinRef(ed* self, CEdObjSpin* pif)
	{
		Module.dbf((ef*)self, pif);
		return self;
	}

	[SpecialName]
	public static unsafe ee* ConstructTextboxRef(ee* self, CEdObjTextbox* pif)
	{
		Module.dbg((eg*)self, pif);
		return self;
	}

	public static unsafe void ReleaseRef(da* self)
	{
		Module.dbh((db*)self);
	}

	public static unsafe void SetEditNotifyLord(de* self, CEditNotify* pLord)
	{
		*(int*)((sbyte*)self + 8) = (int)pLord;
	}

	public static unsafe CEditNotify* GetEditNotifyLord(de* self)
	{
		return (CEditNotify*)(*(int*)((sbyte*)self + 4));
	}

	public static unsafe void SetNotifySinkLord(df* self, CEditNotify* pLord)
	{
		*(int*)((sbyte*)self + 8) = (int)pLord;
	}

	[SpecialName]
	public static unsafe ei* ConstructEditNotifySink(ei* self, CEditNotify* pLord)
	{
		int memory = Module.@new(20u);
		bool constructed = false;
		de* sink;
		try
		{
			if (memory != 0)
			{
				sink = Module.dbl(memory, pLord, 0u);
				constructed = true;
			}
			else
			{
				sink = null;
				constructed = true;
			}
		}
		finally
		{
			// Runs only when the constructor threw before the flag was set, so the raw block is
			// released while the exception still propagates; a successful or skipped construction
			// keeps the memory.
			if (!constructed)
			{
				Module.delete(memory);
			}
		}
		Module.cvl((dd*)self, sink);
		return self;
	}

	/// <summary>
	/// Fills a 28-byte block with its defaults: the flag word 33728, then -1 and 0 in the next two
	/// ints, and finally the size limits embedded at offset 12 through fmb.
	/// </summary>
	[SpecialName]
	public static unsafe CTextBoxData* ConstructTextBoxData(CTextBoxData* self)
	{
		*(int*)self = 33728;
		*(int*)((sbyte*)self + 4) = -1;
		*(int*)((sbyte*)self + 8) = 0;
		Module.fmb((CSizeLimits*)((sbyte*)self + 12));
		return self;
	}

	/// <summary>
	/// Reads bit 0 of the flag word in the text box data reached from offset 20; the lookup creates
	/// that data if it is absent. A fresh block's word 33728 has bits 0 and 1 clear, so both flag
	/// tests start out false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsTextboxFlag0Set(CEdObjTextbox* self)
	{
		return (*(int*)Module.GetTextBoxData((el*)((sbyte*)self + 20)) & 1) != 0;
	}

	/// <summary>
	/// Tests bit 1 by shifting right once and masking with 1; for example a word of 6 shifts to 3,
	/// and 3 &amp; 1 is 1, so the flag reads as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsTextboxFlag1Set(CEdObjTextbox* self)
	{
		return ((uint)(*(int*)Module.GetTextBoxData((el*)((sbyte*)self + 20))) >> 1 & 1u) != 0u;
	}

	public static unsafe ee* GetTextboxInterface(CTxtAndPicCell* self, ee* result)
	{
		// A non-zero int at offset 44 makes the result an empty reference, whatever object is
		// stored at offset 52.
		if (*(int*)((sbyte*)self + 44) != 0)
		{
			Module.ConstructTextboxRef(result, null);
			return result;
		}
		int editObject = *(int*)((sbyte*)self + 52);
		int textbox;
		if (editObject == 0)
		{
			textbox = 0;
		}
		else
		{
			// Subtracting 8 turns the stored address into the textbox object pointer; zero stays
			// zero so a missing object yields null rather than an address of -8.
			textbox = editObject - 8;
		}
		Module.ConstructTextboxRef(result, (CEdObjTextbox*)textbox);
		return result;
	}

	/// <summary>
	/// Calls cun unless both the byte at offset 128 is set and bit value 4 of the int at offset 68
	/// is on. The byte is then cleared in every case, so it suppresses at most one resize.
	/// </summary>
	public static unsafe void EditPlainTextAutoResize(CEditPlainText* self)
	{
		if (*((byte*)self + 128) == 0 || 0 == (*(int*)((sbyte*)self + 68) & 4))
		{
			Module.cun((CEditAutoResizeWnd*)self);
		}
		*((sbyte*)self + 128) = 0;
	}

	public static unsafe CTextBoxData* GetTextBoxData(el* self)
	{
		if (*(int*)self == 0)
		{
			int memory = Module.@new(28u);
			bool constructed = false;
			CTextBoxData* data;
			try
			{
				if (memory != 0)
				{
					data = Module.ConstructTextBoxData((CTextBoxData*)memory);
					constructed = true;
				}
				else
				{
					data = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module.delete(memory);
				}
			}
			*(int*)self = (int)data;
		}
		return (CTextBoxData*)(*(int*)self);
	}

	public static unsafe uint RtfSetBackgroundColor(CRTFWindow* self, uint clrBkgColor)
	{
		// Message 1091 is the rich edit background color message; wParam 0 makes the control use
		// the color in lParam, and the control's reply is returned.
		return (uint)Module.SendMessageW((HWND__*)(*(int*)((sbyte*)self + 4)), 1091u, 0u, (int)clrBkgColor);
	}

	/// <summary>
	/// Checks the VARTYPE in the first 16 bits: 2 (VT_I2) and 3 (VT_I4) give 1, and every other
	/// type, including 0 for an empty variant, gives 0.
	/// </summary>
	public static unsafe int VariantIsInteger(CVariant* self)
	{
		ushort type = *(ushort*)self;
		int result;
		if (type != 2)
		{
			if (type != 3)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Unlike GetTextboxInterface there is no check of offset 44; the object at offset 52 is always
	/// converted, again subtracting 8 and keeping zero as null.
	/// </summary>
	public static unsafe ed* GetSpinInterface(CTxtAndPicCell* self, ed* result)
	{
		int editObject = *(int*)((sbyte*)self + 52);
		int textType;
		if (editObject == 0)
		{
			textType = 0;
		}
		else
		{
			textType = editObject - 8;
		}
		Module.ConstructSpinRef(result, (CEdObjSpin*)textType);
		return result;
	}

	/// <summary>
	/// The spin window handle is kept at offset 96. Both wrappers defer to the HWND overloads, so a
	/// missing window gives -1, -1 on read and is ignored on write.
	/// </summary>
	public static unsafe void SpinGetSelection(CEditSpin* self, int* lStart, int* lEnd)
	{
		Module.GetSelection((HWND__*)(*(int*)((sbyte*)self + 96)), lStart, lEnd);
	}

	public static unsafe void SpinSetSelection(CEditSpin* self, int lStart, int lEnd)
	{
		Module.SetSelection((HWND__*)(*(int*)((sbyte*)self + 96)), lStart, lEnd);
	}

	/// <summary>
	/// Lazily creates and caches a 52-byte CSpinData through dcb, following the same rules as
	/// GetTextBoxData: an allocation failure leaves the cache at 0 for a later retry.
	/// </summary>
	public static unsafe CSpinData* GetSpinData(en* self)
	{
		if (*(int*)self == 0)
		{
			int memory = Module.@new(52u);
			bool constructed = false;
			CSpinData* data;
			try
			{
				if (memory != 0)
				{
					data = Module.dcb(memory);
					constructed = true;
				}
				else
				{
					data = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module.delete(memory);
				}
			}
			*(int*)self = (int)data;
		}
		return (CSpinData*)(*(int*)self);
	}

	/// <summary>
	/// Applies the background color at offset 32 and the text color at offset 36 to the device
	/// context and returns the brush at offset 64. EditWndCreateResources builds that brush from
	/// the same background color, so until it has run the brush returned is 0.
	/// </summary>
	public static unsafe HBRUSH__* EditWndPrepareColors(CEditWnd* self, HDC__* hdc)
	{
		Module.SetBkColor(hdc, (uint)(*(int*)((sbyte*)self + 32)));
		Module.SetTextColor(hdc, (uint)(*(int*)((sbyte*)self + 36)));
		return (HBRUSH__*)(*(int*)((sbyte*)self + 64));
	}

	/// <summary>
	/// A non-zero font value at offset 44 is passed to cgz together with the wrapper at offset 40
	/// before being overwritten with dfk's result. A solid brush is then created from the
	/// background color at offset 32 and kept at offset 64.
	/// </summary>
	public static unsafe void EditWndCreateResources(CEditWnd* self)
	{
		uint font = (uint)(*(int*)((sbyte*)self + 44));
		if (font != 0u)
		{
			Module.cgz((CFontWrapperX*)((sbyte*)self + 40), font);
		}
		*(int*)((sbyte*)self + 44) = (int)Module.dfk((CFontWrapperX*)((sbyte*)self + 40));
		*(int*)((sbyte*)self + 64) = (int)Module.CreateSolidBrush((uint)(*(int*)((sbyte*)self + 32)));
	}

	/// <summary>
	/// Deletes the brush with DeleteObject and passes the font value to cgz, each only when
	/// non-zero, then zeroes both fields so a second call finds nothing left to release.
	/// </summary>
	public static unsafe void EditWndFreeResources(CEditWnd* self)
	{
		uint brush = (uint)(*(int*)((sbyte*)self + 64));
		if (brush != 0u)
		{
			Module.DeleteObject(brush);
		}
		*(int*)((sbyte*)self + 64) = 0;
		uint font = (uint)(*(int*)((sbyte*)self + 44));
		if (font != 0u)
		{
			Module.cgz((CFontWrapperX*)((sbyte*)self + 40), font);
		}
		*(int*)((sbyte*)self + 44) = 0;
	}

	/// <summary>
	/// Records the window at offset 28 and swaps its window procedure for aaj through
	/// SetWindowLongW with index -4 (GWL_WNDPROC). The previous procedure returned by that call is
	/// saved at offset 4 for EditWndUnsubclass.
	/// </summary>
	public static unsafe void EditWndSubclass(CEditWnd* self, HWND__* hwnd)
	{
		*(int*)((sbyte*)self + 28) = (int)hwnd;
		*(int*)((sbyte*)self + 4) = Module.SetWindowLongW(hwnd, -4, (int)Module.aaj);
	}

	/// <summary>
	/// Restores the saved procedure only when both it and the window are non-zero, then clears both
	/// fields either way, so a second call makes no SetWindowLongW call.
	/// </summary>
	public static unsafe void EditWndUnsubclass(CEditWnd* self)
	{
		uint oldProc = (uint)(*(int*)((sbyte*)self + 4));
		if (oldProc != 0u)
		{
			uint window = (uint)(*(int*)((sbyte*)self + 28));
			if (window != 0u)
			{
				Module.SetWindowLongW((HWND__*)window, -4, (int)oldProc);
			}
		}
		*(int*)((sbyte*)self + 28) = 0;
		*(int*)((sbyte*)self + 4) = 0;
	}

	/// <summary>
	/// Without a window at offset 24 the count is 1; otherwise message 186 (EM_GETLINECOUNT) asks
	/// the control.
	/// </summary>
	public static unsafe int EditWndGetLineCount(CEditWnd* self)
	{
		uint hWnd = (uint)(*(int*)((sbyte*)self + 24));
		int result;
		if (0u == hWnd)
		{
			result = 1;
		}
		else
		{
			result = Module.SendMessageW((HWND__*)hWnd, 186u, 0u, 0);
		}
		return result;
	}

	/// <summary>
	/// Message 176 (EM_GETSEL) takes the two pointers as wParam and lParam, and the control writes
	/// the start and end positions through them; a null window sets both to -1 instead.
	/// </summary>
	public static unsafe void GetSelection(HWND__* hwnd, int* lStart, int* lEnd)
	{
		if (!(0 == (int)hwnd))
		{
			Module.SendMessageW(hwnd, 176u, (uint)lStart, (int)lEnd);
		}
		else
		{
			*lEnd = -1;
			*lStart = -1;
		}
	}

	/// <summary>
	/// Sets the selection with message 177 (EM_SETSEL), then sends 183 (EM_SCROLLCARET) to scroll
	/// the caret into view; a null window makes the call do nothing.
	/// </summary>
	public static unsafe void SetSelection(HWND__* hwnd, int lStart, int lEnd)
	{
		if (!(0 == (int)hwnd))
		{
			// The pair 0, -1 reaches the control unclamped, since for EM_SETSEL it selects all
			// text. Other pairs are clamped to the range 0 through the text length: with 5
			// characters, 3, 9 becomes 3, 5 and -2, 4 becomes 0, 4.
			if (0 != lStart || -1 != lEnd)
			{
				int windowTextLength = Module.GetWindowTextLengthW(hwnd);
				if (lStart > windowTextLength)
				{
					lStart = windowTextLength;
				}
				if (lStart < 0)
				{
					lStart = 0;
				}
				if (lEnd > windowTextLength)
				{
					lEnd = windowTextLength;
				}
				if (lEnd < 0)
				{
					lEnd = 0;
				}
			}
			Module.SendMessageW(hwnd, 177u, (uint)lStart, lEnd);
			Module.SendMessageW(hwnd, 183u, 0u, 0);
		}
	}

	/// <summary>
	/// The edit wrapper overloads read their window handle from offset 24.
	/// </summary>
	public static unsafe void GetSelection(CEditWnd* self, int* lStart, int* lEnd)
	{
		Module.GetSelection((HWND__*)(*(int*)((sbyte*)self + 24)), lStart, lEnd);
	}

	public static unsafe void SetSelection(CEditWnd* self, int lStart, int lEnd)
	{
		Module.SetSelection((HWND__*)(*(int*)((sbyte*)self + 24)), lStart, lEnd);
	}

	/// <summary>
	/// Returns 0 only when aad is non-null and the int at offset 73 is non-zero; the indicator and
	/// position arguments are not consulted.
	/// </summary>
	public static unsafe int EditWndCanHandleClick(CEditWnd* self, int iIndicators, int iXPos, int iYPos)
	{
		int result;
		if (Module.aad != null && *(int*)((sbyte*)self + 73) != 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Focus moves only when a window exists at offset 24 and the byte at offset 81 is zero.
	/// </summary>
	public static unsafe void EditWndSetFocus(CEditWnd* self)
	{
		uint window = (uint)(*(int*)((sbyte*)self + 24));
		if (window != 0u && *((byte*)self + 81) == 0)
		{
			Module.SetFocus(window);
		}
	}

	public static unsafe int EditWndAcceptChild(CEditWnd* self, HWND__* hWnd, int lParam)
	{
		return 1;
	}

	public static unsafe void SetEditWndLord(dn* self, CEditWnd* pLord)
	{
		*(int*)((sbyte*)self + 8) = (int)pLord;
	}

	public static unsafe CEditWnd* GetEditWndLord(dn* self)
	{
		return (CEditWnd*)(*(int*)((sbyte*)self + 4));
	}

	public static unsafe void SetEditWndSinkLord(dp* self, CEditWnd* pLord)
	{
		*(int*)((sbyte*)self + 8) = (int)pLord;
	}

	/// <summary>
	/// Builds a 20-byte sink through ddx with the lord and zero, using the same delete-on-throw
	/// rule as ConstructEditNotifySink. It then passes the sink, possibly null, to cxq to
	/// initialize self.
	/// </summary>
	[SpecialName]
	public static unsafe eo* ConstructEditWndSink(eo* self, CEditWnd* pLord)
	{
		int memory = Module.@new(20u);
		bool constructed = false;
		dn* sink;
		try
		{
			if (memory != 0)
			{
				sink = Module.ddx(memory, pLord, 0u);
				constructed = true;
			}
			else
			{
				sink = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module.delete(memory);
			}
		}
		Module.cxq((dm*)self, sink);
		return self;
	}

	/// <summary>
	/// Keeps the first non-zero code: the code at offset 4 is written only while it is 0, and the
	/// stored code is returned. For example setting 5 then 7 returns 5 both times; passing 0 never
	/// clears it, only ErrorClear does.
	/// </summary>
	public static unsafe ushort ErrorSetCode(TError* self, ushort code)
	{
		if (code != 0 && *(ushort*)((sbyte*)self + 4) == 0)
		{
			*(ushort*)((sbyte*)self + 4) = code;
		}
		return *(ushort*)((sbyte*)self + 4);
	}

	public static unsafe void ErrorClear(TError* self)
	{
		*(short*)((sbyte*)self + 4) = 0;
	}

	/// <summary>
	/// The first 256 bits live in eight 32-bit words at the start of the array. Larger indices
	/// recurse into the linked array at offset 32 with 256 subtracted, and a missing link reads as
	/// false. For example i = 70 tests bit 6 of word 2, and i = 300 tests bit 44 of the next array,
	/// which is bit 12 of its word 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool BitArrayGet(CBitArray* self, int i)
	{
		if (i >= 256)
		{
			uint next = (uint)(*(int*)((sbyte*)self + 32));
			bool isSet;
			if (next != 0u)
			{
				isSet = Module.BitArrayGet((CBitArray*)next, i - 256);
			}
			else
			{
				isSet = false;
			}
			return isSet;
		}
		return (1 << i % 32 & *(int*)((sbyte*)self + i / 32 * 4)) != 0;
	}

	/// <summary>
	/// Stores the list's item count at offset 36 and sets the matching bit through can for each
	/// item where bsp returns non-zero, using the bit array at the start of the saver. When the
	/// mode at offset 40 is non-zero, each item is also passed to gxw, with 1 in mode 1 and 0 in
	/// any other non-zero mode. A null list leaves everything unchanged.
	/// </summary>
	public static unsafe void ExpSaverSave(CExpSaver* self, TTList* pTList)
	{
		if (pTList != null)
		{
			int count = Module.glo(pTList);
			*(int*)((sbyte*)self + 36) = count;
			int expand = (*(int*)((sbyte*)self + 40) == 1) ? 1 : 0;
			for (int index = 0; index < *(int*)((sbyte*)self + 36); index++)
			{
				CTreeItem* item = Module.ghg(pTList, index);
				if (item != null)
				{
					if (Module.bsp(item) != 0)
					{
						Module.can((CBitArray*)self, index);
					}
					if (*(int*)((sbyte*)self + 40) != 0)
					{
						Module.gxw(pTList, item, expand);
					}
				}
			}
		}
	}

	/// <summary>
	/// Replays the saved bits onto the list by index, passing 1 or 0 to gxw for each item. It
	/// therefore relies on the list holding its items in the same order as when ExpSaverSave ran; a
	/// count of 0 or a null list does nothing.
	/// </summary>
	public static unsafe void ExpSaverRestore(CExpSaver* self, TTList* pTList)
	{
		if (pTList != null)
		{
			int count = *(int*)((sbyte*)self + 36);
			if (count != 0)
			{
				for (int index = 0; index < *(int*)((sbyte*)self + 36); index++)
				{
					CTreeItem* item = Module.ghg(pTList, index);
					if (item != null)
					{
						Module.gxw(pTList, item, Module.BitArrayGet((CBitArray*)self, index) ? 1 : 0);
					}
				}
			}
		}
	}

	public static unsafe int RootTreeItemGetIndex(CTLRootTreeItem* self)
	{
		return -1;
	}

	public static unsafe void RootTreeItemDelete(CTLRootTreeItem* self)
	{
		Module.gpr((CTLTreeItem*)self);
	}

	public static unsafe TValue* CreateValue()
	{
		int memory = Module.@new(28u);
		bool constructed = false;
		int result;
		try
		{
			if (memory != 0)
			{
				result = Module.gwn(memory, 0);
				constructed = true;
			}
			else
			{
				result = 0;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module.delete(memory);
			}
		}
		return (TValue*)result;
	}

	/// <summary>
	/// Returns null for a null source; otherwise it builds a new 28-byte value from the source
	/// through gwn, with the same delete-on-throw rule.
	/// </summary>
	public static unsafe TValue* CopyValue(TValue* pValue)
	{
		int result;
		if (pValue != null)
		{
			int memory = Module.@new(28u);
			bool constructed = false;
			int copy;
			try
			{
				if (memory != 0)
				{
					copy = Module.gwn(memory, (TTListItemValue*)pValue, 0);
					constructed = true;
				}
				else
				{
					copy = 0;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module.delete(memory);
				}
			}
			result = copy;
		}
		else
		{
			result = 0;
		}
		return (TValue*)result;
	}

	/// <summary>
	/// Allocates a 36-byte chunk sized by the ushort at offset 8. Only when a chunk is produced is
	/// that size added to the running total at offset 10; for example a size of 16 and a total of
	/// 32 give 48.
	/// </summary>
	public static unsafe CChunk* FlexAllocChunk(CFlexCollection* self)
	{
		int memory = Module.@new(36u);
		bool constructed = false;
		CChunk* chunk;
		try
		{
			if (memory != 0)
			{
				chunk = Module.den(memory, *(ushort*)((sbyte*)self + 8), self);
				constructed = true;
			}
			else
			{
				chunk = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module.delete(memory);
			}
		}
		if (chunk != null)
		{
			*(int*)((sbyte*)self + 10) = *(int*)((sbyte*)self + 10) + *(ushort*)((sbyte*)self + 8);
		}
		return chunk;
	}

	/// <summary>
	/// Sets pChunk's next pointer at offset 24 and pNextChunk's previous pointer at offset 28, so
	/// either side may be null to mark a list end. Returns 0 only when both are null.
	/// </summary>
	public static unsafe int FlexLinkChunks(CFlexCollection* self, CChunk* pChunk, CChunk* pNextChunk)
	{
		if (pChunk != null)
		{
			*(int*)((sbyte*)pChunk + 24) = (int)pNextChunk;
		}
		if (pNextChunk != null)
		{
			*(int*)((sbyte*)pNextChunk + 28) = (int)pChunk;
		}
		int result;
		if (pChunk == null && pNextChunk == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Walks the chain from the head at offset 4, reading each next pointer before det receives the
	/// chunk, so the walk never reads a chunk after det has run on it. It then zeroes the head and
	/// all counters.
	/// </summary>
	public static unsafe void FlexClear(CFlexCollection* self)
	{
		CChunk* chunk = (CChunk*)(*(int*)((sbyte*)self + 4));
		if (chunk != null)
		{
			CChunk* next;
			do
			{
				next = (CChunk*)(*(int*)((sbyte*)chunk + 24));
				Module.det(self, chunk);
				chunk = next;
			}
			while (next != null);
		}
		*(int*)((sbyte*)self + 4) = 0;
		*(int*)((sbyte*)self + 22) = 0;
		*(int*)((sbyte*)self + 26) = 0;
		*(int*)((sbyte*)self + 14) = 0;
		*(int*)((sbyte*)self + 10) = 0;
		*(int*)((sbyte*)self + 18) = 0;
		*(int*)((sbyte*)self + 30) = 0;
	}

	/// <summary>
	/// Counts of 0 or less do nothing, and a count at or beyond the element count at offset 14
	/// clears everything through FlexClear. Otherwise dfb is called with index 0 that many times,
	/// for example three calls when hiIndex is 3 and the count is 10.
	/// </summary>
	public static unsafe void FlexRemoveHead(CFlexCollection* self, int hiIndex)
	{
		if (hiIndex > 0)
		{
			if (hiIndex >= *(int*)((sbyte*)self + 14))
			{
				Module.FlexClear(self);
			}
			else if (0 < hiIndex)
			{
				uint remaining = (uint)hiIndex;
				do
				{
					Module.dfb(self, 0, 1);
					remaining -= 1u;
				}
				while (remaining > 0u);
			}
		}
	}

	/// <summary>
	/// Calls dfb for each index from the last down to hiIndex + 1; with 10 elements and hiIndex 6
	/// it visits 9, 8 and 7. A negative hiIndex, or one at or past the last index, does nothing.
	/// </summary>
	public static unsafe void FlexRemoveTail(CFlexCollection* self, int hiIndex)
	{
		int last = *(int*)((sbyte*)self + 14) - 1;
		if (last > hiIndex && hiIndex >= 0)
		{
			int index = last;
			do
			{
				Module.dfb(self, index, 1);
				index--;
			}
			while (index > hiIndex);
		}
	}

	/// <summary>
	/// Probes 42 bytes at self with IsBadReadPtr and IsBadWritePtr and returns 1 if either reports
	/// the range inaccessible, 0 when both succeed.
	/// </summary>
	public static unsafe int FlexIsInvalid(CFlexCollection* self)
	{
		int result;
		if (Module.IsBadReadPtr((void*)self, 42u) == 0 && Module.IsBadWritePtr((void*)self, 42u) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Rounds up to a multiple of hiRoundSize, with 0 meaning no rounding. For example 10 and 4
	/// give quotient 2, the remainder 2 bumps it to 3, and the result is 12, while 12 and 4 stay
	/// 12.
	/// </summary>
	public static int RoundSize(int hiNewSize, int hiRoundSize)
	{
		if (hiRoundSize == 0)
		{
			return hiNewSize;
		}
		int num = hiNewSize / hiRoundSize;
		if (hiNewSize % hiRoundSize != 0)
		{
			num++;
		}
		return num * hiRoundSize;
	}

	[SpecialName]
	public static unsafe CFontWrapperX* ConstructFontWrapper(CFontWrapperX* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The slot is zeroed before dfj runs, so dfj starts from an empty wrapper, and the other
	/// wrapper's stored font pointer is what gets passed in.
	/// </summary>
	[SpecialName]
	public static unsafe CFontWrapperX* ConstructFontWrapper(CFontWrapperX* self, CFontWrapperX* other)
	{
		*(int*)self = 0;
		Module.dfj(self, *(int*)other);
		return self;
	}

	[SpecialName]
	public static unsafe CFontWrapperX* ConstructFontWrapper(CFontWrapperX* self, CFontX* font)
	{
		*(int*)self = 0;
		Module.dfj(self, font);
		return self;
	}

	/// <summary>
	/// Creates a regular 10-point font with GDI charset 1 and wraps it in a 20-byte native font
	/// object built through dgi, which is handed to dfj. A failed allocation passes 0 to dfj.
	/// </summary>
	public static unsafe void FontWrapperSetDefault(CFontWrapperX* self)
	{
		Font font = new Font("MS Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 1, false);
		if (font != null)
		{
			int memory = Module.@new(20u);
			bool constructed = false;
			int fontObject;
			try
			{
				if (memory != 0)
				{
					fontObject = Module.dgi(memory, font);
					constructed = true;
				}
				else
				{
					fontObject = 0;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module.delete(memory);
				}
			}
			Module.dfj(self, fontObject);
		}
	}

	/// <summary>
	/// Size and name changes are forwarded only when the wrapper holds a font pointer in its first
	/// int; an empty wrapper ignores them.
	/// </summary>
	public static unsafe void FontWrapperSetSize(CFontWrapperX* self, float size)
	{
		uint hFontHandle = (uint)(*(int*)self);
		if (hFontHandle != 0u)
		{
			Module.FontSetSize((CFontX*)hFontHandle, size);
		}
	}

	public static unsafe void FontWrapperSetName(CFontWrapperX* self, string pNewName)
	{
		uint hFontHandle = (uint)(*(int*)self);
		if (hFontHandle != 0u)
		{
			Module.FontSetName((CFontX*)hFontHandle, pNewName);
		}
	}

	/// <summary>
	/// Returns 1 when the GCHandle stored at offset 8 has no Font target, 0 otherwise.
	/// </summary>
	public static unsafe int FontIsEmpty(CFontX* self)
	{
		int result;
		if (Module.GetFontFromHandle((es*)((sbyte*)self + 8)) == null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static unsafe Font FontGetFont(CFontX* self)
	{
		return Module.GetFontFromHandle((es*)((sbyte*)self + 8));
	}

	public static unsafe void* SortedCollectionKeyOf(TSortedCollection* self, void* item)
	{
		return item;
	}

	public static unsafe void SortedCollectionFreeAll(TSortedCollection* self)
	{
		Module.crq((TCollection*)self);
	}

	/// <summary>
	/// Uses the int at offset 8 of an item as its key; a null item gives a null key.
	/// </summary>
	public static unsafe void* FontHandleMapKeyOf(CFontHandleMap* self, void* pItem)
	{
		return (pItem != null) ? (void*)(*(int*)((sbyte*)pItem + 8)) : null;
	}

	/// <summary>
	/// Orders keys by address: 1 when Key1 is higher, otherwise -1, which ~ turns into 0 when the
	/// keys are equal.
	/// </summary>
	public static unsafe int FontHandleMapCompare(CFontHandleMap* self, void* Key1, void* Key2)
	{
		if (Key1 > Key2)
		{
			return 1;
		}
		int result = -1;
		if (Key1 >= Key2)
		{
			result = ~result;
		}
		return result;
	}

	/// <summary>
	/// Font objects cannot be changed in place, so a new Font is built with the new name and the
	/// old size, style, unit, charset and vertical setting, then stored through dgn. Returns 0
	/// without change when no font is held or name is null.
	/// </summary>
	public static unsafe int FontSetName(CFontX* self, string name)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null && name != null)
		{
			Font font2 = new Font(name, font.Size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
			Module.dgn(self, font2);
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// The new size is taken in the current font's Unit, while FontGetSize reports SizeInPoints, so
	/// the two values match only for fonts measured in points.
	/// </summary>
	public static unsafe int FontSetSize(CFontX* self, float size)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null)
		{
			Font font2 = new Font(font.FontFamily.Name, size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
			Module.dgn(self, font2);
			result = 1;
		}
		return result;
	}

	public static unsafe int FontGetSize(CFontX* self, float* pfltSize)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null && pfltSize != null)
		{
			*pfltSize = font.SizeInPoints;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Writes 1 when any bit of the mask is set in the font's style, else 0; returns 0 without
	/// writing when there is no font or no output pointer.
	/// </summary>
	public static unsafe int FontGetAttribute(CFontX* self, int* pAttrValue, FontStyle fsAttrMask)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null && pAttrValue != null)
		{
			*pAttrValue = (((font.Style & fsAttrMask) != FontStyle.Regular) ? 1 : 0);
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets or clears the mask bits and rebuilds the font; for example a Bold | Italic font with
	/// mask Italic and value 0 becomes Bold.
	/// </summary>
	public static unsafe int FontSetAttribute(CFontX* self, int bAttrValue, FontStyle fsAttrMask)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null)
		{
			FontStyle style = font.Style;
			FontStyle style2;
			if (bAttrValue != 0)
			{
				style2 = (style | fsAttrMask);
			}
			else
			{
				style2 = (style & ~fsAttrMask);
			}
			Font font2 = new Font(font.FontFamily.Name, font.Size, style2, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
			Module.dgn(self, font2);
			result = 1;
		}
		return result;
	}

	public static unsafe int FontGetCharSet(CFontX* self, byte* pCharSet)
	{
		int result = 0;
		Font font = Module.GetFontFromHandle((es*)((sbyte*)self + 8));
		if (font != null && pCharSet != null)
		{
			*pCharSet = font.GdiCharSet;
			result = 1;
		}
		return result;
	}

	public static unsafe int FontGetBold(CFontX* self, int* pBold)
	{
		return Module.FontGetAttribute(self, pBold, FontStyle.Bold);
	}

	public static unsafe int FontSetBold(CFontX* self, int bold)
	{
		return Module.FontSetAttribute(self, bold, FontStyle.Bold);
	}

	public static unsafe int FontGetItalic(CFontX* self, int* pItalic)
	{
		return Module.FontGetAttribute(self, pItalic, FontStyle.Italic);
	}

	public static unsafe int FontSetItalic(CFontX* self, int italic)
	{
		return Module.FontSetAttribute(self, italic, FontStyle.Italic);
	}

	public static unsafe int FontGetUnderline(CFontX* self, int* pUnderline)
	{
		return Module.FontGetAttribute(self, pUnderline, FontStyle.Underline);
	}

	public static unsafe int FontSetUnderline(CFontX* self, int underline)
	{
		return Module.FontSetAttribute(self, underline, FontStyle.Underline);
	}

	public static unsafe int FontGetStrikethrough(CFontX* self, int* pStrikethrough)
	{
		return Module.FontGetAttribute(self, pStrikethrough, FontStyle.Strikeout);
	}

	public static unsafe int FontSetStrikethrough(CFontX* self, int strikethrough)
	{
		return Module.FontSetAttribute(self, strikethrough, FontStyle.Strikeout);
	}

	/// <summary>
	/// Wraps the native stream, serializes the Font held by the handle with BinaryFormatter and
	/// completes the wrapper. Any exception is recorded as code 20203 through bzu. If Initialize
	/// returns false, nothing is written and no code is recorded here. The result is true only when
	/// bzu reports 0 for the stream afterwards.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool FontSave(CFontX* self, TStream* rStream)
	{
		try
		{
			GCStreamOnXStream gcstreamOnXStream = new GCStreamOnXStream(rStream);
			if (gcstreamOnXStream != null && gcstreamOnXStream.Initialize())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				if (binaryFormatter != null)
				{
					binaryFormatter.Serialize(gcstreamOnXStream, Module.FontGetFont(self));
				}
				gcstreamOnXStream.Complete();
			}
		}
		catch (Exception)
		{
			Module.bzu(rStream, (ushort)20203);
		}
		return Module.bzu(rStream) == 0;
	}

	/// <summary>
	/// Deserializes through the binder, which accepts only Font, FontStyle and GraphicsUnit from
	/// System.Drawing. Any other type throws, and that or any other exception is recorded as code
	/// 20202 through bzu. A result that is not a Font leaves the current font in place, and success
	/// is judged by bzu reporting 0 afterwards.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool FontLoad(CFontX* self, TStream* rStream)
	{
		try
		{
			GCStreamOnXStream gcstreamOnXStream = new GCStreamOnXStream(rStream);
			if (gcstreamOnXStream != null && gcstreamOnXStream.Initialize())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				if (binaryFormatter != null)
				{
					binaryFormatter.Binder = new FontSerializationBinder();
					Font font = binaryFormatter.Deserialize(gcstreamOnXStream) as Font;
					if (font != null)
					{
						Module.dgn(self, font);
					}
				}
				gcstreamOnXStream.Complete();
			}
		}
		catch (Exception)
		{
			Module.bzu(rStream, (ushort)20202);
		}
		return Module.bzu(rStream) == 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and keeps its 32-bit value in the first int.
	/// FreeFontHandle releases it once and leaves the slot at 0.
	/// </summary>
	[SpecialName]
	public static unsafe es* ConstructFontHandle(es* self)
	{
		GCHandle handle = GCHandle.Alloc(null);
		*(int*)self = ((IntPtr)handle).ToInt32();
		return self;
	}

	public static unsafe void FreeFontHandle(es* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Replaces the target in place, so the handle value in the slot stays the same and the
	/// previous Font is no longer reachable through it.
	/// </summary>
	public static unsafe es* SetFontHandle(es* self, Font t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Target = t;
		return self;
	}

	public static unsafe Font GetFontFromHandle(es* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		return (Font)handle.Target;
	}

	/// <summary>
	/// Compares all 16 bytes of the two GUIDs with memcmp and returns 1 only for an exact match.
	/// </summary>
	public static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		return (Module.memcmp((void*)rguid1, (void*)rguid2, 16u) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Tree links come from fixed offsets here and in the getters below; a null item or tree gives
	/// null.
	/// </summary>
	public static unsafe CTree* TreeItemGetTree(CTreeItem* self)
	{
		return (CTree*)((self != null) ? (*(int*)((sbyte*)self + 12)) : 0);
	}

	public static unsafe int FilterAcceptItem(CTreeVisitorFilter* self, CTreeItem* TreeItem)
	{
		return 1;
	}

	public static unsafe int FilterAcceptChildren(CTreeVisitorFilter* self, CTreeItem* TreeItem)
	{
		return 1;
	}

	public static unsafe int VisitorVisitItem(CTreeVisitor* self, CTreeItem* rTreeItem)
	{
		return 1;
	}

	public static unsafe int VisitorEnterTree(CTreeVisitor* self, CTree* tree)
	{
		return 1;
	}

	/// <summary>
	/// The default visitor and filter methods return fixed answers and ignore their arguments;
	/// visiting a range returns 0 here, whereas the list visitor's version returns 1.
	/// </summary>
	public static unsafe int VisitorVisitRange(CTreeVisitor* self, CTree* objTree, int lFrom, int lTo)
	{
		return 0;
	}

	public static unsafe int VisitorGetResult(CTreeVisitor* self)
	{
		return 0;
	}

	public static unsafe int VisitorNotify(CTreeVisitor* self, int lNotificationCode)
	{
		return 0;
	}

	public static unsafe CTree* TreeGetParent(CTree* self)
	{
		return (CTree*)((self != null) ? (*(int*)((sbyte*)self + 59)) : 0);
	}

	public static unsafe CTreeItem* TreeGetOwnerItem(CTree* self)
	{
		return (CTreeItem*)((self != null) ? (*(int*)((sbyte*)self + 63)) : 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TreeIsExpanded(CTree* self)
	{
		bool result;
		if (Module.TreeGetOwnerItem(self) != null)
		{
			result = Module.TreeItemIsExpanded(Module.TreeGetOwnerItem(self));
		}
		else
		{
			result = false;
		}
		return result;
	}

	public static unsafe int TreeGetChildIndex(CTree* self)
	{
		return (Module.TreeGetOwnerItem(self) != null) ? Module.TreeItemGetChildIndex(Module.TreeGetOwnerItem(self), 0) : 0;
	}

	/// <summary>
	/// An owned subtree takes its owner item's visibility. A tree with no owner falls back to
	/// TreeIsExpanded, which is false without an owner, so an ownerless tree always reports that it
	/// is not visible.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TreeIsVisible(CTree* self)
	{
		CTreeItem* owner = Module.TreeGetOwnerItem(self);
		bool result;
		if (owner != null)
		{
			result = Module.TreeItemIsVisible(owner);
		}
		else
		{
			result = Module.TreeIsExpanded(self);
		}
		return result;
	}

	/// <summary>
	/// The children holder is the field at offset 40. When it is non-zero, the first byte of djl's
	/// result decides expansion; an empty holder counts as collapsed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TreeItemIsExpanded(CTreeItem* self)
	{
		CTreeItem* children = (CTreeItem*)((sbyte*)self + 40);
		bool result;
		if (*(int*)children != 0)
		{
			result = *(byte*)Module.djl((eu*)children) != 0;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Uses the same holder, with fik deciding visibility and false when the holder is empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool TreeItemIsVisible(CTreeItem* self)
	{
		CTreeItem* children = (CTreeItem*)((sbyte*)self + 40);
		bool result;
		if (*(int*)children != 0)
		{
			result = Module.fik(Module.djl((eu*)children));
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 when there is no holder, otherwise whatever fin gives for lOrder.
	/// </summary>
	public static unsafe int TreeItemGetChildIndex(CTreeItem* self, int lOrder)
	{
		CTreeItem* children = (CTreeItem*)((sbyte*)self + 40);
		return (*(int*)children != 0) ? Module.fin(Module.djl((eu*)children), lOrder) : 0;
	}

	public static unsafe CTree* TreeItemGetSubtree(CTreeItem* self)
	{
		return (CTree*)((self != null) ? (*(int*)((sbyte*)self + 16)) : 0);
	}

	/// <summary>
	/// Reads the int at offset 87 of the owning tree, or 0 when the item has no tree.
	/// </summary>
	public static unsafe int TLTreeItemGetTreeData(CTLTreeItem* self)
	{
		return (Module.TreeItemGetTree((CTreeItem*)self) != null) ? (*(int*)((sbyte*)Module.TreeItemGetTree((CTreeItem*)self) + 87)) : 0;
	}

	public static unsafe CTreeItem* TListVisitorGetClosestItem(CTListTreeVisitor* self)
	{
		return null;
	}

	public static unsafe int TListVisitorGetClosestIndex(CTListTreeVisitor* self)
	{
		return -1;
	}

	public static unsafe void TListVisitorSetClosest(CTListTreeVisitor* self, int idxClosest)
	{
	}

	public static unsafe int TListVisitorVisitRange(CTListTreeVisitor* self, CTree* objTree, int lFrom, int lTo)
	{
		return 1;
	}

	/// <summary>
	/// Adds one to the counter at offset 8 for each visited item.
	/// </summary>
	public static unsafe int ChildrenCountVisitItem(CFindChildrenCountVisitor* self, CTreeItem* TreeItem)
	{
		*(int*)((sbyte*)self + 8) = *(int*)((sbyte*)self + 8) + 1;
		return 1;
	}

	/// <summary>
	/// Ranges are inclusive, so lFrom 3 to lTo 7 adds 5.
	/// </summary>
	public static unsafe int ChildrenCountVisitRange(CFindChildrenCountVisitor* self, CTree* objTree, int lFrom, int lTo)
	{
		*(int*)((sbyte*)self + 8) = *(int*)((sbyte*)self + 8) + (lTo - lFrom + 1);
		return 1;
	}

	/// <summary>
	/// Makes the tree named in the mail's first int current at offset 8 and captures its parent
	/// before anything else runs. It then sets the flag at offset 24 and resets the slot at offset
	/// 28 through djm with null before FT2GoByMail. On success TM2Clear acts on the current slot;
	/// if that leaves it 0, the saved parent becomes current, or the root at offset 4 when there is
	/// no parent. The error code is returned either way.
	/// </summary>
	public static unsafe ushort ForestGoByMail(CForest* self, IMAIL* imail)
	{
		CForest* current = (CForest*)((sbyte*)self + 8);
		int tree = *(int*)imail;
		*(int*)current = tree;
		CTree* parent = Module.TreeGetParent((CTree*)tree);
		*(int*)((sbyte*)self + 24) = 1;
		Module.djm((z*)((sbyte*)self + 28), null);
		ushort error = Module.FT2GoByMail(self, 0, imail);
		if (error == 0)
		{
			Module.TM2Clear((CTree**)current);
			if (*(int*)current == 0)
			{
				int fallback;
				if (parent != null)
				{
					fallback = (int)parent;
				}
				else
				{
					fallback = *(int*)((sbyte*)self + 4);
				}
				*(int*)current = fallback;
			}
		}
		return error;
	}

	/// <summary>
	/// Sets the flag at offset 24 and adds the item to the current tree at offset 8 through hca.
	/// Only on success is the item recorded at offset 28 via djm.
	/// </summary>
	public static unsafe ushort ForestAddItem(CForest* self, int* nIndex, CTreeItem* pTreeItem)
	{
		*(int*)((sbyte*)self + 24) = 1;
		ushort error = Module.hca(*(int*)((sbyte*)self + 8), nIndex, pTreeItem);
		if (error == 0)
		{
			Module.djm((z*)((sbyte*)self + 28), pTreeItem);
		}
		return error;
	}
}

/// <summary>
/// Limits BinaryFormatter to three types from assemblies whose name starts with "System.Drawing,":
/// Font, FontStyle and GraphicsUnit, matched by full type name. Any other assembly or type,
/// including a null assembly name, throws SerializationException, which FontLoad catches.
/// </summary>
internal sealed class FontSerializationBinder : SerializationBinder
{
	public override Type BindToType(string assemblyName, string typeName)
	{
		if (assemblyName != null && assemblyName.StartsWith("System.Drawing,", StringComparison.Ordinal))
		{
			if (typeName == typeof(Font).FullName)
			{
				return typeof(Font);
			}
			if (typeName == typeof(FontStyle).FullName)
			{
				return typeof(FontStyle);
			}
			if (typeName == typeof(GraphicsUnit).FullName)
			{
				return typeof(GraphicsUnit);
			}
		}
		throw new SerializationException("Unexpected type in font stream.");
	}
}
