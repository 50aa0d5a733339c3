/*
 * Exposes a native list control's settings as Windows Forms properties on a Control subclass. Each
 * member first asks GetControl() for the native object's address and does nothing, or returns a
 * fixed fallback, when that address is null. Getters mostly read 16- or 32-bit fields straight
 * from fixed byte offsets in that block, or call a native getter on the TTList view found 8 bytes
 * in. Setters mostly call a native setter on the CTListSubject view 12 bytes in, or on the TTList
 * view, and hand the returned status to ThrowIfError. AllowDrop and AutoDropMode share one native
 * field and call into each other.
 */
namespace WELRONEX.TList {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class TListWin : Control {
        /// <summary>
        /// The width is kept as a signed 16-bit field and widened to int on read. A stored 0xFFFF
        /// comes back as -1, and -1 is also what the getter returns when there is no native
        /// control.
        /// </summary>
        [GCSerializationEnabled, DefaultValue(-1), Description("Specifies the wrapping width of text for an item which can display multiple lines of text"), Category("Text/Multiline")]
        public unsafe int WidthOfText {
            // GetControl() is called again on every access rather than cached, so each property
            // always acts on whatever native object is current at that moment.
            get {
                int num = -1;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0x116));
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    // Writes go through the native setter on the CTListSubject view rather than
                    // into the field the getter reads. The trailing 0 is passed as is, and the
                    // status code goes to ThrowIfError.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetWidthOfText((CTListSubject*) ((byte*) this.GetControl() + 12), value, 0));
                }
            }
        }

        /// <summary>
        /// Read-only, and only meaningful while a drag is in progress. The native call on the
        /// TTList view supplies the index, and -1 is returned when there is no native control.
        /// </summary>
        [Description("Returns the index of the item under the mouse cursor during drag-and-drop operation"), Category("Drag/Drop"), Browsable(false)]
        public unsafe int DropTarget {
            get {
                int num;
                if (this.GetControl() != null) {
                    // The TTList view is the native address plus 8 bytes. Native getters that take
                    // an index or item use this view, while most setters take the CTListSubject
                    // view at plus 12.
                    num = TList7_OLEctl_NativeMethods.GetDropTarget((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
        }

        [DefaultValue(0), Category("Drag/Drop"), Description("Indicates whether the control can accept data that the user drags onto it")]
        public override unsafe bool AllowDrop {
            get {
                bool flag = base.AllowDrop;
                if (this.GetControl() != null) {
                    // The value is read as a 16-bit short and compared with zero, so every nonzero
                    // drop mode counts as true.
                    flag = *((short*) ((byte*) this.GetControl() + 0xec)) != 0;
                }
                return flag;
            }
            // Turning drops on only switches the native mode to 1 when it is currently 0, so an
            // existing nonzero mode chosen through AutoDropMode is kept. Turning drops off always
            // forces the native mode back to 0.
            set {
                if (this.GetControl() != null) {
                    if (value) {
                        if (*((short*) ((byte*) this.GetControl() + 0xec)) == 0) {
                            // The status returned by SetAutoDropMode is not checked here, unlike
                            // in the AutoDropMode setter.
                            TList7_OLEctl_NativeMethods.SetAutoDropMode((CTListSubject*) ((byte*) this.GetControl() + 12), 1, 0);
                        }
                    }
                    else {
                        TList7_OLEctl_NativeMethods.SetAutoDropMode((CTListSubject*) ((byte*) this.GetControl() + 12), 0, 0);
                    }
                }
                // base.AllowDrop is assigned even when there is no native control, so the Windows
                // Forms drop setting still tracks the requested value in that case.
                base.AllowDrop = value;
            }
        }

        [Description("Returns the text for the item pointed to by the ListIndex property"), Category("Text/Multiline")]
        public override string Text {
            set {
            }
        }

        /// <summary>
        /// Write-only. The bookmark value is passed unchanged to the native setter on the TTList
        /// view, and any failure status goes to ThrowIfError.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Returns the bookmark of the current parent"), Category("Position")]
        public unsafe int CurrentItemBM {
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetCurrentItemBM((TTList*) ((byte*) this.GetControl() + 8), value));
                }
            }
        }

        /// <summary>
        /// Read-only here.
        /// </summary>
        [DefaultValue(""), GCSerializationEnabled, Category("Caption"), Description("TList's caption is shown at the top of the control")]
        public unsafe string Caption {
            get {
                string str = null;
                if (this.GetControl() != null) {
                    // The 32-bit value at offset 0x112 is taken as a string handle and turned into
                    // a managed string by BstrToString. The getter returns null when there is no
                    // native control.
                    str = TList7_OLEctl_NativeMethods.BstrToString(*((int*) ((byte*) this.GetControl() + 0x112)));
                }
                return str;
            }
        }

        /// <summary>
        /// Read-only. The native getter on the TTList view supplies the index, and -1 stands for no
        /// native control.
        /// </summary>
        [Browsable(false), Category("Position"), Description("Returns the index of item most recently added, or whose indent or shift property was most recently changed"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe int NewIndex {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetNewIndex((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
        }

        /// <summary>
        /// The root is stored natively as an item pointer, while this property works in indexes, so
        /// both accessors convert between the two forms through the TTList view.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Position"), Browsable(false), Description("Determines which portion of the tree to display. It specifies the index of an item whose children should be displayed")]
        public unsafe int VisualRoot {
            get {
                int num = -1;
                if (this.GetControl() != null) {
                    // The getter has two steps: fetch the root item pointer from the CTListSubject
                    // view, then map it to an index with IndexFromItem. It returns -1 when there
                    // is no native control.
                    CTreeItem* item = TList7_OLEctl_NativeMethods.GetVisualRootItem((CTListSubject*) ((byte*) this.GetControl() + 12));
                    num = TList7_OLEctl_NativeMethods.IndexFromItem((TTList*) ((byte*) this.GetControl() + 8), item);
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    // The setter runs the inverse conversion. ItemFromIndex first turns the index
                    // into an item pointer, then SetVisualRoot receives that pointer.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetVisualRoot((TTList*) ((byte*) this.GetControl() + 8), TList7_OLEctl_NativeMethods.ItemFromIndex((TTList*) ((byte*) this.GetControl() + 8), value)));
                }
            }
        }

        /// <summary>
        /// Stored as a 16-bit field at decimal offset 280 (0x118), two bytes past the WidthOfText
        /// field at 0x116. It is sign-extended on read, and the getter returns -1 when there is no
        /// native control.
        /// </summary>
        [Category("Text/Multiline"), Description("Specifies the minimum wrapping width of text for an item which can display multiple lines of text"), DefaultValue(0), GCSerializationEnabled]
        public unsafe int WidthOfTextMin {
            get {
                int num = -1;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 280));
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    // As with WidthOfText, the value goes through a native setter with a trailing
                    // 0, not straight into the field.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetWidthOfTextMin((CTListSubject*) ((byte*) this.GetControl() + 12), value, 0));
                }
            }
        }

        /// <summary>
        /// The flag is a 32-bit int at offset 0x56. Any nonzero value reads as true.
        /// </summary>
        [GCSerializationEnabled, DefaultValue(typeof(bool), "false"), Description("Determines whether TList defaults to wordwrapping long text items, or keeping text on a System::Single line"), Category("Text/Multiline")]
        public unsafe bool DefMultiLine {
            get {
                int num;
                if (this.GetControl() != null) {
                    // The int is first reduced to 0 or 1 and then compared after a byte cast. A
                    // stored 5 gives num = 1, which reads as true.
                    if (*((int*) ((byte*) this.GetControl() + 0x56)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 0;
                }
                // Without a native control num stays 0, so the getter returns false.
                return (((byte) num) > 0);
            }
            set {
                if (this.GetControl() != null) {
                    int num1;
                    if (!value) {
                        num1 = 0;
                    }
                    else {
                        num1 = 1;
                    }
                    // The bool becomes 0 or 1 before the call. SetDefMultiLine takes no trailing
                    // argument, unlike most other setters here.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetDefMultiLine((CTListSubject*) ((byte*) this.GetControl() + 12), num1));
                }
            }
        }

        /// <summary>
        /// The flag lives as a 32-bit int at offset 0x62. The getter reduces it to a bool and
        /// returns false when there is no native control.
        /// </summary>
        [GCSerializationEnabled, Description("Allows TList to recall the expand/collapse state of a branch even after higher elements are collapsed"), Category("Expand"), DefaultValue(typeof(bool), "true")]
        public unsafe bool ExpandChildren {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x62)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 0;
                }
                return (((byte) num) > 0);
            }
            // This setter does not call a native setter. It stores 0 or 1 straight into native
            // memory at offset 0x62 and then passes a fixed 0 to ThrowIfError.
            set {
                if (this.GetControl() != null) {
                    int* flagPtr1 = (int*) ((byte*) this.GetControl() + 0x62);
                    int num1;
                    if (!value) {
                        num1 = 0;
                    }
                    else {
                        num1 = 1;
                    }
                    flagPtr1[0] = num1;
                    this.ThrowIfError(0);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ExpandChildren, using the 32-bit int at offset 0x66. The
        /// getter returns false when there is no native control.
        /// </summary>
        [Description("Determines the initial state of newly added items"), DefaultValue(typeof(bool), "true"), Category("Expand"), GCSerializationEnabled]
        public unsafe bool ExpandNewItem {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x66)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 0;
                }
                return (((byte) num) > 0);
            }
            // This setter also writes 0 or 1 directly into native memory at offset 0x66, with no
            // native setter call, and then passes 0 to ThrowIfError.
            set {
                if (this.GetControl() != null) {
                    int* flagPtr1 = (int*) ((byte*) this.GetControl() + 0x66);
                    int num1;
                    if (!value) {
                        num1 = 0;
                    }
                    else {
                        num1 = 1;
                    }
                    flagPtr1[0] = num1;
                    this.ThrowIfError(0);
                }
            }
        }

        /// <summary>
        /// The flag is the 32-bit int at offset 0x7e. Unlike the two Expand flags above, the getter
        /// returns true when there is no native control.
        /// </summary>
        [GCSerializationEnabled, Description("Determines whether TList will scroll upon expansion of an item, to show as many newly visible subordinate items as possible"), Category("Expand"), DefaultValue(typeof(bool), "true")]
        public unsafe bool ShowChildren {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x7e)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 1;
                }
                return (((byte) num) > 0);
            }
            set {
                // The write goes directly into native memory, as in ExpandChildren, followed by
                // ThrowIfError(0).
                if (this.GetControl() != null) {
                    *((int*) ((byte*) this.GetControl() + 0x7e)) = value ? 1 : 0;
                    this.ThrowIfError(0);
                }
            }
        }

        /// <summary>
        /// Write-only in the designer but readable in code. The setter appears before the getter,
        /// and both work on the 32-bit int at offset 0x72.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Determines the behavior of the AddItem method"), Category("Expand"), Browsable(false)]
        public unsafe bool MSOutlineAdd {
            set {
                if (this.GetControl() != null) {
                    // The flag is stored directly as 0 or 1 without a native setter call.
                    // ThrowIfError receives a constant 0.
                    int* flagPtr1 = (int*) ((byte*) this.GetControl() + 0x72);
                    int num1;
                    if (!value) {
                        num1 = 0;
                    }
                    else {
                        num1 = 1;
                    }
                    flagPtr1[0] = num1;
                    this.ThrowIfError(0);
                }
            }
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x72)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    // Without a native control the getter returns false.
                    num = 0;
                }
                return (((byte) num) > 0);
            }
        }

        /// <summary>
        /// The mode is a 16-bit field at offset 0xc2, cast to the AutoExpand enum. The getter
        /// returns 1 when there is no native control.
        /// </summary>
        [Category("Expand"), GCSerializationEnabled, Description("Determines how TList reacts to a click on the plus minus pictures or a double click on an item's text"), DefaultValue(typeof(AutoExpand), "ClickPlusMinus_DblClickItem")]
        public unsafe AutoExpand AutoExpand {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xc2));
                }
                else {
                    num = 1;
                }
                return (AutoExpand) num;
            }
            set {
                if (this.GetControl() != null) {
                    // The enum is narrowed to short for the native call. Any value outside the
                    // 16-bit range would be truncated before it reaches native code.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetAutoExpand((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// The getter reads the 32-bit value at decimal offset 270 (0x10E) as a pointer to UTF-16
        /// text and copies exactly one character. A stored separator of any length therefore reads
        /// back as only its first character.
        /// </summary>
        [GCSerializationEnabled, Description("Sets and returns the item delimiter string used when accessing the FullPath property"), DefaultValue("\\"), Category("Text/Multiline")]
        public unsafe string PathSeparator {
            get {
                string str = null;
                if (this.GetControl() != null) {
                    IntPtr ptr = new IntPtr(*((int*) ((byte*) this.GetControl() + 270)));
                    str = Marshal.PtrToStringUni(ptr, 1);
                }
                return str;
            }
            set {
                if (this.GetControl() != null) {
                    // StringToHGlobalUni makes an unmanaged, null-terminated UTF-16 copy of the
                    // value. A null value gives a zero pointer, which is passed through unchanged.
                    IntPtr ptr2 = Marshal.StringToHGlobalUni(value);
                    ushort* bstrIn = (ushort*) ptr2.ToPointer();
                    int result = TList7_OLEctl_NativeMethods.SetPathSeparator((CTListSubject*) ((byte*) this.GetControl() + 12), bstrIn);
                    IntPtr ptr = new IntPtr((void*) bstrIn);
                    // The buffer is freed right after the native call and before the status is
                    // checked. The native side therefore has to copy the string if it keeps it
                    // past the call.
                    Marshal.FreeHGlobal(ptr);
                    this.ThrowIfError(result);
                }
            }
        }

        /// <summary>
        /// Write-only. The distance goes to the native setter on the CTListSubject view with a
        /// trailing 0, and any status goes to ThrowIfError.
        /// </summary>
        [Category("Text/Multiline"), GCSerializationEnabled, Description("This property is the spacing between Tab locations. Measured in the scale of the control's container"), DefaultValue(0)]
        public unsafe int TabStopDistance {
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetTabStopDistance((CTListSubject*) ((byte*) this.GetControl() + 12), value, 0));
                }
            }
        }

        /// <summary>
        /// The mode is a 16-bit field at offset 0xc4. The getter returns 3 when there is no native
        /// control.
        /// </summary>
        [Category("Drag/Drop"), GCSerializationEnabled, Description("Determines whether TList will automatically scroll the outline during Drag Drop operations"), DefaultValue(typeof(AutoScrDuringDragDrop), "Both")]
        public unsafe AutoScrDuringDragDrop AutoScrDuringDragDrop {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xc4));
                }
                else {
                    num = 3;
                }
                return (AutoScrDuringDragDrop) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetAutoScrDuringDragDrop((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// The flag is the 32-bit int at decimal offset 130 (0x82). The getter returns false when
        /// there is no native control.
        /// </summary>
        [GCSerializationEnabled, Category("Drag/Drop"), DefaultValue(typeof(bool), "false"), Description("Determines whether TList will change the selection of the currently drag-dropped item in response to a mouse click in multi-selection mode")]
        public unsafe bool SmartDragDrop {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 130)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 0;
                }
                return (((byte) num) > 0);
            }
            set {
                if (this.GetControl() != null) {
                    int num1;
                    if (!value) {
                        num1 = 0;
                    }
                    else {
                        num1 = 1;
                    }
                    // Unlike the Expand flags, this flag is set through a native setter that
                    // receives 0 or 1.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetSmartDragDrop((CTListSubject*) ((byte*) this.GetControl() + 12), num1));
                }
            }
        }

        /// <summary>
        /// Unlike most enum properties here, this one is read as a full 32-bit int at offset 0xca
        /// and passed to the setter as int, not short. The getter returns 1 when there is no native
        /// control.
        /// </summary>
        [Description("Determines whether and how items in the control will be highlighted when another control drags over it"), Category("Drag/Drop"), DefaultValue(typeof(DragHighLight), "Invert"), GCSerializationEnabled]
        public unsafe DragHighLight DragHighLight {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((int*) ((byte*) this.GetControl() + 0xca));
                }
                else {
                    num = 1;
                }
                return (DragHighLight) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetDragHighLight((CTListSubject*) ((byte*) this.GetControl() + 12), (int) value, 0));
                }
            }
        }

        /// <summary>
        /// The mode is a 16-bit field at offset 0x150. The getter returns 0 when there is no native
        /// control.
        /// </summary>
        [Category("Drag/Drop"), DefaultValue(typeof(AutoDragMode), "None"), Description("Indicates if control starts automatic drag/drop data transfer when user starts dragging")]
        public unsafe AutoDragMode AutoDragMode {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0x150));
                }
                else {
                    num = 0;
                }
                return (AutoDragMode) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetAutoDragMode((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// Reads the same native field at 0xec that AllowDrop reads.
        /// </summary>
        [Category("Drag/Drop"), Description("Indicates if control performs automatic drag/drop data transfer when user drags onto it"), DefaultValue(typeof(AutoDropMode), "None")]
        public unsafe AutoDropMode AutoDropMode {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xec));
                }
                else {
                    num = 0;
                }
                return (AutoDropMode) num;
            }
            set {
                if (this.GetControl() != null) {
                    // The new mode is stored natively first and then mirrored into AllowDrop. For
                    // a nonzero mode, the AllowDrop setter finds the field already nonzero, skips
                    // its own native call and only sets base.AllowDrop to true. For None, it calls
                    // SetAutoDropMode(0) a second time and clears base.AllowDrop.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetAutoDropMode((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                    this.AllowDrop = value != AutoDropMode.None;
                }
            }
        }

        /// <summary>
        /// The mode is a 16-bit field at offset 0xe4, next to ToolTipsViewStyle at 0xe2. The getter
        /// returns 0 when there is no native control.
        /// </summary>
        [Category("ToolTips"), GCSerializationEnabled, DefaultValue(typeof(ToolTipsMode), "Enable"), Description("Specifies whether Tool Tips are shown while user is moving the mouse over an item")]
        public unsafe ToolTipsMode ToolTipsMode {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xe4));
                }
                else {
                    num = 0;
                }
                return (ToolTipsMode) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetToolTipsMode((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// The style is the 16-bit field at offset 0xe2. The getter returns 0 when there is no
        /// native control.
        /// </summary>
        [GCSerializationEnabled, Description("Specifies the colors used to paint Tool Tips"), Category("ToolTips"), DefaultValue(typeof(ToolTipsViewStyle), "PredefinedColors")]
        public unsafe ToolTipsViewStyle ToolTipsViewStyle {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xe2));
                }
                else {
                    num = 0;
                }
                return (ToolTipsViewStyle) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetToolTipsViewStyle((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// The delay is a 32-bit int at offset 0x124. The getter returns -1 when there is no native
        /// control.
        /// </summary>
        [GCSerializationEnabled, Description("Specifies the delay that will take place before showing tool tips in TList"), Category("ToolTips"), DefaultValue(400)]
        public unsafe int ToolTipsDelay {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((int*) ((byte*) this.GetControl() + 0x124));
                }
                else {
                    num = -1;
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    // This setter passes a trailing 1 where most other setters here pass 0. The
                    // value is forwarded unchanged.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetToolTipsDelay((CTListSubject*) ((byte*) this.GetControl() + 12), value, 1));
                }
            }
        }

        /// <summary>
        /// The caption style is the 16-bit field at offset 0xe0. The getter returns 0 when there is
        /// no native control.
        /// </summary>
        [Category("Caption"), DefaultValue(typeof(ShowCaption), "None"), Description("Determines the style of the control's caption"), GCSerializationEnabled]
        public unsafe ShowCaption ShowCaption {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0xe0));
                }
                else {
                    num = 0;
                }
                return (ShowCaption) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetShowCaption((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// Both accessors work through the TTList view. The getter returns -1 when there is no
        /// native control.
        /// </summary>
        [Description("Determines the index of the currently selected item in the control"), Category("Position"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe int ListIndex {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetListIndex((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    // ItemFromListIndex takes the TTList address as a plain int rather than as a
                    // typed pointer, so the address is converted to int first.
                    int num = (int) ((byte*) this.GetControl() + 8);
                    // The list index is first mapped to an item, then SetListIndex receives that
                    // item. The mapping is done natively, not in managed code.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetListIndex((TTList*) ((byte*) this.GetControl() + 8), TList7_OLEctl_NativeMethods.ItemFromListIndex(num, value)));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ListIndex. The getter returns -1 when there is no native
        /// control, and the setter turns the index into an item through ItemFromListIndex before
        /// SetTopIndex.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Position"), Description("Sets and returns the item that appears in the topmost position in the TList control")]
        public unsafe int TopIndex {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetTopIndex((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    int num = (int) ((byte*) this.GetControl() + 8);
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetTopIndex((TTList*) ((byte*) this.GetControl() + 8), TList7_OLEctl_NativeMethods.ItemFromListIndex(num, value)));
                }
            }
        }

        /// <summary>
        /// Read-only. The count comes from the native getter on the TTList view, and -1 stands for
        /// no native control.
        /// </summary>
        [Category("Position"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Specifies number of items in a list. Depending on the method of indexing currently in use")]
        public unsafe int ListCount {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetListCount((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
        }

        /// <summary>
        /// The method is the 16-bit field at decimal offset 200 (0xC8). The getter returns 0 when
        /// there is no native control.
        /// </summary>
        [GCSerializationEnabled, Description("Specifies the method by which items in the list are enumerated"), DefaultValue(typeof(IndexMethod), "AllItems"), Category("Position")]
        public unsafe IndexMethod CurrentIndexMethod {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 200));
                }
                else {
                    num = 0;
                }
                return (IndexMethod) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetCurrentIndexMethod((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// Read-only. The native getter on the TTList view supplies the index, and -1 stands for no
        /// native control.
        /// </summary>
        [Browsable(false), Description("Returns the index of the last item displayed within the control window"), Category("Position"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe int BottomIndex {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetBottomIndex((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
        }

        /// <summary>
        /// The getter returns a string typed as object, or null when there is no native control or
        /// the native call returns a null buffer.
        /// </summary>
        [Category("Position"), Browsable(false), Description("Specifies the current parent. The current parent is the parent whose children are enumerated in the list when using CurrentIndexMethod = LevelItems"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe object CurrentParent {
            get {
                object obj1 = null;
                if (this.GetControl() != null) {
                    ushort* bstr = TList7_OLEctl_NativeMethods.GetCurrentParent((TTList*) ((byte*) this.GetControl() + 8));
                    if (null != bstr) {
                        // The native buffer is copied into a managed string first, then released
                        // with delete. Reversing these two steps would read freed memory.
                        obj1 = TList7_OLEctl_NativeMethods.WideCharsToString(bstr);
                        TList7_OLEctl_NativeMethods.delete((void*)(bstr));
                    }
                }
                return obj1;
            }
        }

        /// <summary>
        /// The offset is a 32-bit int at native offset 0x10a. The getter returns -1 when there is
        /// no native control.
        /// </summary>
        [Category("View/Selection"), DefaultValue(0), GCSerializationEnabled, Description("Sets the left offset of elements with no indent from the left edge of the control. Measured in terms of the units of container")]
        public unsafe int XOffset {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((int*) ((byte*) this.GetControl() + 0x10a));
                }
                else {
                    num = -1;
                }
                return num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetXOffset((CTListSubject*) ((byte*) this.GetControl() + 12), value, 0));
                }
            }
        }

        /// <summary>
        /// Read-only. The native getter on the TTList view supplies the count, and -1 stands for no
        /// native control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Returns the number of currently selected items"), Category("View/Selection"), Browsable(false)]
        public unsafe int SelItemCount {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = TList7_OLEctl_NativeMethods.GetSelItemCount((TTList*) ((byte*) this.GetControl() + 8));
                }
                else {
                    num = -1;
                }
                return num;
            }
        }

        /// <summary>
        /// A method rather than an indexed property. The position goes unchecked to the native
        /// lookup on the TTList view, and -1 is returned when there is no native control.
        /// </summary>
        public unsafe int get_SelItemIndex(int index) {
            int num;
            if (this.GetControl() != null) {
                num = TList7_OLEctl_NativeMethods.GetSelItemIndex((TTList*) ((byte*) this.GetControl() + 8), index);
            }
            else {
                num = -1;
            }
            return num;
        }

        /// <summary>
        /// The value is the 16-bit field at offset 0x67a. The getter returns 0 when there is no
        /// native control.
        /// </summary>
        [GCSerializationEnabled, DefaultValue(typeof(ExplorerCompatible), "None"), Category("View/Selection"), Description("Makes TList look like Windows Explorer Outline")]
        public unsafe ExplorerCompatible ExplorerCompatible {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0x67a));
                }
                else {
                    num = 0;
                }
                return (ExplorerCompatible) num;
            }
            set {
                if (this.GetControl() != null) {
                    // This setter uses the TTList view and takes no trailing argument, unlike the
                    // CTListSubject setters around it.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetExplorerCompatible((TTList*) ((byte*) this.GetControl() + 8), (short) value));
                }
            }
        }

        /// <summary>
        /// The style is the 16-bit field at offset 0x170, cast to BorderStyle. The getter returns 2
        /// when there is no native control.
        /// </summary>
        [Category("View/Selection"), DefaultValue(typeof(BorderStyle), "Fixed3D"), GCSerializationEnabled, Description("Determines control's window border style")]
        public unsafe BorderStyle BorderStyle {
            get {
                int num;
                if (this.GetControl() != null) {
                    num = *((short*) ((byte*) this.GetControl() + 0x170));
                }
                else {
                    num = 2;
                }
                return (BorderStyle) num;
            }
            set {
                if (this.GetControl() != null) {
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetBorderStyle((CTListSubject*) ((byte*) this.GetControl() + 12), (short) value, 0));
                }
            }
        }

        /// <summary>
        /// The setter ignores any result from the native call, so ThrowIfError is never involved.
        /// </summary>
        [Category("Redraw"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Determines whether the TList control displays updates as they are made"), Browsable(false)]
        public unsafe bool Redraw {
            set {
                if (this.GetControl() != null) {
                    TList7_OLEctl_NativeMethods.SetRedraw((CTListSubject*) ((byte*) this.GetControl() + 12), value);
                }
            }
            get {
                if (this.GetControl() != null) {
                    // Unlike the flag properties, this getter asks native code through the TTList
                    // view rather than reading a field. It returns true when there is no native
                    // control.
                    return TList7_OLEctl_NativeMethods.GetRedraw((TTList*) ((byte*) this.GetControl() + 8));
                }
                return true;
            }
        }

        /// <summary>
        /// The flag is the 32-bit int at offset 0x5e. The getter returns true when there is no
        /// native control.
        /// </summary>
        [Description("Specifies whether to draw focus rectangle around the item item with the current focus"), Category("Redraw"), GCSerializationEnabled, DefaultValue(typeof(bool), "true")]
        public unsafe bool DrawFocusRect {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x5e)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 1;
                }
                return (((byte) num) > 0);
            }
            set {
                if (this.GetControl() != null) {
                    // The bool is passed to the native setter as 0 or 1, and the status goes to
                    // ThrowIfError.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetDrawFocusRect((CTListSubject*) ((byte*) this.GetControl() + 12), value ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// The flag is the 32-bit int at offset 0x7a, read in the same way as DrawFocusRect.
        /// </summary>
        [Category("Redraw"), DefaultValue(typeof(bool), "false"), GCSerializationEnabled, Description("Makes all \"always hidden items\" visible")]
        public unsafe bool ShowHiddenItems {
            get {
                int num;
                if (this.GetControl() != null) {
                    if (*((int*) ((byte*) this.GetControl() + 0x7a)) == 0) {
                        num = 0;
                    }
                    else {
                        num = 1;
                    }
                }
                else {
                    num = 1;
                }
                return (((byte) num) > 0);
            }
            set {
                if (this.GetControl() != null) {
                    // The setter converts the bool to 0 or 1 for SetShowHiddenItems and checks the
                    // returned status with ThrowIfError.
                    this.ThrowIfError(TList7_OLEctl_NativeMethods.SetShowHiddenItems((CTListSubject*) ((byte*) this.GetControl() + 12), value ? 1 : 0));
                }
            }
        }
    }
}
