// Stand-in for the Windows host (user32, gdi32, kernel32, comctl32) as the native code calls it:
// neutral results (0, false, null), no logic.
internal partial class Module1
{
	internal static unsafe int BitBlt(HDC__* a0, int a1, int a2, int a3, int a4, HDC__* a5, int a6, int a7, uint a8) => default;
	internal static unsafe HWND__* ChildWindowFromPoint(HWND__* a0, tagPOINT a1) => default;
	/// <summary>
	/// Gives 0, which Windows uses to mean failure rather than equal strings, so comparisons here
	/// never report equal or ordered results.
	/// </summary>
	internal static unsafe int CompareStringW(uint a0, uint a1, char* a2, int a3, char* a4, int a5) => default;
	internal static unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* a0, int a1, int a2) => default;
	internal static unsafe HDC__* CreateCompatibleDC(HDC__* a0) => default;
	internal static unsafe HPEN__* CreatePen(int a0, int a1, uint a2) => default;
	internal static unsafe HBRUSH__* CreateSolidBrush(uint a0) => default;
	internal static unsafe int DefWindowProcW(HWND__* a0, uint a1, uint a2, int a3) => default;
	internal static unsafe void DeleteDC(HDC__* a0) { }
	internal static unsafe void DeleteObject(void* a0) { }
	internal static unsafe void DestroyIcon(uint a0) { }
	internal static unsafe int DestroyWindow(HWND__* a0) => default;
	internal static unsafe void DrawFocusRect(HDC__* a0, tagRECT* a1) { }
	internal static unsafe void DrawIconEx(HDC__* a0, int a1, int a2, long a3, int a4, int a5, uint a6, int a7, uint a8) { }
	internal static unsafe int DrawTextExW(HDC__* a0, char* a1, int a2, tagRECT* a3, uint a4, tagDRAWTEXTPARAMS* a5) => default;
	internal static unsafe int DrawTextW(HDC__* a0, char* a1, int a2, tagRECT* a3, uint a4) => default;
	internal static unsafe void EndDoc(HDC__* a0) { }
	internal static unsafe void EndPage(HDC__* a0) { }
	/// <summary>
	/// Returns at once without taking the lock, unlike Windows, where EnterCriticalSection blocks
	/// until the section is free, so callers here are never kept apart.
	/// </summary>
	internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* a0) { }
	internal static unsafe int ExtTextOutW(HDC__* a0, int a1, int a2, uint a3, tagRECT* a4, char* a5, uint a6, int* a7) => default;
	internal static unsafe void FillRect(HDC__* a0, tagRECT* a1, HBRUSH__* a2) { }
	internal static unsafe HRSRC__* FindResourceExW(HINSTANCE__* a0, char* a1, char* a2, ushort a3) => default;
	internal static unsafe HRSRC__* FindResourceW(HINSTANCE__* a0, char* a1, char* a2) => default;
	internal static unsafe uint GetBkColor(HDC__* a0) => default;
	internal static unsafe int GetBkMode(HDC__* a0) => default;
	internal static unsafe CSpinWindow* GetClassLongW(HWND__* a0, int a1) => default;
	internal static unsafe HDC__* GetDC(HWND__* a0) => default;
	internal static unsafe int GetDeviceCaps(HDC__* a0, int a1) => default;
	internal static unsafe HWND__* GetDlgItem(HWND__* a0, int a1) => default;
	internal static unsafe ushort GetKeyState(int a0) => default;
	internal static unsafe void GetLastError() { }
	internal static unsafe int GetLocaleInfoW(uint a0, uint a1, char* a2, int a3) => default;
	internal static unsafe int GetMapMode(HDC__* a0) => default;
	internal static unsafe uint GetNearestColor(HDC__* a0, uint a1) => default;
	internal static unsafe uint GetObjectType(void* a0) => default;
	internal static unsafe HWND__* GetParent(HWND__* a0) => default;
	internal static unsafe int GetScrollPos(HWND__* a0, int a1) => default;
	internal static unsafe void* GetStockObject(int a0) => default;
	internal static unsafe uint GetSysColor(int a0) => default;
	internal static unsafe int GetSystemMetrics(int a0) => default;
	internal static unsafe int GetTextColor(HDC__* a0) => default;
	internal static unsafe int GetTextMetricsW(HDC__* a0, tagTEXTMETRICW* a1) => default;
	internal static unsafe uint GetVersion() => default;
	internal static unsafe void GetViewportExtEx(HDC__* a0, tagSIZE* a1) { }
	internal static unsafe void GetViewportOrgEx(HDC__* a0, tagPOINT* a1) { }
	internal static unsafe void GetWindowExtEx(HDC__* a0, tagSIZE* a1) { }
	internal static unsafe uint GetWindowLongW(HWND__* a0, int a1) => default;
	internal static unsafe void GetWindowOrgEx(HDC__* a0, tagPOINT* a1) { }
	internal static unsafe void GetWindowRect(int a0, tagRECT* a1) { }
	internal static unsafe int GetWindowTextLengthW(HWND__* a0) => default;
	internal static unsafe void InflateRect(tagRECT* a0, int a1, int a2) { }
	internal static unsafe void IntersectRect(tagRECT* a0, tagRECT* a1, tagRECT* a2) { }
	internal static unsafe void InvalidateRect(HWND__* a0, tagRECT* a1, int a2) { }
	/// <summary>
	/// Gives 0 for every pointer, the Windows result for accessible memory, so no pointer is
	/// treated as unreadable here; IsBadWritePtr below does the same.
	/// </summary>
	internal static unsafe int IsBadReadPtr(void* a0, uint a1) => default;
	internal static unsafe int IsBadWritePtr(void* a0, uint a1) => default;
	internal static unsafe int IsRectEmpty(tagRECT* a0) => default;
	internal static unsafe int IsWindow(uint a0) => default;
	internal static unsafe void KillTimer(HWND__* a0, uint a1) { }
	internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* a0) { }
	internal static unsafe int LineTo(HDC__* a0, int a1, int a2) => default;
	internal static unsafe HICON__* LoadCursorW(void* a0, char* a1) => default;
	internal static unsafe void MoveToEx(HDC__* a0, int a1, int a2, tagPOINT* a3) { }
	internal static unsafe void MoveWindow(uint a0, int a1, int a2, int a3, int a4, int a5) { }
	/// <summary>
	/// Gives 0, while Windows returns a0 times a1 divided by a2, rounded, so sizes scaled here come
	/// out as zero.
	/// </summary>
	internal static unsafe int MulDiv(int a0, int a1, int a2) => default;
	internal static unsafe int MultiByteToWideChar(uint a0, uint a1, sbyte* a2, int a3, char* a4, int a5) => default;
	internal static unsafe void OffsetRect(tagRECT* a0, int a1, int a2) { }
	internal static unsafe void OffsetViewportOrgEx(HDC__* a0, int a1, int a2, tagPOINT* a3) { }
	internal static unsafe void OffsetWindowOrgEx(HDC__* a0, int a1, int a2, tagPOINT* a3) { }
	internal static unsafe int PtInRect(tagRECT* a0, tagPOINT a1) => default;
	internal static unsafe void RealizePalette(HDC__* a0) { }
	internal static unsafe int Rectangle(HDC__* a0, int a1, int a2, int a3, int a4) => default;
	internal static unsafe void RedrawWindow(HWND__* a0, void* a1, void* a2, uint a3) { }
	internal static unsafe void ReleaseCapture() { }
	internal static unsafe void ReleaseDC(int a0, uint a1) { }
	internal static unsafe int RestoreDC(HDC__* a0, int a1) => default;
	internal static unsafe int SaveDC(HDC__* a0) => default;
	internal static unsafe void ScaleViewportExtEx(HDC__* a0, int a1, int a2, int a3, int a4, tagSIZE* a5) { }
	internal static unsafe void ScaleWindowExtEx(HDC__* a0, int a1, int a2, int a3, int a4, tagSIZE* a5) { }
	internal static unsafe void ScreenToClient(HWND__* a0, tagPOINT* a1) { }
	internal static unsafe void SelectClipRgn(HDC__* a0, void* a1) { }
	internal static unsafe void* SelectObject(HDC__* a0, void* a1) => default;
	internal static unsafe void SelectPalette(HDC__* a0, HPALETTE__* a1, int a2) { }
	internal static unsafe int SendMessageW(HWND__* a0, uint a1, uint a2, int a3) => default;
	internal static unsafe uint SetBkColor(HDC__* a0, uint a1) => default;
	internal static unsafe int SetBkMode(HDC__* a0, int a1) => default;
	internal static unsafe void SetCapture(HWND__* a0) { }
	internal static unsafe void SetClassLongW(HWND__* a0, int a1, int a2) { }
	internal static unsafe void SetCursor(HICON__* a0) { }
	internal static unsafe void SetFocus(HWND__* a0) { }
	internal static unsafe int SetMapMode(HDC__* a0, int a1) => default;
	/// <summary>
	/// Leaves the rectangle as it was, while Windows writes the four coordinates into it;
	/// InflateRect, OffsetRect and IntersectRect also leave their rectangles untouched here.
	/// </summary>
	internal static unsafe void SetRect(tagRECT* a0, int a1, int a2, int a3, int a4) { }
	internal static unsafe void SetRectEmpty(tagRECT* a0) { }
	internal static unsafe void SetROP2(HDC__* a0, int a1) { }
	internal static unsafe int SetStretchBltMode(HDC__* a0, int a1) => default;
	internal static unsafe uint SetTextColor(HDC__* a0, uint a1) => default;
	internal static unsafe void SetTimer(HWND__* a0, uint a1, uint a2, void* a3) { }
	internal static unsafe void SetViewportExtEx(HDC__* a0, int a1, int a2, tagSIZE* a3) { }
	internal static unsafe void SetViewportOrgEx(HDC__* a0, int a1, int a2, tagPOINT* a3) { }
	internal static unsafe void SetWindowExtEx(HDC__* a0, int a1, int a2, tagSIZE* a3) { }
	internal static unsafe int SetWindowLongW(HWND__* a0, int a1, int a2) => default;
	internal static unsafe void SetWindowOrgEx(HDC__* a0, int a1, int a2, tagPOINT* a3) { }
	internal static unsafe void SetWindowPos(HWND__* a0, void* a1, int a2, int a3, int a4, int a5, uint a6) { }
	internal static unsafe void SetWindowTextW(HWND__* a0, char* a1) { }
	internal static unsafe void ShowWindow(HWND__* a0, int a1) { }
	internal static unsafe void StartPage(HDC__* a0) { }
	internal static unsafe void StretchBlt(HDC__* a0, int a1, int a2, int a3, int a4, HDC__* a5, int a6, int a7, int a8, int a9, uint a10) { }
	internal static unsafe uint TabbedTextOutW(HDC__* a0, int a1, int a2, char* a3, int a4, int a5, int* a6, int a7) => default;
	internal static unsafe int TextOutW(HDC__* a0, int a1, int a2, char* a3, int a4) => default;
	internal static unsafe void UpdateWindow(HWND__* a0) { }
	/// <summary>
	/// Returns 0 at once, the value Windows gives as WAIT_OBJECT_0 when the object is signaled, so
	/// every wait here reports success without waiting.
	/// </summary>
	internal static unsafe uint WaitForSingleObject(void* a0, uint a1) => default;
	internal static unsafe int WideCharToMultiByte(uint a0, uint a1, char* a2, int a3, sbyte* a4, int a5, void* a6, void* a7) => default;
}
