/*
 * Exposes the TList control's scroll, background, default item cell, font and colour settings as
 * .NET properties backed by the native control structure that GetControl returns. Getters either
 * read a field straight from that memory with Marshal at a fixed byte offset or call a Module1
 * getter, and setters pass an address derived from the control pointer to a Module1 setter, often
 * checked by ThrowIfError. When GetControl returns IntPtr.Zero, getters return fixed fallbacks and
 * setters do nothing, so values assigned before the native control exists are not kept by these
 * properties. The font properties share one font slot, and the per-item methods go through the
 * item's TListCellDef.
 */
using System;
using System.Security;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Policy;
using WF = System.Windows.Forms; 

namespace WELRONEX.TList
{
	#region TListWin
	public partial class TListWin : System.Windows.Forms.Control
	{
		#region ScrollHorz
        /// <summary>
        /// Horizontal position as a percentage of the horizontal range. It is computed from two
        /// native sources: the range comes from the block at offset 1540, and the position is read
        /// and written through offset 40. Hidden from the designer and never serialized, so it only
        /// has meaning at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		[Description( "Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in Percent (%)")]
        [Category("Scroll")]
		public short ScrollHorz 
		{get {
			// Starts at 0, so a missing native control or an empty range reads as 0%.
			short	ret = 0;
			if( GetControl() != IntPtr.Zero )
				{
				// The unsigned range is cast to int. A range above int.MaxValue would turn
				// negative and be treated like an empty one by the next test.
				int	nRange = (int) Module1.CTLScrollsGetRange( (IntPtr)(GetControl().ToInt32() + 1540) );
				// Guards the division inside MulDiv. With a zero range there is nothing to scale
				// against, so the getter keeps 0.
				if ( nRange > 0 )
					{
					// MulDiv(position, 100, range) turns pixels into a percentage. With range 400
					// and position 100 this gives 25, which is then narrowed to short.
					ret = (short) Module1.MulDiv( Module1.TTListGetScrollPos( (IntPtr)(GetControl().ToInt32() + 40) ), 100, nRange );
					}
				}
			return ret;
			}
		set { 
			if( GetControl() != IntPtr.Zero )
				{
				// Reads the range again on each set, so the conversion always uses the current
				// range rather than a cached one.
				int	nRange = (int) Module1.CTLScrollsGetRange( (IntPtr)(GetControl().ToInt32() + 1540) );
				// With a zero range the assignment is ignored without raising an error.
				if ( nRange > 0 )
					{
					// The value parameter is reused to hold the pixel position. MulDiv(range,
					// percent, 100) reverses the getter's scaling: range 400 and value 25 give 100
					// pixels. The result is narrowed to short before being passed on.
					value = (short) Module1.MulDiv( nRange, value, 100 );
					// A failing native result is turned into an exception by ThrowIfError.
					ThrowIfError( Module1.TTListSetScrollPos( (IntPtr)(GetControl().ToInt32() + 40), value ) );
					}
				}
			}
		}
		#endregion
		#region DisableNoScroll
        /// <summary>
        /// Reading and writing take different paths. The getter reads a 32-bit flag directly at
        /// offset 124, while the setter goes through HkDesignSetDisableNoScroll with the offset-44
        /// address.
        /// </summary>
        [Category("Scroll")]
		[Description("Determines how to handle the enabled scrollbar when there is nothing to scroll")]
		[DefaultValue(typeof(Boolean), "false")]
        [GCSerializationEnabled]
		public bool DisableNoScroll 
		{get {
			bool	ret;
			if( GetControl() != IntPtr.Zero ) 
				{
				// Any nonzero value in the native field counts as true, not only 1.
				ret = (Marshal.ReadInt32( GetControl() + 124) == 0)? false : true;
				}
			else
				ret = false;
			// Without a native control the result is false, which matches the DefaultValue
			// attribute.
			return ret;
			}
		set { 
			if( GetControl() != IntPtr.Zero )
				{
				// The bool is passed as 1 or 0, and a failing result raises through ThrowIfError.
				ThrowIfError( Module1.HkDesignSetDisableNoScroll( (IntPtr)(GetControl().ToInt32() + 44), value? 1: 0)) ;
				}
			}
		}
		#endregion
		#region Scrollbars
		/// <summary>
		/// Which scrollbars are shown. It is read as a 16-bit field at offset 254 and written
		/// through HkDesignSetScrollbars.
		/// </summary>
		[Description("Determines whether TList scrollbars are displayed")]
		[DefaultValue(typeof(Scrollbars), "Both")]
        [GCSerializationEnabled]
        [Category("Scroll")]
        public Scrollbars Scrollbars 
        {
            get 
			{
                Scrollbars sbs;
                if (GetControl() != IntPtr.Zero)
                {
                    // The raw short is cast to the enum without any check, so a number with no
                    // matching Scrollbars member comes through as an undefined enum value.
                    sbs = (Scrollbars) Marshal.ReadInt16(GetControl() + 254);
                }
				else
				{
                    // Fallback matches the DefaultValue of Both, so the designer treats a control
                    // that is not yet created as unchanged.
                    sbs = Scrollbars.Both;
				}
				return sbs;
            }
			set
			{
                if (GetControl() != IntPtr.Zero)
				{
                    // The enum is narrowed to short. The third argument is always 0 here, as in
                    // the other HkDesignSet calls that take a short style.
                    ThrowIfError(Module1.HkDesignSetScrollbars((IntPtr) (GetControl().ToInt32() + 44), (short) value, 0));
				}
            }
        }
        #endregion
		#region ScrollHPosition
        /// <summary>
        /// Horizontal pixel position, read and written through the scroll block at offset 1540.
        /// Unlike ScrollHorz, no scaling is applied.
        /// </summary>
        [Category("Scroll")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Description("Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in pixels")]
        public int ScrollHPosition 
		{
            get
            {
                uint i;

                if (GetControl() != IntPtr.Zero)
                {
                    // The native call returns uint. The cast to int further down maps values above
                    // int.MaxValue to negatives.
                    i = Module1.CTLScrollsGetHPos((IntPtr)(GetControl().ToInt32() + 1540));
                }
                else
                {
                    // uint.MaxValue cast to int gives -1. A missing native control therefore reads
                    // as -1 rather than 0.
                    i = uint.MaxValue;
                }
				return (int) i;
			}
            set
            {
                if (GetControl() != IntPtr.Zero)
				{
                    // The int is cast to uint, so a negative value such as -1 is passed as
                    // uint.MaxValue. The call's result is not routed through ThrowIfError.
                    Module1.CTLScrollsSetHPos((IntPtr)(GetControl().ToInt32() + 1540), (uint) value);
                }
			}
		}
		#endregion
		#region ScrollHRange
		/// <summary>
		/// Read-only horizontal range in pixels. It comes from the same CTLScrollsGetRange call
		/// that ScrollHorz divides by.
		/// </summary>
		[Category("Scroll")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Description("Returns the Horisontal scroll range in pixels")]
		public int ScrollHRange 
		{
            get
            {
                uint result;
                if (GetControl() != IntPtr.Zero)
                {
                    result = Module1.CTLScrollsGetRange((IntPtr)(GetControl().ToInt32() + 1540));
                }
                else
                {
                    // Same -1 sentinel as ScrollHPosition once cast to int, which lets callers
                    // tell "no control" apart from a real range of 0.
                    result = uint.MaxValue;
                }
                return (int) result;
            }
        }
        #endregion
		#region ScrollVPosition
		/// <summary>
		/// Vertical pixel position, read and written through the scroll block at offset 1540, with
		/// the same uint-to-int casts as ScrollHPosition.
		/// </summary>
		[System.ComponentModel.Category("Scroll")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[System.ComponentModel.Description( "Returns or sets the Vertical scroll position of the maximum vertical scroll value in pixels")]
		public int ScrollVPosition 
		{
            get
            {
                uint result;
                if (GetControl() != IntPtr.Zero)
                {
                    result = Module1.CTLScrollsGetVPos((IntPtr)(GetControl().ToInt32() + 1540));
                }
                else
                {
                    // Reads as -1 when there is no native control.
                    result = uint.MaxValue;
                }
                return (int) result;
            }
			
            set
			{
				if( GetControl() != IntPtr.Zero )
				{
                    // A negative value arrives at the native side as a large unsigned number,
                    // because of the cast to uint.
                    Module1.CTLScrollsSetVPos((IntPtr)(GetControl().ToInt32() + 1540), (uint) value);
                }
            }
        }
        #endregion
		#region ScrollVRange
        /// <summary>
        /// Read-only vertical range. Horizontal uses CTLScrollsGetRange, while vertical uses its
        /// own CTLScrollsGetVRange.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        [System.ComponentModel.Category("Scroll")]
		[System.ComponentModel.Description("Returns the Vertical scroll range in pixels")]
		public int ScrollVRange 
		{
            get
            {
                uint result;
                if (GetControl() != IntPtr.Zero)
                {
                    result = Module1.CTLScrollsGetVRange((IntPtr)(GetControl().ToInt32() + 1540));
                }
                else
                {
                    // Reads as -1 when there is no native control.
                    result = uint.MaxValue;
                }
                return (int) result;
            }
        }
        #endregion
		#region ScrollVStepMouse
		/// <summary>
		/// Pixels moved per step during smooth scrolling driven by the mouse, stored on the native
		/// side and read through HkDesignGetScrollStepMouse.
		/// </summary>
		[GCSerializationEnabled]
		[Category("Scroll")]
		[System.ComponentModel.Description("Returns or sets the number of pixels the vertical scrollbar will be scrolled at a time during so-call smooth scrolling in response to mouse interactions")]
		[DefaultValue(10)]
		public int ScrollVStepMouse 
		{
            get
            {
                int result;
                if (GetControl() != IntPtr.Zero)
                {
                    result = Module1.HkDesignGetScrollStepMouse((IntPtr)(GetControl().ToInt32() + 44));
                }
                else
                {
                    // The fallback of 10 matches the DefaultValue attribute, so serialization does
                    // not write it out for a control without a native side.
                    result = 10;
                }
                return result;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // The value is passed unchanged. Any range check is left to the native setter,
                    // whose failure ThrowIfError reports.
                    ThrowIfError(Module1.HkDesignSetScrollStepMouse((IntPtr)(GetControl().ToInt32() + 44), value));
                }
            }
        }
        #endregion
		#region ScrollVStepKeyboard
		/// <summary>
		/// Keyboard counterpart of ScrollVStepMouse, with the same fallback of 10 and the same
		/// error handling.
		/// </summary>
		[System.ComponentModel.Category("Scroll")]
		[GCSerializationEnabled]
		[DefaultValue(10)]
		[System.ComponentModel.Description("Returns or sets the number of pixels the vertical scrollbar will be scrolled at a time during so-call smooth scrolling in response to keyboard interactions")]
		public int ScrollVStepKeyboard 
		{
            get
            {
                int result;
                if (GetControl() != IntPtr.Zero)
                {
                    result = Module1.HkDesignGetScrollStepKbd((IntPtr)(GetControl().ToInt32() + 44));
                }
				else
				{
                    // Kept equal to DefaultValue(10) so the designer's default test agrees with
                    // the fallback.
                    result = 10;
				}
				return result;
            }
            set
			{
				if( GetControl() != IntPtr.Zero )
				{
                    ThrowIfError((Module1.HkDesignSetScrollStepKbd((IntPtr)(GetControl().ToInt32() + 44), value)));
                }
            }
        }
        #endregion
		#region ScrollVModeMouse
		/// <summary>
		/// Vertical scroll mode used for mouse interaction. The native int is cast to ScrollVMode
		/// without any check.
		/// </summary>
		[DefaultValue(typeof(ScrollVMode), "Standard")]
        [Category("Scroll")]
        [GCSerializationEnabled]
        [Description("")]
		public ScrollVMode ScrollVModeMouse 
        {
            get
            {
                ScrollVMode retmode;
                if (GetControl() != IntPtr.Zero)
                {
                    retmode = (ScrollVMode) Module1.HkDesignGetScrollModeMouse((IntPtr)(GetControl().ToInt32() + 44));
                }
				else
				{
                    // Standard is returned without a native control, matching the DefaultValue
                    // attribute.
                    retmode = ScrollVMode.Standard;
				}
				return retmode;
            }
            set
            {
				if( GetControl() != IntPtr.Zero )
				{
                    // The enum is passed as its int value, and a failing result raises through
                    // ThrowIfError.
                    ThrowIfError(Module1.HkDesignSetScrollModeMouse((IntPtr)(GetControl().ToInt32() + 44), (int) value));
                }
            }
        }
        #endregion
		#region ScrollVModeKeyboard
  		/// <summary>
  		/// Keyboard counterpart of ScrollVModeMouse, backed by HkDesignGetScrollModeKbd and
  		/// HkDesignSetScrollModeKbd.
  		/// </summary>
  		[DefaultValue(typeof(ScrollVMode), "Standard")]
		[GCSerializationEnabled]
        [Description("")]
        [Category("Scroll")]
        public ScrollVMode ScrollVModeKeyboard 
        {
            get
            {
                ScrollVMode retmode;
                if (GetControl() != IntPtr.Zero)
                {
                    retmode = (ScrollVMode) Module1.HkDesignGetScrollModeKbd((IntPtr)(GetControl().ToInt32() + 44));
                }
				else
				{
                    retmode = ScrollVMode.Standard;
				}
				return retmode;
            }
            set
            {
				if( GetControl() != IntPtr.Zero )
				{
                    ThrowIfError(Module1.HkDesignSetScrollModeKbd((IntPtr)(GetControl().ToInt32() + 44), (int) value));
                }
            }
        }
        #endregion
		#region BackPictureAlignment
		/// <summary>
		/// Placement of the background picture. It is read as a 16-bit field at offset 232 and
		/// written through HkDesignSetBackPictureAlignment.
		/// </summary>
		[Description("Determines what graphic will be displayed on TList's background")]
		[DefaultValue(typeof(BackPicAlignment), "LeftTop")]
		[GCSerializationEnabled]
        [Category("Background")]
        public BackPicAlignment BackPictureAlignment 
        {
            get
            {
                BackPicAlignment pos;
                if (GetControl() != IntPtr.Zero)
                {
                    // The raw short is cast to BackPicAlignment without validation.
                    pos = (BackPicAlignment) Marshal.ReadInt16(GetControl() + 232);
                }
                else
                {
                    pos =  BackPicAlignment.LeftTop;
                }
				return pos;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
				{
					// This setter's result is not passed to ThrowIfError, so a failing native call
					// stays silent.
					Module1.HkDesignSetBackPictureAlignment((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
		#region TransparentBackground
		/// <summary>
		/// Background transparency flag, read as a 32-bit field at offset 172.
		/// </summary>
		[Description("Determines whether TList background is transparent")]
		[DefaultValue(typeof(Boolean), "false")]
		[GCSerializationEnabled]
        [Category("Background")]
        public bool TransparentBackground 
        {
            get
            {
                bool flag;
                if (GetControl() != IntPtr.Zero)
                {
                    // Any nonzero value counts as true.
                    flag = (Marshal.ReadInt32(GetControl() + 172) == 0) ? false : true;
                }
                else
                {
                    flag = false;
                }
                return flag;

            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // Written as 1 or 0 through the design setter. The result is not checked.
                    Module1.HkDesignSetTransparentBackground((IntPtr)(GetControl().ToInt32() + 44), value ? 1 : 0);
                }
            }
        }
        #endregion
		#region DefItemCellBorderStyle
		/// <summary>
		/// Default border style for item cells. It is read through HkDesignGetProperty with the
		/// TK_PROP_CB_BORDER id rather than from a fixed offset. It is hidden from the designer and
		/// not serialized.
		/// </summary>
		[Description("Determines the default border style which will be used for an Item cell")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(CellBorderStyle), "None")]
        [Category("Default Item Cell")]
        public CellBorderStyle DefItemCellBorderStyle 
        {
            get
            {
                CellBorderStyle style;
                if (GetControl() != IntPtr.Zero)
                {
                    // The result of the generic property getter is cast to CellBorderStyle. The
                    // third argument differs between the default-cell getters (0, 5, 0, 2) and is
                    // passed as written.
                    style = (CellBorderStyle) Module1.HkDesignGetProperty((IntPtr)(GetControl().ToInt32() + 44), (int) Module1.TK_PROP_CB_BORDER, 0);
                }
                else
                {
                    style = CellBorderStyle.None;
                }
                return style;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // The value is narrowed to short and passed with a trailing 0. The result is
                    // not checked.
                    Module1.HkDesignSetDefItemCellBorderStyle((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
		#region DefItemCellPictureAlignment
		/// <summary>
		/// Default picture alignment for item cells, read through HkDesignGetProperty with the
		/// TK_PROP_CB_PICAPOS id.
		/// </summary>
		[Description("Specifies the default picture alignment for all items of a control")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(PicAlignment), "LeftTop")]
        [Category("Default Item Cell")]
        public PicAlignment DefItemCellPictureAlignment 
        {
            get
            {
                PicAlignment alignment;
                if (GetControl() != IntPtr.Zero)
                {
                    // Passes 5 as the third argument, unlike the border and alignment getters,
                    // which pass 0.
                    alignment = (PicAlignment) Module1.HkDesignGetProperty((IntPtr)(GetControl().ToInt32() + 44), (int) Module1.TK_PROP_CB_PICAPOS, 5);
                }
                else
                {
                    alignment = PicAlignment.LeftTop;
                }
                return alignment;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    Module1.HkDesignSetDefItemCellPictureAlignment((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
		#region DefItemCellAlignment
		/// <summary>
		/// Default cell alignment for items, read through HkDesignGetProperty with the
		/// TK_PROP_CB_CELLALIGN id.
		/// </summary>
		[DefaultValue(typeof(CellAlignment), "Left")]
        [Category("Default Item Cell")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Determines the default alignment of all items in the grid")]
        public CellAlignment DefItemCellAlignment 
        {
            get
            {
                CellAlignment alignment;
                if (GetControl() != IntPtr.Zero)
                {
                    alignment = (CellAlignment) Module1.HkDesignGetProperty((IntPtr)(GetControl().ToInt32() + 44), (int) Module1.TK_PROP_CB_CELLALIGN, 0);
                }
                else
                {
                    alignment = CellAlignment.Left;
                }
                return alignment;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    Module1.HkDesignSetDefItemCellAlignment((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
		#region DefItemCellTextAlignment
		/// <summary>
		/// Default text alignment for item cells, read through HkDesignGetProperty with the
		/// TK_PROP_CB_TEXTALIGN id and third argument 2.
		/// </summary>
		[Description("Specifies the default text alignment for all items of a control")]
		[DefaultValue(typeof(TextAlignment), "LeftTop")]
        [Category("Default Item Cell")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextAlignment DefItemCellTextAlignment 
        {
            get
            {
                TextAlignment alignment;
                if (GetControl() != IntPtr.Zero)
                {
                    alignment = (TextAlignment) Module1.HkDesignGetProperty((IntPtr)(GetControl().ToInt32() + 44), (int) Module1.TK_PROP_CB_TEXTALIGN, 2);
                }
                else
                {
                    alignment = TextAlignment.LeftTop;
                }
				return alignment;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    Module1.HkDesignSetDefItemCellTextAlignment((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
        #region FontBold
        /// <summary>
        /// Bold flag of the control's default font. All six Font properties share the slot at
        /// offset 1492, which holds zero until a font is created there.
        /// </summary>
        [Category("Font")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Determine default font style is Bold")]
		public bool FontBold 
        {
            get
            {
                // Without a native control or a created font, the getter reports false and does
                // not create a font.
                bool flag = false;
                if (GetControl() != IntPtr.Zero)
                {
                    // The address of the font slot, not its contents. The first 32 bits at that
                    // address are tested for zero.
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        // The Is* getters receive the slot address and return a nonzero value for
                        // true.
                        flag = (Module1.CFontWrapperXIsBold(font) == 0) ? false : true;
                    }
                }
                return flag;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    // Writing any font attribute to an empty slot first creates a default font, so
                    // later attributes modify that font rather than failing.
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    // The slot is read again after the possible creation. If creation left it
                    // zero, the attribute is skipped.
                    uint fontHandle = (uint) Marshal.ReadInt32(font);
                    if (fontHandle != 0)
                    {
                        // The bold, italic, strikethru and underline setters pass the stored
                        // handle value. The getters, and the name and size setters, pass the slot
                        // address instead.
                        Module1.CFontWrapperXSetFontBold(fontHandle, value ? 1 : 0);
                    }
                }
            }
        }
        #endregion
		#region FontItalic
        /// <summary>
        /// Italic flag of the shared default font at offset 1492, following the same
        /// create-on-write pattern as FontBold.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Font")]
        [Description("Determine default font style is Italic")]
		public bool FontItalic 
        {
            get
            {
                // Reads false when there is no control or no font.
                bool flag = false;
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        flag = (Module1.CFontWrapperXIsItalic(font) == 0) ? false : true;
                    }
                }
                return flag;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    uint fontHandle = (uint) Marshal.ReadInt32(font);
                    if (fontHandle != 0)
                    {
                        // Receives the stored handle value, not the slot address.
                        Module1.CFontWrapperXSetFontItalic(fontHandle, value ? 1 : 0);
                    }
                }
            }
        }
        #endregion
		#region FontName
        /// <summary>
        /// Name of the default font in the shared slot at offset 1492.
        /// </summary>
        [Category("Font"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Determines the default font name")]
		public string FontName 
        {
            get
            {
                // Stays null when there is no control or no font yet, so callers must handle a
                // null name.
                string fontName = null;
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        // The native call fills fontName through the ref parameter.
                        Module1.CFontWrapperXGetFontName(font, ref fontName);
                    }
                }
                return fontName;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    // Unlike the style flags, this passes the slot address and does not check
                    // again for a zero slot after CreateDefault.
                    Module1.CFontWrapperXSetFontName(font, value);
                }
            }
        }
        #endregion
		#region FontSize
		/// <summary>
		/// Size of the default font in the shared slot.
		/// </summary>
		[Description("Determines the default font size")]
        [Category("Font"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public float FontSize 
        {
            get
            {
                // -1 marks "no control or no font". A real size is only returned when the slot is
                // nonzero.
                float fontSize = -1F;
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        fontSize = Module1.CFontWrapperXGetFontSize(font);
                    }
                }
                return fontSize;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    // Passes the slot address and the float unchanged, after creating a default
                    // font if the slot was empty.
                    Module1.CFontWrapperXSetFontSize(font, value);
                }
            }
        }
        #endregion
		#region FontStrikethru
		/// <summary>
		/// Strikethru flag of the shared default font, following the same create-on-write and
		/// handle-passing pattern as FontBold.
		/// </summary>
		[Description("Determines the default font style is Striked")]
        [Category("Font"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool FontStrikethru 
        {
            get
            {
                // Reads false when there is no control or no font.
                bool flag = false;
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        flag = (Module1.CFontWrapperXIsStrikethru(font) == 0) ? false : true;
                    }
                }
                return flag;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    uint fontHandle = (uint) Marshal.ReadInt32(font);
                    if (fontHandle != 0)
                    {
                        Module1.CFontWrapperXSetFontStrikethru(fontHandle, value ? 1 : 0);
                    }
                }
            }
        }
        #endregion
		#region FontUnderline
		/// <summary>
		/// Underline flag of the shared default font, following the same create-on-write and
		/// handle-passing pattern as FontBold.
		/// </summary>
		[Category("Font"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Determines the default font style is Underlined")]
		public bool FontUnderline 
        {
            get
            {
                // Reads false when there is no control or no font.
                bool flag = false;
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) != 0)
                    {
                        flag = (Module1.CFontWrapperXIsUnderline(font) == 0) ? false : true;
                    }
                }
                return flag;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    IntPtr font = new IntPtr(GetControl().ToInt32() + 1492);
                    if (Marshal.ReadInt32(font) == 0)
                    {
                        Module1.CFontWrapperXCreateDefault(font);
                    }
                    uint fontHandle = (uint) Marshal.ReadInt32(font);
                    if (fontHandle != 0)
                    {
                        Module1.CFontWrapperXSetFontUnderline(fontHandle, value ? 1 : 0);
                    }
                }
            }
        }
        #endregion
		#region ItemFont
		/// <summary>
        /// Indicates item's font object
        /// </summary>
		public Font get_ItemFont(int lIndex)
		{
			// Per-item font. It looks up the item's TListCellDef with column argument 0 and
			// returns null when the lookup yields none.
			Font pRetVal = null;
			// GetTreeItem_TListCellDef is the only path to the item's cell data. An index it
			// cannot resolve gives null and takes the null branch.
			TListCellDef Letters = GetTreeItem_TListCellDef(lIndex, 0);
			if( Letters != null )
			{
				pRetVal = Letters.Font;
			}
			return pRetVal;
		}
		/// <summary>
		/// Sets the font on the item's TListCellDef. An index that resolves to no cell def is
		/// ignored without an error.
		/// </summary>
		public void set_ItemFont(int lIndex, Font pNewFont)
		{
			TListCellDef Letters = GetTreeItem_TListCellDef(lIndex, 0);
			if( Letters != null )
			{
				Letters.Font = pNewFont;
			}
		}
		#endregion
		// #################################################################
		#region Color Properties
		#region ForeColor
        [Category("Colors")]
        [DefaultValue(typeof(Color), "WindowText")]
        [GCSerializationEnabled]
        [Description("Determines the default color in which text of an item is displayed")]
        public override Color ForeColor 
        {
            // Overrides Control.ForeColor so the value lives in the native structure at offset 184
            // rather than in the Windows Forms control.
            get
            {
                int colorValue;
                if (GetControl() != IntPtr.Zero)
                {
                    colorValue = Marshal.ReadInt32((IntPtr) GetControl() + 184);
                }
                else
                {
                    // Without a native control, 0 is fed through the conversion below.
                    colorValue = 0;
                }
                // The stored value is in the native colour format and is converted to a
                // System.Drawing.Color by VB_TColor_To_Color.
                return Module1.VB_TColor_To_Color((uint) colorValue);
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // Converted with Color_To_VB_TColor before the native setter sees it. Failure
                    // raises through ThrowIfError.
                    uint color = Module1.Color_To_VB_TColor(value);
                    ThrowIfError(Module1.HkDesignSetForeColor((IntPtr)(GetControl().ToInt32() + 44),  color));
                }
            }
        }
        #endregion
        #region BackColor
        [Category("Colors")]
        [DefaultValue(typeof(Color), "Window")]
        [GCSerializationEnabled]
        [Description("Determines the default color displayed in background of an item")]
        public override Color BackColor 
        {
            // Overrides Control.BackColor. The value is read as a native colour at offset 180.
            get
            {
                int color;
                if (GetControl() != IntPtr.Zero)
                {
                    color = Marshal.ReadInt32(GetControl() + 180);
                }
                else
                {
                    // The fallback when there is no native control is the fixed number 0xffffff,
                    // passed through the same conversion.
                    color = 0xffffff;
                }
                return Module1.VB_TColor_To_Color((uint) color);
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // Converted to the native format. Failure raises through ThrowIfError.
                    uint num = Module1.Color_To_VB_TColor(value);
                    ThrowIfError(Module1.HkDesignSetBackColor((IntPtr)(GetControl().ToInt32() + 44), num));
                }
            }
        }
        #endregion
        #region SelForeColor
		/// <summary>
		/// Text colour of a selected item, read as a native colour at offset 200.
		/// </summary>
		[Description("Determines the foreground color used to display text in a selected item")]
		[DefaultValue(typeof(Color), "HighlightText")]
		[GCSerializationEnabled]
        [Category("Colors")]
        public Color SelForeColor 
        {
            get 
			{
                int colorValue;
                if (GetControl() != IntPtr.Zero)
                {
                    colorValue = Marshal.ReadInt32(GetControl() + 200);
                }
                else
                {
                    // Reads the conversion of 0 without a native control.
                    colorValue = 0;
                }
                return Module1.VB_TColor_To_Color((uint) colorValue);
            }
            set
			{
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    // Converted to the native format and checked with ThrowIfError.
                    ThrowIfError(Module1.HkDesignSetSelForeColor((IntPtr)(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region SelBackColor
		/// <summary>
		/// Background colour of a selected item, read as a native colour at offset 196.
		/// </summary>
		[Description("Determines the background color of a selected item")]
		[DefaultValue(typeof(Color), "Highlight")]
        [Category("Colors")]
        [GCSerializationEnabled]
        public Color SelBackColor 
        {
            get
			{
                int color;
                if (GetControl() != IntPtr.Zero)
                {
                    color = Marshal.ReadInt32(GetControl() + 196);
                }
                else
                {
                    // Same 0xffffff fallback as BackColor.
                    color = 0xffffff;
                }
                return Module1.VB_TColor_To_Color((uint) color);
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    uint num = Module1.Color_To_VB_TColor(value);
                    ThrowIfError(Module1.HkDesignSetSelBackColor((IntPtr)(GetControl().ToInt32() + 44), num));
                }
            }
        }
        #endregion
        #region TreeLinesColor
		[Description("Determines what color is used to draw tree lines")]
		[DefaultValue(typeof(Color), "WindowText")]
		[GCSerializationEnabled]
        [Category("Colors")]
        public Color TreeLinesColor 
        {
            // Unlike most colours here, the getter calls HkDesignGetTreeLinesColor instead of
            // reading a fixed offset.
            get 
			{
                Color color;
                if (GetControl() != IntPtr.Zero)
                {
                    color = Module1.VB_TColor_To_Color(Module1.HkDesignGetTreeLinesColor((IntPtr)(GetControl().ToInt32() + 44)));
                }
                else
                {
                    // The fallback is a Color already, so it bypasses VB_TColor_To_Color and
                    // matches the WindowText DefaultValue directly.
                    color = SystemColors.WindowText;
                }

                return color;
            }
            set 
			{
                if (GetControl() != IntPtr.Zero)
				{
                    uint color = Module1.Color_To_VB_TColor(value);
                    // Converted to the native format and checked with ThrowIfError.
                    ThrowIfError(Module1.HkDesignSetTreeLinesColor((IntPtr)(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region ToolTipsForeColor
		/// <summary>
		/// Tooltip text colour, read at offset 208 and written through HkDesignSetTipFieldFonColor.
		/// </summary>
		[Description("Specifies the color of the text of Tool Tip box")]
		[GCSerializationEnabled]
        [DefaultValue(typeof(Color), "InfoText")]
        [Category("Colors")]
        public Color ToolTipsForeColor 
        {
            get 
			{
                int colorValue;
                if (GetControl() != IntPtr.Zero)
                {
                    colorValue = Marshal.ReadInt32(GetControl() + 208);
                }
                else
                {
                    // Reads the conversion of 0 without a native control.
                    colorValue = 0;
                }
                return Module1.VB_TColor_To_Color((uint) colorValue);
            }
            set 
			{
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    ThrowIfError(Module1.HkDesignSetTipFieldFonColor((IntPtr)(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region ToolTipsBackColor
        /// <summary>
        /// Tooltip background colour, read at offset 204.
        /// </summary>
        [Category("Colors")]
        [DefaultValue(typeof(Color), "Info")]
        [GCSerializationEnabled]
        [Description("Specifies the color of the Tool Tip box background")]
        public Color ToolTipsBackColor 
        {
            get
            {
                int colorValue;
                if (GetControl() != IntPtr.Zero)
                {
                    colorValue = Marshal.ReadInt32(GetControl() + 204);
                }
                else
                {
                    colorValue = 0;
                }
                return Module1.VB_TColor_To_Color((uint) colorValue);
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    // Builds the address with new IntPtr instead of a cast, which yields the same
                    // pointer value.
                    ThrowIfError(Module1.HkDesignSetTipFieldBackColor(new IntPtr(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region GradientColorFrom
		/// <summary>
		/// Start colour of the background gradient, read at offset 188.
		/// </summary>
		[Description("Specifies the color which gradient background of control start from")]
		[DefaultValue(typeof(Color), "White")]
		[GCSerializationEnabled]
        [Category("Gradient")]
        public Color GradientColorFrom 
        {
            get
            {
                Color color;
                if (GetControl() != IntPtr.Zero)
                {
                    color = Module1.VB_TColor_To_Color((uint) Marshal.ReadInt32(GetControl() + 188));
                }
                else
                {
                    // Returns Color.White directly without a control, so this fallback matches the
                    // DefaultValue attribute without any conversion.
                    color = Color.White;
                }
				return color;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    // The start colour is written through the gradient "source" setter.
                    ThrowIfError(Module1.HkDesignSetBkgGradColorSource((IntPtr)(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region GradientColorTo
        /// <summary>
        /// End colour of the background gradient, read at offset 192.
        /// </summary>
        [Category("Gradient")]
        [DefaultValue(typeof(Color), "Blue")]
        [GCSerializationEnabled]
        [Description("Specifies the color which gradient background of control will be stop")]
        public Color GradientColorTo 
        {
            get
            {
                int colorValue;
                if (GetControl() != IntPtr.Zero)
                {
                    colorValue = Marshal.ReadInt32(GetControl() + 192);
                }
                else
                {
                    // Unlike GradientColorFrom, the fallback is the conversion of 0, not the Blue
                    // named in DefaultValue.
                    colorValue = 0;
                }
                return Module1.VB_TColor_To_Color((uint) colorValue);
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    // The end colour is written through the gradient "dest" setter.
                    ThrowIfError(Module1.HkDesignSetBkgGradColorDest((IntPtr)(GetControl().ToInt32() + 44), color));
                }
            }
        }
        #endregion
        #region GradientStyle
		/// <summary>
		/// Gradient style, read as a 16-bit field at offset 240 and cast to the enum without
		/// validation.
		/// </summary>
		[DefaultValue(typeof(GradientStyle), "None")]
        [Category("Gradient")]
        [GCSerializationEnabled]
        [Description("Specifies the style of gradually changing colors on the TList background")]
        public GradientStyle GradientStyle 
        {
            get
            {
                GradientStyle style;
                if (GetControl() != IntPtr.Zero)
                {
                    style = (GradientStyle) Marshal.ReadInt16(GetControl() + 240);
                }
                else
                {
                    style = GradientStyle.None;
                }
                return style;
            }
            set
            {
                if (GetControl() != IntPtr.Zero)
                {
                    // Narrowed to short with a trailing 0. The result is not checked.
                    Module1.HkDesignSetGradientStyle((IntPtr)(GetControl().ToInt32() + 44), (short) value, 0);
                }
            }
        }
        #endregion
        #region ItemBackColor
		/// <summary>
		/// Per-item background colour, taken from the item's TListCellDef under the CA_BkgColor
		/// attribute.
		/// </summary>
		public Color get_ItemBackColor(int index)
		{
			TListCellDef Letters = GetTreeItem_TListCellDef(index, 0);
			Color pRetVal;
			if( Letters != null )
			{
				pRetVal = (Color) Letters.GetColorByAttribute(Module1.CA_BkgColor);
			}
			else
			{
				// White is returned when the index resolves to no cell def.
				pRetVal =  Color.White;
			}
			return pRetVal;
		}
		/// <summary>
		/// Stores the colour under CA_BkgColor. An index with no cell def is ignored.
		/// </summary>
		public void set_ItemBackColor(int index, Color clrNewMG)
		{
			TListCellDef Letters = GetTreeItem_TListCellDef(index, 0);
			if( Letters != null )
			{
				Letters.SetColorByAttribute(Module1.CA_BkgColor, clrNewMG);
			}    
		}
		#endregion
		#region ItemForeColor
		/// <summary>
		/// Per-item text colour, taken from the TListCellDef under the CA_TextColor attribute.
		/// </summary>
		public Color get_ItemForeColor(int lItemIndex)
		{
			Color pRetVal;
			TListCellDef Letters = GetTreeItem_TListCellDef(lItemIndex, 0);
			if( Letters != null )
			{
				pRetVal = Letters.GetColorByAttribute(Module1.CA_TextColor);
			}
			else
			{
				// Black is returned when the index resolves to no cell def.
				pRetVal = Color.Black;
			}
			return pRetVal;
		}
		/// <summary>
		/// Stores the colour under CA_TextColor. An unresolved index is ignored without an error.
		/// </summary>
		public void set_ItemForeColor(int lItemIndex, Color clrNewMG)
		{
			TListCellDef Letters = GetTreeItem_TListCellDef(lItemIndex, 0);
			if( Letters != null )
			{
				Letters.SetColorByAttribute(Module1.CA_TextColor, clrNewMG);
			}
		}
        #endregion
        #region TreeLinesHighlightColor
		/// <summary>
		/// Colour for highlighted tree lines. Both directions go through HkDesign functions rather
		/// than a fixed offset.
		/// </summary>
		[DefaultValue(typeof(Color), "20, 0, 0")]
		[GCSerializationEnabled]
        [Category("Tree Lines Colors")]
        [Description("Determines what color is used to draw tree lines highlight")]
        public Color TreeLinesHighlightColor 
        {
            get 
			{
                uint crhlColor;
                if (GetControl() != IntPtr.Zero)
                {
                    crhlColor = Module1.HkDesignGetTreeLinesHLColor(new IntPtr(GetControl().ToInt32() + 44));
                }
                else
                {
                    // Without a native control, 0 is converted like a stored native value.
                    crhlColor = 0;
                }
                return Module1.VB_TColor_To_Color(crhlColor);
            }
            set 
			{
                if (GetControl() != IntPtr.Zero)
                {
                    uint color = Module1.Color_To_VB_TColor(value);
                    // The highlight colour is converted to the native format. The setter's result
                    // is not passed to ThrowIfError.
                    Module1.HkDesignSetTreeLinesHLColor((IntPtr)(GetControl().ToInt32() + 44), color);
                }
            }
        }
        #endregion
		#endregion // Color

    }
	#endregion
}
