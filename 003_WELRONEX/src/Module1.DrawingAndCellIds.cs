	internal partial class Module1
	{
	/// <summary>
	/// Treats pv as a resource ID rather than a string pointer when it is non-null and every bit
	/// above the low 16 is clear. For example, pv equal to 0x42 loads string 66 into str and
	/// returns true, while any larger pointer value returns false and leaves str untouched. The
	/// load result is ignored, so true only means pv looked like an ID.
	/// </summary>
	internal static unsafe bool IsHyperlinkString(ATL.CStringT* str, void* pv)
	{
	   bool result;
	   if (pv != null && ((long)pv & -65536L) == 0)
	   {
		  LoadStringHyper(str, (uint)(ushort)pv);
		  result = true;
	   }
	   else
	   {
		  result = false;
	   }
	   return result;
	}

	internal static unsafe int LoadStringHyper(ATL.CStringT* str, uint nID)
	{
	   // GetModuleResourceHInst picks the module that holds nID; a null handle makes the whole
	   // load report 0 without touching str.
	   global::HINSTANCE__* moduleResourceHInst = GetModuleResourceHInst(nID, 0);
	   int result;
	   if (moduleResourceHInst == null)
	   {
		  result = 0;
	   }
	   else
	   {
		  result = LoadStringHyper(str, moduleResourceHInst, nID);
	   }
	   return result;
	}

	internal static unsafe int LoadStringHyper(ATL.CStringT* str, global::HINSTANCE__* hInstance, uint nID)
	{
	   // The returned image starts with a 16-bit character count followed directly by that many
	   // UTF-16 characters with no terminator, which is why the text is read from offset 2.
	   ATL.ATLSTRINGRESOURCEIMAGE* sTR = LoadString(hInstance, nID);
	   int result;
	   if (sTR == null)
	   {
		  result = 0;
	   }
	   else
	   {
		  // The buffer is sized to exactly the count, and the same count is passed as both
		  // destination and source length, so the copy fills it completely; ReleaseBuffer then
		  // fixes the string length at that count. For an empty entry the count is 0, str becomes
		  // empty, and the result is still 1.
		  int length = *(ushort*)sTR;
		  CopyString(GetBuffer((ATL.CSimpleStringT*)str, length), length, (char*)((byte*)sTR + 2), *(ushort*)sTR);
		  ReleaseBuffer((ATL.CSimpleStringT*)str, length);
		  result = 1;
	   }
	   return result;
	}

	/// <summary>
	/// Resource type 6 is the Win32 string-table type, whose strings are stored in blocks of 16, so
	/// the block name is (id &gt;&gt; 4) + 1. For example, id 35 gives 35 &gt;&gt; 4 = 2, block 3.
	/// This overload searches one given language, and LoadStringHelper then locates the entry
	/// inside the block.
	/// </summary>
	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadString(global::HINSTANCE__* hInstance, uint id, ushort wLanguage)
	{
	   global::HRSRC__* hResource = FindResourceExW(hInstance, (char*)6,
	  (char*)(ushort)((id >> 4) + 1U), wLanguage);
	   ATL.ATLSTRINGRESOURCEIMAGE* result;
	   if (hResource == null)
	   {
		  result = null;
	   }
	   else
	   {
		  result = LoadStringHelper(hInstance, hResource, id);
	   }
	   return result;
	}

	internal static unsafe void CopyString(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
	{
	   // A length of -1 asks for the source to be measured including its terminating null, so the
	   // source "ab" copies 3 characters.
	   if (nSrcLength == -1)
	   {
		  nSrcLength = (int)(Module1.wcslen(pszSrc) + 1);
	   }
	   MemoryCopy(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength);
	}

	/// <summary>
	/// Lengths are in characters and are shifted left by one to give byte counts for memcpy_s, so 5
	/// characters become 10 bytes. The error code that comes back goes through CrtErrorCheck.
	/// </summary>
	internal static unsafe void MemoryCopy(char* _S1, uint _N1, char* _S2, uint _N) =>
		Module1.CrtErrorCheck(memcpy_s((void*)_S1, _N1 << 1, (void*)_S2, _N << 1));

	/// <summary>
	/// Zero and 80 pass through as the return value. 12 leads to one ThrowHResult code, 22 and 34
	/// to a second, and any other nonzero code to a third; the nesting puts the most specific
	/// ThrowHResult call first on each path.
	/// </summary>
	internal static int CrtErrorCheck(int nError)
	{
	   if (nError != 0 && nError != 80)
	   {
		  if (nError != 12)
		  {
			 if (nError != 22 && nError != 34)
			 {
				Module1.ThrowHResult(-2147467259);
			 }
			 Module1.ThrowHResult(-2147024809);
		  }
		  Module1.ThrowHResult(-2147024882);
	   }
	   return nError;
	}

	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadString(global::HINSTANCE__* hInstance, uint id)
	{
	   // Uses the same block arithmetic as the language-specific overload, but FindResourceW takes
	   // the name before the type and has no language argument.
	   global::HRSRC__* ptr = FindResourceW(hInstance, (char*)(ushort)((id >> 4) + 1U), (char*)6);
	   ATL.ATLSTRINGRESOURCEIMAGE* result;
	   if (ptr == null)
	   {
		  result = null;
	   }
	   else
	   {
		  result = LoadStringHelper(hInstance, ptr, id);
	   }
	   return result;
	}

	/// <summary>
	/// A nonzero handle at offset 20 means an off-screen bitmap exists, so drawing goes to the CDCX
	/// embedded at offset 4; otherwise it goes straight to the CDCX whose pointer is stored at
	/// offset 0.
	/// </summary>
	internal static unsafe CDCX* GetDrawDC(CBufferDC* pThis)
	{
	   CDCX* result;
	   if (*(int*)((byte*)pThis + 20) != 0)
	   {
		  result = (CDCX*)((byte*)pThis + 4);
	   }
	   else
	   {
		  result = (CDCX*)(*(int*)pThis);
	   }
	   return result;
	}

	internal static unsafe void Flush(CBufferDC* pThis)
	{
	   // Puts the object saved at offset 44 back into the memory DC before the bitmap is deleted
	   // below, since GDI will not delete a bitmap that is still selected into a DC.
	   if (*(int*)((byte*)pThis + 20) != 0)
	   {
		  SelectObject(Module1.get_hDC((CDCX*)((byte*)pThis + 4)),
		 (void*)(*(int*)((byte*)pThis + 44)));
	   }
	   // Offsets 8 and 12 are the embedded CDCX's output and attribute handles (its fields 4 and
	   // 8, shifted by 4). A separate attribute DC is deleted and its field cleared, while a
	   // shared one is left alone.
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 12));
	   if (*(int*)((byte*)pThis + 8) != (int)hAttribDC)
	   {
		  DeleteDC((global::HDC__*)hAttribDC);
		  Module1.set_m_hAttribDC((CDCX*)((byte*)pThis + 4), null);
	   }
	   // Clearing offset 20 makes GetDrawDC fall back to the external DC after the flush, and
	   // clearing offset 24 drops the palette recorded by SelectPalette.
	   uint hBitmap = (uint)(*(int*)((byte*)pThis + 20));
	   if (hBitmap != 0)
	   {
		  DeleteObject((void*)hBitmap);
		  *(int*)((byte*)pThis + 20) = 0;
	   }
	   *(int*)((byte*)pThis + 24) = 0;
	}

	/// <summary>
	/// The palette handle is recorded at offset 24 even when null, and Flush later clears it. A
	/// non-null palette is selected in the foreground into whichever DC GetDrawDC returns at call
	/// time, so this must follow bitmap setup to reach the memory DC.
	/// </summary>
	internal static unsafe void SelectPalette(CBufferDC* pThis, global::HPALETTE__* hPal)
	{
	   *(int*)((byte*)pThis + 24) = (int)hPal;
	   if (hPal != null)
	   {
		  SelectPalette(Module1.get_hDC(Module1.GetDrawDC(pThis)), hPal, 0);
		  RealizePalette(Module1.get_hDC(Module1.GetDrawDC(pThis)));
	   }
	}

	/// <summary>
	/// Only the output handle at offset 4 is the destination; the source handle comes from get_hDC,
	/// and neither attribute DC is involved.
	/// </summary>
	internal static unsafe int BitBlt(CDCX* pThis, int x, int y, int nWidth, int nHeight, CDCX* pSrcDC, int xSrc, int ySrc,
		uint dwRop) => BitBlt((global::HDC__*)(*(int*)((byte*)pThis + 4)), x, y, nWidth, nHeight,
		Module1.get_hDC(pSrcDC), xSrc, ySrc, dwRop);

	/// <summary>
	/// AttachDC reports 0 when CreateCompatibleDC yields null, leaving pThis unchanged.
	/// </summary>
	internal static unsafe int CreateCompatibleDC(CDCX* pThis, CDCX* pDC) =>
		Module1.AttachDC(pThis, CreateCompatibleDC(Module1.get_hDC(pDC)));

	/// <summary>
	/// Attaching stores the same handle as both the output DC (offset 4) and the attribute DC
	/// (offset 8). The setters below detect this shared case by comparing the two fields.
	/// </summary>
	internal static unsafe int AttachDC(CDCX* pThis, global::HDC__* hDC)
	{
	   int result;
	   if (hDC == null)
	   {
		  result = 0;
	   }
	   else
	   {
		  *(int*)((byte*)pThis + 4) = (int)hDC;
		  Module1.set_m_hAttribDC(pThis, hDC);
		  result = 1;
	   }
	   return result;
	}

	/// <summary>
	/// Only the fields are cleared; the handle is returned to the caller, and no GDI call releases
	/// it here.
	/// </summary>
	internal static unsafe global::HDC__* DetachDC(CDCX* pThis)
	{
	   int hDC = *(int*)((byte*)pThis + 4);
	   Module1.ReleaseAttribDC(pThis);
	   *(int*)((byte*)pThis + 4) = 0;
	   return (global::HDC__*)hDC;
	}

	internal static unsafe void set_m_hAttribDC(CDCX* pThis, global::HDC__* hDC) => *(int*)((byte*)pThis + 8) = (int)hDC;

	internal static unsafe void ReleaseAttribDC(CDCX* pThis) => *(int*)((byte*)pThis + 8) = 0;

	/// <summary>
	/// Saves the attribute DC first and returns its save level. When a distinct output DC is also
	/// saved successfully, the result becomes -1, which RestoreDC treats as the most recent saved
	/// state. With one shared handle, the DC is saved once and its level is returned.
	/// </summary>
	internal static unsafe int SaveDC(CDCX* pThis)
	{
	   int savedDC = 0;
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  savedDC = SaveDC((global::HDC__*)hAttribDC);
	   }
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8) && SaveDC((global::HDC__*)hDC) != 0)
	   {
		  savedDC = -1;
	   }
	   return savedDC;
	}

	/// <summary>
	/// The output DC is restored only when it is distinct. The attribute DC is restored only if
	/// that restore succeeded, because the &amp;&amp; short-circuits, so a failed first restore
	/// yields 0 and leaves the attribute DC unrestored. With a shared handle, only the attribute
	/// branch runs.
	/// </summary>
	internal static unsafe int RestoreDC(CDCX* pThis, int nSavedDC)
	{
	   int result = 1;
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  result = RestoreDC((global::HDC__*)hDC, nSavedDC);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  if (result != 0 && RestoreDC((global::HDC__*)hAttribDC, nSavedDC) != 0)
		  {
		 result = 1;
		  }
		  else
		  {
		 result = 0;
		  }
	   }
	   return result;
	}

	/// <summary>
	/// The setters below share one pattern: the output DC is changed only when it differs from the
	/// attribute DC, then the attribute DC is changed if present, so a shared handle gets exactly
	/// one call. The returned previous value comes from the attribute DC when one exists, otherwise
	/// from the output DC, and stays at the all-ones default when neither call runs.
	/// </summary>
	internal static unsafe uint SetBkColor(CDCX* pThis, uint crColor)
	{
	   uint oldColor = 4294967295u;
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  oldColor = SetBkColor((global::HDC__*)hDC, crColor);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  oldColor = SetBkColor((global::HDC__*)hAttribDC, crColor);
	   }
	   return oldColor;
	}

	internal static unsafe int SetBkMode(CDCX* pThis, int nBkMode)
	{
	   // Mode setters return 0 when neither DC is touched.
	   int oldMode = 0;
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  oldMode = SetBkMode((global::HDC__*)hDC, nBkMode);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  oldMode = SetBkMode((global::HDC__*)hAttribDC, nBkMode);
	   }
	   return oldMode;
	}

	internal static unsafe uint SetTextColor(CDCX* pThis, uint crColor)
	{
	   uint oldColor = 4294967295u;
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  oldColor = SetTextColor((global::HDC__*)hDC, crColor);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  oldColor = SetTextColor((global::HDC__*)hAttribDC, crColor);
	   }
	   return oldColor;
	}

	internal static unsafe int SetMapMode(CDCX* pThis, int nMapMode)
	{
	   int oldMode = 0;
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  oldMode = SetMapMode((global::HDC__*)hDC, nMapMode);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  oldMode = SetMapMode((global::HDC__*)hAttribDC, nMapMode);
	   }
	   return oldMode;
	}

	/// <summary>
	/// retval receives the previous origin. When both DCs are called, the attribute DC's answer
	/// overwrites the output DC's. retval is returned even if neither call ran, still holding
	/// whatever the caller put there.
	/// </summary>
	internal static unsafe CPoint* SetViewportOrg(CDCX* pThis, CPoint* retval, int x, int y)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  SetViewportOrgEx((global::HDC__*)hDC, x, y, (global::tagPOINT*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  SetViewportOrgEx((global::HDC__*)hAttribDC, x, y, (global::tagPOINT*)retval);
	   }
	   return retval;
	}

	internal static unsafe CPoint* OffsetViewportOrg(CDCX* pThis, CPoint* retval, int nWidth, int nHeight)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  OffsetViewportOrgEx((global::HDC__*)hDC, nWidth, nHeight, (global::tagPOINT*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  OffsetViewportOrgEx((global::HDC__*)hAttribDC, nWidth, nHeight, (global::tagPOINT*)retval);
	   }
	   return retval;
	}

	internal static unsafe CSize* SetViewportExt(CDCX* pThis, CSize* retval, int cx, int cy)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  SetViewportExtEx((global::HDC__*)hDC, cx, cy, (global::tagSIZE*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  SetViewportExtEx((global::HDC__*)hAttribDC, cx, cy, (global::tagSIZE*)retval);
	   }
	   return retval;
	}

	/// <summary>
	/// Each DC scales its own current extents by xNum/xDenom and yNum/yDenom, so the two stay equal
	/// afterwards only if they were equal before.
	/// </summary>
	internal static unsafe CSize* ScaleViewportExt(CDCX* pThis, CSize* retval, int xNum, int xDenom, int yNum, int yDenom)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  ScaleViewportExtEx((global::HDC__*)hDC, xNum, xDenom, yNum, yDenom, (global::tagSIZE*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  ScaleViewportExtEx((global::HDC__*)hAttribDC, xNum, xDenom, yNum, yDenom, (global::tagSIZE*)retval);
	   }
	   return retval;
	}

	internal static unsafe CPoint* SetWindowOrg(CDCX* pThis, CPoint* retval, int x, int y)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  SetWindowOrgEx((global::HDC__*)hDC, x, y, (global::tagPOINT*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  SetWindowOrgEx((global::HDC__*)hAttribDC, x, y, (global::tagPOINT*)retval);
	   }
	   return retval;
	}

	internal static unsafe CPoint* OffsetWindowOrg(CDCX* pThis, CPoint* retval, int nWidth, int nHeight)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  OffsetWindowOrgEx((global::HDC__*)hDC, nWidth, nHeight, (global::tagPOINT*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  OffsetWindowOrgEx((global::HDC__*)hAttribDC, nWidth, nHeight, (global::tagPOINT*)retval);
	   }
	   return retval;
	}

	internal static unsafe CSize* SetWindowExt(CDCX* pThis, CSize* retval, int cx, int cy)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  SetWindowExtEx((global::HDC__*)hDC, cx, cy, (global::tagSIZE*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  SetWindowExtEx((global::HDC__*)hAttribDC, cx, cy, (global::tagSIZE*)retval);
	   }
	   return retval;
	}

	internal static unsafe CSize* ScaleWindowExt(CDCX* pThis, CSize* retval, int xNum, int xDenom, int yNum, int yDenom)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  ScaleWindowExtEx((global::HDC__*)hDC, xNum, xDenom, yNum, yDenom, (global::tagSIZE*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  ScaleWindowExtEx((global::HDC__*)hAttribDC, xNum, xDenom, yNum, yDenom, (global::tagSIZE*)retval);
	   }
	   return retval;
	}

	/// <summary>
	/// Follows the same two-DC pattern; the previous position written to retval is the attribute
	/// DC's when one exists.
	/// </summary>
	internal static unsafe CPoint* MoveTo(CDCX* pThis, CPoint* retval, int x, int y)
	{
	   uint hDC = (uint)(*(int*)((byte*)pThis + 4));
	   if ((int)hDC != *(int*)((byte*)pThis + 8))
	   {
		  MoveToEx((global::HDC__*)hDC, x, y, (global::tagPOINT*)retval);
	   }
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0)
	   {
		  MoveToEx((global::HDC__*)hAttribDC, x, y, (global::tagPOINT*)retval);
	   }
	   return retval;
	}

	/// <summary>
	/// The line is drawn only on the output DC. A distinct attribute DC just has its current
	/// position moved to the end point, so the positions of the two DCs stay equal. The return
	/// value is the output DC's LineTo result.
	/// </summary>
	internal static unsafe int LineTo(CDCX* pThis, int x, int y)
	{
	   uint hAttribDC = (uint)(*(int*)((byte*)pThis + 8));
	   if (hAttribDC != 0 && *(int*)((byte*)pThis + 4) != (int)hAttribDC)
	   {
		  MoveToEx((global::HDC__*)hAttribDC, x, y, null);
	   }
	   return LineTo((global::HDC__*)(*(int*)((byte*)pThis + 4)), x, y);
	}

	/// <summary>
	/// Forces a fixed background color for DrawFocusRect and then puts the previous color back, so
	/// the caller's DC state is the same afterwards.
	/// </summary>
	internal static unsafe void DrawFocusRectSafe(global::HDC__* hdc, global::tagRECT* lpcrect)
	{
	   uint oldColor = SetBkColor(hdc, 16777215u);
	   DrawFocusRect(hdc, lpcrect);
	   SetBkColor(hdc, oldColor);
	}

	/// <summary>
	/// The origin lives at offsets 8 and 12 and is copied field by field, x then y.
	/// </summary>
	internal static unsafe void SetOrigin(CCellMetrics* pThis, CPoint* pt)
	{
	   *(int*)((byte*)pThis + 8) = *(int*)pt;
	   *(int*)((byte*)pThis + 12) = *(int*)((byte*)pt + 4);
	}

	internal static unsafe CPoint* GetOrigin(CCellMetrics* pThis, CPoint* retval)
	{
	   *(int*)retval = *(int*)((byte*)pThis + 8);
	   *(int*)((byte*)retval + 4) = *(int*)((byte*)pThis + 12);
	   return retval;
	}

	/// <summary>
	/// Width is at offset 20 and height is at offset 16.
	/// </summary>
	internal static unsafe int GetWidth(CCellMetrics* pThis) => *(int*)((byte*)pThis + 20);

	internal static unsafe int GetHeight(CCellMetrics* pThis) => *(int*)((byte*)pThis + 16);

	/// <summary>
	/// Clears the four size fields from offset 16 to 28 but leaves the origin at offsets 8 and 12.
	/// </summary>
	internal static unsafe void Reset(CCellMetrics* pThis)
	{
	   *(int*)((byte*)pThis + 28) = 0;
	   *(int*)((byte*)pThis + 24) = 0;
	   *(int*)((byte*)pThis + 20) = 0;
	   *(int*)((byte*)pThis + 16) = 0;
	}

	/// <summary>
	/// The base metrics report fixed defaults: zero alignments, no edit window, editable,
	/// single-line, no text or picture, and -1 for unset style values. Each setter discards its
	/// argument, so a getter never reflects an earlier set call.
	/// </summary>
	internal static unsafe int GetAlignment(CCellMetrics* pThis) => 0;

	internal static unsafe int GetVAlignment(CCellMetrics* pThis) => 0;

	internal static unsafe bool HasEditWindow(CCellMetrics* pThis, CViewInfo* objHit, int* rEdStyle) => false;

	internal static unsafe bool IsEditable(CCellMetrics* pThis) => true;

	internal static unsafe bool IsMultiLine(CCellMetrics* pThis) => false;

	internal static unsafe void GetText(CCellMetrics* pThis, ATL.CStringT* strText)
	{
	}

	internal static unsafe void GetPicture(CCellMetrics* pThis, CPictureWrapperX* pic)
	{
	}

	internal static unsafe uint GetForeColor(CCellMetrics* pThis) => 4294967295u;

	internal static unsafe void SetForeColor(CCellMetrics* pThis, uint clr)
	{
	}

	internal static unsafe int GetFontStyle(CCellMetrics* pThis) => -1;

	internal static unsafe void SetFontStyle(CCellMetrics* pThis, int eValue)
	{
	}

	internal static unsafe int GetTextEffect(CCellMetrics* pThis) => -1;

	internal static unsafe void SetTextEffect(CCellMetrics* pThis, int eValue)
	{
	}

	internal static unsafe int GetTextEffectColor(CCellMetrics* pThis) => -1;

	internal static unsafe void SetTextEffectColor(CCellMetrics* pThis, int eValue)
	{
	}

	internal static unsafe int GetPicturePosition(CCellMetrics* pThis) => -1;

	internal static unsafe void SetPicturePosition(CCellMetrics* pThis, int eValue)
	{
	}

	internal static unsafe int GetMaskType(CCellMetrics* pThis) => 0;

	internal static unsafe void SetMaskType(CCellMetrics* pThis, int eValue)
	{
	}

	internal static unsafe int GetReadOnly(CCellMetrics* pThis) => 0;

	/// <summary>
	/// Both overloads hand either the raw pointer or the other smart pointer to CellMetricsPtr2SI
	/// and return pThis, so assignments can be chained.
	/// </summary>
	internal static unsafe CellMetricsPtr* op_Assign(CellMetricsPtr* pThis, CCellMetrics* pif)
	{
	   Module1.CellMetricsPtr2SI((CellMetricsPtrBase*)pThis, pif);
	   return pThis;
	}

	internal static unsafe CellMetricsPtr* op_Assign(CellMetricsPtr* pThis, CellMetricsPtr* si)
	{
	   Module1.CellMetricsPtr2SI((CellMetricsPtrBase*)pThis, (CellMetricsPtrBase*)si);
	   return pThis;
	}

	/// <summary>
	/// The metrics pointer is the first field of the smart pointer.
	/// </summary>
	internal static unsafe CCellMetrics* GetCellMetrics(CellMetricsPtrBase* pThis) => (CCellMetrics*)(*(int*)pThis);

	/// <summary>
	/// The rectangle holds left, top, right and bottom at offsets 0, 4, 8 and 12, and all four
	/// edges are inclusive. For rectangle (0,0,10,10), the point (10,10) gives 1, while (11,5)
	/// fails the x test and gives 0.
	/// </summary>
	internal static unsafe int PtInRect2(CRect* pRect, CPoint* pt)
	{
	   int result = 0;
	   if (*(int*)pRect <= *(int*)pt && *(int*)pt <= *(int*)((byte*)pRect + 8))
	   {
		  if (*(int*)((byte*)pRect + 4) <= *(int*)((byte*)pt + 4) && *(int*)((byte*)pt + 4) <=
		 *(int*)((byte*)pRect + 12))
		  {
		 result = 1;
		  }
	   }
	   return result;
	}

	/// <summary>
	/// Applies the same inclusive test with the bounds passed separately; bounds where xLeft &gt;
	/// xRight make every point fail.
	/// </summary>
	internal static unsafe bool PtInRect3(CPoint* pt, int xLeft, int yTop, int xRight, int yBottom)
	{
	   int result = 0;
	   if (xLeft <= *(int*)pt && *(int*)pt <= xRight)
	   {
		  if (yTop <= *(int*)((byte*)pt + 4) && *(int*)((byte*)pt + 4) <= yBottom)
		  {
		 result = 1;
		  }
	   }
	   return result != 0;
	}

	/// <summary>
	/// The border flags share the byte at offset 60: bit 0 is left, 1 top, 2 bottom, 3 right, 4
	/// horizontal and 5 vertical.
	/// </summary>
	internal static unsafe bool HasLeftBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) & 1) != 0;

	internal static unsafe bool HasTopBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) >> 1 & 1) != 0;

	internal static unsafe bool HasBottomBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) >> 2 & 1) != 0;

	internal static unsafe bool HasRightBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) >> 3 & 1) != 0;

	internal static unsafe bool HasHorizBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) >> 4 & 1) != 0;

	internal static unsafe bool HasVertBorder(CBorderCellMetric* pThis) =>
		(*((byte*)pThis + 60) >> 5 & 1) != 0;

	/// <summary>
	/// The mode at offset 32 of the measure data selects the source: 0 and 1 copy border settings,
	/// 2 copies the rectangle, and negative or larger values leave pThis unchanged.
	/// </summary>
	internal static unsafe void SetFromMetrics(CBorderCellMetric* pThis, CMeasureData* rMData)
	{
	   int num = *(int*)((byte*)rMData + 32);
	   if (num >= 0)
	   {
		  if (num <= 1)
		  {
		 Module1.SetBorderFromMetrics(pThis, rMData);
		 return;
		  }
		  if (num != 2)
		  {
		 return;
		  }
		  Module1.SetRectFromMetrics(pThis, rMData);
	   }
	}

	/// <summary>
	/// Every edge color reads back as the same fixed value, and every color setter ignores its
	/// argument.
	/// </summary>
	internal static unsafe uint GetLeftColor(CBorderCellMetric* pThis) => 16777215u;

	internal static unsafe uint GetTopColor(CBorderCellMetric* pThis) => 16777215u;

	internal static unsafe uint GetRightColor(CBorderCellMetric* pThis) => 16777215u;

	internal static unsafe uint GetBottomColor(CBorderCellMetric* pThis) => 16777215u;

	internal static unsafe void SetLeftColor(CBorderCellMetric* pThis, uint clr) { }

	internal static unsafe void SetTopColor(CBorderCellMetric* pThis, uint clr) { }

	internal static unsafe void SetRightColor(CBorderCellMetric* pThis, uint clr) { }

	internal static unsafe void SetBottomColor(CBorderCellMetric* pThis, uint clr) { }

	internal static unsafe void SetHorizColor(CBorderCellMetric* pThis, uint clr) { }

	internal static unsafe void SetVertColor(CBorderCellMetric* pThis, uint clr) { }

	/// <summary>
	/// Each set edge bit grows a field by a width: left and top each add offset 56 to offset 24,
	/// and bottom and right each add offset 52 to offset 28. With bits 0 and 1 set and 2 at offset
	/// 56, offset 24 grows by 4. A second call adds the widths again, so this should run once per
	/// fresh geometry.
	/// </summary>
	internal static unsafe void AdjustGeometry(CBorderCellMetric* pThis)
	{
	   byte borders = *((byte*)pThis + 60);
	   if ((borders & 1) != 0)
	   {
		  *(int*)((byte*)pThis + 24) = *(int*)((byte*)pThis + 24) + *(int*)((byte*)pThis + 56);
	   }
	   if ((borders >> 1 & 1) != 0)
	   {
		  *(int*)((byte*)pThis + 24) = *(int*)((byte*)pThis + 24) + *(int*)((byte*)pThis + 56);
	   }
	   if ((borders >> 2 & 1) != 0)
	   {
		  *(int*)((byte*)pThis + 28) = *(int*)((byte*)pThis + 28) + *(int*)((byte*)pThis + 52);
	   }
	   if ((borders >> 3 & 1) != 0)
	   {
		  *(int*)((byte*)pThis + 28) = *(int*)((byte*)pThis + 28) + *(int*)((byte*)pThis + 52);
	   }
	}

	/// <summary>
	/// The style at offset 64 picks the drawing: 0 is top-left, 1 bottom-right, 2
	/// three-dimensional, and any other value draws nothing.
	/// </summary>
	internal static unsafe void DrawEdge(CBorderCellMetric* pThis, CDCX* dc)
	{
	   int num = *(int*)((byte*)pThis + 64);
	   switch (num)
	   {
	   case 0:
	  Module1.DrawTopLeftBorder(pThis, dc);
	  return;
	   case 1:
	  Module1.DrawBottomRightBorder(pThis, dc);
	  return;
	   default:
	   {
	  if (num != 2)
	  {
		 return;
	  }
	  Module1.DrawThreeDBorder(pThis, dc);
	  return;
	   }
	   }
	}

	/// <summary>
	/// Works like op_Assign but routes through CellMetrics2SI, and returns pThis for chaining.
	/// </summary>
	internal static unsafe CellMetricsPtr* AssignMetrics(CellMetricsPtr* pThis, CCellMetrics* pif)
	{
	   Module1.CellMetrics2SI((CellMetricsPtrBase*)pThis, pif);
	   return pThis;
	}

	internal static unsafe CellMetricsPtr* AssignMetrics(CellMetricsPtr* pThis, CellMetricsPtr* si)
	{
	   Module1.CellMetrics2SI((CellMetricsPtrBase*)pThis, (CellMetricsPtrBase*)si);
	   return pThis;
	}

	internal static unsafe CCellMetrics* GetMetrics(CellMetricsPtrBase* pThis) => (CCellMetrics*)(*(int*)pThis);

	/// <summary>
	/// The null checks look only at the stored pointer.
	/// </summary>
	internal static unsafe bool IsNull(CellMetricsPtrBase* pThis) => *(int*)pThis == 0;

	internal static unsafe bool IsNotNull(CellMetricsPtrBase* pThis) => *(int*)pThis != 0;

	/// <summary>
	/// The variant is embedded in the value at offset 24, so the returned pointer points into the
	/// value itself.
	/// </summary>
	internal static unsafe CVariant* GetVariant(CValue* pThis) => (CVariant*)((byte*)pThis + 24);

	/// <summary>
	/// A null attribute or a missing value yields null; otherwise the picture is read from the
	/// value's variant via GetPictureX.
	/// </summary>
	internal static unsafe CPictureX* FindPicture(CCellDef* pThis, CAttribute* pAttribute)
	{
	   CPictureX* result = null;
	   if (pAttribute != null)
	   {
		  CValue* ptr = Module1.Find((CValues*)pThis, pAttribute);
		  if (ptr != null)
		  {
		 CVariant* variant = Module1.GetVariant(ptr);
		 result = Module1.GetPictureX(variant);
		  }
	   }
	   return result;
	}

	/// <summary>
	/// Searches the cell definition as a value collection keyed by the shared m_lPic attribute; the
	/// result is 1 or 0.
	/// </summary>
	internal static unsafe int HasPicture(CCellDef* pThis) => Module1.Find((CValues*)pThis, Module1.m_lPic) != null ? 1 : 0;

	internal static unsafe CAttribute* GetColDefAttribute(CColDef* pThis) => (CAttribute*)(*(int*)((byte*)pThis + 20));

	internal static unsafe CColDef* GetColDef(CColDefs* pThis, int lIndex) => (CColDef*)Module1.GetAt((CFlexCollection*)pThis, lIndex);

	internal static unsafe CColDefs* GetColHeaders(CGrid* pThis) => (CColDefs*)(*(int*)((byte*)pThis + 28));

	/// <summary>
	/// Reads the column header collection from offset 28 of the grid, as GetColHeaders does, and
	/// the attribute from offset 20 of the column, as the CColDef overload does. An index for which
	/// GetAt returns null gives a null attribute.
	/// </summary>
	internal static unsafe CAttribute* GetColDefAttribute(CGrid* pThis, int lRealIndex)
	{
	   CColDef* colDef = (CColDef*)Module1.GetAt((CFlexCollection*)(*(int*)((byte*)pThis + 28)), lRealIndex);
	   int result;
	   if (colDef != null)
	  result = *(int*)((byte*)colDef + 20);
	   else
	  result = 0;
	   return (CAttribute*)result;
	}

	/// <summary>
	/// Types 5 and 6 mark tree-grid cells, which the setters below treat as sharing one set of
	/// column indexes for list grid and tree grid.
	/// </summary>
	internal static unsafe bool IsTreeGridCellID(CCellID* pThis)
	{
	   int num = *(int*)((byte*)pThis + 12);
	   return 5 == num || 6 == num;
	}

	/// <summary>
	/// The ID holds the item pointer at offset 0, list grid at 4, row at 8, type at 12, real column
	/// at 16, visible column at 20, real tree-grid column at 24 and visible tree-grid column at 28.
	/// Here -1 marks an index not yet known, and 0 is the reset type.
	/// </summary>
	internal static unsafe void Init(CCellID* pThis)
	{
	   Module1.SetItem((TreeItemPtrBase*)pThis, (CTLTreeItem*)null);
	   Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), (CTListGrid*)null);
	   *(int*)((byte*)pThis + 8) = -1;
	   *(int*)((byte*)pThis + 12) = 0;
	   *(int*)((byte*)pThis + 28) = -1;
	   *(int*)((byte*)pThis + 24) = -1;
	   *(int*)((byte*)pThis + 20) = -1;
	   *(int*)((byte*)pThis + 16) = -1;
	}

	/// <summary>
	/// Resolves the item lazily when none is stored. Types 3 and 5 fetch the stored row from the
	/// list grid, while type 4 takes row 0 and records it. Any other type, or a missing grid or
	/// row, returns null. A stored item is returned as it is.
	/// </summary>
	internal static unsafe CTLTreeItem* GetItem(CCellID* pThis)
	{
	   if (*(int*)pThis == 0)
	   {
		  int num = *(int*)((byte*)pThis + 12);
		  if (num == 3 || num == 5)
		  {
		 uint listGrid = (uint)(*(int*)((byte*)pThis + 4));
		 if (listGrid != 0)
		 {
			int row = *(int*)((byte*)pThis + 8);
			if (-1 != row)
			{
			   CTLTreeItem* pItem = (CTLTreeItem*)Module1.GetRow(listGrid, row);
			   Module1.SetItem((TreeItemPtrBase*)pThis, pItem);
			}
		 }
		  }
		  else if (num == 4)
		  {
		 uint listGrid = (uint)(*(int*)((byte*)pThis + 4));
		 if (listGrid != 0)
		 {
			CTLTreeItem* pItem = (CTLTreeItem*)Module1.GetRow(listGrid, 0);
			Module1.SetItem((TreeItemPtrBase*)pThis, pItem);
			*(int*)((byte*)pThis + 8) = 0;
		 }
		  }
	   }
	   return (CTLTreeItem*)(*(int*)pThis);
	}

	/// <summary>
	/// Copies the item and grid through their setters, plus every index field including the cached
	/// columns, so the copy needs no recomputation.
	/// </summary>
	internal static unsafe CCellID* op_Assign(CCellID* pThis, CCellID* rObj)
	{
	   Module1.SetItem((TreeItemPtrBase*)pThis, (TreeItemPtrBase*)rObj);
	   *(int*)((byte*)pThis + 12) = *(int*)((byte*)rObj + 12);
	   Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), (ListGridPtrBase*)((byte*)rObj + 4));
	   *(int*)((byte*)pThis + 8) = *(int*)((byte*)rObj + 8);
	   *(int*)((byte*)pThis + 16) = *(int*)((byte*)rObj + 16);
	   *(int*)((byte*)pThis + 20) = *(int*)((byte*)rObj + 20);
	   *(int*)((byte*)pThis + 24) = *(int*)((byte*)rObj + 24);
	   *(int*)((byte*)pThis + 28) = *(int*)((byte*)rObj + 28);
	   return pThis;
	}

	/// <summary>
	/// A null item resets everything, and the same item with the same type keeps all cached
	/// indexes. Otherwise the type and item are replaced, and the grid, row and all four columns
	/// are reset to unknown.
	/// </summary>
	internal static unsafe void Init(CCellID* pThis, CTLTreeItem* pItem, int eType)
	{
	   if (!(0 != (int)pItem))
	   {
		  Module1.Init(pThis);
		  return;
	   }
	   if (eType != *(int*)((byte*)pThis + 12) || !(*(int*)pThis == (int)pItem))
	   {
		  *(int*)((byte*)pThis + 12) = eType;
		  Module1.SetItem((TreeItemPtrBase*)pThis, pItem);
		  Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), (CTListGrid*)null);
		  *(int*)((byte*)pThis + 8) = -1;
		  *(int*)((byte*)pThis + 28) = -1;
		  *(int*)((byte*)pThis + 24) = -1;
		  *(int*)((byte*)pThis + 20) = -1;
		  *(int*)((byte*)pThis + 16) = -1;
	   }
	}

	/// <summary>
	/// Unlike the overload above, this always overwrites. It seeds the tree-grid columns directly
	/// and leaves the list-grid columns unknown for later derivation.
	/// </summary>
	internal static unsafe void Init(CCellID* pThis, CTLTreeItem* pItem, int eType, int lVisTGCol, int lRealTGCol)
	{
	   *(int*)((byte*)pThis + 12) = eType;
	   Module1.SetItem((TreeItemPtrBase*)pThis, pItem);
	   Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), (CTListGrid*)null);
	   *(int*)((byte*)pThis + 8) = -1;
	   *(int*)((byte*)pThis + 20) = -1;
	   *(int*)((byte*)pThis + 16) = -1;
	   *(int*)((byte*)pThis + 28) = lVisTGCol;
	   *(int*)((byte*)pThis + 24) = lRealTGCol;
	}

	/// <summary>
	/// Resetting first makes the type, item and tree-grid columns start at their defaults; grid,
	/// real column and row are then set before Verify runs on the complete ID.
	/// </summary>
	internal static unsafe void Init(CCellID* pThis, int lRow, int lRealCol, CTListGrid* pGrid)
	{
	   Module1.Init(pThis);
	   Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), pGrid);
	   *(int*)((byte*)pThis + 16) = lRealCol;
	   *(int*)((byte*)pThis + 8) = lRow;
	   Module1.Verify(pThis);
	}

	/// <summary>
	/// The tree-grid columns stay -1 after the reset and are derived later by GetVisTGCol or
	/// GetRealCol.
	/// </summary>
	internal static unsafe void Init(CCellID* pThis, CTLTreeItem* pItem, CTListGrid* pGrid, int eType, int lVisCol, int lRealCol)
	{
	   Module1.Init(pThis);
	   Module1.SetItem((TreeItemPtrBase*)pThis, pItem);
	   *(int*)((byte*)pThis + 12) = eType;
	   Module1.SetListGrid((ListGridPtrBase*)((byte*)pThis + 4), pGrid);
	   *(int*)((byte*)pThis + 16) = lRealCol;
	   *(int*)((byte*)pThis + 20) = lVisCol;
	}

	/// <summary>
	/// Setting the visible column invalidates the real one so it gets recomputed, and for tree-grid
	/// IDs the tree-grid pair is overwritten the same way. For example, SetVisCol(3) on type 5
	/// leaves both visible columns at 3 and both real columns at -1.
	/// </summary>
	internal static unsafe void SetVisCol(CCellID* pThis, int lVisColIndex)
	{
	   *(int*)((byte*)pThis + 20) = lVisColIndex;
	   *(int*)((byte*)pThis + 16) = -1;
	   if (Module1.IsTreeGridCellID(pThis))
	   {
		  *(int*)((byte*)pThis + 28) = lVisColIndex;
		  *(int*)((byte*)pThis + 24) = -1;
	   }
	}

	/// <summary>
	/// Mirrors SetVisCol for the visible tree-grid column, writing into the list-grid fields only
	/// for tree-grid IDs.
	/// </summary>
	internal static unsafe void SetVisTGCol(CCellID* pThis, int lCol)
	{
	   *(int*)((byte*)pThis + 28) = lCol;
	   *(int*)((byte*)pThis + 24) = -1;
	   if (Module1.IsTreeGridCellID(pThis))
	   {
		  *(int*)((byte*)pThis + 20) = lCol;
		  *(int*)((byte*)pThis + 16) = -1;
	   }
	}

	/// <summary>
	/// Only -1 triggers work, so a stored -2 from VerifyVisCol is returned without recomputing.
	/// Tree-grid IDs copy a known visible column or derive it from the real column. Other IDs need
	/// pTreeGrid, and without it -1 is returned.
	/// </summary>
	internal static unsafe int GetVisTGCol(CCellID* pThis, CTListGrid* pTreeGrid)
	{
	   if (-1 == *(int*)((byte*)pThis + 28))
	   {
		  if (Module1.IsTreeGridCellID(pThis))
		  {
		 int num = *(int*)((byte*)pThis + 20);
		 if (-1 != num)
		 {
			*(int*)((byte*)pThis + 28) = num;
		 }
		 else
		 {
			Module1.VerifyVisCol(pThis);
		 }
		  }
		  else if (!(0 == (int)pTreeGrid))
		  {
		 Module1.VerifyVisCol(pThis, pTreeGrid);
		  }
	   }
	   return *(int*)((byte*)pThis + 28);
	}

	/// <summary>
	/// Follows the same rule as SetVisCol for the real tree-grid column: setting it invalidates the
	/// visible tree-grid column, and tree-grid IDs mirror the value into the list-grid fields.
	/// </summary>
	internal static unsafe void SetRealCol(CCellID* pThis, int lCol)
	{
	   *(int*)((byte*)pThis + 24) = lCol;
	   *(int*)((byte*)pThis + 28) = -1;
	   if (Module1.IsTreeGridCellID(pThis))
	   {
		  *(int*)((byte*)pThis + 16) = lCol;
		  *(int*)((byte*)pThis + 20) = -1;
	   }
	}

	/// <summary>
	/// Uses the same lazy scheme as GetVisTGCol for the real tree-grid column; a null pTreeGrid on
	/// a non-tree-grid ID leaves -1.
	/// </summary>
	internal static unsafe int GetRealCol(CCellID* pThis, CTListGrid* pTreeGrid)
	{
	   if (-1 == *(int*)((byte*)pThis + 24))
	   {
		  if (Module1.IsTreeGridCellID(pThis))
		  {
		 int num = *(int*)((byte*)pThis + 16);
		 if (-1 != num)
		 {
			*(int*)((byte*)pThis + 24) = num;
		 }
		 else
		 {
			Module1.VerifyRealCol(pThis);
		 }
		  }
		  else if (!(0 == (int)pTreeGrid))
		  {
		 Module1.VerifyRealCol(pThis, pTreeGrid);
		  }
	   }
	   return *(int*)((byte*)pThis + 24);
	}

	/// <summary>
	/// Fills a missing real column from the real tree-grid column, then maps it to a visible index
	/// through the list grid at offset 4. A mapping result of -1 is stored as -2 in both visible
	/// fields, so callers can tell a column with no visible position from one not computed yet. For
	/// example, real 7 mapping to visible 2 sets both visible fields to 2.
	/// </summary>
	internal static unsafe void VerifyVisCol(CCellID* pThis)
	{
	   if (-1 == *(int*)((byte*)pThis + 16))
	   {
		  int num = *(int*)((byte*)pThis + 24);
		  if (-1 != num)
		  {
		 *(int*)((byte*)pThis + 16) = num;
		  }
	   }
	   int lRealColIndex = *(int*)((byte*)pThis + 16);
	   if (-1 != lRealColIndex)
	   {
		  int visColIndex = Module1.GetVisColIndexFromRealColIndex(*(int*)((byte*)pThis + 4),
		 lRealColIndex);
		  *(int*)((byte*)pThis + 20) = visColIndex;
		  if (-1 == visColIndex)
		  {
		 *(int*)((byte*)pThis + 28) = -2;
		 *(int*)((byte*)pThis + 20) = -2;
		 return;
		  }
		  *(int*)((byte*)pThis + 28) = visColIndex;
	   }
	}

	/// <summary>
	/// Fills a missing visible column from the tree-grid one, then maps it to a real index stored
	/// in both real fields. The 0 &lt;= test also skips the -2 marker, which leaves the real
	/// columns unchanged.
	/// </summary>
	internal static unsafe void VerifyRealCol(CCellID* pThis)
	{
	   if (-1 == *(int*)((byte*)pThis + 20))
	   {
		  int num = *(int*)((byte*)pThis + 28);
		  if (-1 != num)
		  {
		 *(int*)((byte*)pThis + 20) = num;
		  }
	   }
	   int lVisCol = *(int*)((byte*)pThis + 20);
	   if (0 <= lVisCol)
	   {
		  int realColIndexFromVisColIndex = Module1.GetRealColIndexFromVisColIndex(*(int*)((byte*)pThis + 4),
		 lVisCol);

		  *(int*)((byte*)pThis + 16) =
			 *(int*)((byte*)pThis + 24) =
			realColIndexFromVisColIndex;
	   }
	}

	/// <summary>
	/// Grid assignments go through SetListGrid and return pThis for chaining.
	/// </summary>
	internal static unsafe ListGridPtr* op_Assign(ListGridPtr* pThis, ListGridPtr* si)
	{
	   Module1.SetListGrid((ListGridPtrBase*)pThis, (ListGridPtrBase*)si);
	   return pThis;
	}

	internal static unsafe bool IsNull(ListGridPtrBase* pThis) => *(int*)pThis == 0;

	/// <summary>
	/// Item assignments go through SetItem and accept either a raw item or another smart pointer.
	/// </summary>
	internal static unsafe TreeItemPtr* op_Assign(TreeItemPtr* pThis, CTLTreeItem* pif)
	{
	   Module1.SetItem((TreeItemPtrBase*)pThis, pif);
	   return pThis;
	}

	internal static unsafe TreeItemPtr* op_Assign(TreeItemPtr* pThis, TreeItemPtr* si)
	{
	   Module1.SetItem((TreeItemPtrBase*)pThis, (TreeItemPtrBase*)si);
	   return pThis;
	}

	/// <summary>
	/// Returns the stored item without the lazy resolution that the CCellID overload performs.
	/// </summary>
	internal static unsafe CTLTreeItem* GetItem(TreeItemPtr* pThis) => (CTLTreeItem*)(*(int*)pThis);
}
