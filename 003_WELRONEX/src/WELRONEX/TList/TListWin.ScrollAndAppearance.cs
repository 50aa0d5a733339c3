/*
 * Exposes the scroll, background, default item cell, font and colour settings of the list as
 * designer properties, each one forwarding to a native block obtained from GetControl. Each
 * property accessor first checks that GetControl returns non-null. Getters either read a field at
 * a fixed offset inside that block or call a Module1 function on a typed pointer derived from it:
 * offset 0xc for CTListSubject, 0x8 for TTList, 0x5bc for CTLScrolls and 0x58c for CFontWrapperX.
 * Setters call a matching Module1 function, and many pass its status to ThrowIfError. With no
 * control, getters return fallback constants and setters do nothing. The get_/set_ Item methods
 * instead work through the cell definition returned by GetTreeItem_TListCellDef.
 */
using Microsoft.VisualC;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace WELRONEX.TList
{
    public partial class TListWin : Control
    {
        /// <summary>
        /// Percentage view of the horizontal scroll position, built on the same hzf value that
        /// ScrollHRange returns. Browsable(false) together with the Hidden serialization visibility
        /// keeps it out of the property grid and out of designer-generated code, so it only takes
        /// effect when set at run time.
        /// </summary>
        [Browsable(false)]
        [Category("Scroll")]
        [Description("Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in Percent (%)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe short ScrollHorz
        {
            get
            {
                // Holds the value hzf returns, cast to int and used as the divisor when scaling to
                // percent.
                int range;
                // Stays 0 when there is no control or the range is not positive, so callers get 0
                // rather than a division by zero.
                short percent = (short)0;
                if (this.GetControl() != null)
                {
                    range = (int)Module1.hzf((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                    // hzf returns a uint. A value of 2^31 or more becomes negative after the int
                    // cast and is handled the same way as an empty range.
                    if (range > 0)
                    {
                        // Scales the position from jbk into percent. For example, a jbk value of
                        // 250 with a range of 1000 gives MulDiv(250, 100, 1000) = 25.
                        percent = (short)Module1.MulDiv(Module1.jbk((TTList*)((long)this.GetControl() + 0x8L)), 100, range);
                    }
                }
                return percent;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    int range = (int)Module1.hzf((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                    if (range > 0)
                    {
                        // Converts the percent back to the same units by reversing the getter's
                        // arguments. For example, 25 with a range of 1000 gives MulDiv(1000, 25,
                        // 100) = 250, which overwrites value and is then passed to jbl.
                        value = (short)Module1.MulDiv(range, (int)value, 100);
                        // Runs only when the range is positive, so with an empty range the
                        // assignment is silently dropped. The status jbl returns goes to
                        // ThrowIfError.
                        this.ThrowIfError(Module1.jbl((TTList*)((long)this.GetControl() + 0x8L), (int)value));
                    }
                }
            }
        }

        /// <summary>
        /// The setter and getter take different routes. Setting calls gwf on the CTListSubject
        /// pointer, while getting reads the int at offset 0x5c directly, so what is read back
        /// depends on that field and not on a call through gwf.
        /// </summary>
        [Description("Determines how to handle the enabled scrollbar when there is nothing to scroll")]
        [GCSerializationEnabled]
        [Category("Scroll")]
        [DefaultValue(false)]
        public unsafe bool DisableNoScroll
        {
            // Marshals the bool as a single byte across the native boundary.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    // gwf receives the bool as the int 1 or 0, and its status goes to
                    // ThrowIfError.
                    this.ThrowIfError(
                        Module1.gwf((CTListSubject*)((long)this.GetControl() + 0xcL), value ? 1 : 0));
                }
                return;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool enabled;
                if (this.GetControl() != null)
                {
                    int state;
                    // Any nonzero int at offset 0x5c reads as true. When there is no control the
                    // result is false, which matches the DefaultValue.
                    if (*((int*)((long)this.GetControl() + 0x5cL)) == 0)
                    {
                        state = 0;
                    }
                    else
                    {
                        state = 1;
                    }
                    enabled = state != 0;
                }
                else
                {
                    enabled = false;
                }
                return enabled;
            }
        }

        /// <summary>
        /// Reads the mode as a short at offset 0xde and writes it through gxa. The no-control
        /// fallback is Both, the same as the declared DefaultValue.
        /// </summary>
        [Description("Determines whether TList scrollbars are displayed")]
        [GCSerializationEnabled]
        [Category("Scroll")]
        [DefaultValue(Scrollbars.Both)]
        public unsafe WELRONEX.TList.Scrollbars Scrollbars
        {
            get
            {
                WELRONEX.TList.Scrollbars scrollbars;
                if (this.GetControl() != null)
                {
                    // The short is cast straight to the enum without range checking, so a stored
                    // value outside the named members comes back as an unnamed enum value.
                    scrollbars = 
                        (WELRONEX.TList.Scrollbars)(*((short*)((long)this.GetControl() + 0xdeL)));
                }
                else
                {
                    scrollbars = WELRONEX.TList.Scrollbars.Both;
                }
                return scrollbars;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // The enum is narrowed to short and passed to gxa together with a trailing 0.
                    // The resulting status goes to ThrowIfError.
                    this.ThrowIfError(
                        Module1.gxa((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0));
                }
                return;
            }
        }

        /// <summary>
        /// Raw horizontal position, read through hzd and written through hzc on the CTLScrolls
        /// pointer at offset 0x5bc. Like the other scroll positions it is hidden from the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Scroll")]
        [Description("Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in pixels")]
        public unsafe int ScrollHPosition
        {
            get
            {
                uint position;
                if (this.GetControl() != null)
                {
                    position = Module1.hzd((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                }
                else
                {
                    // 0xffffffff cast to int reads back as -1. This lets callers tell "no control"
                    // apart from a real position of 0.
                    position = 0xffffffff;
                }
                return (int)position;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // A negative int becomes a large uint through the cast. The setter does not
                    // route the call through ThrowIfError, unlike gwf or gxa above.
                    Module1.hzc((CTLScrolls*)((long)this.GetControl() + 0x5bcL), (uint)value);
                }
                return;
            }
        }

        /// <summary>
        /// Read-only range from hzf, the same value that ScrollHorz uses as its percent divisor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Scroll")]
        [Description("Returns the Horisontal scroll range in pixels")]
        public unsafe int ScrollHRange
        {
            get
            {
                uint range;
                if (this.GetControl() != null)
                {
                    // The uint is returned as int. A value of 2^31 or more therefore shows up as
                    // negative, in the same way as the -1 that means no control.
                    range = Module1.hzf((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                }
                else
                {
                    range = 0xffffffff;
                }
                return (int)range;
            }
        }

        /// <summary>
        /// Vertical counterpart of ScrollHPosition, using hzh to read and hzg to write on the same
        /// CTLScrolls pointer. It also reports -1 when there is no control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Scroll")]
        [Browsable(false)]
        [Description("Returns or sets the Vertical scroll position of the maximum vertical scroll value in pixels")]
        public unsafe int ScrollVPosition
        {
            get
            {
                uint position;
                if (this.GetControl() != null)
                {
                    position = Module1.hzh((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                }
                else
                {
                    position = 0xffffffff;
                }
                return (int)position;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // Passes the int reinterpreted as uint, with no status check, mirroring
                    // ScrollHPosition's setter.
                    Module1.hzg((CTLScrolls*)((long)this.GetControl() + 0x5bcL), (uint)value);
                }
                return;
            }
        }

        /// <summary>
        /// Read-only vertical range from hzj. It has no percent wrapper, unlike the horizontal axis
        /// with ScrollHorz.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Scroll")]
        [Description("Returns the Vertical scroll range in pixels")]
        [Browsable(false)]
        public unsafe int ScrollVRange
        {
            get
            {
                uint range;
                if (this.GetControl() != null)
                {
                    range = Module1.hzj((CTLScrolls*)((long)this.GetControl() + 0x5bcL));
                }
                else
                {
                    // Reported as -1 after the int cast.
                    range = 0xffffffff;
                }
                return (int)range;
            }
        }

        /// <summary>
        /// Pixel step for mouse-driven scrolling, read with jgv and written with jgw. The
        /// no-control fallback of 10 equals the DefaultValue, so an unattached control still
        /// reports the default.
        /// </summary>
        [GCSerializationEnabled]
        [Category("Scroll")]
        [DefaultValue(10)]
        [Description("Returns or sets the number of pixels the vertical scrollbar will be scrolled at a time during so-call smooth scrolling in response to mouse interactions")]
        public unsafe int ScrollVStepMouse
        {
            get
            {
                int step;
                if (this.GetControl() != null)
                {
                    step = Module1.jgv((CTListSubject*)((long)this.GetControl() + 0xcL));
                }
                else
                {
                    step = 10;
                }
                return step;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // jgw receives the int unchanged, with no local range check. Whether 0 or a
                    // negative step is accepted is decided by jgw's status, which goes to
                    // ThrowIfError.
                    this.ThrowIfError(
                        Module1.jgw((CTListSubject*)((long)this.GetControl() + 0xcL), value));
                }
                return;
            }
        }

        /// <summary>
        /// Keyboard counterpart of ScrollVStepMouse, read with jgx and written with jgy. It falls
        /// back to the same value of 10.
        /// </summary>
        [GCSerializationEnabled]
        [DefaultValue(10)]
        [Description("Returns or sets the number of pixels the vertical scrollbar will be scrolled at a time during so-call smooth scrolling in response to keyboard interactions")]
        [Category("Scroll")]
        public unsafe int ScrollVStepKeyboard
        {
            get
            {
                int step;
                if (this.GetControl() != null)
                {
                    step = Module1.jgx((CTListSubject*)((long)this.GetControl() + 0xcL));
                }
                else
                {
                    step = 10;
                }
                return step;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    this.ThrowIfError(
                        Module1.jgy((CTListSubject*)((long)this.GetControl() + 0xcL), value));
                }
                return;
            }
        }

        /// <summary>
        /// Vertical scroll mode for mouse input, read with jgz and written with jha. The fallback
        /// is Standard, matching the DefaultValue.
        /// </summary>
        [GCSerializationEnabled]
        [Category("Scroll")]
        [Description("")]
        [DefaultValue(ScrollVMode.Standard)]
        public unsafe WELRONEX.TList.ScrollVMode ScrollVModeMouse
        {
            get
            {
                WELRONEX.TList.ScrollVMode scrollVMode;
                if (this.GetControl() != null)
                {
                    // The int from jgz is cast straight to the enum, so values that are not
                    // defined pass through unchanged.
                    scrollVMode = (WELRONEX.TList.ScrollVMode)
                        Module1.jgz((CTListSubject*)((long)this.GetControl() + 0xcL));
                }
                else
                {
                    scrollVMode = WELRONEX.TList.ScrollVMode.Standard;
                }
                return scrollVMode;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // The enum travels to jha as its underlying int, and the status is checked by
                    // ThrowIfError.
                    this.ThrowIfError(
                        Module1.jha((CTListSubject*)((long)this.GetControl() + 0xcL), (int)value));
                }
                return;
            }
        }

        /// <summary>
        /// Keyboard counterpart of ScrollVModeMouse, read with jhb and written with jhc.
        /// </summary>
        [Description("")]
        [DefaultValue(WELRONEX.TList.ScrollVMode.Standard)]
        [GCSerializationEnabled]
        [Category("Scroll")]
        public unsafe WELRONEX.TList.ScrollVMode ScrollVModeKeyboard
        {
            get
            {
                WELRONEX.TList.ScrollVMode scrollVMode;
                if (this.GetControl() != null)
                {
                    scrollVMode = (WELRONEX.TList.ScrollVMode)
                        Module1.jhb((CTListSubject*)((long)this.GetControl() + 0xcL));
                }
                else
                {
                    scrollVMode = WELRONEX.TList.ScrollVMode.Standard;
                }
                return scrollVMode;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    this.ThrowIfError(
                        Module1.jhc((CTListSubject*)((long)this.GetControl() + 0xcL), (int)value));
                }
                return;
            }
        }

        /// <summary>
        /// Reads the alignment directly as a short at offset 0xc8 and writes it through gwo. The
        /// fallback LeftTop equals the DefaultValue.
        /// </summary>
        [Description("Determines what graphic will be displayed on TList's background")]
        [GCSerializationEnabled]
        [DefaultValue(BackPicAlignment.LeftTop)]
        [Category("Background")]
        public unsafe BackPicAlignment BackPictureAlignment
        {
            get
            {
                BackPicAlignment backPicAlignment;
                if (this.GetControl() != null)
                {
                    backPicAlignment = (BackPicAlignment)
                        (*((short*)((long)this.GetControl() + 0xc8L)));
                }
                else
                {
                    backPicAlignment = BackPicAlignment.LeftTop;
                }
                return backPicAlignment;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // gwo gets the enum narrowed to short plus a trailing 0, and its result is not
                    // routed through ThrowIfError.
                    Module1.gwo((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Writes through gwl, reads the int at offset 0x8c and treats any nonzero value as
        /// transparent.
        /// </summary>
        [GCSerializationEnabled]
        [Category("Background")]
        [Description("Determines whether TList background is transparent")]
        [DefaultValue(false)]
        public unsafe bool TransparentBackground
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    // gwl receives the bool as 1 or 0, with no status check.
                    Module1.gwl((CTListSubject*)((long)this.GetControl() + 0xcL), value ? 1 : 0);
                }
                return;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool transparent;
                if (this.GetControl() != null)
                {
                    int state;
                    if (*((int*)((long)this.GetControl() + 0x8cL)) == 0)
                    {
                        state = 0;
                    }
                    else
                    {
                        state = 1;
                    }
                    transparent = state != 0;
                }
                else
                {
                    transparent = false;
                }
                return transparent;
            }
        }


        /// <summary>
        /// Default border style for item cells. The getter calls jfx with the CTListSubject
        /// pointer, the Module1 field cew and 0, then casts the result to CellBorderStyle. The
        /// setter goes through gws.
        /// </summary>
        [Description("Determines the default border style which will be used for an Item cell")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(CellBorderStyle.None)]
        [Category("Default Item Cell")]
        public unsafe CellBorderStyle DefItemCellBorderStyle
        {
            get
            {
                CellBorderStyle cellBorderStyle;
                if (this.GetControl() != null)
                {
                    // The same jfx call also serves the other three DefItemCell getters, which
                    // differ only in the Module1 field and the trailing int they pass.
                    cellBorderStyle = (CellBorderStyle)Module1.jfx(
                        (CTListSubject*)((long)this.GetControl() + 0xcL), Module1.cew, 0);
                }
                else
                {
                    cellBorderStyle = CellBorderStyle.None;
                }
                return cellBorderStyle;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // Narrows the enum to short and calls gws with a trailing 0. No status is
                    // checked.
                    Module1.gws((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Reads through jfx with cfo and 5, and writes through gwu. The fallback LeftTop matches
        /// the DefaultValue.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Specifies the default picture alignment for all items of a control")]
        [Browsable(false)]
        [DefaultValue(PicAlignment.LeftTop)]
        [Category("Default Item Cell")]
        public unsafe PicAlignment DefItemCellPictureAlignment
        {
            get
            {
                PicAlignment picAlignment;
                if (this.GetControl() != null)
                {
                    picAlignment = (PicAlignment)
                        Module1.jfx((CTListSubject*)((long)this.GetControl() + 0xcL), Module1.cfo, 5);
                }
                else
                {
                    picAlignment = PicAlignment.LeftTop;
                }
                return picAlignment;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // Mirrors the other DefItemCell setters: a short value, a trailing 0 and no
                    // ThrowIfError.
                    Module1.gwu((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Reads through jfx with cgi and 0, and writes through gwq. The fallback Left matches the
        /// DefaultValue.
        /// </summary>
        [Category("Default Item Cell")]
        [Browsable(false)]
        [DefaultValue(CellAlignment.Left)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Determines the default alignment of all items in the grid")]
        public unsafe CellAlignment DefItemCellAlignment
        {
            get
            {
                CellAlignment cellAlignment;
                if (this.GetControl() != null)
                {
                    cellAlignment =
                        (CellAlignment)Module1.jfx((CTListSubject*)((long)this.GetControl() + 0xcL), Module1.cgi, 0);
                }
                else
                {
                    cellAlignment = CellAlignment.Left;
                }
                return cellAlignment;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    Module1.gwq((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Reads through jfx with cgl and 2, and writes through gww. The fallback LeftTop matches
        /// the DefaultValue.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Default Item Cell")]
        [DefaultValue(TextAlignment.LeftTop)]
        [Description("Specifies the default text alignment for all items of a control")]
        [Browsable(false)]
        public unsafe TextAlignment DefItemCellTextAlignment
        {
            get
            {
                TextAlignment textAlignment;
                if (this.GetControl() != null)
                {
                    textAlignment = (TextAlignment)Module1.jfx(
                        (CTListSubject*)((long)this.GetControl() + 0xcL), Module1.cgl, 2);
                }
                else
                {
                    textAlignment = TextAlignment.LeftTop;
                }
                return textAlignment;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    Module1.gww((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Bold flag of the default font held in the CFontWrapperX at offset 0x58c. The setter may
        /// initialise the wrapper, while the getter only reads it.
        /// </summary>
        [Category("Font")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Determine default font style is Bold")]
        [Browsable(false)]
        public unsafe bool FontBold
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    // All the Font* accessors use the same wrapper pointer at offset 0x58c, so
                    // they share one underlying font.
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    // A zero first int marks a wrapper that has not been filled yet. In that case
                    // fry is called on it before the style is written.
                    if (*((int*)fontWrapper) == 0)
                    {
                        Module1.fry(fontWrapper);
                    }
                    // ftp takes the flag as an int, so true is sent as 1 and false as 0.
                    int style = 1;
                    if (!value)
                    {
                        style = 0;
                    }
                    // The first int is read again after the possible fry call and passed on as the
                    // value named fontHandle.
                    uint fontHandle = (uint)(int)(*(int*)fontWrapper);
                    // If that value is still zero after fry, the style change is skipped with no
                    // error.
                    if (fontHandle != 0)
                    {
                        Module1.ftp(fontHandle, style);
                    }
                }
                return;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CFontWrapperX* fontWrapper;
                bool isSet = false;
                if (this.GetControl() != null)
                {
                    // The getter never calls fry. A wrapper whose first int is zero reads as false
                    // instead of being filled.
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        int style;
                        if (Module1.etq(fontWrapper) == 0)
                        {
                            style = 0;
                        }
                        else
                        {
                            style = 1;
                        }
                        // The 0/1 result from etq is narrowed to byte and compared with 0, so any
                        // nonzero etq result yields true.
                        isSet = (byte)style != 0;
                    }
                }
                return isSet;
            }
        }

        /// <summary>
        /// Italic flag of the shared default font, read through ets and written through ftr. It
        /// follows the same fill-then-write order as FontBold.
        /// </summary>
        [Category("Font")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Determine default font style is Italic")]
        [Browsable(false)]
        public unsafe bool FontItalic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CFontWrapperX* fontWrapper;
                bool isSet = false;
                if (this.GetControl() != null)
                {
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        int style;
                        if (Module1.ets(fontWrapper) == 0)
                        {
                            style = 0;
                        }
                        else
                        {
                            style = 1;
                        }
                        isSet = (byte)style != 0;
                    }
                }
                return isSet;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    // Uses the same wrapper as FontBold. If ftp and ftr act on one font, setting
                    // Italic after Bold does not clear Bold.
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) == 0)
                    {
                        Module1.fry(fontWrapper);
                    }
                    int style = 1;
                    if (!value)
                    {
                        style = 0;
                    }
                    uint fontHandle = (uint)(int)(*(int*)fontWrapper);
                    if (fontHandle != 0)
                    {
                        Module1.ftr(fontHandle, style);
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Default font name in the shared wrapper, read through fse and written through fsf.
        /// </summary>
        [Browsable(false)]
        [Description("Determines the default font name")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Font")]
        public unsafe string FontName
        {
            get
            {
                CFontWrapperX* fontWrapper;
                // Stays null when there is no control or the wrapper's first int is zero.
                string name = null;
                if (this.GetControl() != null)
                {
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        // fse fills name through the ref parameter rather than returning it.
                        Module1.fse(fontWrapper, ref name);
                    }
                }
                return name;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) == 0)
                    {
                        // Fills the wrapper first, as the style setters do. Unlike them, fsf is
                        // called whether or not the first int is nonzero afterwards.
                        Module1.fry(fontWrapper);
                    }
                    // value goes to fsf as given, including null, with no local check.
                    Module1.fsf(fontWrapper, value);
                }
                return;
            }
        }

        /// <summary>
        /// Default font size in the shared wrapper, read through fsd and written through fsc.
        /// </summary>
        [Description("Determines the default font size")]
        [Category("Font")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe float FontSize
        {
            get
            {
                CFontWrapperX* fontWrapper;
                // The fallback is -1, which cannot be a real point size, so callers can detect an
                // unattached control or an unfilled wrapper.
                float size = -1f;
                if (this.GetControl() != null)
                {
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        size = Module1.fsd(fontWrapper);
                    }
                }
                return size;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) == 0)
                    {
                        Module1.fry(fontWrapper);
                    }
                    // fsc takes the float unchanged. No rounding or range check happens here.
                    Module1.fsc(fontWrapper, value);
                }
                return;
            }
        }

        /// <summary>
        /// Strikethrough flag of the shared default font, read through etr and written through ftv,
        /// following the FontBold pattern.
        /// </summary>
        [Category("Font")]
        [Browsable(false)]
        [Description("Determines the default font style is Striked")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool FontStrikethru
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) == 0)
                    {
                        Module1.fry(fontWrapper);
                    }
                    int style = 1;
                    if (!value)
                    {
                        style = 0;
                    }
                    // Same re-read as in FontBold: ftv runs only if the wrapper's first int is
                    // nonzero after the possible fry call.
                    uint fontHandle = (uint)(int)(*(int*)fontWrapper);
                    if (fontHandle != 0)
                    {
                        Module1.ftv(fontHandle, style);
                    }
                }
                return;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CFontWrapperX* fontWrapper;
                bool isSet = false;
                if (this.GetControl() != null)
                {
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        int style;
                        if (Module1.etr(fontWrapper) == 0)
                        {
                            style = 0;
                        }
                        else
                        {
                            style = 1;
                        }
                        isSet = (byte)style != 0;
                    }
                }
                return isSet;
            }
        }

        /// <summary>
        /// Underline flag of the shared default font, read through ett and written through ftt,
        /// following the FontBold pattern.
        /// </summary>
        [Description("Determines the default font style is Underlined")]
        [Category("Font")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public unsafe bool FontUnderline
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.GetControl() != null)
                {
                    CFontWrapperX* fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) == 0)
                    {
                        Module1.fry(fontWrapper);
                    }
                    int style = 1;
                    if (!value)
                    {
                        style = 0;
                    }
                    uint fontHandle = (uint)(int)(*(int*)fontWrapper);
                    if (fontHandle != 0)
                    {
                        // ftt receives 1 or 0 according to value.
                        Module1.ftt(fontHandle, style);
                    }
                }
                return;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CFontWrapperX* fontWrapper;
                bool isSet = false;
                if (this.GetControl() != null)
                {
                    fontWrapper = (CFontWrapperX*)((long)this.GetControl() + 0x58cL);
                    if (*((int*)fontWrapper) != 0)
                    {
                        int style;
                        if (Module1.ett(fontWrapper) == 0)
                        {
                            style = 0;
                        }
                        else
                        {
                            style = 1;
                        }
                        isSet = (byte)style != 0;
                    }
                }
                return isSet;
            }
        }

        /// <summary>
        /// Together with set_ItemFont, forms a get_/set_ pair keyed by an item index. It returns
        /// the Font of the cell definition that GetTreeItem_TListCellDef yields for lIndex with a
        /// second argument of 0.
        /// </summary>
        [SpecialName]
        public System.Drawing.Font get_ItemFont(int lIndex)
        {
            // Stays null when no cell definition is found, so callers must handle a null Font.
            System.Drawing.Font font = null;
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(lIndex, 0);
            if (cellDef != null)
            {
                font = cellDef.Font;
            }
            return font;
        }

        /// <summary>
        /// Writes through the same cell definition lookup as get_ItemFont. When the lookup returns
        /// null, the new font is dropped and no exception is raised here.
        /// </summary>
        [SpecialName]
        public void set_ItemFont(int lIndex, System.Drawing.Font pNewFont)
        {
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(lIndex, 0);
            if (cellDef != null)
            {
                cellDef.Font = pNewFont;
            }
            return;
        }

        /// <summary>
        /// Overrides Control.ForeColor so that reads come from the int at offset 0x98 and writes go
        /// through gzb. The base class value is never consulted.
        /// </summary>
        [GCSerializationEnabled]
        [DefaultValue(typeof(System.Drawing.Color), "WindowText")]
        [Category("Colors")]
        [Description("Determines the default color in which text of an item is displayed")]
        public override unsafe System.Drawing.Color ForeColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    // The int at 0x98 is read directly rather than through a Module1 call, then
                    // converted by NativeToColor.
                    colorRef = *((int*)((long)this.GetControl() + 0x98L));
                }
                else
                {
                    // With no control, 0 is passed through NativeToColor instead of returning the
                    // declared DefaultValue color directly.
                    colorRef = 0;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    // ColorToNative turns the Color into the uint that gzb expects, and gzb's
                    // status is checked by ThrowIfError.
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzb((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Overrides Control.BackColor. The getter reads the int at offset 0x94 and the setter goes
        /// through gyw.
        /// </summary>
        [GCSerializationEnabled]
        [Category("Colors")]
        [DefaultValue(typeof(System.Drawing.Color), "Window")]
        [Description("Determines the default color displayed in background of an item")]
        public override unsafe System.Drawing.Color BackColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0x94L));
                }
                else
                {
                    // The fallback is the fixed value 0xffffff, passed through NativeToColor like
                    // a stored value.
                    colorRef = 0xffffff;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gyw((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Selected-item text color, read directly from offset 0xa8 and written through gzf with a
        /// ThrowIfError check.
        /// </summary>
        [GCSerializationEnabled]
        [DefaultValue(typeof(System.Drawing.Color), "HighlightText")]
        [Category("Colors")]
        [Description("Determines the foreground color used to display text in a selected item")]
        public unsafe System.Drawing.Color SelForeColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0xa8L));
                }
                else
                {
                    colorRef = 0;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzf((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Selected-item background color, read directly from offset 0xa4 and written through gze
        /// with a ThrowIfError check.
        /// </summary>
        [Description("Determines the background color of a selected item")]
        [DefaultValue(typeof(System.Drawing.Color), "Highlight")]
        [Category("Colors")]
        [GCSerializationEnabled]
        public unsafe System.Drawing.Color SelBackColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0xa4L));
                }
                else
                {
                    // The fallback 0xffffff is converted the same way as the value BackColor
                    // reports without a control.
                    colorRef = 0xffffff;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gze((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Tree line color. Unlike the neighbouring color properties, the getter also goes through
        /// a Module1 function, jgj, rather than a raw field. The setter uses jgk.
        /// </summary>
        [Description("Determines what color is used to draw tree lines")]
        [GCSerializationEnabled]
        [Category("Colors")]
        [DefaultValue(typeof(System.Drawing.Color), "WindowText")]
        public unsafe System.Drawing.Color TreeLinesColor
        {
            get
            {
                System.Drawing.Color color;
                if (this.GetControl() != null)
                {
                    color = Module1.NativeToColor(Module1.jgj((CTListSubject*)
                        ((long)this.GetControl() + 0xcL)));
                }
                else
                {
                    // Returns SystemColors.WindowText directly rather than converting a native
                    // constant, so the fallback matches the DefaultValue.
                    color = System.Drawing.SystemColors.WindowText;
                }
                return color;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.jgk((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Tooltip text color, read from offset 0xb0 and written through gzh with a ThrowIfError
        /// check.
        /// </summary>
        [GCSerializationEnabled]
        [Description("Specifies the color of the text of Tool Tip box")]
        [DefaultValue(typeof(System.Drawing.Color), "InfoText")]
        [Category("Colors")]
        public unsafe System.Drawing.Color ToolTipsForeColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0xb0L));
                }
                else
                {
                    colorRef = 0;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzh((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Tooltip background color, read from offset 0xac and written through gzg with a
        /// ThrowIfError check.
        /// </summary>
        [Category("Colors")]
        [Description("Specifies the color of the Tool Tip box background")]
        [GCSerializationEnabled]
        [DefaultValue(typeof(System.Drawing.Color), "Info")]
        public unsafe System.Drawing.Color ToolTipsBackColor
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0xacL));
                }
                else
                {
                    // With no control the fallback is 0 through NativeToColor, the same as
                    // ToolTipsForeColor, even though the two declare different DefaultValues.
                    colorRef = 0;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzg((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Start color of the gradient background, read from offset 0x9c and written through gzc.
        /// The pair of start and end colors sits at consecutive offsets, 0x9c and 0xa0.
        /// </summary>
        [Category("Gradient")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        [GCSerializationEnabled]
        [Description("Specifies the color which gradient background of control start from")]
        public unsafe System.Drawing.Color GradientColorFrom
        {
            get
            {
                System.Drawing.Color color;
                if (this.GetControl() != null)
                {
                    color = Module1.NativeToColor((uint)(*((int*)((long)this.GetControl() + 0x9cL))));
                }
                else
                {
                    // Returns Color.White directly, matching the DefaultValue without going
                    // through NativeToColor.
                    color = System.Drawing.Color.White;
                }
                return color;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzc((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// End color of the gradient, read from offset 0xa0 and written through gzd with a
        /// ThrowIfError check.
        /// </summary>
        [Description("Specifies the color which gradient background of control will be stop")]
        [GCSerializationEnabled]
        [DefaultValue(typeof(System.Drawing.Color), "Blue")]
        [Category("Gradient")]
        public unsafe System.Drawing.Color GradientColorTo
        {
            get
            {
                int colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = *((int*)((long)this.GetControl() + 0xa0L));
                }
                else
                {
                    colorRef = 0;
                }
                return Module1.NativeToColor((uint)colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    this.ThrowIfError(Module1.gzd((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef));
                }
                return;
            }
        }

        /// <summary>
        /// Gradient style, read as a short at offset 0xd0 and cast to the enum unchecked. Writes go
        /// through gzi with a trailing 0 and no ThrowIfError.
        /// </summary>
        [Description("Specifies the style of gradually changing colors on the TList background")]
        [Category("Gradient")]
        [DefaultValue(GradientStyle.None)]
        [GCSerializationEnabled]
        public unsafe WELRONEX.TList.GradientStyle GradientStyle
        {
            get
            {
                WELRONEX.TList.GradientStyle gradientStyle;
                if (this.GetControl() != null)
                {
                    gradientStyle = 
                        (WELRONEX.TList.GradientStyle)(*((short*)((long)this.GetControl() + 0xd0L)));
                }
                else
                {
                    gradientStyle = WELRONEX.TList.GradientStyle.None;
                }
                return gradientStyle;
            }

            set
            {
                if (this.GetControl() != null)
                {
                    Module1.gzi((CTListSubject*)((long)this.GetControl() + 0xcL), (short)value, 0);
                }
                return;
            }
        }

        /// <summary>
        /// Background color of the cell definition returned for index with a second argument of 0.
        /// It is read with GetColorByAttribute using Module1.cgr, the same field that
        /// set_ItemBackColor writes with.
        /// </summary>
        [SpecialName]
        public unsafe System.Drawing.Color get_ItemBackColor(int index)
        {
            System.Drawing.Color color;
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(index, 0);
            if (cellDef != null)
            {
                color = cellDef.GetColorByAttribute(Module1.cgr);
            }
            else
            {
                // If no cell definition exists, White is reported, so a missing item cannot be
                // told apart from a real white background.
                color = System.Drawing.Color.White;
            }
            return color;
        }

        /// <summary>
        /// Writes with SetColorByAttribute using cgr. If the lookup returns null, the color is
        /// silently dropped.
        /// </summary>
        [SpecialName]
        public unsafe void set_ItemBackColor(int index, System.Drawing.Color clrNewMG)
        {
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(index, 0);
            if (cellDef != null)
            {
                cellDef.SetColorByAttribute(Module1.cgr, clrNewMG);
            }
            return;
        }

        /// <summary>
        /// Foreground counterpart of get_ItemBackColor. It uses Module1.cgs as the key passed to
        /// GetColorByAttribute.
        /// </summary>
        [SpecialName]
        public unsafe System.Drawing.Color get_ItemForeColor(int lItemIndex)
        {
            System.Drawing.Color color;
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(lItemIndex, 0);
            if (cellDef != null)
            {
                color = cellDef.GetColorByAttribute(Module1.cgs);
            }
            else
            {
                // Black is reported when no cell definition is found.
                color = Color.Black;
            }
            return color;
        }

        /// <summary>
        /// Writes with SetColorByAttribute using cgs, and is silently ignored when the cell
        /// definition lookup returns null.
        /// </summary>
        [SpecialName]
        public unsafe void set_ItemForeColor(int lItemIndex, System.Drawing.Color clrNewMG)
        {
            TListCellDef cellDef = this.GetTreeItem_TListCellDef(lItemIndex, 0);
            if (cellDef != null)
            {
                cellDef.SetColorByAttribute(Module1.cgs, clrNewMG);
            }
            return;
        }

        /// <summary>
        /// Tree line highlight color, read through jgl and written through jgm. The DefaultValue is
        /// given as a string that the designer converts to a Color.
        /// </summary>
        [Category("Tree Lines Colors")]
        [DefaultValue(typeof(System.Drawing.Color), "20, 0, 0")]
        [GCSerializationEnabled]
        [Description("Determines what color is used to draw tree lines highlight")]
        public unsafe System.Drawing.Color TreeLinesHighlightColor
        {
            get
            {
                uint colorRef;
                if (this.GetControl() != null)
                {
                    colorRef = Module1.jgl((CTListSubject*)((long)this.GetControl() + 0xcL));
                }
                else
                {
                    // With no control, 0 is passed through NativeToColor.
                    colorRef = 0;
                }
                return Module1.NativeToColor(colorRef);
            }

            set
            {
                if (this.GetControl() != null)
                {
                    uint colorRef = Module1.ColorToNative(value);
                    // Converts with ColorToNative and calls jgm. Unlike TreeLinesColor's setter,
                    // the result is not passed to ThrowIfError.
                    Module1.jgm((CTListSubject*)
                        ((long)this.GetControl() + 0xcL), colorRef);
                }
                return;
            }
        }

    }
}
