/*
 * Hosts a native drawing engine inside a Windows Forms control. The control holds a pointer to a
 * native object and passes it window messages, keyboard input, size and focus changes, and handle
 * creation and destruction. Almost every public property and method wraps one native field or one
 * Module routine and returns a fixed fallback, usually zero or null, when the pointer is null.
 * Float coordinate properties are converted with ToFloat/Coord2HiMetric pairs, which have separate
 * Y variants; logical integer coordinates pass through unchanged. Several picture properties cache
 * the assigned value in a managed field at design time and otherwise hand it to LoadPicture.
 * Native callbacks arrive through the IEventSink methods, which wrap their arguments, raise .NET
 * events and copy back any state the handlers changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace WELRONEX.MetaDraw
{
	[ LicenseProvider(typeof(MetaDrawLicenseProvider)) ]
	public partial class MetaDraw : Control, IEventSink, ISupportInitialize
	{
    /// <summary>
    /// Standard Win32 key-down and key-up message codes; PreProcessMessage compares the incoming
    /// message against these two only and lets every other message code take the normal path.
    /// </summary>
    const uint WM_KEYDOWN = 0x0100;
    const uint WM_KEYUP = 0x0101;
    /// <summary>
    /// Standard Win32 virtual-key codes for the four arrow keys. PreProcessMessage sends key
    /// messages carrying one of these straight to the window, so the arrows reach WndProc and the
    /// native object rather than being left to the base class's dialog-key preprocessing.
    /// </summary>
    const uint VK_LEFT = 0x25;
    const uint VK_UP = 0x26;
    const uint VK_RIGHT = 0x27;
    const uint VK_DOWN = 0x28;
    /// <summary>
    /// Indexes passed to GetWindowLongW and SetWindowLongW to select the style word and the
    /// extended style word; only the BorderStyle setter uses them.
    /// </summary>
    const int GWL_STYLE = -16;
    const int GWL_EXSTYLE = -20;
    /// <summary>
    /// WS_BORDER gives the thin single-line frame and WS_EX_CLIENTEDGE gives the sunken 3D edge;
    /// the BorderStyle setter turns on at most one of them and clears the other.
    /// </summary>
    const uint WS_BORDER = 0x00800000;
    const uint WS_EX_CLIENTEDGE = 0x00000200;

    /// <summary>
    /// Design-time copy of the main picture; the Picture getter returns it before it looks at the
    /// native object, so while it is set it hides whatever picture the native side holds.
    /// </summary>
    MDPicture m_pPicMain = null;
    /// <summary>
    /// Design-time copy of the temporary picture, returned by the PictureImage getter ahead of the
    /// native pictures container and checked by ShouldSerializePictureImage.
    /// </summary>
    MDPicture m_pPicImage = null;
    /// <summary>
    /// Design-time copies of the background, fill pattern and cursor pictures; their properties
    /// declare only setters, and those setters are what write these fields.
    /// </summary>
    MDPicture m_pPicBack = null;
    MDPicture m_pPicPattern = null;
    MDPicture m_pPicCursor = null;
    /// <summary>
    /// The border style is kept on the managed side so it survives handle recreation:
    /// OnHandleCreated assigns it back to BorderStyle, which rewrites the style bits on the new
    /// window.
    /// </summary>
    private BorderStyle m_mBorderStyle;
    /// <summary>
    /// Pointer to the native drawing object behind the whole control. Every member tests it for
    /// null first and then either does nothing or returns a fallback, so the control stays inert
    /// while it is null. Most calls cast it to TMetaDraw*, while a few Module routines such as
    /// DispatchMessage, ToFloat, Coord2HiMetric and DoAbout take it uncast.
    /// </summary>
    private unsafe CMDrawWrapper* m_pMDraw;

    /// <summary>
    /// Gives the native object first refusal of every window message. Three native routines are
    /// tried in a fixed order; the first one that reports the message handled ends processing. Only
    /// messages that none of them claim, or all messages while the pointer is null, reach
    /// base.WndProc, so Windows Forms never sees a message the native side has consumed.
    /// </summary>
    unsafe protected override void WndProc(ref System.Windows.Forms.Message msg)
    {
      if(m_pMDraw != null)
      {
        int Msg = msg.Msg;
        // WParam and LParam are narrowed to 32 bits here; the calls below narrow them further to
        // 16-bit pieces.
        uint wParam = (uint)msg.WParam.ToInt32();
        int lParam = msg.LParam.ToInt32();
        // Only the low 16 bits of lParam are passed: for example lParam 0x00120034 reaches
        // DispatchMessage as 0x0034. A true result is the only path that sets msg.Result, to 1,
        // before returning.
        if(Module.DispatchMessage(m_pMDraw, Msg, (ushort)lParam))
        {
          msg.Result = new IntPtr(1);
          return;
        }
        // wParam is split into its low and high 16-bit words: 0x00050003 is passed as 3 and 5. If
        // ProcessMessage declines, ProcessFlags gets the full 32-bit wParam. If either returns
        // true, base.WndProc is skipped and msg.Result stays as it arrived.
        if(Module.ProcessMessage(m_pMDraw, Msg, (ushort)wParam, (ushort)(wParam >> 16)) ||
          Module.ProcessFlags(m_pMDraw, Msg, wParam))
          return;
      }
      // Reached when there is no native object or when none of the three native routines claimed
      // the message.
      base.WndProc(ref msg);
    }
    /// <summary>
    /// Left empty so the base class never erases the background; painting of the whole client area
    /// is left to the native object.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }
    /// <summary>
    /// Runs after the base class has created the window. The native object is rebound to the new
    /// handle first, because the BorderStyle setter reads the window handle stored in the native
    /// object. Reassigning BorderStyle then writes the saved style bits onto the new window, and
    /// SetOwner links the native side back to this control last.
    /// </summary>
    protected override unsafe void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      if(m_pMDraw != null)
      {
        IntPtr hWnd = Handle;
        // The window handle is narrowed to 32 bits for the native call.
        Module.ReHookWindow(m_pMDraw, hWnd.ToInt32());
        // Assigning the saved value to the property reruns its setter, so style bits that were
        // lost with the old window are applied to the new one.
        BorderStyle = m_mBorderStyle;
        Module.SetOwner(m_pMDraw, this);
      }
    }
    /// <summary>
    /// Native cleanup runs before base.OnHandleDestroyed, while the window still exists: DoneImage
    /// is called on the native object and SetOwner(null) detaches it from this control.
    /// OnHandleCreated sets the owner again if the handle is later recreated.
    /// </summary>
    protected override unsafe void OnHandleDestroyed(EventArgs e)
    {
      if(m_pMDraw != null)
      {
        Module.DoneImage((TMetaDraw*)m_pMDraw);
        Module.SetOwner(m_pMDraw, null);
      }
      base.OnHandleDestroyed(e);
    }
    /// <summary>
    /// Resize and SizeChanged both call CheckResize, so a single size change can reach it twice.
    /// The base handler runs first, so the control's new size is already in place when the native
    /// side checks.
    /// </summary>
    protected override unsafe void OnResize(EventArgs e)
    {
      base.OnResize(e);
      if(m_pMDraw != null)
        Module.CheckResize((TMetaDraw*)m_pMDraw);
    }
    protected override unsafe void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      if(m_pMDraw != null)
        Module.CheckResize((TMetaDraw*)m_pMDraw);
    }
    /// <summary>
    /// The native focus check runs after the base class has raised GotFocus.
    /// </summary>
    protected override unsafe void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      if(m_pMDraw != null)
        Module.CheckFocus((TMetaDraw*)m_pMDraw);
    }
    /// <summary>
    /// Empty override: the base implementation, which raises CursorChanged, never runs, so changing
    /// Cursor raises no CursorChanged event from this control. The pointer shape can be set through
    /// MousePointer and MouseCursor.
    /// </summary>
    protected override void OnCursorChanged(EventArgs e)
    {
    }
    /// <summary>
    /// The native object sees each key before the KeyDown handlers do. The repeat count is always
    /// 1, and the modifier keys are passed as the raw Keys bits of e.Modifiers, for example Shift
    /// as 0x10000.
    /// </summary>
    protected override unsafe void OnKeyDown(KeyEventArgs e)
    {
      if(m_pMDraw != null)
        Module.KeyDownEvent((TMetaDraw*)m_pMDraw, (uint)e.KeyValue, 1, (uint)(int)e.Modifiers);
      base.OnKeyDown(e);
    }
    /// <summary>
    /// Mirrors OnKeyDown: native notification first with a repeat count of 1, then the base class
    /// raises KeyUp.
    /// </summary>
    protected override unsafe void OnKeyUp(KeyEventArgs e)
    {
      if(m_pMDraw != null)
        Module.KeyUpEvent((TMetaDraw*)m_pMDraw, (uint)e.KeyValue, 1, (uint)(int)e.Modifiers);
      base.OnKeyUp(e);
    }
    /// <summary>
    /// Unlike key down and key up, the modifier state here comes from GetMouseKeysState and not
    /// from the event arguments; the character is passed with a repeat count of 1.
    /// </summary>
    protected override unsafe void OnKeyPress(KeyPressEventArgs e)
    {
      if(m_pMDraw != null)
        Module.KeyCharEvent((TMetaDraw*)m_pMDraw, (char)e.KeyChar, 1, Module.GetMouseKeysState());
      base.OnKeyPress(e);
    }
    #region Hosting

    /// <summary>
    /// Nothing needs to happen at the start of batch initialization; the ISupportInitialize
    /// interface requires the method.
    /// </summary>
    public virtual void BeginInit()
    {
    }
    /// <summary>
    /// Called once the designer-generated code has finished assigning properties. ImageDone runs
    /// only when a native object exists and its m_bDisableAutoSize field is zero; any nonzero value
    /// skips it.
    /// </summary>
    public virtual unsafe void EndInit()
    {
      // Finish control initialization
      if((m_pMDraw != null && ((TMetaDraw*)m_pMDraw)->m_bDisableAutoSize == 0))
      {
        Module.ImageDone((TMetaDraw*)m_pMDraw);
      }
    }
    /// <summary>
    /// Catches arrow-key down and up messages before normal preprocessing. For any of the four
    /// arrows, the same message is sent straight to its target window with SendMessageW and true is
    /// returned, marking it handled so base preprocessing never sees it. All other keys and
    /// messages, and every message while the native pointer is null, go to base.PreProcessMessage.
    /// </summary>
    unsafe public override bool PreProcessMessage(ref Message msg)
    {
      if(null != m_pMDraw)
      {
        uint msgCode = (uint)msg.Msg;

        if (msgCode == WM_KEYDOWN || msgCode == WM_KEYUP)
        {
          // For key messages wParam carries the virtual-key code, compared below against the four
          // arrow codes.
          uint wKeyCode = (uint)msg.WParam.ToInt32();
          switch (wKeyCode)
          {
            case VK_UP :
            case VK_DOWN :
            case VK_LEFT :
            case VK_RIGHT :
            {
              // Translate key message
              IntPtr lParam = msg.LParam;
              int nlParam = lParam.ToInt32();
              IntPtr hWnd = msg.HWnd;
              int iWnd = hWnd.ToInt32();
              // The message code, key code and lParam are sent synchronously to the original
              // window, so WndProc and the native dispatch handle the arrow key directly.
              Module.SendMessageW(iWnd, msgCode, wKeyCode, nlParam);
              return true;
            }
          }
        }
      }

      // Non-arrow keys, non-key messages and the no-native case all fall through to normal
      // processing.
      return base.PreProcessMessage(ref msg);
    }
    #endregion

    #region Designer serialization
    #region Appearance
    /// <summary>
    /// The setter stores the value first, so it is kept even without a native object and can be
    /// reapplied later. It then edits the window's two style words: FixedSingle sets WS_BORDER and
    /// clears WS_EX_CLIENTEDGE, Fixed3D does the reverse, and any other value clears both.
    /// </summary>
    [ Category("Appearance"), DefaultValue(BorderStyle.Fixed3D),
      System.ComponentModel.Description("Determines control's window border style"),
      MDSerializable
    ] 
    public unsafe BorderStyle BorderStyle
    { 
      get
      {
        return m_mBorderStyle;
      } 
      set
      {
        m_mBorderStyle = value;
        if(null != m_pMDraw)
        {
          uint Mask, dwStyle;
          // The handle comes from the native object, not from Control.Handle, so this relies on
          // the native object having been rehooked to the current window, which OnHandleCreated
          // does before reapplying this property.
          HWND__* hWnd = (HWND__*)((TMetaDraw*)m_pMDraw)->m_hWnd;
          dwStyle = (uint)Module.GetWindowLongW(hWnd, GWL_STYLE);
          Mask = (uint)Module.GetWindowLongW(hWnd, GWL_EXSTYLE);
          switch (value)
          {
            case BorderStyle.FixedSingle:
              dwStyle |= WS_BORDER;
              // This literal is the bitwise complement of WS_EX_CLIENTEDGE (0xFFFFFFFF minus
              // 0x200), so the AND clears only the client-edge bit.
              Mask &= 4294966783u;
              break;
            case BorderStyle.Fixed3D:
              // This literal is the complement of WS_BORDER (0xFFFFFFFF minus 0x00800000), so the
              // AND clears only the border bit; the default case below uses both masks.
              dwStyle &= 4286578687u;
              Mask |= WS_EX_CLIENTEDGE;
              break;
            default:
              dwStyle &= 4286578687u;
              Mask &= 4294966783u;
              break;
          }
          Module.SetWindowLongW(hWnd, GWL_STYLE, (int)dwStyle);
          Module.SetWindowLongW(hWnd, GWL_EXSTYLE, (int)Mask);
          // Called after both style words are written, so the window is updated once with the
          // combined change.
          Module.SetWindowPos(hWnd, 0, 0, 0, 0, 0, 0x137u);
        }
      } 
    }
    /// <summary>
    /// Reports the native repaint-disable flag inverted, and only its lowest bit counts: 0 reads
    /// true, 1 reads false, and 2 reads true because ~2 &amp; 1 is 1. Writes go through
    /// SetAutoRedraw rather than to the field. Without a native object it reads false.
    /// </summary>
    [ Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Determines whether or not to repaint picture after any changes"),
      Browsable(false)
    ] 
    public unsafe bool Redraw
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ~((TMetaDraw*)m_pMDraw)->m_bDisableRepaint & 1;
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetAutoRedraw((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      } 
    }
    /// <summary>
    /// Stored as a raw int in the native object with no range check, so any value cast to
    /// RepaintType is kept as is; reads as 0 without a native object.
    /// </summary>
    [ Category("Appearance"), DefaultValue(RepaintType.Buffered),
      System.ComponentModel.Description("Determines the painting method for the picture"),
      MDSerializable
    ] 
    public unsafe RepaintType Repaint
    { 
      get
      {
        int nRepaint;
        if(null != m_pMDraw)
          nRepaint = ((TMetaDraw*)m_pMDraw)->m_iRepaint;
        else
          nRepaint = 0;
        return (RepaintType)nRepaint;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iRepaint = (int)value;
      } 
    }
    /// <summary>
    /// Read-only here: the value comes straight from m_iOpenDraw, or 0 when there is no native
    /// object.
    /// </summary>
    [ Category("Appearance"), DefaultValue(OpenDrawStyle.Full),
      System.ComponentModel.Description("Determines which part of the picture will be re-painted."),
      MDSerializable
    ] 
    public unsafe OpenDrawStyle OpenDraw
    { 
      get
      {
        int invol;
        if(null != m_pMDraw)
          invol = ((TMetaDraw*)m_pMDraw)->m_iOpenDraw;
        else
          invol = 0;
        return (OpenDrawStyle)invol;
      } 
    }
    /// <summary>
    /// Read-only here; any nonzero native flag reads as true.
    /// </summary>
    [ Category("Appearance"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether to show invisible objects")
    ] 
    public unsafe bool ShowInvisible
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bShowInvisible == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
    }
    
    /// <summary>
    /// The getter returns a fixed constant whatever the control's state. Assigning any value
    /// discards it and calls DoAbout, the same call ShowAboutBox makes.
    /// </summary>
    [ TypeConverter(typeof(AboutPropConverter)),
      Editor(typeof(AboutPropEditor), typeof(UITypeEditor)),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Returns version information about the MetaDraw control")
    ] 
    public unsafe int About
    { 
      get
      {
        return 0x27E4;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.DoAbout(m_pMDraw);
      } 
    }
    #endregion

    #region Scaling
    /// <summary>
    /// Reads and writes m_iScaleUnits directly rather than through a Module routine; reads as 0
    /// without a native object.
    /// </summary>
    [ DefaultValue(ScaleUnits.Twips), Browsable(false),
      System.ComponentModel.Description("Determines measurement units for control's properties")
    ] 
    public unsafe ScaleUnits ScaleUnits
    {
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((TMetaDraw*)m_pMDraw)->m_iScaleUnits;
        else
          iRet = 0;
        return (ScaleUnits)iRet;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iScaleUnits = (int)value;
      }
    } 

    /// <summary>
    /// Both client-size properties delegate to their flag-taking accessors with
    /// ClientFlags.Default.
    /// </summary>
    [ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Return the width of control's visible area")
    ]
    public float ClientWidth
    {
      get
      {
        return this.get_ClientWidth(ClientFlags.Default);
      }
    }
    [ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Return the height of control's visible area")
    ]
    public float ClientHeight
    {
      get
      {
        return this.get_ClientHeight(ClientFlags.Default);
      }
    }
    #endregion

    #region Behavior
    /// <summary>
    /// Read from m_iMouseHover but written through SetMousePointer, so whatever lands in that field
    /// is decided by the native routine.
    /// </summary>
    [ DefaultValue(MousePointer.Default), MDSerializable,
      System.ComponentModel.Description("Determines the type of mouse pointer, which will be used inside the control")
    ] 
    public unsafe MousePointer MousePointer
    {
      get
      {
        int cursor;
        if(null != m_pMDraw)
          cursor = ((TMetaDraw*)m_pMDraw)->m_iMouseHover;
        else
          cursor = 0;
        return (MousePointer)cursor;
      }
      set
      {
        if(null != m_pMDraw)
          Module.SetMousePointer((TMetaDraw*)m_pMDraw, (int)value);
      }
    }
    /// <summary>
    /// Same split as MousePointer: the getter reads m_iAutoScale directly, while the setter goes
    /// through SetAutoScaleMode.
    /// </summary>
    [ DefaultValue(AutoScaleMode.User), MDSerializable,
      System.ComponentModel.Description("Determines whether the picture image is automatically scaled to fit in the display window")
    ] 
    public unsafe AutoScaleMode AutoScale
    { 
      get
      {
        int nMode;
        if(null != m_pMDraw)
          nMode = ((TMetaDraw*)m_pMDraw)->m_iAutoScale;
        else
          nMode = 0;
        return (AutoScaleMode)nMode;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetAutoScaleMode((TMetaDraw*)m_pMDraw, (int)value);
      }
    } 
    /// <summary>
    /// Stored directly in the native field as 1 or 0; any nonzero value reads back as true.
    /// </summary>
    [ DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the picture image is automatically centered while zooming")
    ] 
    public unsafe bool ZoomCentering
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bZoomCentering == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bZoomCentering = (value ? 1 : 0);
      }
    } 
    /// <summary>
    /// Both directions go through native routines. It reads 0 without a native object, so a zero
    /// result does not show whether a native object exists.
    /// </summary>
    [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Determines the picture zoom factor")
    ] 
    public unsafe float ZoomFactor
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ZoomFactorGet((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ZoomFactorSet((TMetaDraw*)m_pMDraw, value);
      }
    } 
    /// <summary>
    /// Read from m_bHotSpot but written through SetHotSpot with 1 or 0; any nonzero field value
    /// reads as true.
    /// </summary>
    [ DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether MetaDraw handles hotspot objects")
    ] 
    public unsafe bool HotSpots
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bHotSpot == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetHotSpot((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      }
    } 
    /// <summary>
    /// The flags value is stored as a raw int in m_bAllowUserModify, so combined flag values pass
    /// through unchanged in both directions.
    /// </summary>
    [ DefaultValue(ModificationFlags.Default), MDSerializable,
      System.ComponentModel.Description("Determines the control modification flags")
    ] 
    public unsafe ModificationFlags Modifications
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((TMetaDraw*)m_pMDraw)->m_bAllowUserModify;
        else
          iRet = 0;
        return (ModificationFlags)iRet;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bAllowUserModify = (int)value;
      }
    } 
    #endregion

    #region Pictures
    /// <summary>
    /// Picture type used for export, kept as a raw int in the native object; reads as 0 without
    /// one.
    /// </summary>
    [ Category("Pictures"), DefaultValue(PictureType.MetaDraw), MDSerializable,
      System.ComponentModel.Description("Determines the type of picture to export")
    ] 
    public unsafe PictureType PictureType
    { 
      get
      {
        int iType;
        if(null != m_pMDraw)
          iType = ((TMetaDraw*)m_pMDraw)->m_iPictureType;
        else
          iType = 0;
        return (PictureType)iType;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iPictureType = (int)value;
      }
    } 

    /// <summary>
    /// Assigning false stores 0 and clears the native flag, and assigning true stores 1; any
    /// nonzero native value reads as true.
    /// </summary>
    [ Category("Pictures"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      System.ComponentModel.Description("Determines whether the main type was change"),
      Browsable(false)
    ] 
    public unsafe bool PictureChanged
    {
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bPictureChanged == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bPictureChanged = value ? 1 : 0;
      } 
    }
    /// <summary>
    /// Float offset round trip: the getter converts the native integer offset with ToFloat, and the
    /// setter converts the float with Coord2HiMetric and passes it to PictureSetVisibleArea with
    /// selector 0. PicYOfs, PicXSize and PicYSize use the same routine with selectors 1, 2 and 3,
    /// and the Y properties use the Y variants of both conversions.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(float), "0"), MDSerializable,
      System.ComponentModel.Description("Determines the X-offset of the main picture in the visible area")
    ] 
    public unsafe float PicXOfs
    {
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloat(m_pMDraw, Module.PictureXOfsGet((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetric(m_pMDraw, value);
          Module.PictureSetVisibleArea((TMetaDraw*)m_pMDraw, val, 0);
        }
      }
    } 
    /// <summary>
    /// Vertical counterpart of PicXOfs: ToFloatY and Coord2HiMetricY with selector 1.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(float), "0"), MDSerializable,
      System.ComponentModel.Description("Determines the Y-offset of the main picture in the visible area")
    ] 
    public unsafe float PicYOfs
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloatY(m_pMDraw, Module.PictureYOfsGet((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetricY(m_pMDraw, value);
          Module.PictureSetVisibleArea((TMetaDraw*)m_pMDraw, val, 1);
        }
      }
    }
    /// <summary>
    /// Selector 2 of PictureSetVisibleArea; the getter reads the value through PictureOrigWidth and
    /// converts it with ToFloat.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(float), "5760"), MDSerializable,
      System.ComponentModel.Description("Determines he visible width of the picture")
    ] 
    public unsafe float PicXSize
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloat(m_pMDraw, Module.PictureOrigWidth((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetric(m_pMDraw, value);
          Module.PictureSetVisibleArea((TMetaDraw*)m_pMDraw, val, 2);
        }
      }
    } 
    /// <summary>
    /// Selector 3 of PictureSetVisibleArea; the getter reads through PictureOrigHeight and converts
    /// with ToFloatY.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(float), "5760"), MDSerializable,
      System.ComponentModel.Description("Determines the visible height of the picture")
    ] 
    public unsafe float PicYSize
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloatY(m_pMDraw, Module.PictureOrigHeight((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetricY(m_pMDraw, value);
          Module.PictureSetVisibleArea((TMetaDraw*)m_pMDraw, val, 3);
        }
      }
    } 
    /// <summary>
    /// Logical coordinates are plain ints with no unit conversion. The four setters PicLeft,
    /// PicTop, PicWidth and PicHeight all call PictureLeftSet and differ only in the selector, 0 to
    /// 3, while each getter has its own native routine. All four read as 0 without a native object.
    /// </summary>
    [ Category("Pictures"), DefaultValue(0),
      System.ComponentModel.Description("Determines left picture offset in a logical coordinate system")
    ]
    public unsafe int PicLeft
    {
      get
      {
        int val;
        if(null != m_pMDraw)
          val = Module.PictureLeftGet((TMetaDraw*)m_pMDraw);
        else
          val = 0;
        return val;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureLeftSet((TMetaDraw*)m_pMDraw, value, 0);
      } 
    }
    /// <summary>
    /// Selector 1 of PictureLeftSet; read back through PictureTopGet.
    /// </summary>
    [ Category("Pictures"), DefaultValue(0),
      System.ComponentModel.Description("Determines top picture offset in a logical coordinate system")
    ] 
    public unsafe int PicTop
    { 
      get
      {
        int val;
        if(null != m_pMDraw)
          val = Module.PictureTopGet((TMetaDraw*)m_pMDraw);
        else
          val = 0;
        return val;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureLeftSet((TMetaDraw*)m_pMDraw, value, 1);
      } 
    }
    /// <summary>
    /// Selector 2 of PictureLeftSet; read back through PictureWidthGet.
    /// </summary>
    [ Category("Pictures"), DefaultValue(1000),
      System.ComponentModel.Description("Determines the picture XSize in a logical coordinate system")
    ] 
    public unsafe int PicWidth
    {
      get
      {
        int val;
        if(null != m_pMDraw)
          val = Module.PictureWidthGet((TMetaDraw*)m_pMDraw);
        else
          val = 0;
        return val;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureLeftSet((TMetaDraw*)m_pMDraw, value, 2);
      } 
    } 
    /// <summary>
    /// Selector 3 of PictureLeftSet; read back through PictureHeightGet.
    /// </summary>
    [ Category("Pictures"), DefaultValue(1000),
      System.ComponentModel.Description("Determines the picture YSize in a logical coordinate system")
    ] 
    public unsafe int PicHeight
    {
      get
      {
        int val;
        if(null != m_pMDraw)
          val = Module.PictureHeightGet((TMetaDraw*)m_pMDraw);
        else
          val = 0;
        return val;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureLeftSet((TMetaDraw*)m_pMDraw, value, 3);
      } 
    }
    /// <summary>
    /// Physical size in the control's float units. The getter casts the native value to int before
    /// ToFloat, and the setter converts with Coord2HiMetric and passes selector 0 to
    /// PictureSetOrigAreaSize. OrigHeight uses the Y conversions and selector 1.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(float), "5760"),
      System.ComponentModel.Description("Determines the physical width of the picture")
    ] 
    public unsafe float OrigWidth
    {
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloat(m_pMDraw, (int)Module.PictureWidthGetOrig((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetric(m_pMDraw, value);
          Module.PictureSetOrigAreaSize((TMetaDraw*)m_pMDraw, val, 0);
        }
      }
    } 
    [ Category("Pictures"), DefaultValue(typeof(float), "5760"),
      System.ComponentModel.Description("Determines the physical height of the picture")
    ] 
    public unsafe float OrigHeight
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ToFloatY(m_pMDraw, (int)Module.PictureHeightGetOrig((TMetaDraw*)m_pMDraw));
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetricY(m_pMDraw, value);
          Module.PictureSetOrigAreaSize((TMetaDraw*)m_pMDraw, val, 1);
        }
      }
    } 
    /// <summary>
    /// Read-only here; the native option bits are returned as a raw int cast to PictureFlags, or 0
    /// without a native object.
    /// </summary>
    [ Category("Pictures"), DefaultValue(PictureFlags.InvertDXF), MDSerializable,
      System.ComponentModel.Description("Specifies some additional flags for picture manipulating")
    ] 
    public unsafe PictureFlags PictureOptions
    { 
      get
      {
        int val;
        if(null != m_pMDraw)
          val = ((TMetaDraw*)m_pMDraw)->m_iPictureOption;
        else
          val = 0;
        return (PictureFlags)val;
      }
    }
    #endregion

    #region Background
    /// <summary>
    /// Write-only: AMrgb2Dw packs the Color into an int before it reaches the native object. Only a
    /// setter is declared, so the value cannot be read back through this property.
    /// </summary>
    [ Category("Background"), DefaultValue(typeof(Color), "Window"), MDSerializable,
      System.ComponentModel.Description("Determines the main picture background color")
    ] 
    public unsafe Color PicBackColor
    {
      set
      {
        if(null != m_pMDraw)
        {
          Color color = value;
          int val = Module.AMrgb2Dw(color);
          Module.PictureSetBackColor((TMetaDraw*)m_pMDraw, val);
        }
      }
    }
    /// <summary>
    /// Write-only like PicBackColor, with the packed color going to PictureSetBorderColor.
    /// </summary>
    [ Category("Background"), DefaultValue(typeof(Color), "ActiveBorder"), MDSerializable,
      System.ComponentModel.Description("Determines the color of the border around the main picture")
    ] 
    public unsafe Color PicBorderColor
    { 
      set
      {
        if(null != m_pMDraw)
        {
          Color color = value;
          int val = Module.AMrgb2Dw(color);
          Module.PictureSetBorderColor((TMetaDraw*)m_pMDraw, val);
        }
      } 
    } 
    /// <summary>
    /// Both directions go through native routines and the enum crosses as a raw int; reads as None
    /// (0) without a native object.
    /// </summary>
    [ Category("Background"), DefaultValue(GradientStyle.None), MDSerializable,
      System.ComponentModel.Description("Determines the background gradient style")
    ] 
    public unsafe GradientStyle GradientStyle
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.PictureGetG((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (GradientStyle)ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureSetG((TMetaDraw*)m_pMDraw, (int)value);
      } 
    }
    /// <summary>
    /// Alignment crosses as a raw int through PictureBKFlagsGet and PictureBKFlagsSet, so combined
    /// values are kept.
    /// </summary>
    [ Category("Background"), DefaultValue(BackPictureAlignments.LeftTop), MDSerializable,
      System.ComponentModel.Description("Determines the background image alignment")
    ] 
    public unsafe BackPictureAlignments BackPictureAlignment
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.PictureBKFlagsGet((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (BackPictureAlignments)ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.PictureBKFlagsSet((TMetaDraw*)m_pMDraw, (int)value);
      } 
    }
    #endregion

    #region Editing
    /// <summary>
    /// Reads the native field directly but writes through SetActiveMode. Without a native object it
    /// reports EditMode.View explicitly instead of casting zero.
    /// </summary>
    [ Category("Editing"), DefaultValue(EditMode.View), MDSerializable,
      System.ComponentModel.Description("Gets/Changes current edit mode")
    ] 
    public unsafe EditMode EditMode
    { 
      get
      {
        if(null != m_pMDraw)
          return (EditMode)((TMetaDraw*)m_pMDraw)->m_iEditMode;
        else
          return EditMode.View;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetActiveMode((TMetaDraw*)m_pMDraw, (int)value);
      } 
    }
    /// <summary>
    /// The setter narrows to short. In the default unchecked context that keeps only the low 16
    /// bits, so 70000 is stored as 4464 and 40000 as -25536.
    /// </summary>
    [ Category("Editing"), DefaultValue(3), MDSerializable,
      System.ComponentModel.Description("Determines the mouse sensitivity when it is clicked upon the object")
    ] 
    public unsafe int HitSensitivity
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_iHitSensitivity;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iHitSensitivity = (short)value;
      } 
    } 
    /// <summary>
    /// Marker size in points, read and written through the native selection routines; reads as 0
    /// without a native object.
    /// </summary>
    [ Category("Editing"), DefaultValue(typeof(float), "6"), MDSerializable,
      System.ComponentModel.Description("Determines the size of selection markers (in points)")
    ] 
    public unsafe float MarkerSize
    {
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.SelGetMarkerSize((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SelSetMarkerSize((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Indexed by marker type. The native value is decoded with ColorTranslator.FromWin32, which
    /// always gives a fully opaque color, so any alpha passed to set_MarkerColor is not seen on
    /// reading. Falls back to black without a native object.
    /// </summary>
    public unsafe Color get_MarkerColor(MarkerType marker)
    {
      Color ret;
      if(null != m_pMDraw)
        ret = ColorTranslator.FromWin32(Module.SelGetMarkerColor((TMetaDraw*)m_pMDraw, (int)marker));
      else
        ret = Color.Black;
      return ret;
    }
    /// <summary>
    /// Packs the color with AMrgb2Dw, the same conversion every color setter in this class uses,
    /// and sends it for the given marker type.
    /// </summary>
    public unsafe void set_MarkerColor(MarkerType marker, Color col)
    {
      if(null != m_pMDraw)
      {
        int val = Module.AMrgb2Dw(col);
        Module.SelSetMarkerColor((TMetaDraw*)m_pMDraw, (int)marker, val);
      }
    }
    /// <summary>
    /// Read-only here; the unsigned native mouse-action word is cast to EditFlags, or 0 without a
    /// native object.
    /// </summary>
    [ Category("Editing"), DefaultValue(EditFlags.All), MDSerializable,
      System.ComponentModel.Description("Determines mouse actions which are enabled in editing mode")
    ] 
    public unsafe EditFlags EditFlags
    {
      get
      {
        if(null != m_pMDraw)
          return (EditFlags)((TMetaDraw*)m_pMDraw)->m_dwMouseActions;
        else
          return 0;
      } 
    }
    /// <summary>
    /// The flags are stored as an unsigned word directly in m_dwEvents; reads as 0 without a native
    /// object.
    /// </summary>
    [ Category("Editing"), DefaultValue(EventMasks.All), MDSerializable,
      System.ComponentModel.Description("Determines which events can be triggered")
    ] 
    public unsafe EventMasks EventMask
    { 
      get
      {
        if(null != m_pMDraw)
          return (EventMasks)((TMetaDraw*)m_pMDraw)->m_dwEvents;
        else
          return 0;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_dwEvents = (uint)value;
      } 
    }
    #endregion

    #region Scrolling
    /// <summary>
    /// Stored as a raw int; without a native object it reports ScrollType.None explicitly.
    /// </summary>
    [ Category("Scrolling"), DefaultValue(ScrollType.RightMiddle), MDSerializable,
      System.ComponentModel.Description("Determines whether to allow the user to drag (scroll) the picture using the mouse")
    ] 
    public unsafe ScrollType ScrollMouse
    { 
      get
      {
        if(null != m_pMDraw)
          return (ScrollType)((TMetaDraw*)m_pMDraw)->m_iScrollMouse;
        else
          return ScrollType.None;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iScrollMouse = (int)value;
      } 
    } 
    /// <summary>
    /// Stored as 1 or 0 directly in the native field; any nonzero value reads as true.
    /// </summary>
    [ Category("Scrolling"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the picture is scrolled by the keyboard")
    ] 
    public unsafe bool ScrollKeyboard
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bScrollKeyboard == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bScrollKeyboard = (value ? 1 : 0);
      }
    } 
    /// <summary>
    /// Read-only here; the native scroll style int is cast to ScrollBarStyle.
    /// </summary>
    [ Category("Scrolling"), DefaultValue(ScrollBarStyle.Auto95), MDSerializable,
      System.ComponentModel.Description("Determines whether or not to show the scrollbars")
    ] 
    public unsafe ScrollBarStyle ScrollBars
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_iScrollStyle;
        else
          ret = 0;
        return (ScrollBarStyle)ret;
      } 
    }
    /// <summary>
    /// Unlike the other boolean properties, this one reads true when there is no native object,
    /// which agrees with its declared default of true.
    /// </summary>
    [ Category("Scrolling"), DefaultValue(true), MDSerializable,
      System.ComponentModel.Description("Determines whether or not to check that the picture inside the visible area")
    ] 
    public unsafe bool ScrollCheck
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bScrollCheck == 0) ? 0 : 1);
        else
          iRet = 1;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bScrollCheck = (value ? 1 : 0);
      } 
    }
    #endregion

    #region Grid
    /// <summary>
    /// The native value goes through a short cast before widening back to int, so only its low 16
    /// bits survive, sign-extended: 0x00010002 reads as 2. Read-only here.
    /// </summary>
    [ Category("Grid"), DefaultValue(GridView.None), MDSerializable,
      System.ComponentModel.Description("Determines how to display a grid")
    ] 
    public unsafe GridView GridShow
    { 
      get
      {
        int iGrid;
        if(null != m_pMDraw)
          iGrid = (short)((TMetaDraw*)m_pMDraw)->m_iGridShow;
        else
          iGrid = 0;
        return (GridView)iGrid;
      } 
    }
    /// <summary>
    /// Same short narrowing as GridShow before the cast to GridStyle; read-only here.
    /// </summary>
    [ Category("Grid"), DefaultValue(GridStyle.Dots), MDSerializable,
      System.ComponentModel.Description("Determines the grid style")
    ] 
    public unsafe GridStyle GridStyle
    { 
      get
      {
        int mode;
        if(null != m_pMDraw)
          mode = (short)((TMetaDraw*)m_pMDraw)->m_iGridStyle;
        else
          mode = 0;
        return (GridStyle)mode;
      } 
    }
    /// <summary>
    /// Stored as 1 or 0 directly in m_bAlignToGrid; any nonzero value reads as true.
    /// </summary>
    [ Category("Grid"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether or not to align object coordinates to the grid")
    ] 
    public unsafe bool GridAlign
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((((TMetaDraw*)m_pMDraw)->m_bAlignToGrid == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_bAlignToGrid = (value ? 1 : 0);
      } 
    }
    /// <summary>
    /// Horizontal grid spacing in logical units, read from m_iGridXOfs; read-only here, and 0
    /// without a native object.
    /// </summary>
    [ Category("Grid"), DefaultValue(20), MDSerializable,
      System.ComponentModel.Description("Determine the distance between grid markers in picture logical units")
    ] 
    public unsafe int GridWidth
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_iGridXOfs;
        else
          ret = 0;
        return ret;
      } 
    }
    /// <summary>
    /// Vertical grid spacing, read from m_iGridYOfs; read-only here.
    /// </summary>
    [ Category("Grid"), DefaultValue(20), MDSerializable,
      System.ComponentModel.Description("Determine the distance between grid markers in picture logical units")
    ] 
    public unsafe int GridHeight
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_iGridYOfs;
        else
          ret = 0;
        return ret;
      }
    }
    #endregion

    #region Export
    /// <summary>
    /// The export margin is a plain int written straight into the native export field with no unit
    /// conversion. ExportTop, ExportWidth and ExportHeight follow the same pattern with their own
    /// fields.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines left margin offset of the exported (printed) picture")
    ] 
    public unsafe int ExportLeft
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_lExportInX;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_lExportInX = value;
      } 
    }
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines top margin offset of the exported (printed) picture")
    ] 
    public unsafe int ExportTop
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_lExportInY;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_lExportInY = value;
      } 
    }
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the width of the exported (printed) picture")
    ] 
    public unsafe int ExportWidth
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_lExportInWidth;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_lExportInWidth = value;
      } 
    }
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the height of the exported (printed) picture")
    ] 
    public unsafe int ExportHeight
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_lExportInHeight;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_lExportInHeight = value;
      }
    }

    /// <summary>
    /// The clip rectangle fields hold integers: the setter converts the float with Coord2HiMetric
    /// before storing it, and the getter converts the stored integer back with ToFloat. ClipTop and
    /// ClipHeight use the Y variants; ClipWidth matches this one.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies a clipping area of the main picture")
    ] 
    public unsafe float ClipLeft
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
        {
          int val = ((TMetaDraw*)m_pMDraw)->m_lClipLeft;
          ret = Module.ToFloat(m_pMDraw, val);
        }
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetric(m_pMDraw ,value);
          ((TMetaDraw*)m_pMDraw)->m_lClipLeft = val;
        }
      } 
    }

    /// <summary>
    /// Vertical edge of the clip rectangle, converted with Coord2HiMetricY and ToFloatY.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies a clipping area of the main picture")
    ] 
    public unsafe float ClipTop
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
        {
          int val = ((TMetaDraw*)m_pMDraw)->m_lClipTop;
          ret = Module.ToFloatY(m_pMDraw, val);
        }
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetricY(m_pMDraw, value);
          ((TMetaDraw*)m_pMDraw)->m_lClipTop = val;
        }
      } 
    }
    /// <summary>
    /// Horizontal extent of the clip rectangle, stored as an integer after Coord2HiMetric.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies a clipping area of the main picture")
    ] 
    public unsafe float ClipWidth
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
        {
          int val = ((TMetaDraw*)m_pMDraw)->m_lClipWidth;
          ret = Module.ToFloat(m_pMDraw, val);
        }
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetric(m_pMDraw, value);
          ((TMetaDraw*)m_pMDraw)->m_lClipWidth = val;
        }
      } 
    }
    /// <summary>
    /// Vertical extent of the clip rectangle, using the Y conversions like ClipTop.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies a clipping area of the main picture")
    ] 
    public unsafe float ClipHeight
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
        {
          int val = ((TMetaDraw*)m_pMDraw)->m_lClipHeight;
          ret = Module.ToFloatY(m_pMDraw, val);
        }
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
        {
          int val = Module.Coord2HiMetricY(m_pMDraw, value);
          ((TMetaDraw*)m_pMDraw)->m_lClipHeight = val;
        }
      } 
    }
    /// <summary>
    /// Export flags are stored as a raw int in m_iExportFlags, so combinations pass through
    /// unchanged.
    /// </summary>
    [ Category("Export"), MDSerializable,
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines how to export objects when printing or exporting pictures")
    ] 
    public unsafe ExportFlags ExportOptions
    { 
      get
      {
        int flags;
        if(null != m_pMDraw)
          flags = ((TMetaDraw*)m_pMDraw)->m_iExportFlags;
        else
          flags = 0;
        return (ExportFlags)flags;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_iExportFlags = (int)value;
      } 
    }
    /// <summary>
    /// Write-only; the int device-context handle is handed to SetMetaDC unchanged, and nothing
    /// happens without a native object.
    /// </summary>
    [ Category("Export"),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Provides a handle to a temporary Device Context that will be imported into MetaDraw later")
    ] 
    public unsafe int MetaDC
    { 
      set
      {
        if(null != m_pMDraw)
          Module.SetMetaDC((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Write-only; the int palette handle goes to SetHpal unchanged.
    /// </summary>
    [ Category("Export"),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines a logical palette that is used for displaying the current picture")
    ] 
    public unsafe int Hpal
    { 
      set
      {
        if(null != m_pMDraw)
          Module.SetHpal((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// The float is stored directly in m_fDXFFactor without conversion; reads as 0 without a native
    /// object.
    /// </summary>
    [ Category("Export"), 
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies scale factor for imported DXF files")
    ] 
    public unsafe float DXFScaleFactor
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = ((TMetaDraw*)m_pMDraw)->m_fDXFFactor;
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          ((TMetaDraw*)m_pMDraw)->m_fDXFFactor = value;
      }
    }
    
    #endregion

    #region Attributes
    /// <summary>
    /// Read through AMGetDrawMode and written through ActiveSetDrawMode as an unsigned value.
    /// Without a native object it falls back to the fixed value 13 rather than the 0 most getters
    /// here use.
    /// </summary>
    [ Category("Attributes"), DefaultValue(DrawMode.CopyPen), MDSerializable,
      System.ComponentModel.Description("Specifies the way in which object's attributes are combined with the colors already on the display surface")
    ] 
    public unsafe DrawMode DrawMode
    { 
      get
      {
        uint mode;
        if(null != m_pMDraw)
          mode = Module.AMGetDrawMode((TMetaDraw*)m_pMDraw);
        else
          mode = 13u;
        return (DrawMode)mode;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetDrawMode((TMetaDraw*)m_pMDraw, (uint)value);
      }
    } 
    /// <summary>
    /// The setter narrows the enum to short, as do the other Active enum setters below: LineStyle,
    /// FillStyle, the text alignments, TextStyle and FontCharSet.
    /// </summary>
    [ Category("Attributes"), DefaultValue(BackStyle.Transparent), MDSerializable,
      System.ComponentModel.Description("Determines whether the object's border or background is transparent or opaque")
    ] 
    public unsafe BackStyle BackStyle
    { 
      get
      {
        int style;
        if(null != m_pMDraw)
          style = Module.AMGetBackStyle((TMetaDraw*)m_pMDraw);
        else
          style = 0;
        return (BackStyle)style;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetBackStyle((TMetaDraw*)m_pMDraw, (short)value);
      } 
    }
    /// <summary>
    /// Only the setter is overridden: assigning sends the packed color to ActiveSetBackColor and
    /// does not call the base setter, so reading BackColor returns the inherited Control value,
    /// which this setter never changes.
    /// </summary>
    [ Category("Attributes"), DefaultValue(typeof(Color), "Gray"),
      System.ComponentModel.Description("Determines the background color of objects other than bitmaps"), MDSerializable
    ] 
    public override unsafe Color BackColor
    {
      set
      {
        if(null != m_pMDraw)
        {
          Color col = value;
          int val = Module.AMrgb2Dw(col);
          Module.ActiveSetBackColor((TMetaDraw*)m_pMDraw, val);
        }
      }
    } 
    /// <summary>
    /// Line style crosses as short on write and as int on read; reads as 0 without a native object.
    /// </summary>
    [ Category("Attributes"), DefaultValue(LineStyle.Solid), MDSerializable,
      System.ComponentModel.Description("Determines the line or border styles")
    ] 
    public unsafe LineStyle LineStyle
    {
      get
      {
        int style;
        if(null != m_pMDraw)
          style = Module.AMGetLineStyle((TMetaDraw*)m_pMDraw);
        else
          style = 0;
        return (LineStyle)style;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetLineStyle((TMetaDraw*)m_pMDraw, (short)value);
      } 
    }
    /// <summary>
    /// Line width travels as a float in both directions without conversion.
    /// </summary>
    [ Category("Attributes"), DefaultValue(typeof(float), "1"), MDSerializable,
      System.ComponentModel.Description("Determines the width of the line or the object border width")
    ] 
    public unsafe float LineWidth
    {
      get
      {
        float wd;
        if(null != m_pMDraw)
          wd = Module.AMGetLineWidth((TMetaDraw*)m_pMDraw);
        else
          wd = 0;
        return wd;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetLineWidth((TMetaDraw*)m_pMDraw, value);
      }
    } 
    /// <summary>
    /// Write-only; the packed color goes to ActiveSetLineColor.
    /// </summary>
    [ Category("Attributes"), DefaultValue(typeof(Color), "Black"), MDSerializable,
      System.ComponentModel.Description("Determines the color of a line or of an object border")
    ] 
    public unsafe Color LineColor
    { 
      set
      {
        if(null != m_pMDraw)
        {
          Color col = value;
          int val = Module.AMrgb2Dw(col);
          Module.ActiveSetLineColor((TMetaDraw*)m_pMDraw, val);
        }
      } 
    }
    
    /// <summary>
    /// Fill style crosses as short on write; reads as 0 without a native object.
    /// </summary>
    [ Category("Attributes"), DefaultValue(FillStyle.Solid), MDSerializable,
      System.ComponentModel.Description("Determines the method used to fill object")
    ] 
    public unsafe FillStyle FillStyle
    { 
      get
      {
        int st;
        if(null != m_pMDraw)
          st = Module.AMGetFillStyle((TMetaDraw*)m_pMDraw);
        else
          st = 0;
        return (FillStyle)st;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetFillStyle((TMetaDraw*)m_pMDraw, (short)value);
      }
    } 
    /// <summary>
    /// Write-only; the packed color goes to ActiveSetFillColor.
    /// </summary>
    [ Category("Attributes"), DefaultValue(typeof(Color), "White"), MDSerializable,
      System.ComponentModel.Description("Determines the color used to fill in objects")
    ] 
    public unsafe Color FillColor
    { 
      set
      {
        if(null != m_pMDraw)
        {
          Color col = value;
          int val = Module.AMrgb2Dw(col);
          Module.ActiveSetFillColor((TMetaDraw*)m_pMDraw, val);
        }
      } 
    }
    #endregion

    #region Text
    /// <summary>
    /// Write-only; the packed color goes to ActiveSetTextColor.
    /// </summary>
    [ Category("Text"), DefaultValue(typeof(Color), "Black"), MDSerializable,
      System.ComponentModel.Description("Specifies the color of the characters for the text object")
    ] 
    public unsafe Color TextColor
    { 
      set
      {
        if(null != m_pMDraw)
        {
          Color col = value;
          int val = Module.AMrgb2Dw(col);
          Module.ActiveSetTextColor((TMetaDraw*)m_pMDraw, val);
        }
      } 
    } 
    /// <summary>
    /// Horizontal alignment of the active text, narrowed to short on write.
    /// </summary>
    [ Category("Text"), DefaultValue(TextHAlign.Left), MDSerializable,
      System.ComponentModel.Description("Determines how text will be aligned in horizontal direction")
    ] 
    public unsafe TextHAlign TextHAlign
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextHAlign((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (TextHAlign)ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextHAlign((TMetaDraw*)m_pMDraw, (short)value);
      } 
    }
    /// <summary>
    /// Vertical alignment of the active text, narrowed to short on write.
    /// </summary>
    [ Category("Text"), DefaultValue(TextVAlign.Top), MDSerializable,
      System.ComponentModel.Description("Determines how text will be aligned in vertical direction")
    ] 
    public unsafe TextVAlign TextVAlign
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextVAlign((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (TextVAlign)ret;
      }
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextVAlign((TMetaDraw*)m_pMDraw, (short)value);
      } 
    }
    /// <summary>
    /// Only the getter is overridden: reading Text returns the active text object's string
    /// converted by GetString, or null without a native object, while assigning Text still runs the
    /// base Control setter and does not reach the native object.
    /// </summary>
    [ Category("Text"), Browsable(false),
      System.ComponentModel.Description("Sets/Returns the text string for the text objects"),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ] 
    public override unsafe string Text
    {
      get
      {
        string text;
        if(null != m_pMDraw)
          text = Module.GetString(Module.GetActiveText((TMetaDraw*)m_pMDraw));
        else
          text = null;
        return text;
      }
    } 
    /// <summary>
    /// Text style narrowed to short on write and read back through ActiveGetTextStyle.
    /// </summary>
    [ Category("Text"), DefaultValue(TextStyle.Standard), MDSerializable,
      System.ComponentModel.Description("Specifies the style of a text object")
    ] 
    public unsafe TextStyle TextStyle
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextStyle((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (TextStyle)ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextStyle((TMetaDraw*)m_pMDraw, (short)value);
      }
    } 
    /// <summary>
    /// Rotation angle as a float, passed to and from the native object unchanged.
    /// </summary>
    [ Category("Font"), DefaultValue(typeof(float), "0"), MDSerializable,
      System.ComponentModel.Description("Specifies the rotation angle, in degrees, of the text object")
    ] 
    public unsafe float FontOrient
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextOrientation((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextOrientation((TMetaDraw*)m_pMDraw, value);
      } 
    } 
    /// <summary>
    /// The flag travels as 1 or 0 and any nonzero native result reads as true; FontItalic,
    /// FontStrikethru and FontUnderline below follow the same pattern with their own routines.
    /// </summary>
    [ Category("Font"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the font style for a text object is bold")
    ] 
    public unsafe bool FontBold
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ActiveGetTextBold((TMetaDraw*)m_pMDraw) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      }
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextBold((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      }
    } 
    [ Category("Font"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the font style for a text object is italic")
    ] 
    public unsafe bool FontItalic
    {
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ActiveGetTextItalic((TMetaDraw*)m_pMDraw) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      }
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextItalic((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      }
    } 
    [ Category("Font"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the font style for a text object is Striked")
    ] 
    public unsafe bool FontStrikethru
    {
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ActiveGetTextStriked((TMetaDraw*)m_pMDraw) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      }
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextStriked((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      }
    } 
    [ Category("Font"), DefaultValue(false), MDSerializable,
      System.ComponentModel.Description("Determines whether the font style for a text object is underlined")
    ] 
    public unsafe bool FontUnderline
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ActiveGetTextUnderLine((TMetaDraw*)m_pMDraw) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextUnderLine((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      } 
    } 
    /// <summary>
    /// Font size as a float, passed through unchanged; reads as 0 without a native object.
    /// </summary>
    [ Category("Font"), DefaultValue(typeof(float), "12"), MDSerializable,
      System.ComponentModel.Description("Determines the font size for the text object characters")
    ] 
    public unsafe float FontSize
    {
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextSize((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextSize((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Average character width as a float; 0 without a native object.
    /// </summary>
    [ Category("Font"), DefaultValue(typeof(float), "0"), MDSerializable,
      System.ComponentModel.Description("Determines the average width of the text object characters")
    ] 
    public unsafe float FontWidth
    {
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ActiveGetTextWidth((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextWidth((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Read-only here; the native string is converted with GetString, giving null without a native
    /// object.
    /// </summary>
    [ Category("Font"), DefaultValue(typeof(string), "Arial"), MDSerializable,
      System.ComponentModel.Description("Determines the font name for a text object")
    ] 
    public unsafe string FontName
    { 
      get
      {
        string name;
        if(null != m_pMDraw)
          name = Module.GetString(Module.ActiveGetTextName((TMetaDraw*)m_pMDraw));
        else
          name = null;
        return name;
      } 
    }
    /// <summary>
    /// Character set narrowed to short on write, so values outside the short range wrap.
    /// </summary>
    [ Category("Font"), DefaultValue(0), MDSerializable,
      System.ComponentModel.Description("Determines the character set used to display text")
    ] 
    public unsafe int FontCharSet
    { 
      get
      {
        int charSet;
        if(null != m_pMDraw)
          charSet = Module.ActiveGetTextSet((TMetaDraw*)m_pMDraw);
        else
          charSet = 0;
        return charSet;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ActiveSetTextSet((TMetaDraw*)m_pMDraw, (short)value);
      }
    } 
    #endregion

    #region Objects
    /// <summary>
    /// Write-only; the handle goes to SetActiveObject. None of the Obj accessors below take a
    /// handle, so which object they address is decided on the native side.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the object(s) that are being affected by the specified action")
    ] 
    public unsafe ObjHandle Current
    { 
      set
      {
        if(null != m_pMDraw)
          Module.SetActiveObject((TMetaDraw*)m_pMDraw, value);
      } 
    } 
    /// <summary>
    /// Counts objects for the given handle through GetObjCount; 0 without a native object.
    /// </summary>
    unsafe public int get_ObjCount(ObjHandle handle)
    {
      int iNum;
      if(null != m_pMDraw)
        iNum = Module.GetObjCount((TMetaDraw*)m_pMDraw, handle);
      else
        iNum = 0;
      return iNum;
    }
    /// <summary>
    /// Reading returns ObjGetNumber, but assigning passes the value to GoToObject instead of
    /// storing a count.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns the number of objects")
    ] 
    public unsafe int ObjNumber
    { 
      get
      {
        int iNum;
        if(null != m_pMDraw)
          iNum = Module.ObjGetNumber((TMetaDraw*)m_pMDraw);
        else
          iNum = 0;
        return iNum;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.GoToObject((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Read-only here; the native URL string is converted with GetString, or null without a native
    /// object.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies an associated internet URL for the object")
    ] 
    public unsafe string ObjURL
    { 
      get
      {
        string url;
        if(null != m_pMDraw)
          url = Module.GetString(Module.ObjGetURL((TMetaDraw*)m_pMDraw));
        else
          url = null;
        return url;
      }
    } 
    /// <summary>
    /// Converted with GetTagString rather than GetString; null without a native object.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies an associated internet URL for the object")
    ] 
    public unsafe string ObjTag
    { 
      get
      {
        string tag;
        if(null != m_pMDraw)
          tag = Module.GetTagString(Module.GetObjTag((TMetaDraw*)m_pMDraw));
        else
          tag = null;
        return tag;
      }
    }
    /// <summary>
    /// Tag count narrowed to short on write.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Specifies the number of tags associated with the object")
    ] 
    public unsafe int ObjTagsCount
    { 
      get
      {
        int num;
        if(null != m_pMDraw)
          num = Module.ObjTagsNumGet((TMetaDraw*)m_pMDraw);
        else
          num = 0;
        return num;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjTagsNumSet((TMetaDraw*)m_pMDraw, (short)value);
      }
    } 
    /// <summary>
    /// The index is narrowed to short before the lookup, and the native name is converted with
    /// GetString.
    /// </summary>
    unsafe public String get_ObjTagsName(int idx)
    {
      string name;
      if(null != m_pMDraw)
        name = Module.GetString(Module.ObjGetTagsName((TMetaDraw*)m_pMDraw, (short)idx));
      else
        name = null;
      return name;
    }
    /// <summary>
    /// Object type crosses as a raw int in both directions.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns/Changes type of the object or group of the objects")
    ] 
    public unsafe ObjectTypes ObjType
    { 
      get
      {
        int Type;
        if(null != m_pMDraw)
          Type = Module.ObjGetType((TMetaDraw*)m_pMDraw);
        else
          Type = 0;
        return (ObjectTypes)Type;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetType((TMetaDraw*)m_pMDraw, (int)value);
      }
    }
    /// <summary>
    /// ObjVisible, ObjSelected and ObjOpened share ObjGetFlags and ObjSetFlags and differ only in
    /// the selector: 0, 1 and 2. Writes pass 1 or 0, and any nonzero read reads as true.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's visible status")
    ] 
    public unsafe bool ObjVisible
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ObjGetFlags((TMetaDraw*)m_pMDraw, 0) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetFlags((TMetaDraw*)m_pMDraw, 0, value ? 1 : 0);
      } 
    }
    /// <summary>
    /// HotSpot flags cross as a raw int through ObjHSGet and ObjHSSet.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's HotSpot flags")
    ] 
    public unsafe ObjHotSpot ObjHotSpot
    { 
      get
      {
        int nFlags;
        if(null != m_pMDraw)
          nFlags = Module.ObjHSGet((TMetaDraw*)m_pMDraw);
        else
          nFlags = 0;
        return (ObjHotSpot)nFlags;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjHSSet((TMetaDraw*)m_pMDraw, (int)value);
      } 
    }
    /// <summary>
    /// Selector 1 of the shared flag routines.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns/Changes the object selection status")
    ] 
    public unsafe bool ObjSelected
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ObjGetFlags((TMetaDraw*)m_pMDraw, 1) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetFlags((TMetaDraw*)m_pMDraw, 1, value ? 1 : 0);
      } 
    } 
    /// <summary>
    /// Selector 2 of the shared flag routines.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns/Changes the object open status")
    ] 
    public unsafe bool ObjOpened
    { 
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.ObjGetFlags((TMetaDraw*)m_pMDraw, 2) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetFlags((TMetaDraw*)m_pMDraw, 2, value ? 1 : 0);
      } 
    } 
    /// <summary>
    /// Rotation angle as a float in both directions.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the object rotation angle")
    ] 
    public unsafe float ObjRotation
    { 
      get
      {
        float ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetRotation((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetRotation((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// Status flags cross as a raw int through ObjSGet and ObjSSet.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the object status flags")
    ] 
    public unsafe ObjStatus ObjStatus
    {
      get
      {
        int nFlags;
        if(null != m_pMDraw)
          nFlags = Module.ObjSGet((TMetaDraw*)m_pMDraw);
        else
          nFlags = 0;
        return (ObjStatus)nFlags;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSSet((TMetaDraw*)m_pMDraw, (int)value);
      } 
    } 
    /// <summary>
    /// The four bound getters share ObjGetCoords with selector 0 for left, 1 for top, 2 for right
    /// and 3 for bottom, returning logical integer coordinates; none of them has a setter.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the logical coordinate of the left object boundary")
    ] 
    public unsafe int ObjLeft
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetCoords((TMetaDraw*)m_pMDraw, 0);
        else
          ret = 0;
        return ret;
      } 
    } 
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the logical coordinate of the top object boundary")
    ] 
    public unsafe int ObjTop
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetCoords((TMetaDraw*)m_pMDraw, 1);
        else
          ret = 0;
        return ret;
      }
    } 
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the logical coordinate of the right object boundary")
    ] 
    public unsafe int ObjRight
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetCoords((TMetaDraw*)m_pMDraw, 2);
        else
          ret = 0;
        return ret;
      } 
    } 
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the logical coordinate of the bootom object boundary")
    ] 
    public unsafe int ObjBottom
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetCoords((TMetaDraw*)m_pMDraw, 3);
        else
          ret = 0;
        return ret;
      } 
    }
    /// <summary>
    /// Resolution passed as an int in both directions; reads as 0 without a native object.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the resolution for convertation to polylines")
    ] 
    public unsafe int ObjResolution
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjGetRes((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjSetRes((TMetaDraw*)m_pMDraw, value);
      }
    }
    /// <summary>
    /// Write-only, with no native null check at this level; it always calls LoadPicture with
    /// PictureSource.CheckClbrFormats.
    /// </summary>
    [ Category("Object"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns or replaces picture for the specified object(s)")
    ] 
    public MDPicture ObjPicture
    { 
      set
      {
        LoadPicture(value, PictureSource.CheckClbrFormats, PictureType.Default);
      } 
    }
    /// <summary>
    /// Both conversion directions use Coord2Screen, and the selector picks the conversion: 2 and 3
    /// turn logical X and Y into client coordinates, while 0 and 1 do the reverse (see
    /// ClientToLogic). Each axis is converted on its own, and the result is (0,0) without a native
    /// object.
    /// </summary>
    [ Category("Object"),
      System.ComponentModel.Description("Convert logical picture coordinates to the window client area coordinates")
    ] 
    public unsafe Point LogicToClient(Point crd)
    {
      if(null != m_pMDraw)
      {
        Point pnt = new Point();
        int newVal = crd.Y;
        int fXpos = Module.Coord2Screen((TMetaDraw*)m_pMDraw, 2, crd.X);
        pnt = new Point(fXpos, Module.Coord2Screen((TMetaDraw*)m_pMDraw, 3, newVal));
        return pnt;
      }
      return new Point(0, 0);
    }
    /// <summary>
    /// Single-axis form with selector 2. It returns 0 without a native object, which looks the same
    /// as a real result of 0.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Convert a logical picture X-coordinate to the window client area coordinate")
    ] 
    public unsafe int LogicToClientX(int crd)
    {
      if(null != m_pMDraw)
        return Module.Coord2Screen((TMetaDraw*)m_pMDraw, 2, crd);
      else
        return 0;
    }
    /// <summary>
    /// Single-axis form with selector 3.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Convert a logical picture Y-coordinate to the window client area coordinate")
    ] 
    public unsafe int LogicToClientY(int crd)
    {
      if(null != m_pMDraw)
        return Module.Coord2Screen((TMetaDraw*)m_pMDraw, 3, crd);
      else
        return 0;
    }
    /// <summary>
    /// Reverse of LogicToClient: selector 0 converts the client X and selector 1 the client Y into
    /// logical coordinates; (0,0) without a native object.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Convert a window client area coordinates to logical picture coordinates")
    ] 
    public unsafe Point ClientToLogic(Point pt)
    {
      if(null != m_pMDraw)
      {
        Point oldPnt = new Point();
        int newVal = pt.Y;
        int fXpos = Module.Coord2Screen((TMetaDraw*)m_pMDraw, 0, pt.X);
        oldPnt = new Point(fXpos, Module.Coord2Screen((TMetaDraw*)m_pMDraw, 1, newVal));
        return oldPnt;
      }
      return new Point(0, 0);
    }
    /// <summary>
    /// Single-axis form with selector 0.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Convert a window client area coordinate to logical picture X-coordinate")
    ] 
    public unsafe int ClientToLogicX(int pos)
    {
      if(null != m_pMDraw)
        return Module.Coord2Screen((TMetaDraw*)m_pMDraw, 0, pos);
      else
        return 0;
    }
    /// <summary>
    /// Single-axis form with selector 1.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Convert a window client area coordinate to logical picture Y-coordinate")
    ] 
    public unsafe int ClientToLogicY(int pos)
    {
      if(null != m_pMDraw)
        return Module.Coord2Screen((TMetaDraw*)m_pMDraw, 1, pos);
      else
        return 0;
    }
    /// <summary>
    /// Passes the action as a raw int to ObjDoAction; nothing happens without a native object.
    /// </summary>
    [ Category("Object"), 
      System.ComponentModel.Description("Starts specified action on the selected objects or container")
    ] 
    public unsafe void Action(Actions act)
    {
      if(null != m_pMDraw)
        Module.ObjDoAction((TMetaDraw*)m_pMDraw, (int)act);
    }
    #endregion

    #region Links
    /// <summary>
    /// Return/Set a link style for specified link index (origin or destination end)
    /// </summary>
    unsafe public LinkStyle get_LinkStyle(LinkIndex idx)
    {
      // The LinkIndex goes to the native routine as an int, and the returned style is cast to
      // LinkStyle; 0 without a native object.
      int ret;
      if(null != m_pMDraw)
        ret = Module.LinkGetStyle((TMetaDraw*)m_pMDraw, (int)idx);
      else
        ret = 0;
      return (LinkStyle)ret;
    }
    /// <summary>
    /// The style is narrowed to short on its way to LinkSetStyle.
    /// </summary>
    unsafe public void set_LinkStyle(LinkIndex idx, LinkStyle style)
    {
      if(null != m_pMDraw)
        Module.LinkSetStyle((TMetaDraw*)m_pMDraw, (int)idx, (short)style);
    }
    /// <summary>
    /// Return/Set a link width (in points) for specified link index (origin or destination end)
    /// </summary>
    unsafe public float get_LinkWidth(LinkIndex idx)
    {
      // Width in points as a float, 0 without a native object.
      float ret;
      if(null != m_pMDraw)
        ret = Module.LinkGetWidth((TMetaDraw*)m_pMDraw, (int)idx);
      else
        ret = 0;
      return ret;
    }
    /// <summary>
    /// The width float is passed unchanged for the chosen end.
    /// </summary>
    unsafe public void set_LinkWidth(LinkIndex idx, float width)
    {
      if(null != m_pMDraw)
        Module.LinkSetWidth((TMetaDraw*)m_pMDraw, (int)idx, width);
    }
    /// <summary>
    /// Return/Set a link arrow length (in points) for specified link index (origin or destination end)
    /// </summary>
    unsafe public float get_LinkLength(LinkIndex idx)
    {
      // Arrow length as a float, 0 without a native object.
      float ret;
      if(null != m_pMDraw)
        ret = Module.LinkGetLength((TMetaDraw*)m_pMDraw, (int)idx);
      else
        ret = 0;
      return ret;
    }
    unsafe public void set_LinkLength(LinkIndex idx, float len)
    {
      if(null != m_pMDraw)
        Module.LinkSetLength((TMetaDraw*)m_pMDraw, (int)idx, len);
    }
    /// <summary>
    /// Return/Set a link flags for specified link index (origin or destination end)
    /// </summary>
    unsafe public LinkFlags get_LinkFlags(LinkIndex idx)
    {
      // Flags come back as a raw int cast to LinkFlags.
      int ret;
      if(null != m_pMDraw)
        ret = Module.LinkGetFlags((TMetaDraw*)m_pMDraw, (int)idx);
      else
        ret = 0;
      return (LinkFlags)ret;
    }
    /// <summary>
    /// The flags are narrowed to short, so any flag bit above the low 16 bits is dropped.
    /// </summary>
    unsafe public void set_LinkFlags(LinkIndex idx, LinkFlags flags)
    {
      if(null != m_pMDraw)
        Module.LinkSetFlags((TMetaDraw*)m_pMDraw, (int)idx, (short)flags);
    }
    /// <summary>
    /// Set a link object reference for specified link index (origin or destination end)
    /// </summary>
    unsafe public void set_LinkObject(LinkIndex idx, ObjHandle @object)
    {
      // The object handle goes to LinkSetObj for the selected end.
      if(null != m_pMDraw)
        Module.LinkSetObj((TMetaDraw*)m_pMDraw, (int)idx, @object);
    }
    /// <summary>
    /// Set a link color for specified link index (origin or destination end)
    /// </summary>
    unsafe public void set_LinkColor(LinkIndex idx, Color color)
    {
      // Packs the color with AMrgb2Dw like the other color setters, then sets it for the selected
      // end.
      if(null != m_pMDraw)
      {
        Color col = color;
        int val = Module.AMrgb2Dw(col);
        Module.LinkSetColor((TMetaDraw*)m_pMDraw, (int)idx, val);
      }
    }
    #endregion

    #region Link properties
    /// <summary>
    /// Write-only; the label object's handle goes to LinkSetLabel.
    /// </summary>
    [ Category("Links"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines a label object associated with the link")
    ] 
    public unsafe ObjHandle LinkLabel
    { 
      set
      {
        if(null != m_pMDraw)
          Module.LinkSetLabel((TMetaDraw*)m_pMDraw, value);
      } 
    }
    /// <summary>
    /// IndexerName makes this indexer appear as ObjLinks to other .NET languages. The index is
    /// narrowed to short, so 65536 addresses link 0, and without a native object every index yields
    /// 0 cast to ObjHandle.
    /// </summary>
    [ Category("Links"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the list of links connected to the object")
    ] 
    [IndexerName("ObjLinks")]
    unsafe public ObjHandle this[int idx]
    {
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjLinkGet((TMetaDraw*)m_pMDraw, (short)idx);
        else
          ret = 0;
        return (ObjHandle)ret;
      }
    }
    [ Category("Links"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the number of links connected to the object")
    ] 
    public unsafe int ObjLinkCount
    { 
      // Link count from ObjLinkCount; 0 without a native object.
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjLinkCount((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      }
    }
    #endregion

    #region Shadow
    /// <summary>
    /// Shadow flags narrowed to short on write and read back as an int.
    /// </summary>
    [ Category("Shadow"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's shadow style")
    ] 
    public unsafe ObjShadow ObjShadow
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjShadowFlagsGet((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return (ObjShadow)ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjShadowFlagsSet((TMetaDraw*)m_pMDraw, (short)value);
      } 
    }
    /// <summary>
    /// Write-only; the packed color goes to ObjShadowColorSet.
    /// </summary>
    [ Category("Shadow"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's shadow color")
    ] 
    public unsafe Color ObjShadowColor
    { 
      set
      {
        if(null != m_pMDraw)
        {
          Color col = value;
          int val = Module.AMrgb2Dw(col);
          Module.ObjShadowColorSet((TMetaDraw*)m_pMDraw, val);
        }
      }
    } 
    /// <summary>
    /// Shadow X offset passed as an int in both directions without unit conversion.
    /// </summary>
    [ Category("Shadow"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's shadow X-offset")
    ] 
    public unsafe int ObjShadowOfsX
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjShadowXGet((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      }
      set
      {
        if(null != m_pMDraw)
          Module.ObjShadowXSet((TMetaDraw*)m_pMDraw, value);
      }
    }
    /// <summary>
    /// Shadow Y offset, handled like the X offset.
    /// </summary>
    [ Category("Shadow"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines object's shadow Y-offset")
    ] 
    public unsafe int ObjShadowOfsY
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.ObjShadowYGet((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.ObjShadowYSet((TMetaDraw*)m_pMDraw, value);
      }
    }
    #endregion

    #region Undo
    /// <summary>
    /// The level count is narrowed to short on write; reads as 0 without a native object.
    /// </summary>
    [ Category("Undo"), DefaultValue(typeof(int), "0"), MDSerializable,
      System.ComponentModel.Description("Determines the number of stored Undo commands")
    ] 
    public unsafe int UndoLevels
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.GetUndoLevels((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetUndoLevels((TMetaDraw*)m_pMDraw, (short)value);
      }
    }
    /// <summary>
    /// Passed to SetUndoGrouping as 1 or 0 and read back through GetUndoGrouping, where any nonzero
    /// value means true.
    /// </summary>
    [ Category("Undo"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      Description("Starts/Ends grouping of Undo commands")
    ] 
    public unsafe bool UndoGrouping
    {
      get
      {
        int iRet;
        if(null != m_pMDraw)
          iRet = ((Module.GetUndoGrouping((TMetaDraw*)m_pMDraw) == 0) ? 0 : 1);
        else
          iRet = 0;
        return ((byte)iRet != 0);
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetUndoGrouping((TMetaDraw*)m_pMDraw, value ? 1 : 0);
      }
    } 
    /// <summary>
    /// Both directions go through native routines, with the count narrowed to short on write.
    /// </summary>
    [ Category("Undo"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns/Sets the number of undo commands available in the UNDO buffer")
    ] 
    public unsafe int UndoAvailable
    { 
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.GetUndoAvailable((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      } 
      set
      {
        if(null != m_pMDraw)
          Module.SetUndoAvailable((TMetaDraw*)m_pMDraw, (short)value);
      }
    } 
    /// <summary>
    /// Same pattern as UndoAvailable for the redo buffer.
    /// </summary>
    [ Category("Undo"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Returns/Sets the number of redo commands available in the REDO buffer")
    ] 
    public unsafe int RedoAvailable
    {
      get
      {
        int ret;
        if(null != m_pMDraw)
          ret = Module.GetRedoAvailable((TMetaDraw*)m_pMDraw);
        else
          ret = 0;
        return ret;
      }
      set
      {
        if(null != m_pMDraw)
          Module.SetRedoAvailable((TMetaDraw*)m_pMDraw, (short)value);
      }
    }
    #endregion

    #region Web support
    /// <summary>
    /// Read-only here; the native string pointer m_pszWebTarget is converted with GetString, or
    /// null without a native object.
    /// </summary>
    [ Category("Web"), DefaultValue(""), MDSerializable,
      System.ComponentModel.Description("Specifies the name of the frame in which to display the Web document")
    ] 
    public unsafe string WebTargetFrame
    { 
      get
      {
        string target;
        if(null != m_pMDraw)
          target = Module.GetString(((TMetaDraw*)m_pMDraw)->m_pszWebTarget);
        else
          target = null;
        return target;
      }
    }
    /// <summary>
    /// Read-only here; converts m_pszWebBase with GetString.
    /// </summary>
    [ Category("Web"), DefaultValue(""), MDSerializable,
      System.ComponentModel.Description("Determines URL base that will be added to ObjURL to construct a full URL")
    ] 
    public unsafe string WebURLBase
    { 
      get
      {
        string urlBase;
        if(null != m_pMDraw)
          urlBase = Module.GetString(((TMetaDraw*)m_pMDraw)->m_pszWebBase);
        else
          urlBase = null;
        return urlBase;
      }
    }
    #endregion
    #endregion

    #region Properties (IExtender)
    /// <summary>
    /// Always returns null and is hidden from the property grid and from serialization. Only the
    /// getter is overridden, so assignments still reach the base setter.
    /// </summary>
    [ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ] 
    public override Image BackgroundImage
    { 
      get
      {
        return null;
      }
    }
    /// <summary>
    /// Reset and ShouldSerialize methods named after a property are what the designer uses for that
    /// property. Resetting assigns null through the Picture setter, which clears the cache and
    /// loads null.
    /// </summary>
    public void ResetPicture()
    {
      Picture = null;
    }
    /// <summary>
    /// Picture is serialized only when the native object has an owner picture and
    /// ImageEnumPictures, called with 0 and 1, returns more than zero. MarshalAs U1 returns the
    /// bool as a single byte.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    public unsafe bool ShouldSerializePicture()
    {
      if(null != m_pMDraw && Module.GetOwnerPicture((TMetaDraw*)m_pMDraw) != null && 
        Module.ImageEnumPictures((TMContainer*)Module.GetOwnerPicture((TMetaDraw*)m_pMDraw), 0, 1) > 0)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Assigns null through PictureImage: at design time that only clears m_pPicImage, and at run
    /// time it loads null.
    /// </summary>
    public void ResetPictureImage()
    {
      PictureImage = null;
    }
    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true when the design-time cache holds a
    /// picture whose Type is not None, or when the native object has a pictures container for which
    /// ImageEnumPictures returns more than zero.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    public unsafe bool ShouldSerializePictureImage()
    {

      if(null != m_pPicImage && m_pPicImage.Type != PictureType.None ||
        null != m_pMDraw && (((TMetaDraw*)m_pMDraw)->m_pTMPictures != null) && 
        Module.ImageEnumPictures(((TMetaDraw*)m_pMDraw)->m_pTMPictures, 0, 1) > 0)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// The getter prefers the design-time cache, then wraps the native owner picture in a new
    /// MDPicture, so each read without a cache returns a different wrapper instance; it returns
    /// null when neither source exists.
    /// </summary>
    [ Category("Pictures"),
      System.ComponentModel.Description("Import/Export a picture to/from the MetaDraw control")
    ] 
    unsafe public MDPicture Picture
    {
      get
      {
        if(null != m_pPicMain)
          return m_pPicMain;
        else if(null != m_pMDraw && null != ((TMetaDraw*)m_pMDraw)->m_pTMOwnerPicture)
        {
          return new MDPicture((TMObject*)Module.GetOwnerPicture((TMetaDraw*)m_pMDraw));
        }
        return null;
      }
      set
      {
        // At design time, a non-null picture that is neither a Metafile nor an EnhMetafile is
        // cached so the getter returns it; every other case clears the cache so the getter reads
        // from the native side. The picture is loaded in every case, design mode included.
        if(base.DesignMode && value != null && value.Type != PictureType.Metafile && value.Type != PictureType.EnhMetafile)
          m_pPicMain = value;
        else
          m_pPicMain = null;
        LoadPicture(value, PictureSource.Picture, PictureType.Default);
      }
    }
    [ Category("Pictures"), MDSerializable,
      System.ComponentModel.Description("Specifies the temporary picture")
    ] 
    unsafe public MDPicture PictureImage
    { 
      // Mirrors the Picture getter, but wraps the native m_pTMPictures container.
      get
      {
        if(null != m_pPicImage)
          return m_pPicImage;
        else if(null != m_pMDraw && null != ((TMetaDraw*)m_pMDraw)->m_pTMPictures)
        {
          return new MDPicture(((TMetaDraw*)m_pMDraw)->m_pTMPictures);
        }
        return null;
      } 
      set
      {
        // Either one or the other: at design time the value is only cached and nothing is loaded,
        // while at run time it is loaded and not cached.
        if(base.DesignMode)
          m_pPicImage = value;
        else
          LoadPicture(value, PictureSource.PictureImage, PictureType.Default);
      }
    }
    /// <summary>
    /// Write-only and always loaded, with no design-time cache.
    /// </summary>
    [ Category("Pictures"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
      System.ComponentModel.Description("Determines the part of the main picture")
    ] 
    public MDPicture PictureClip
    {
      set
      {
        LoadPicture(value, PictureSource.PictureClip, PictureType.Default);
      }
    }
    /// <summary>
    /// Unlike FillPattern and MouseCursor, in design mode this both caches the value and loads it,
    /// because the load call sits outside the if.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(object), "(None)"), MDSerializable,
      System.ComponentModel.Description("Specifies the background picture")
    ] 
    public MDPicture BackPicture
    { 
      set
      {
        if(DesignMode)
          m_pPicBack = value;
        LoadPicture(value, PictureSource.BackPicture, PictureType.Default);
      }
    }
    /// <summary>
    /// At design time only the cache is set and nothing is loaded; at run time the pattern is
    /// loaded but not cached.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(object), "(None)"), MDSerializable, 
      System.ComponentModel.Description("Specifies the object fill pattern")
    ] 
    public MDPicture FillPattern
    { 
      set
      {
        if(DesignMode)
          m_pPicPattern = value;
        else
          LoadPicture(value, PictureSource.FillPattern, PictureType.Default);
      }
    }
    /// <summary>
    /// Same either-or handling as FillPattern, with PictureSource.MouseCursor.
    /// </summary>
    [ Category("Pictures"), DefaultValue(typeof(MDPicture), "(None)"), MDSerializable,
      System.ComponentModel.Description("Specifies the user cursor shape")
    ] 
    public MDPicture MouseCursor
    { 
      set
      {
        if(DesignMode)
          m_pPicCursor = value;
        else
          LoadPicture(value, PictureSource.MouseCursor, PictureType.Default);
      }
    }
    #endregion

    #region Methods (IExtender)

    /// <summary>
    /// Same native call as assigning the About property.
    /// </summary>
    unsafe public void ShowAboutBox()
    {
      if(null != m_pMDraw)
        Module.DoAbout(m_pMDraw);
    }
    /// <summary>
    /// Replaces Control.Refresh entirely: base.Refresh is not called, so the base
    /// invalidate-and-update does not run and only RefreshImage does.
    /// </summary>
    unsafe public override void Refresh()
    {
      if(null != m_pMDraw)
        Module.RefreshImage((TMetaDraw*)m_pMDraw);
    }
    /// <summary>
    /// Clears the native image; nothing happens without a native object.
    /// </summary>
    unsafe public void Clear()
    {
      if(null != m_pMDraw)
        Module.ClearImage((TMetaDraw*)m_pMDraw);
    }
    /// <summary>
    /// Adds an object of the given type; the third argument to ObjAdd is always 0 from here.
    /// </summary>
    unsafe public void AddObject(ObjectTypes objType)
    {
      if(null != m_pMDraw)
        Module.ObjAdd((TMetaDraw*)m_pMDraw, (int)objType, 0);
    }
    /// <summary>
    /// Deletes the object identified by the handle through ObjDelete.
    /// </summary>
    unsafe public void RemoveObject(ObjHandle obj)
    {
      if(null != m_pMDraw)
        Module.ObjDelete((TMetaDraw*)m_pMDraw, obj);
    }
    /// <summary>
    /// The enum parameter is named with its full namespace because inside this class the simple
    /// name ObjMove refers to this method.
    /// </summary>
    unsafe public void ObjMove(WELRONEX.MetaDraw.ObjMove move)
    {
      if(null != m_pMDraw)
        Module.ObjMove((TMetaDraw*)m_pMDraw, (int)move);
    }
    /// <summary>
    /// The link type crosses as a raw int together with both object handles.
    /// </summary>
    unsafe public void CreateLink(ObjHandle objSrc, ObjHandle objDst, LinkType linkType)
    {
      if(null != m_pMDraw)
        Module.CreateLink((TMetaDraw*)m_pMDraw, objSrc, objDst, (int)linkType);
    }
    /// <summary>
    /// The rotation type is narrowed to short.
    /// </summary>
    unsafe public void RotatePicture(RotateType type)
    {
      if(null != m_pMDraw)
        Module.RotatePicture((TMetaDraw*)m_pMDraw, (short)type);
    }
    /// <summary>
    /// Runs the given number of undo steps, narrowed to short, and returns the native result, or 0
    /// without a native object; the parameterless overload passes 1.
    /// </summary>
    unsafe public int Undo(int levels)
    {
      if(null != m_pMDraw)
        return Module.ExecUndoLevels((TMetaDraw*)m_pMDraw, (short)levels);
      return 0;
    }
    unsafe public int Undo() 
    {
      if(null != m_pMDraw)
        return Module.ExecUndoLevels((TMetaDraw*)m_pMDraw, 1);
      return 0;
    }
    /// <summary>
    /// Redo counterpart of Undo, with the same short narrowing and a default of 1 level.
    /// </summary>
    unsafe public int Redo(int levels)
    {
      if(null != m_pMDraw)
        return Module.ExecRedoLevels((TMetaDraw*)m_pMDraw, (short)levels);
      return 0;
    }
    unsafe public int Redo()
    {
      if(null != m_pMDraw)
        return Module.ExecRedoLevels((TMetaDraw*)m_pMDraw, 1);
      return 0;
    }
    /// <summary>
    /// The options are narrowed to short, and the native result is returned as an int.
    /// </summary>
    unsafe public int ObjectsOverlappedBy(ObjHandle obj, OverlappedFlags options)
    {
      if(null != m_pMDraw)
        return Module.ObjGetCrossStates((TMetaDraw*)m_pMDraw, obj, (short)options);
      return 0;
    }
    /// <summary>
    /// Passes the delta unchanged and returns ObjRearrange's result.
    /// </summary>
    unsafe public int ArrangeObjects(int delta)
    {
      if(null != m_pMDraw)
        return Module.ObjRearrange((TMetaDraw*)m_pMDraw, delta);
      return 0;
    }
    /// <summary>
    /// Convenience overloads that default the picture source to PictureSource.Picture.
    /// </summary>
    public string CreateImageMap(string MapName)
    {
      return CreateImageMap(MapName, PictureSource.Picture);
    }
    public int ReadImageMap(object source, string mapName)
    {
      return ReadImageMap(source, mapName, PictureSource.Picture);
    }
    /// <summary>
    /// Returns the native result cast to ClipboardFormat flags, or 0 without a native object.
    /// </summary>
    unsafe public ClipboardFormat CopyToClipboard(ClipboardFormat clbrdMask, PictureSource src)
    {
      if(null != m_pMDraw)
        return (ClipboardFormat)Module.CopyClipboard((TMetaDraw*)m_pMDraw, (int)clbrdMask, (int)src);
      return 0;
    }
    /// <summary>
    /// Passes the raw value 0 as the source rather than a named PictureSource member.
    /// </summary>
    unsafe public ClipboardFormat CopyToClipboard(ClipboardFormat clbrdMask)
    {
      if(null != m_pMDraw)
        return (ClipboardFormat)Module.CopyClipboard((TMetaDraw*)m_pMDraw, (int)clbrdMask, 0);
      return 0;
    }
    /// <summary>
    /// Returns the pasted formats reported by the native side, or 0 without a native object.
    /// </summary>
    unsafe public ClipboardFormat PasteFromClipboard(ClipboardFormat clbrdMask, PictureSource dst)
    {
      if(null != m_pMDraw)
        return (ClipboardFormat)Module.PasteClipboard((TMetaDraw*)m_pMDraw, (int)clbrdMask, (int)dst);
      return 0;
    }
    /// <summary>
    /// Passes the raw value 2 as the destination rather than a named PictureSource member.
    /// </summary>
    unsafe public ClipboardFormat PasteFromClipboard(ClipboardFormat clbrdMask)
    {
      if(null != m_pMDraw)
        return (ClipboardFormat)Module.PasteClipboard((TMetaDraw*)m_pMDraw, (int)clbrdMask, 2);
      return 0;
    }
    /// <summary>
    /// Defaults the picture type to PictureType.Default; the save overload below does the same.
    /// </summary>
    public int LoadPicture(object objData, PictureSource picDst)
    {
      return LoadPicture(objData, picDst, PictureType.Default);
    }
    public void SavePicture(object objData, PictureSource picSrc)
    {
      SavePicture(objData, picSrc, PictureType.Default);
    }
    /// <summary>
    /// Accepts a file path or a Stream. A string opens the file for shared reading, a Stream is
    /// used as given, and any other type or null does nothing. Only a stream opened here is closed
    /// afterwards; a caller's stream stays open and positioned wherever LoadProperties leaves it.
    /// </summary>
    public void LoadData(object objSource)
    {
      if(objSource != null)
      {
        Stream stm;
        bool needClose = false;
        // An exact type comparison; because string is sealed, it matches every string argument.
        if(objSource.GetType() == typeof(string))
        {
          stm = new FileStream((string)objSource, FileMode.Open, FileAccess.Read, FileShare.Read);
          needClose = (stm != null);
        }
        else
          stm = objSource as Stream;
        if(stm != null)
        {
          LoadProperties(stm);
          if(needClose)
            stm.Close();
        }
      }
    }
    /// <summary>
    /// Same dispatch as LoadData, but a path is opened with FileMode.Create, which truncates an
    /// existing file, and with FileShare.None, so no other handle can open the file while saving.
    /// </summary>
    public void SaveData(object objDest)
    {
      if(objDest != null)
      {
        Stream stm;
        bool needClose = false;
        if(objDest.GetType() == typeof(string))
        {
          stm = new FileStream((string)objDest, FileMode.Create, FileAccess.Write, FileShare.None);
          needClose = (stm != null);
        }
        else
          stm = objDest as Stream;
        if(stm != null)
        {
          SaveProperties(stm);
          if(needClose)
            stm.Close();
        }
      }
    }
    /// <summary>
    /// Takes the HDC from the Graphics only when a native object exists. The finally block releases
    /// it even if the native export throws, since the Graphics cannot be used while its HDC is
    /// held.
    /// </summary>
    unsafe public void ExportDC(System.Drawing.Graphics dc)
    {
      IntPtr hdc;
      if(null != m_pMDraw)
      {
        hdc = dc.GetHdc();
        try
        {
          Module.ExportToDC((TMetaDraw*)m_pMDraw, hdc.ToInt32());
        }
        finally
        {
          dc.ReleaseHdc(hdc);
        }
      }
    }
    /// <summary>
    /// Raw device-context overload: the handle is passed unchanged, and the caller keeps ownership
    /// of it.
    /// </summary>
    unsafe public void ExportDC(int dc)
    {
      if(null != m_pMDraw)
        Module.ExportToDC((TMetaDraw*)m_pMDraw, dc);
    }
    #endregion

    #region MDraw Events (IEventSink)
    /// <summary>
    /// IEventSink callbacks from the native side. Each one wraps its arguments in an event-args
    /// object and raises the matching .NET event through its synchronized On method, with this
    /// control as the sender.
    /// </summary>
    public virtual void _Scroll()
    {
      OnScroll(this, new EventArgs());
    }

    /// <summary>
    /// Wraps the change type in ChangeEventArgs for the Change event.
    /// </summary>
    public virtual void _Change(ChangeType ChangeType)
    {
      OnChange(this, new ChangeEventArgs(ChangeType));
    }

    /// <summary>
    /// Click coordinates are passed unchanged to HitObjectEventArgs; the double-click form below
    /// does the same.
    /// </summary>
    public virtual void _HitObject(int X, int Y)
    {
      OnHitObject(this, new HitObjectEventArgs(X, Y));
    }

    public virtual void _HitObjectDouble(int X, int Y)
    {
      OnHitObjectDouble(this, new HitObjectEventArgs(X, Y));
    }

    /// <summary>
    /// The state goes both ways: it seeds the event args, handlers may change e.State, and the
    /// possibly changed value is written back through the ref parameter for the native caller.
    /// </summary>
    public virtual void _OnHotSpot(int X, int Y, ref HotSpot State)
    {
      HotSpotEventArgs e = new HotSpotEventArgs(X, Y, State);
      OnOnHotSpot(this, e);
      State = e.State;
    }

    /// <summary>
    /// Same two-way state handling as _OnHotSpot, with the export number passed along.
    /// </summary>
    public virtual void _Export(int Number, ref ExportState State)
    {
      ExportEventArgs e = new ExportEventArgs(Number, State);
      OnExport(this, e);
      State = e.State;
    }
    #endregion

    #region Events
    /// <summary>
    /// Raised from _Scroll.
    /// </summary>
    public event System.EventHandler Scroll;
    /// <summary>
    /// Synchronized locks on this control instance, so the raising methods of one control run one
    /// at a time, each doing its null check and invoke under that lock.
    /// </summary>
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnScroll(object sender, EventArgs e)
    {
      if(Scroll != null)
        Scroll(sender, e);
    }

    /// <summary>
    /// Raised from _Change with the reported change type.
    /// </summary>
    public event ChangeEventHandler Change;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnChange(object sender, ChangeEventArgs e)
    {
      if(Change != null)
        Change(sender, e);
    }

    /// <summary>
    /// Raised from _HitObject for a single click on an object.
    /// </summary>
    public event HitObjectEventHandler HitObject;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnHitObject(object sender, HitObjectEventArgs e)
    {
      if(HitObject != null)
        HitObject(sender, e);
    }

    /// <summary>
    /// Raised from _HitObjectDouble.
    /// </summary>
    public event HitObjectEventHandler HitObjectDouble;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnHitObjectDouble(object sender, HitObjectEventArgs e)
    {
      if(HitObjectDouble != null)
        HitObjectDouble(sender, e);
    }

    /// <summary>
    /// The event itself is named OnHotSpot, so its raising method is called OnOnHotSpot.
    /// </summary>
    public event HotSpotEventHandler OnHotSpot;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnOnHotSpot(object sender, HotSpotEventArgs e)
    {
      if(OnHotSpot != null)
        OnHotSpot(sender, e);
    }

    /// <summary>
    /// Raised from _Export; handlers can change e.State, and that value is returned to the native
    /// side.
    /// </summary>
    public event ExportEventHandler Export;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnExport(object sender, ExportEventArgs e)
    {
      if(Export != null)
        Export(sender, e);
    }

    /// <summary>
    /// The new modifier hides Control.MouseWheel: handlers added through a MetaDraw reference
    /// attach to this separate event, which is raised by this two-argument OnMouseWheel and not by
    /// Control's own OnMouseWheel(MouseEventArgs); handlers added through a Control reference
    /// attach to the base event instead.
    /// </summary>
    public new event MouseEventHandler MouseWheel;
    [ MethodImpl(MethodImplOptions.Synchronized) ]
    protected void OnMouseWheel(object sender, MouseEventArgs e)
    {
      if(MouseWheel != null)
        MouseWheel(sender, e);
    }
    #endregion
  }
}
