// Stand-in for the MetaDraw drawing engine's functions (native code, not in the first commit).
// Every function gives a neutral result (0, false, null) and does nothing else: the engine that
// draws, edits, converts coordinates and units, and keeps pictures, objects, links and undo is absent.
// Declarations follow the call sites in 001_WELRONEX/src/MetaDraw/MetaDraw.cs and, for the last
// group, MetaDraw.LifetimeAndIO.cs.
using System.Drawing;
using WELRONEX.MetaDraw;

internal static unsafe partial class Module
{
	// window / message plumbing (these take the wrapper itself)
	internal static bool DispatchMessage(CMDrawWrapper* pWrapper, int msg, ushort lParamLo) { return false; }
	internal static bool ProcessMessage(CMDrawWrapper* pWrapper, int msg, ushort wParamLo, ushort wParamHi) { return false; }
	internal static bool ProcessFlags(CMDrawWrapper* pWrapper, int msg, uint wParam) { return false; }
	internal static void ReHookWindow(CMDrawWrapper* pWrapper, int hWnd) { }
	internal static void SetOwner(CMDrawWrapper* pWrapper, IEventSink owner) { }
	internal static void DoAbout(CMDrawWrapper* pWrapper) { }
	internal static float ToFloat(CMDrawWrapper* pWrapper, int hiMetric) { return 0; }
	internal static float ToFloatY(CMDrawWrapper* pWrapper, int hiMetric) { return 0; }
	internal static int Coord2HiMetric(CMDrawWrapper* pWrapper, float v) { return 0; }
	internal static int Coord2HiMetricY(CMDrawWrapper* pWrapper, float v) { return 0; }

	// lifetime / input
	internal static void DoneImage(TMetaDraw* pDraw) { }
	internal static void ImageDone(TMetaDraw* pDraw) { }
	internal static void CheckResize(TMetaDraw* pDraw) { }
	internal static void CheckFocus(TMetaDraw* pDraw) { }
	internal static void KeyDownEvent(TMetaDraw* pDraw, uint key, int repeat, uint modifiers) { }
	internal static void KeyUpEvent(TMetaDraw* pDraw, uint key, int repeat, uint modifiers) { }
	internal static void KeyCharEvent(TMetaDraw* pDraw, char ch, int repeat, uint mouseKeys) { }
	internal static void RefreshImage(TMetaDraw* pDraw) { }
	internal static void ClearImage(TMetaDraw* pDraw) { }

	// view / behaviour
	internal static void SetAutoRedraw(TMetaDraw* pDraw, int on) { }
	internal static void SetMousePointer(TMetaDraw* pDraw, int ptr) { }
	internal static void SetAutoScaleMode(TMetaDraw* pDraw, int mode) { }
	internal static float ZoomFactorGet(TMetaDraw* pDraw) { return 0; }
	internal static void ZoomFactorSet(TMetaDraw* pDraw, float f) { }
	internal static void SetHotSpot(TMetaDraw* pDraw, int on) { }
	internal static void SetActiveMode(TMetaDraw* pDraw, int mode) { }
	internal static float SelGetMarkerSize(TMetaDraw* pDraw) { return 0; }
	internal static void SelSetMarkerSize(TMetaDraw* pDraw, float size) { }
	internal static int SelGetMarkerColor(TMetaDraw* pDraw, int marker) { return 0; }
	internal static void SelSetMarkerColor(TMetaDraw* pDraw, int marker, int rgb) { }
	internal static int Coord2Screen(TMetaDraw* pDraw, int mode, int v) { return 0; }

	// picture geometry
	internal static int PictureXOfsGet(TMetaDraw* pDraw) { return 0; }
	internal static int PictureYOfsGet(TMetaDraw* pDraw) { return 0; }
	internal static void PictureSetVisibleArea(TMetaDraw* pDraw, int hiMetric, int which) { }
	internal static int PictureOrigWidth(TMetaDraw* pDraw) { return 0; }
	internal static int PictureOrigHeight(TMetaDraw* pDraw) { return 0; }
	internal static int PictureLeftGet(TMetaDraw* pDraw) { return 0; }
	internal static int PictureTopGet(TMetaDraw* pDraw) { return 0; }
	internal static int PictureWidthGet(TMetaDraw* pDraw) { return 0; }
	internal static int PictureHeightGet(TMetaDraw* pDraw) { return 0; }
	internal static void PictureLeftSet(TMetaDraw* pDraw, int v, int which) { }
	internal static uint PictureWidthGetOrig(TMetaDraw* pDraw) { return 0; }
	internal static uint PictureHeightGetOrig(TMetaDraw* pDraw) { return 0; }
	internal static void PictureSetOrigAreaSize(TMetaDraw* pDraw, int hiMetric, int which) { }

	// background
	internal static int AMrgb2Dw(Color c) { return 0; }
	internal static void PictureSetBackColor(TMetaDraw* pDraw, int rgb) { }
	internal static void PictureSetBorderColor(TMetaDraw* pDraw, int rgb) { }
	internal static int PictureGetG(TMetaDraw* pDraw) { return 0; }
	internal static void PictureSetG(TMetaDraw* pDraw, int g) { }
	internal static int PictureBKFlagsGet(TMetaDraw* pDraw) { return 0; }
	internal static void PictureBKFlagsSet(TMetaDraw* pDraw, int f) { }

	// export
	internal static void SetMetaDC(TMetaDraw* pDraw, int hdc) { }
	internal static void SetHpal(TMetaDraw* pDraw, int hpal) { }
	internal static void ExportToDC(TMetaDraw* pDraw, int hdc) { }

	// current attributes
	internal static uint AMGetDrawMode(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetDrawMode(TMetaDraw* pDraw, uint m) { }
	internal static int AMGetBackStyle(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetBackStyle(TMetaDraw* pDraw, short s) { }
	internal static void ActiveSetBackColor(TMetaDraw* pDraw, int rgb) { }
	internal static int AMGetLineStyle(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetLineStyle(TMetaDraw* pDraw, short s) { }
	internal static float AMGetLineWidth(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetLineWidth(TMetaDraw* pDraw, float w) { }
	internal static void ActiveSetLineColor(TMetaDraw* pDraw, int rgb) { }
	internal static int AMGetFillStyle(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetFillStyle(TMetaDraw* pDraw, short s) { }
	internal static void ActiveSetFillColor(TMetaDraw* pDraw, int rgb) { }

	// text / font
	internal static void ActiveSetTextColor(TMetaDraw* pDraw, int rgb) { }
	internal static int ActiveGetTextHAlign(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextHAlign(TMetaDraw* pDraw, short a) { }
	internal static int ActiveGetTextVAlign(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextVAlign(TMetaDraw* pDraw, short a) { }
	internal static char* GetActiveText(TMetaDraw* pDraw) { return null; }
	internal static int ActiveGetTextStyle(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextStyle(TMetaDraw* pDraw, short s) { }
	internal static float ActiveGetTextOrientation(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextOrientation(TMetaDraw* pDraw, float deg) { }
	internal static int ActiveGetTextBold(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextBold(TMetaDraw* pDraw, int on) { }
	internal static int ActiveGetTextItalic(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextItalic(TMetaDraw* pDraw, int on) { }
	internal static int ActiveGetTextStriked(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextStriked(TMetaDraw* pDraw, int on) { }
	internal static int ActiveGetTextUnderLine(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextUnderLine(TMetaDraw* pDraw, int on) { }
	internal static float ActiveGetTextSize(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextSize(TMetaDraw* pDraw, float pt) { }
	internal static float ActiveGetTextWidth(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextWidth(TMetaDraw* pDraw, float w) { }
	internal static char* ActiveGetTextName(TMetaDraw* pDraw) { return null; }
	internal static int ActiveGetTextSet(TMetaDraw* pDraw) { return 0; }
	internal static void ActiveSetTextSet(TMetaDraw* pDraw, short cs) { }

	// objects
	internal static void SetActiveObject(TMetaDraw* pDraw, ObjHandle h) { }
	internal static int GetObjCount(TMetaDraw* pDraw, ObjHandle h) { return 0; }
	internal static int ObjGetNumber(TMetaDraw* pDraw) { return 0; }
	internal static void GoToObject(TMetaDraw* pDraw, int n) { }
	internal static char* ObjGetURL(TMetaDraw* pDraw) { return null; }
	internal static void* GetObjTag(TMetaDraw* pDraw) { return null; }
	internal static int ObjTagsNumGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjTagsNumSet(TMetaDraw* pDraw, short n) { }
	internal static char* ObjGetTagsName(TMetaDraw* pDraw, short idx) { return null; }
	internal static int ObjGetType(TMetaDraw* pDraw) { return 0; }
	internal static void ObjSetType(TMetaDraw* pDraw, int type) { }
	internal static int ObjGetFlags(TMetaDraw* pDraw, int which) { return 0; }
	internal static void ObjSetFlags(TMetaDraw* pDraw, int which, int on) { }
	internal static int ObjHSGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjHSSet(TMetaDraw* pDraw, int f) { }
	internal static float ObjGetRotation(TMetaDraw* pDraw) { return 0; }
	internal static void ObjSetRotation(TMetaDraw* pDraw, float deg) { }
	internal static int ObjSGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjSSet(TMetaDraw* pDraw, int f) { }
	internal static int ObjGetCoords(TMetaDraw* pDraw, int which) { return 0; }
	internal static int ObjGetRes(TMetaDraw* pDraw) { return 0; }
	internal static void ObjSetRes(TMetaDraw* pDraw, int r) { }
	internal static void ObjDoAction(TMetaDraw* pDraw, int action) { }
	internal static void ObjAdd(TMetaDraw* pDraw, int type, int reserved) { }
	internal static void ObjDelete(TMetaDraw* pDraw, ObjHandle h) { }
	internal static void ObjMove(TMetaDraw* pDraw, int move) { }
	internal static int ObjGetCrossStates(TMetaDraw* pDraw, ObjHandle h, short opts) { return 0; }
	internal static int ObjRearrange(TMetaDraw* pDraw, int delta) { return 0; }
	internal static void RotatePicture(TMetaDraw* pDraw, short type) { }

	// links
	internal static int LinkGetStyle(TMetaDraw* pDraw, int idx) { return 0; }
	internal static void LinkSetStyle(TMetaDraw* pDraw, int idx, short s) { }
	internal static float LinkGetWidth(TMetaDraw* pDraw, int idx) { return 0; }
	internal static void LinkSetWidth(TMetaDraw* pDraw, int idx, float w) { }
	internal static float LinkGetLength(TMetaDraw* pDraw, int idx) { return 0; }
	internal static void LinkSetLength(TMetaDraw* pDraw, int idx, float l) { }
	internal static int LinkGetFlags(TMetaDraw* pDraw, int idx) { return 0; }
	internal static void LinkSetFlags(TMetaDraw* pDraw, int idx, short f) { }
	internal static void LinkSetObj(TMetaDraw* pDraw, int idx, ObjHandle h) { }
	internal static void LinkSetColor(TMetaDraw* pDraw, int idx, int rgb) { }
	internal static void LinkSetLabel(TMetaDraw* pDraw, ObjHandle h) { }
	internal static int ObjLinkGet(TMetaDraw* pDraw, short idx) { return 0; }
	internal static int ObjLinkCount(TMetaDraw* pDraw) { return 0; }
	internal static void CreateLink(TMetaDraw* pDraw, ObjHandle src, ObjHandle dst, int linkType) { }

	// shadow
	internal static int ObjShadowFlagsGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjShadowFlagsSet(TMetaDraw* pDraw, short s) { }
	internal static void ObjShadowColorSet(TMetaDraw* pDraw, int rgb) { }
	internal static int ObjShadowXGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjShadowXSet(TMetaDraw* pDraw, int v) { }
	internal static int ObjShadowYGet(TMetaDraw* pDraw) { return 0; }
	internal static void ObjShadowYSet(TMetaDraw* pDraw, int v) { }

	// undo
	internal static int GetUndoLevels(TMetaDraw* pDraw) { return 0; }
	internal static void SetUndoLevels(TMetaDraw* pDraw, short n) { }
	internal static int GetUndoGrouping(TMetaDraw* pDraw) { return 0; }
	internal static void SetUndoGrouping(TMetaDraw* pDraw, int on) { }
	internal static int GetUndoAvailable(TMetaDraw* pDraw) { return 0; }
	internal static void SetUndoAvailable(TMetaDraw* pDraw, short n) { }
	internal static int GetRedoAvailable(TMetaDraw* pDraw) { return 0; }
	internal static void SetRedoAvailable(TMetaDraw* pDraw, short n) { }
	internal static int ExecUndoLevels(TMetaDraw* pDraw, short n) { return 0; }
	internal static int ExecRedoLevels(TMetaDraw* pDraw, short n) { return 0; }

	// pictures / clipboard
	internal static void* GetOwnerPicture(TMetaDraw* pDraw) { return null; }
	internal static int ImageEnumPictures(TMContainer* c, int start, int count) { return 0; }
	internal static int CopyClipboard(TMetaDraw* pDraw, int mask, int src) { return 0; }
	internal static int PasteClipboard(TMetaDraw* pDraw, int mask, int dst) { return 0; }

	// client size, pictures from and to files and handles, image maps (MetaDraw.LifetimeAndIO.cs)
	internal static int ClientSizeGet(TMetaDraw* pDraw, int flags, int which) { return 0; }
	internal static int LoadPictureFile(TMetaDraw* pDraw, char* fileName, int dst, int type) { return 0; }
	internal static int LoadPictureHandle(TMetaDraw* pDraw, System.IntPtr handle, int handleType, int dst, int type) { return 0; }
	internal static void SavePictureFile(TMetaDraw* pDraw, char* fileName, int src, int type) { }
	internal static char* CreateImageMap(TMetaDraw* pDraw, char* mapName, int src) { return null; }
	internal static int ReadImageMap(TMetaDraw* pDraw, char* map, char* mapName, int dst) { return 0; }
}
