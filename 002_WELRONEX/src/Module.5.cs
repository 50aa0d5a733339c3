/*
 * Static helpers for pictures, print preview paging, printer output, saved device-context state,
 * rich edit callbacks, alignment arithmetic and range arrays, each taking its object pointer as
 * the first argument. A picture keeps a type tag next to a stored managed image object, and the
 * setters write both so that readers such as euo and euq can cast by the tag. Printer output gets
 * its DC from evz, brackets pages with ewg and ewh, and uses ewo and ewp as a save/restore pair
 * for DC state. The range array code stores indexes as inclusive from/to runs and keeps a cached
 * total count that eyn rebuilds when it is negative.
 */
using System;
using WELRONEX.TList;
using static Module;

internal static unsafe partial class Module
{
  public static void etw(CPictureList*a,CPictureX*pPicture)
  {
    void* pv = @new(4);

    // The 4-byte block is wrapped only when allocation succeeded, and nothing is added to the list
    // when either step yields null.
    CPictureWrapperX* pPictPair = pv != null ? ety((CPictureWrapperX*)pv,pPicture):null;

    if (pPictPair != null)
    {
      crx((TCollection*)a,-1,pPictPair);
    }
  }
  public static void etx(CPictureList*a,void* p)
  {
    if (p!=null)
    {
      // Runs etz on the wrapper before delete frees its block.
      etz((CPictureWrapperX*)p);
      delete(p);
    }
  }

  [System.Runtime.CompilerServices.SpecialName]
  public static CPictureWrapperX* ety(CPictureWrapperX*a)
  {
    // Leaves the wrapper empty; a picture is attached later through eub or euc.
    a->pPicture=null;

    return a;
  }
  public static void eub(CPictureWrapperX*a,CPictureX*pNewPicture)
  {
    eue(a,pNewPicture);
  }
  public static void euc(CPictureWrapperX*a,CPictureX*pNewPicture)
  {
    a->pPicture=pNewPicture;
  }
  /// <summary>
  /// Draws the picture stretched over rcLimit through an off-screen bitmap and copies the result
  /// back with lROP. An empty rectangle draws nothing, and both paths return 1.
  /// </summary>
  public static int euh(CPictureWrapperX*a,HDC__*hdc,CRect*rcLimit,int lROP,HDC__*hdcTmp,int bDrawBackground)
  {
    int dx=rcLimit->right-rcLimit->left;
    int dy=rcLimit->bottom-rcLimit->top;

    if (dx!=0 && dy!=0)
    {
      // A caller-supplied hdcTmp is reused and left open; otherwise a compatible DC is made here
      // and deleted at the end.
      HDC__* memDC = hdcTmp != null ? hdcTmp : CreateCompatibleDC(hdc);
      HBITMAP__* hBitmap = CreateCompatibleBitmap(hdc,dx,dy);
      HBITMAP__* hOldBitmap = (HBITMAP__*)SelectObject(memDC,hBitmap);

      // When asked, the destination area is first copied into the bitmap so the picture is drawn
      // over the existing background rather than over an uninitialised bitmap.
      if (bDrawBackground!=0)
      {
        BitBlt(memDC,0,0,dx,dy,hdc,rcLimit->left,rcLimit->top,(uint)lROP);
      }
      System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(new System.IntPtr(memDC));
      if (g!=null)
      {
        // euo yields an image only for Bitmap and EMF types, so an icon or an empty picture is
        // never passed to DrawImage here.
        g.DrawImage(euo(a->pPicture),0,0,dx,dy);
        g.Dispose();
      }
      // The same ROP is used when copying back, so with a background copy the operation is applied
      // on both transfers.
      BitBlt(hdc,rcLimit->left,rcLimit->top,dx,dy,memDC,0,0,(uint)lROP);

      // Back to original.
      DeleteObject(SelectObject(memDC,hOldBitmap));

      if (hdcTmp == null)
      {
        DeleteDC(memDC);
      }
      return 1;
    }
    else
    {
      return 1;
    }
  }
  public static object? eui(CPictureX*a)
  {
    return erz(&a->pPicture);
  }
  public static System.Drawing.Image? euo(CPictureX*a)
  {
    System.Drawing.Image? img = null;
    // Only Bitmap and EMF tags return the stored object; an Icon or Nil tag gives null even when
    // an object is stored.
    if (a->type==PIXTYPE.Bitmap)
    {
      img = (System.Drawing.Image?)erz(&a->pPicture);
    }
    if (a->type==PIXTYPE.EMF)
    {
      img = (System.Drawing.Image?)erz(&a->pPicture);
    }
    return img;
  }
  [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)
  ]
  public static bool eup(CPictureX*a)
  {
    bool ret = false;
    System.Drawing.Image? img = euo(a);
    if (img != null)
    {
      // Any picture that euo does not return, icons included, reports false.
      ret=System.Drawing.Image.IsAlphaPixelFormat(img.PixelFormat);
    }
    return ret;
  }
  public static void* euq(CPictureX*a)
  {
    void* hHandle=null;
    switch(a->type)
    {
      case PIXTYPE.Bitmap:
      {
        System.Drawing.Bitmap? bmp = (System.Drawing.Bitmap?)erz(&a->pPicture);
        if (bmp != null)
        {
          // GetHbitmap makes a new GDI bitmap that the caller owns, while the icon branch hands
          // out the icon's own handle.
          nint hBitmap=bmp.GetHbitmap();

          // The handle travels through a 32-bit integer before becoming the returned pointer.
          hHandle=(void*)new System.IntPtr(hBitmap).ToInt32();
        }
        break;
      }
      case PIXTYPE.Icon:
      {
        System.Drawing.Icon? ico = (System.Drawing.Icon?)erz(&a->pPicture);

        if (ico!=null)
        {
          nint hIcon=ico.Handle;

          hHandle=(void*)new System.IntPtr(hIcon).ToInt32();
        }
        break;
      }
      // Nil and EMF tags return null.
      default:
        break;
    }
    return hHandle;
  }
  public static HPALETTE__* eus(CPictureX*a)
  {
    return null;
  }
  public static void eut(CPictureX*a,System.Drawing.Icon? pNewIcon)
  {
    // The tag is written with the object so the casts in euo and euq match what is stored; a null
    // argument clears the picture and sets Nil.
    a->type=pNewIcon==null ? PIXTYPE.Nil : PIXTYPE.Icon;
    ery(&a->pPicture,pNewIcon);
  }
  public static void euu(CPictureX*a,System.Drawing.Bitmap? pNewBitmap)
  {
    a->type=pNewBitmap==null ? PIXTYPE.Nil : PIXTYPE.Bitmap;
    ery(&a->pPicture,pNewBitmap);
  }
  public static void euv(CPictureX*a,System.Drawing.Imaging.Metafile? pNewMetafile)
  {
    a->type=pNewMetafile==null ? PIXTYPE.Nil : PIXTYPE.EMF;
    ery(&a->pPicture,pNewMetafile);
  }
  [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)
  ]
  public static bool eux(CPictureX*a,TStream*rStream)
  {
    try
    {
      GCStreamOnXStream? gcs = new(rStream);

      // Complete is reached only after a successful Initialize; a failed Initialize writes nothing
      // and adds no error.
      if (gcs != null && gcs.Initialize())
      {
        coy(rStream,(byte)cbv(a));
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter? formatter = new();
        if (formatter != null)
        {
          formatter.Serialize(gcs,eui(a)!);
        }
        gcs.Complete();
      }
    }
    catch(Exception)
    {
      // Any exception during writing passes 20203 to bzu, so the check below returns false.
      bzu(rStream,20203);
    }
    return bzu(rStream) == 0;
  }
  public static void eva(CTLPrintPreviewDlg*a,int lFirstItem,int lLastItem,int lLeftMargin,int lRightMargin,int lTopMargin,int lBottomMargin,ushort* lpszHeader,ushort* lpszFooter,PrintOptions Options,int lZoom)
  {
    a->m_lFirstPage=lFirstItem;
    a->m_lLastPage=lLastItem;
    a->m_lLeftMarginDesired=lLeftMargin;
    a->m_lRightMarginDesired=lRightMargin;
    a->m_lTopMarginDesired=lTopMargin;
    a->m_lBottomMarginDesired=lBottomMargin;
    ccu(&a->m_strHeaderText,lpszHeader);
    ccu(&a->m_strFooterText,lpszFooter);
    // The value 64 is always added to the caller's options.
    a->m_lOptions=(int)Options|64;
    a->m_lZoom=lZoom;
  }
  public static int evc(CTLPrintPreviewDlg*a,uint uMsg,uint wParam,int lParam)
  {
    int dx1=GetSystemMetrics(SM.SM_CXSCREEN);
    int dy1=GetSystemMetrics(SM.SM_CYSCREEN);

    // The step is a quarter of the screen width in landscape and of the screen height otherwise; a
    // 1920-wide screen gives 480.
    if (a->m_bLandscape!=0)
    {
      int usableWidth=dx1/4;
      evn(a,(int)(a->settings.Zoom*usableWidth)+a->m_xScrolled,usableWidth,1);
    }
    else
    {
      int usableHeight=dy1/4;
      evn(a,a->m_xScrolled+usableHeight,(int)(a->settings.Zoom*usableHeight),1);
    }
    return 1;
  }
  public static int evi(CTLPrintPreviewDlg*a,HDC__*hdc,tagRECT* rc)
  {
    // m_bInRedrawPage blocks nested calls while fbr draws, so a repaint raised during drawing
    // returns at once.
    if (hdc!=null && a->m_bInRedrawPage==0)
    {
      a->m_bInRedrawPage=1;
      // The area is cleared to white first, so only the current page drawn by fbr shows.
      FillRect(hdc,rc,(HBRUSH__*)GetStockObject(SO.WHITE_BRUSH));
      int currentPage=a->m_current;
      fbr(a->m_pBmpHlp,currentPage,currentPage);
      a->m_bInRedrawPage=0;
    }
    return 0;
  }
  public static int evj(CTLPrintPreviewDlg*a,ushort __param0,ushort __param1, HWND__* __param2)
  {
    int currentPage = a->m_current;
    // Moves forward only while below m_last; at the last page nothing changes.
    if (currentPage < a->m_last)
    {
      a->m_current = ++currentPage;
      evh(a);
      // RDW_UPDATENOW repaints before returning, so the new page shows at once.
      RedrawWindow(a->m_hwndCenter,null,null,RedrawFlags.RDW_INTERNALPAINT|RedrawFlags.RDW_INVALIDATE|RedrawFlags.RDW_UPDATENOW);
    }
    return 0;
  }
  public static int evk(CTLPrintPreviewDlg*a,ushort __param0,ushort __param1, HWND__* __param2)
  {
    int currentPage = a->m_current;
    // Page 0 is the lower bound, so going back from the first page does nothing.
    if (currentPage > 0)
    {
      a->m_current = --currentPage;
      evh(a);
      RedrawWindow(a->m_hwndCenter,null,null,RedrawFlags.RDW_INTERNALPAINT|RedrawFlags.RDW_INVALIDATE|RedrawFlags.RDW_UPDATENOW);
    }
    return 0;
  }
  public static uint evo(CTLPrintPreviewDlg*a)
  {
    // Reads from the parent window, not from the dialog's own window.
    return (uint)GetWindowLongW(a->m_hwndParent,-16);
  }
  public static uint evp(CTLPrintPreviewDlg*a)
  {
    return (uint)GetWindowLongW(a->m_hwndParent,-20);
  }
  /// <summary>
  /// Frees any driver and clears the DC fields, leaving the printer without output; evz calls it
  /// first so an earlier driver is not kept.
  /// </summary>
  public static void evv(CPrinter*a)
  {
    void* pv=null;

    if ((pv=a->m_pVBDrv) != null)
    {
      delete(pv);
    }
    a->m_pVBDrv=null;
    a->m_bUseAsHDC = 0;
    a->m_hPrintDC = null;
  }
  public static int evw(CPrinter*a,HWND__* hTListWnd,HWND__* hAbortWnd)
  {
    return 0;
  }
  public static void evz(CPrinter*a,CVariant*varOutputDC,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)
  ] bool bUseAsHDC)
  {
    evv(a);

    // Check the var type.
    ushort vt = varOutputDC->vt;
    if (vt==(ushort)System.Runtime.InteropServices.VarEnum.VT_DISPATCH)
    {
      void* pv=@new(12);

      CVBPrinterDispDriver* pDrv=pv != null ? ewk((CVBPrinterDispDriver*)pv,varOutputDC->pdispVal,0):null;

      // The driver is stored before ewl is checked, so evv still frees it when no DC is obtained.
      a->m_pVBDrv = pDrv;

      // The DC and the use-as-HDC flag are set only when ewl returns nonzero; otherwise m_hPrintDC
      // stays null after the reset.
      if (pDrv!=null && ewl(pDrv)!=0)
      {
        a->m_bUseAsHDC = bUseAsHDC ? 1 : 0;
        a->m_hPrintDC = ewm(pDrv);
      }
    }
    else
    {
      // Assume it's an HDC.
      a->m_hPrintDC = hkl(varOutputDC,0);
    }
  }
  public static void ewb(CPrinter*a)
  {
    HDC__* hDC=a->m_hPrintDC;

    if (hDC!=null)
    {
      EndDoc(hDC);
    }
  }
  /// <summary>
  /// Returns 1 only when a DC is set and GetObjectType reports one of the four listed type codes;
  /// anything else gives 0.
  /// </summary>
  public static int ewc(CPrinter*a)
  {
    int ret=0;

    HDC__*hPrintDC=a->m_hPrintDC;
    if (hPrintDC!=null)
    {
      uint dt=GetObjectType(hPrintDC);
      switch(dt)
      {
        case 3:
        case 10:
        case 4:
        case 12:
        {
          ret=1;
          break;
        }
        default:
        {
          ret=0;
          break;
        }
      }
    }
    return ret;
  }
  public static void ewd(CPrinter*a,float fltFactor)
  {
    // The factor is stored as a percentage divided by 100, so 150 gives 1.5.
    a->m_lModifiableThusAssignableClass0 = fltFactor*0.01f;
  }
  public static void ewg(CPrinter*a)
  {
    // When the DC is used as given, page bracketing is skipped here and in ewh, so the two must
    // agree on m_bUseAsHDC.
    if (a->m_bUseAsHDC==0)
    {
      StartPage(a->m_hPrintDC);
      GetLastError();
    }
  }
  public static void ewh(CPrinter*a)
  {
    if (a->m_bUseAsHDC==0)
    {
      EndPage(a->m_hPrintDC);
    }
  }
  public static void ewj(CPrinter*a)
  {
    // Restores saved DC state through ewp and then removes any clipping region from the DC.
    ewp(&a->m_saveNamed);
    HDC__* hDC=a->m_hPrintDC;
    if (hDC!=null)
    {
      SelectClipRgn(hDC,null);
    }
  }
  [System.Runtime.CompilerServices.SpecialName]
  public static CVBPrinterDispDriver* ewk(CVBPrinterDispDriver*a,IDispatch* pVBPrinterDisp,int bAutoRelease)
  {
    return a;
  }
  public static int ewl(CVBPrinterDispDriver*a)
  {
    return 0;
  }
  public static HDC__* ewm(CVBPrinterDispDriver*a)
  {
    return null;
  }
  [System.Runtime.CompilerServices.SpecialName]
  public static CSavedDC* ewn(CSavedDC*a)
  {
    // Starts in the unsaved state so the first ewo call records the DC.
    a->xMap=0;

    a->hDC=null;
    a->bSaved=0;

    a->hOldFont=null;
    a->hOldBrush=null;
    a->hOldPen=null;
    a->dcBkColor=0;
    a->dcTextColor=0;

    return a;
  }
  public static void ewo(CSavedDC*a,HDC__* hDC)
  {
    // A second save is ignored while bSaved is set; otherwise the stock objects selected here
    // would replace the recorded originals.
    if (hDC!=null && a->bSaved == 0)
    {
      a->hDC=hDC;
      a->bSaved = 1;
      // Each SelectObject returns the object it replaces, which is kept so ewp can select it
      // again.
      a->hOldFont=(HFONT__*)SelectObject(a->hDC,GetStockObject(SO.SYSTEM_FONT));
      a->hOldBrush=(HBRUSH__*)SelectObject(a->hDC,GetStockObject(SO.WHITE_BRUSH));
      a->hOldPen=(HPEN__*)SelectObject(a->hDC,GetStockObject(SO.BLACK_PEN));
      a->dcBkColor=(int)GetBkColor(a->hDC);
      a->dcTextColor=(int)GetTextColor(a->hDC);
      a->dcBkMode=GetBkMode(a->hDC);
      a->xMap=GetMapMode(a->hDC);
      GetWindowOrgEx(a->hDC,&a->window_org);
      GetWindowExtEx(a->hDC,&a->window_ext);
      GetViewportOrgEx(a->hDC,&a->viewport_org);
      GetViewportExtEx(a->hDC,&a->viewport_ext);
    }
  }
  public static void ewp(CSavedDC*a)
  {
    // Does nothing unless ewo saved state; clearing bSaved lets a later ewo save again.
    if (a->bSaved != 0)
    {
      a->bSaved = 0;
      SelectObject(a->hDC,a->hOldFont);
      a->hOldFont = null;
      SelectObject(a->hDC,a->hOldBrush);
      SelectObject(a->hDC,a->hOldPen);
      SetBkColor(a->hDC,(uint)a->dcBkColor);
      SetTextColor(a->hDC,(uint)a->dcTextColor);
      SetBkMode(a->hDC,a->dcBkMode);
      SetMapMode(a->hDC,a->xMap);
      SetWindowOrgEx(a->hDC,a->window_org.x,a->window_org.y,null);
      SetWindowExtEx(a->hDC,a->window_ext.cx,a->window_ext.cy,null);
      SetViewportOrgEx(a->hDC,a->viewport_org.x,a->viewport_org.y,null);
      SetViewportExtEx(a->hDC,a->viewport_ext.cx,a->viewport_ext.cy,null);
    }
  }
  public static int ewt(CRichEditOleCallback*a, IOleInPlaceFrame** ppFrame, IOleInPlaceUIWindow** ppDoc, tagOIFI* pFrameInfo)
  {
    // Returns a failure HRESULT, while the callbacks returning 0 report success.
    return unchecked((int)0x80004001);
  }
  public static int ewu(CRichEditOleCallback*a, int fShow)
  {
    return unchecked((int)0);
  }
  public static int ewv(CRichEditOleCallback*a, _GUID* pclsid, IStorage* pStg, int cp)
  {
    return unchecked((int)0);
  }
  public static int eww(CRichEditOleCallback*a, IOleObject* pOleObj)
  {
    return unchecked((int)0);
  }
  public static int ewx(CRichEditOleCallback*a, IDataObject* pDataObj, ushort* pcfFormat,uint reco, int fReally, void* hMetaPict)
  {
    return unchecked((int)0);
  }
  public static int ewy(CRichEditOleCallback*a, int fEnterMode)
  {
    return unchecked((int)0x80004001);
  }
  public static int ewz(CRichEditOleCallback*a, _charrange* pchrg, uint reco, IDataObject** ppDataObject)
  {
    *ppDataObject = null;
    // The out pointer is cleared before the failure is returned, so the caller gets no data
    // object.
    return unchecked((int)0x80004001);
  }
  public static int exa(CRichEditOleCallback*a, int fDrag, uint grfKeyState, uint* pdwEffect)
  {
    return unchecked((int)0x80004001);
  }
  public static int exb(CRichEditOleCallback*a, ushort seltype, IOleObject* pOleObj, _charrange* pchrg, HMENU__** phMenu)
  {
    *phMenu = null;
    // The menu out pointer is nulled before the failure result.
    return unchecked((int)0x80004001);
  }
  /// <summary>
  /// Places rect in rectArea by alignment: 1 left/top, 2 centre, 3 right/bottom; rect arrives with
  /// its extent in right and bottom. Area 10..110 and rect 0..40 centred give 40..80; rect 0..150
  /// is clamped to 10..110.
  /// </summary>
  public static void exc(CRect*rectArea,CRect*rect,int alignHor,int alignVer)
  {
    if (alignHor==2)
    {
      int left=rectArea->left;
      int dx=rect->right;
      int dd=(rectArea->right-left-dx+rect->left)/2;
      int d=Math.Max(dd,0);
      int newleft=d+left;
      rect->left=newleft;

      int newright=dx+newleft;
      int areaRight=rectArea->right;
      rect->right=Math.Min(areaRight,newright);
    }
    else if (alignHor==3)
    {
      int newleft=rect->left+(rectArea->right-rect->right);
      int result=Math.Max(rectArea->left,newleft);
      rect->left=result;
      rect->right=rectArea->right;
    }
    else if (alignHor==1)
    {
      rect->left=rectArea->left;
      int newright=rect->right+rectArea->left;
      int areaRight=rectArea->right;
      rect->right=Math.Min(areaRight,newright);
    }
    // The vertical axis repeats the horizontal rules using top and bottom; other codes leave that
    // axis unchanged.
    if (alignVer==2)
    {
      int top=rectArea->top;
      int dy=rect->bottom;
      int dd=(rect->top-top-dy+rectArea->bottom)/2;
      int d=Math.Max(dd,0);
      int newtop=d+top;
      rect->top=newtop;

      int newbottom=dy+newtop;

      int areaBottom=rectArea->bottom;
      rect->bottom=Math.Min(areaBottom,newbottom);
    }
    else if (alignVer==3)
    {
      int y=rectArea->bottom+rect->top-rect->bottom;
      int newtop=Math.Max(rectArea->top,y);
      rect->top=newtop;
      rect->bottom=rectArea->bottom;
    }
    else if (alignVer==1)
    {
      rect->top=rectArea->top;
      int newbottom=rect->bottom+rectArea->top;

      int areaBottom=rectArea->bottom;
      rect->bottom=Math.Min(areaBottom,newbottom);
    }
  }
  /// <summary>
  /// Same placement as exc without clamping, so the result may overflow the area. right and bottom
  /// are always turned from extents into coordinates, even when the alignment code is not handled.
  /// </summary>
  public static void exd(CRect*rectArea,CRect*rect,int alignHor,int alignVer)
  {
    switch(alignHor)
    {
      case 2:
      {
        int left=rectArea->left;
        // Area 10..110 and rect 0..40 give left 40, and the following line makes right 80.
        rect->left=(rectArea->right-rect->right-left+rect->left)/2+left;
        break;
      }
      case 3:
      {
        rect->left +=rectArea->right-rect->right;
        break;
      }
      case 1:
      {
        rect->left =rectArea->left;
        break;
      }
    }
    rect->right +=rect->left;
    switch(alignVer)
    {
      case 2:
      {
        int top=rectArea->top;
        rect->top=(rectArea->bottom-rect->bottom-top+rect->top)/2+top;
        break;
      }
      case 3:
      {
        rect->top +=rectArea->bottom-rect->bottom;
        break;
      }
      case 1:
      {
        rect->top =rectArea->top;
        break;
      }
    }
    rect->bottom +=rect->top;
  }
  /// <summary>
  /// Grows a segment by lExtend on the side given by the alignment, then fits it inside the limits
  /// by clamping or shifting.
  /// </summary>
  public static void exe(int lLimit1,int lLimit2,int* rlSegment1,int* rlSegment2,int ahHAlign,int lExtend)
  {
    switch(ahHAlign)
    {
      // Centring gives the odd unit to the start: lExtend 5 moves segment 1 by -3 and segment 2 by
      // +2.
      case 2:
      {
        *rlSegment1 +=lExtend/(-2)-lExtend%2;
        *rlSegment2 += lExtend / 2;
        break;
      }
      case 3:
      {
        *rlSegment1 -=lExtend;
        break;
      }
      case 1:
      {
        *rlSegment2 +=lExtend;
        break;
      }
    }

    // A segment at least as long as the limits is set to the limits exactly.
    if (*rlSegment2-*rlSegment1>=lLimit2-lLimit1)
    {
      *rlSegment1=lLimit1;
      *rlSegment2=lLimit2;
    }
    else
    {
      int left;
      // A shorter segment that sticks out is shifted without resizing: limits 0..100 and segment
      // -1..14 become 0..15.
      if (*rlSegment1<lLimit1 || *rlSegment2>lLimit2)
      {
        left=lLimit1-*rlSegment1;
        if (left > 0)
        {
          *rlSegment1 += left;
          *rlSegment2 += left;
        }
        else
        {
          // Reached when the start is inside, so the shift is by the overhang past lLimit2.
          left=*rlSegment2-lLimit2;
          *rlSegment1 -=left;
          *rlSegment2 -= left;
        }
      }
    }
  }
  /// <summary>
  /// With lTop 0, lBottom 100 and height 30, the result is 35..65.
  /// </summary>
  public static void DisposeToVMiddle(CRect* rc, int lHeight,int lTop,int lBottom)
  {
    if (lHeight > lBottom - lTop)
    {
      // Height exceeds limits. Use full height.
      rc->top=lTop;
      rc->bottom=lBottom;
    }
    else
    {
      // Center vertically in thevertical gap and don't exceed limits.
      int newTop=lTop+(lBottom-lHeight-lTop)/2;
      rc->top=newTop;
      rc->bottom=newTop+lHeight;
    }
  }
  public static int exf(CRTFWindow*a)
  {
    return SendMessageW(a->m_hWnd,186,0,0);
  }
  public static void exg(CRTFWindow*a,CRect*rc)
  {
    SendMessageW(a->m_hWnd,1089,0,0);
    GetWindowRect(a->m_hWnd,(tagRECT*)rc);
  }
  public static void exj(CRtfBoxProvider*a, CRtfFormatHlp* rfh, int bMultiline)
  {
    // Applies the format to the box chosen by bMultiline.
    exm(exk(a,bMultiline)->XRtfBox,rfh);

    if (bMultiline==0)
    {
      // For a single-line request, the listed paragraph and character fields are also copied into
      // the multiline box's format and applied there.
      CRtfFormatHlp* pf=ckh(exk(a,1)->XRtfBox);

      pf->xPF.dwMask=rfh->xPF.dwMask;
      pf->xPF.wAlignment=rfh->xPF.wAlignment;
      pf->xCF.dwMask=rfh->xCF.dwMask;
      pf->xCF.crTextColor=rfh->xCF.crTextColor;
      pf->xCF.dwMask=rfh->xCF.dwMask;
      pf->xCF.dwEffects=rfh->xCF.dwEffects;
      pf->xCF.yHeight=rfh->xCF.yHeight;
      // Copies at most 32 characters of the face name.
      wcsncpy(pf->xCF.szFaceName,rfh->xCF.szFaceName,32);

      exm(exk(a,1)->XRtfBox,pf);
    }
  }
  public static ah* exk(CRtfBoxProvider* a, int bMultiline)
  {
    CRtfBoxProvider* pProvider;

    if (bMultiline != 0)
    {
      pProvider=(CRtfBoxProvider*)&a->multiline;
    }
    else
    {
      pProvider=(CRtfBoxProvider*)&a->singleline;
    }
    // exl is called on the chosen box before it is returned, unless that box is marked released.
    exl(pProvider->TRtfBox,bMultiline);

    return (ah*)pProvider;
  }
  public static int exl(CRtfBox* a, int bMultiLine)
  {
    if (a->bReleased != 0)
    {
      return 1;
    }
    else
    {
      return exq(a,bMultiLine);
    }
  }
  public static void exs(CAnsiString*a)
  {
    flb(a);
  }
  public static void ext(CRTFWindow*a)
  {
    HWND__* hWnd = a->m_hWnd;

    // eya runs only while the window still exists; the handle is cleared in every case so a later
    // call does nothing.
    if (hWnd!=null && IsWindow(hWnd)!=0)
    {
      eya(a);
      DestroyWindow(a->m_hWnd);
    }
    a->m_hWnd = null;
  }
  [System.Runtime.CompilerServices.SpecialName]
  public static CRtfFormatHlp* exy(CRtfFormatHlp*a,CRtfFormatHlp*rfh)
  {
    // Copies 248 bytes in two blocks, 92 then 156.
    memcpy(a,rfh,92);
    memcpy((void*)((nint)a+92),(void*)((nint)rfh+92),156);

    return a;
  }
  public static uint eyg(uint dwCookie,byte* pbBuff,int cb,int* pcb)
  {
    // Each buffer is passed to flc, and all cb bytes are reported as handled.
    flc(dwCookie,(sbyte*)pbBuff,cb);
    *pcb = cb;
    return 0;
  }
  [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)
  ]
  public static bool eyj(CRangeKey2*a,int lFromTo)
  {
    // Both bounds are inclusive.
    return a->lFrom <= lFromTo && lFromTo <= a->lTo;
  }
  public static void eyk(CRangeKey2*a,int lLimit)
  {
    // A limit below lFrom lowers the start; any other value becomes the new end.
    if (lLimit < a->lFrom)
    {
      a->lFrom = lLimit;
    }
    else
    {
      a->lTo = lLimit;
    }
  }
  /// <summary>
  /// Appends an index, extending the last run when the index directly follows it: with 3..5 stored,
  /// 6 gives 3..6 while 8 adds a new run 8..8.
  /// </summary>
  public static void eyl(CRangeArray2Cnt*a,int lRangeIndex)
  {
    CRangeKey2* pLast = (CRangeKey2*)dsz((CIndxCollection*)a);
    if (0 == (nint)pLast)
    {
      void* pv = @new(0x10);
      CRangeKey2* pNew = pv != null ? eyi((CRangeKey2*)pv, lRangeIndex) : null;
      dsw((CIndxCollection*)a,-1,(CIndxElement*)pNew);
    }
    else if (eyj(pLast,lRangeIndex-1))
    {
      eyk(pLast,lRangeIndex);
    }
    else
    {
      void* pv=@new(0x10);
      CRangeKey2* pNew = pv!=null ? eyi((CRangeKey2*)pv,lRangeIndex):null;
      dsw((CIndxCollection*)a,-1,(CIndxElement*)pNew);
    }
    int m_iNumOpenRanges1 = a->m_iNumOpenRanges;
    // A negative count means it is not known yet, so it stays negative until eyn rebuilds it.
    if (-1<m_iNumOpenRanges1)
    {
      a->m_iNumOpenRanges=m_iNumOpenRanges1+1;
    }
  }
  /// <summary>
  /// Maps a position among all stored indexes to the index itself, or -1 when out of range. With
  /// runs 3..5 and 9..10, position 1 gives 4 and position 4 gives 10.
  /// </summary>
  public static int eym(CRangeArray2Cnt* a, int lNumIndex)
  {
    if (lNumIndex >= 0)
    {
      int m_iNumOpenRanges = a->m_iNumOpenRanges;
      if (0>m_iNumOpenRanges || m_iNumOpenRanges > lNumIndex)
      {
        // Positions in the upper half of a known count are found by walking back from the element
        // dsz returns, subtracting each run's length from the count.
        if (0 < m_iNumOpenRanges && m_iNumOpenRanges / 2 < lNumIndex)
        {
          int aiStartIndex=m_iNumOpenRanges;

          for (CRangeKey2* p=(CRangeKey2*)dsz((CIndxCollection*)a);0 != (nint)p;p=(CRangeKey2*)eyh((CIndxElement*)p))
          {
            // For run 9..10 and count 5, 9 - 10 + 5 - 1 gives start position 3.
            aiStartIndex=p->lFrom-p->lTo+aiStartIndex-1;
            if (aiStartIndex<=lNumIndex)
            {
              return p->lFrom-aiStartIndex+lNumIndex;
            }
          }
        }
        else
        {
          // Otherwise runs are walked from the first, subtracting lengths until the position falls
          // inside one.
          for (CRangeKey2* p=(CRangeKey2*)dsx((CIndxCollection*)a);!(0 == (nint)p);p=(CRangeKey2*)dlp((CIndxElement*)p))
          {
            int ai=p->lTo-p->lFrom+1;

            if (ai > lNumIndex)
            {
              return p->lFrom+lNumIndex;
            }
            lNumIndex=lNumIndex-ai;
          }
        }
      }
    }
    return -1;
  }
  public static int eyn(CRangeArray2Cnt* a)
  {
    int m_iNumOpenRanges = a->m_iNumOpenRanges;

    // The count is rebuilt from the run lengths only when it is negative; otherwise the cached
    // value is returned.
    if (m_iNumOpenRanges < 0)
    {
      a->m_iNumOpenRanges=0;

      for (CRangeKey2* p=(CRangeKey2*)dsx((CIndxCollection*)a);!(0 == (nint)p);p=(CRangeKey2*)dlp((CIndxElement*)p))
      {
        a->m_iNumOpenRanges = a->m_iNumOpenRanges+(p->lTo-p->lFrom+1);
      }

    }
    return a->m_iNumOpenRanges;
  }
  public static void eyp(CRangeArrayNx2*a,int lRow,int lCol)
  {
    int lGaps=a->m_iCount;

    // Adds subarrays until there are lCol + 1; with 2 present and lCol 4, three are added.
    if (lGaps <= lCol)
    {
      for (uint i=(uint)(lCol-lGaps+1);i>0;i--)
      {
        void* pv=@new(0x18);
        CRangeSubarray2* pNew=pv != null ? eyo((CRangeSubarray2*)pv) : null;

        dsv((CIndxCollection*)a,(CIndxElement*)pNew);
      }
    }
    // The row is recorded in the range array of column lCol.
    eyl((CRangeArray2Cnt*)&dsy((CIndxCollection*)a,lCol)->TIndxCollection,lRow);
  }
}
