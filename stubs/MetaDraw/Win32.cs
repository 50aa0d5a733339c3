// Stand-in for the Win32 host calls (user32) that MetaDraw.cs makes; Mono has no user32. Each
// answers neutrally (0) and does nothing.

internal static unsafe partial class Module
{
	internal static int SendMessageW(int hWnd, uint msg, uint wParam, int lParam) { return 0; }
	internal static int GetWindowLongW(HWND__* hWnd, int index) { return 0; }
	internal static int SetWindowLongW(HWND__* hWnd, int index, int value) { return 0; }
	internal static int SetWindowPos(HWND__* hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags) { return 0; }
	internal static uint GetMouseKeysState() { return 0; }
}
