// Stand-in for the MetaDraw drawing engine's native objects (C++ types compiled to machine code,
// not in the first commit). The structs hold only the fields that 001_WELRONEX/src names; the
// engine object is a real allocation of zeroed memory, so the control's own branches on these
// fields run, and nothing here draws or computes anything.
using System.Runtime.InteropServices;

#pragma warning disable 0649 // the engine, absent, would fill these fields

/// <summary>Stands in for the engine state; the fields are the ones MetaDraw.cs reads and writes.</summary>
internal unsafe struct TMetaDraw
{
	public HWND__* m_hWnd;
	public int m_bDisableAutoSize;
	public int m_bDisableRepaint;
	public int m_bShowInvisible;
	public int m_bZoomCentering;
	public int m_bHotSpot;
	public int m_bAllowUserModify;
	public int m_bPictureChanged;
	public int m_bScrollKeyboard;
	public int m_bScrollCheck;
	public int m_bAlignToGrid;
	public int m_iRepaint;
	public int m_iOpenDraw;
	public int m_iScaleUnits;
	public int m_iMouseHover;
	public int m_iAutoScale;
	public int m_iPictureType;
	public int m_iPictureOption;
	public int m_iEditMode;
	public int m_iScrollMouse;
	public int m_iScrollStyle;
	public int m_iExportFlags;
	public int m_iGridShow;
	public int m_iGridStyle;
	public int m_iGridXOfs;
	public int m_iGridYOfs;
	public short m_iHitSensitivity;
	public uint m_dwMouseActions;
	public uint m_dwEvents;
	public int m_lExportInX;
	public int m_lExportInY;
	public int m_lExportInWidth;
	public int m_lExportInHeight;
	public int m_lClipLeft;
	public int m_lClipTop;
	public int m_lClipWidth;
	public int m_lClipHeight;
	public float m_fDXFFactor;
	public char* m_pszWebTarget;
	public char* m_pszWebBase;
	public void* m_pTMOwnerPicture;
	public TMContainer* m_pTMPictures;
}

/// <summary>Stands in for the engine wrapper that MetaDraw holds; the code casts it to TMetaDraw*, so
/// the engine state comes first.</summary>
internal struct CMDrawWrapper
{
	public TMetaDraw m_sDraw;
}

/// <summary>Stands in for a native picture object (MDPicture's counterpart).</summary>
internal struct TMObject
{
}

/// <summary>Stands in for a native container of pictures.</summary>
internal struct TMContainer
{
}

/// <summary>Stands in for the Win32 window handle type.</summary>
internal struct HWND__
{
}

internal static unsafe partial class Module
{
	/// <summary>Stands in for the engine's creation: zeroed memory of the wrapper's size.</summary>
	internal static CMDrawWrapper* CreateMDraw(CLicenseChecker* pLic)
	{
		return (CMDrawWrapper*)AllocZeroed(sizeof(CMDrawWrapper));
	}

	/// <summary>Stands in for the engine's deletion: the memory is freed.</summary>
	internal static void DeleteMDraw(CMDrawWrapper* pWrapper)
	{
		Marshal.FreeHGlobal((System.IntPtr)pWrapper);
	}

	static void* AllocZeroed(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++)
			p[i] = 0;
		return p;
	}
}
