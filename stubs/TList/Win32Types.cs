// Stand-in for the Windows host (user32, gdi32, kernel32, ole32, comctl32): the Win32 and COM struct
// types the native code names, empty, handles and interfaces used only through pointers. The OLE
// IDataObject sits inside Module1, where the native code names it, so the managed code keeps WinForms' own.

internal struct _charrange { }
internal struct _formatrange { }
internal struct _GUID { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SYSTEMTIME { }
internal struct _UDACCEL { }
internal struct HBITMAP__ { }
internal struct HBRUSH__ { }
internal struct HDC__ { }
internal struct HFONT__ { }
internal struct HICON__ { }
internal struct HINSTANCE__ { }
internal struct HMENU__ { }
internal struct HPALETTE__ { }
internal struct HPEN__ { }
internal struct HRSRC__ { }
internal struct HWND__ { }
internal struct IDispatch { }
internal struct IOleInPlaceFrame { }
internal struct IOleInPlaceUIWindow { }
internal struct IOleObject { }
internal struct IStorage { }
internal struct IUnknown { }
internal struct tagDRAWITEMSTRUCT { }
internal struct tagDRAWTEXTPARAMS { }
internal struct tagMEASUREITEMSTRUCT { }
internal struct tagNMHDR { }
internal struct tagOIFI { }
internal struct tagPOINT { }
internal struct tagRECT { }
internal struct tagSIZE { }
internal struct tagTEXTMETRICW { }
internal struct tagVARIANT { }
internal partial class Module1 { internal struct IDataObject { } }
