/*
 * Exposes the native tree-list's settings as designer-visible .NET properties on TListWin, grouped
 * into view, redraw, expand, text, drag/drop, tool-tip, caption and position categories. Each
 * accessor first asks GetControl() for the native object. Most reads cast that pointer to
 * CTListSubject* or TTList* and read a field directly. Changes and computed queries go through
 * Module1 routines that receive the pointer shifted by 44 bytes (as CTListSubject*) or by 40 bytes
 * (as TTList*), and most of them return a status that ThrowIfError turns into an exception.
 * Without a native control, getters fall back to a fixed value and setters skip the native call;
 * AllowDrop still updates the base Control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace WELRONEX.TList
{
    public unsafe partial class TListWin : System.Windows.Forms.Control
    {
        /// <summary>
        /// TreeLinesStyle: the getter reads m_nTreeLinesStyle from the unshifted pointer. The
        /// setter narrows the enum to short for Module1.kar, so any check of an out-of-range
        /// numeric value is left to kar, whose status goes to ThrowIfError.
        /// </summary>
        [DefaultValue(typeof(TreeLinesStyle), "Solid")]
        [Category("View/Selection")]
        [Description("Determines how tree lines are drawn")]
        [GCSerializationEnabled]
        public TreeLinesStyle TreeLinesStyle
        {
            get
            {
                TreeLinesStyle curValue;
                // The null test guards the pointer dereference below; without a native control the
                // getter reports Solid instead of touching memory.
                if ( GetControl() != null )  {
                    // The cast copies the stored number straight into the enum, so a number with
                    // no matching member comes back unchanged rather than failing.
                    curValue = (TreeLinesStyle)((CTListSubject*)GetControl())->m_nTreeLinesStyle;
                } else {
                    curValue = TreeLinesStyle.Solid;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    // The 44-byte offset gives the CTListSubject pointer that Module1 routines
                    // take, while field reads use the unshifted pointer, so the two forms must not
                    // be interchanged.
                    ThrowIfError(Module1.kar((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// XOffset: the getter reads m_lElementXOffset directly and returns -1 without a native
        /// control. The setter passes the int unchanged to Module1.hlr and does nothing when there
        /// is no control.
        /// </summary>
        [Description("Sets the left offset of elements with no indent from the left edge of the control. Measured in terms of the units of container")]
        [DefaultValue(typeof(int), "0")]
        [Category("View/Selection")]
        [GCSerializationEnabled]
        public int XOffset
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_lElementXOffset;
                } else {
                    curValue = -1;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlr((CTListSubject*)((byte*)GetControl()+44U),value,0));
                }
            }
        }
        /// <summary>
        /// SelItemCount: read-only and hidden from the property grid and from serialization. Its
        /// value is computed by Module1.irj on the 40-byte-offset TTList pointer on each call
        /// rather than read from a stored field, and it is -1 without a native control.
        /// </summary>
        [Browsable(false)]
        [Description("Returns the number of currently selected items")]
        [Category("View/Selection")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelItemCount
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.irj((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
        }
        /// <summary>
        /// get_SelItemIndex takes an index and passes it to Module1.iri with no range check here.
        /// Without a native control it returns -1, the same fallback that SelItemCount uses.
        /// </summary>
        public int get_SelItemIndex(int index)
        {
            int curValue;
            if ( GetControl() != null )  {
                curValue = Module1.iri((TTList*)((byte*)GetControl()+40U),index);
            } else {
                curValue = -1;
            }
            return curValue;
        }
        /// <summary>
        /// ExplorerCompatible: both directions use the TTList view. The getter casts the raw
        /// pointer to TTList* to read m_nExplorerCompatible, and the setter passes the
        /// 40-byte-offset TTList* to Module1.jwz with the value narrowed to short and no further
        /// argument.
        /// </summary>
        [Description("Makes TList look like Windows Explorer Outline")]
        [DefaultValue(typeof(ExplorerCompatible), "None")]
        [Category("View/Selection")]
        [GCSerializationEnabled]
        public ExplorerCompatible ExplorerCompatible
        {
            get
            {
                ExplorerCompatible curValue;
                if ( GetControl() != null )  {
                    curValue = (ExplorerCompatible)((TTList*)GetControl())->m_nExplorerCompatible;
                } else {
                    curValue = ExplorerCompatible.None;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.jwz((TTList*)((byte*)GetControl()+40U),(short)value));
                }
            }
        }
        /// <summary>
        /// BorderStyle: uses the Windows Forms BorderStyle enum. The getter casts the stored
        /// m_nBorderStyle straight to it, and the setter narrows it to short for Module1.hmd.
        /// Without a control the getter reports Fixed3D.
        /// </summary>
        [Description("Determines control's window border style")]
        [DefaultValue(typeof(BorderStyle), "Fixed3D")]
        [Category("View/Selection")]
        [GCSerializationEnabled]
        public BorderStyle BorderStyle
        {
            get
            {
                BorderStyle curValue;
                if ( GetControl() != null )  {
                    curValue = (BorderStyle)((CTListSubject*)GetControl())->m_nBorderStyle;
                } else {
                    curValue = BorderStyle.Fixed3D;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hmd((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// Redraw: the getter asks Module1.hmg instead of reading a field and reports true when
        /// there is no native control. The setter hands Module1.jzw a bool and raises no exception.
        /// </summary>
        [Browsable(false)]
        [Description("Determines whether the TList control displays updates as they are made")]
        [Category("Redraw")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Redraw
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    // The byte round trip keeps the same meaning: true becomes 1, and 1 != 0 gives
                    // true again; false becomes 0 and gives false.
                    byte tmpValue = value? ((byte)1) : ((byte)0);
                    // Unlike most setters in this class, the result of jzw is not passed to
                    // ThrowIfError.
                    Module1.jzw((CTListSubject*)((byte*)GetControl()+44U),(int)tmpValue!=0);
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.hmg((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = true;
                }
                return curValue;
            }
        }
        /// <summary>
        /// DrawFocusRect: stored as the integer flag m_lDrawFocusRect, so any nonzero value reads
        /// as true. The setter maps true to 1 and false to 0 for Module1.hkj, and the getter
        /// returns true without a control.
        /// </summary>
        [Description("Specifies whether to draw focus rectangle around the item item with the current focus")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Redraw")]
        [GCSerializationEnabled]
        public bool DrawFocusRect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_lDrawFocusRect!=0;
                } else {
                    curValue = true;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hkj((CTListSubject*)((byte*)GetControl()+44U),value? 1 : 0));
                }
            }
        }
        /// <summary>
        /// ShowHiddenItems: uses the same integer-flag pattern as DrawFocusRect, with
        /// m_lShowHiddenItems and Module1.hkm. Without a control the getter returns true.
        /// </summary>
        [Description("Makes all \"always hidden items\" visible")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Redraw")]
        [GCSerializationEnabled]
        public bool ShowHiddenItems
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_lShowHiddenItems!=0;
                } else {
                    curValue = true;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hkm((CTListSubject*)((byte*)GetControl()+44U),value? 1 : 0));
                }
            }
        }
        /// <summary>
        /// ExpandChildren: the setter writes m_bExpandChildren itself and then calls Module1.kaw.
        /// kaw receives only the subject pointer, so the new value can reach it only through the
        /// field, which is why the write comes first. The getter returns false without a control.
        /// </summary>
        [Description("Allows TList to recall the expand/collapse state of a branch even after higher elements are collapsed")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Expand")]
        [GCSerializationEnabled]
        public bool ExpandChildren
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_bExpandChildren!=0;
                } else {
                    curValue = false;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue = value? ((int)1) : ((int)0);
                    ((CTListSubject*)GetControl())->m_bExpandChildren = tmpValue;
                    // kaw's status goes through ThrowIfError only after the field has been
                    // written, so the field keeps the new value even when an exception is raised.
                    ThrowIfError(Module1.kaw((CTListSubject*)((byte*)GetControl()+44U)));
                }
            }
        }
        /// <summary>
        /// ExpandNewItem: same write-the-field-then-call-kaw sequence as ExpandChildren, this time
        /// on m_bExpandNewItem, with false returned when there is no control.
        /// </summary>
        [Description("Determines the initial state of newly added items")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Expand")]
        [GCSerializationEnabled]
        public bool ExpandNewItem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_bExpandNewItem!=0;
                } else {
                    curValue = false;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue = value? ((int)1) : ((int)0);
                    ((CTListSubject*)GetControl())->m_bExpandNewItem = tmpValue;
                    ThrowIfError(Module1.kaw((CTListSubject*)((byte*)GetControl()+44U)));
                }
            }
        }
        /// <summary>
        /// ShowChildren: same field-then-kaw sequence on m_bShowChildren. Without a control the
        /// getter returns true, unlike the two expand flags above, which return false.
        /// </summary>
        [Description("Determines whether TList will scroll upon expansion of an item, to show as many newly visible subordinate items as possible")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Expand")]
        [GCSerializationEnabled]
        public bool ShowChildren
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_bShowChildren!=0;
                } else {
                    curValue = true;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue;
                    tmpValue = value? ((int)1) : ((int)0);
                    ((CTListSubject*)GetControl())->m_bShowChildren = tmpValue;
                    ThrowIfError(Module1.kaw((CTListSubject*)((byte*)GetControl()+44U)));
                }
            }
        }
        /// <summary>
        /// MSOutlineAdd: hidden from the property grid and serialization. It uses the same
        /// field-then-kaw sequence on m_lMSOutlineAdd, so all four boolean Expand properties share
        /// Module1.kaw after storing their flag.
        /// </summary>
        [Description("Determines the behavior of the AddItem method")]
        [Category("Expand")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool MSOutlineAdd
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_lMSOutlineAdd!=0;
                } else {
                    curValue = false;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue;
                    tmpValue = value? ((int)1) : ((int)0);
                    ((CTListSubject*)GetControl())->m_lMSOutlineAdd = tmpValue;
                    ThrowIfError(Module1.kaw((CTListSubject*)((byte*)GetControl()+44U)));
                }
            }
        }
        /// <summary>
        /// AutoExpand: the enum is narrowed to short for Module1.hkp. Without a control the getter
        /// returns ClickPlusMinus_DblClickItem.
        /// </summary>
        [Description("Determines how TList reacts to a click on the plus minus pictures or a double click on an item's text")]
        [DefaultValue(typeof(AutoExpand), "ClickPlusMinus_DblClickItem")]
        [Category("Expand")]
        [GCSerializationEnabled]
        public AutoExpand AutoExpand
        {
            get
            {
                AutoExpand curValue;
                if ( GetControl() != null )  {
                    curValue = (AutoExpand)((CTListSubject*)GetControl())->m_nAutoExpand;
                } else {
                    curValue = AutoExpand.ClickPlusMinus_DblClickItem;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hkp((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// PathSeparator: the getter builds a string of exactly one UTF-16 character from the
        /// address formed from m_nPathSeparator, so a longer separator is never returned whole. It
        /// returns null without a control.
        /// </summary>
        [Description("Sets and returns the item delimiter string used when accessing the FullPath property")]
        [DefaultValue(typeof(string), "\\")]
        [Category("Text/Multiline")]
        [GCSerializationEnabled]
        public string PathSeparator
        {
            get
            {
                string tmpValue = null;
                if ( GetControl() != null )  {
                    IntPtr theVal = new IntPtr((void*)((TTList*)GetControl())->m_nPathSeparator);
                    tmpValue = Marshal.PtrToStringUni(theVal,1);
                }
                return tmpValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    char* buffer = null;
                    // StringToHGlobalUni copies the managed string, including its terminating
                    // null, into unmanaged memory so Module1.hls gets a stable char pointer. A
                    // null value yields IntPtr.Zero, so hls then receives a null buffer.
                    IntPtr tmpValue1 = Marshal.StringToHGlobalUni(value);
                    buffer = (char*)tmpValue1.ToPointer();
                    ushort theEXE = Module1.hls((CTListSubject*)((byte*)GetControl()+44U), buffer);
                    IntPtr theVal = new IntPtr(buffer);
                    // The buffer is freed before ThrowIfError runs, so a failing status cannot
                    // leave it allocated; this is why hls's result is held in theEXE until after
                    // the free.
                    Marshal.FreeHGlobal(theVal);
                    ThrowIfError(theEXE);
                }
            }
        }
        /// <summary>
        /// WidthOfText: the getter starts from -1 and replaces it with m_nWidthOfText only when a
        /// control exists. The setter passes the int unchanged to Module1.hlu.
        /// </summary>
        [Description("Specifies the wrapping width of text for an item which can display multiple lines of text")]
        [DefaultValue(typeof(int), "-1")]
        [Category("Text/Multiline")]
        [GCSerializationEnabled]
        public int WidthOfText
        {
            get
            {
                int curValue = -1;
                if ( GetControl() != null )  {
                    curValue = ((TTList*)GetControl())->m_nWidthOfText;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlu((CTListSubject*)((byte*)GetControl()+44U),value,0));
                }
            }
        }
        /// <summary>
        /// WidthOfTextMin: same pattern with m_nWidthOfTextMin and Module1.hlv, again yielding -1
        /// without a control.
        /// </summary>
        [Description("Specifies the minimum wrapping width of text for an item which can display multiple lines of text")]
        [DefaultValue(typeof(int), "0")]
        [Category("Text/Multiline")]
        [GCSerializationEnabled]
        public int WidthOfTextMin
        {
            get
            {
                int curValue = -1;
                if ( GetControl() != null )  {
                    curValue = ((TTList*)GetControl())->m_nWidthOfTextMin;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlv((CTListSubject*)((byte*)GetControl()+44U),value,0));
                }
            }
        }
        /// <summary>
        /// DefMultiLine: read from the TTList view's m_lDefMultiLine, where nonzero means true. The
        /// setter passes 1 or 0 to Module1.hkh, which takes no trailing argument.
        /// </summary>
        [Description("Determines whether TList defaults to wordwrapping long text items, or keeping text on a System::Single line")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Text/Multiline")]
        [GCSerializationEnabled]
        public bool DefMultiLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((TTList*)GetControl())->m_lDefMultiLine!=0;
                } else {
                    curValue = false;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue;
                    tmpValue = value? ((int)1) : ((int)0);
                    ThrowIfError(Module1.hkh((CTListSubject*)((byte*)GetControl()+44U),tmpValue));
                }
            }
        }
        /// <summary>
        /// TabStopDistance: write-only. The value goes to Module1.hlq, and with no getter, code
        /// cannot read back through this class what was set.
        /// </summary>
        [Description("This property is the spacing between Tab locations. Measured in the scale of the control's container")]
        [DefaultValue(typeof(int), "0")]
        [Category("Text/Multiline")]
        [GCSerializationEnabled]
        public int TabStopDistance {
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlq((CTListSubject*)((byte*)GetControl()+44U),value,0));
                }
            }
        }
        [Description("Returns the text for the item pointed to by the ListIndex property")]
        [Category("Text/Multiline")]
        public override string Text
        {
            set
            {
            }
        }
        /// <summary>
        /// AutoScrDuringDragDrop: m_nAutoScrDuringDragDrop is cast to the enum, and the setter
        /// narrows the value to short for Module1.hkq. Without a control the getter returns Both.
        /// </summary>
        [Description("Determines whether TList will automatically scroll the outline during Drag Drop operations")]
        [DefaultValue(typeof(AutoScrDuringDragDrop), "Both")]
        [Category("Drag/Drop")]
        [GCSerializationEnabled]
        public AutoScrDuringDragDrop AutoScrDuringDragDrop
        {
            get
            {
                AutoScrDuringDragDrop curValue;
                if ( GetControl() != null )  {
                    curValue = (AutoScrDuringDragDrop)((CTListSubject*)GetControl())->m_nAutoScrDuringDragDrop;
                } else {
                    curValue = AutoScrDuringDragDrop.Both;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hkq((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// SmartDragDrop: the integer flag m_lSmartDragDrop reads as true when nonzero. The setter
        /// passes 1 or 0 to Module1.hkn, and the getter returns false without a control.
        /// </summary>
        [Description("Determines whether TList will change the selection of the currently drag-dropped item in response to a mouse click in multi-selection mode")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Drag/Drop")]
        [GCSerializationEnabled]
        public bool SmartDragDrop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool curValue;
                if ( GetControl() != null )  {
                    curValue = ((CTListSubject*)GetControl())->m_lSmartDragDrop!=0;
                } else {
                    curValue = false;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ( GetControl() != null )  {
                    int tmpValue;
                    tmpValue = value? ((int)1) : ((int)0);
                    ThrowIfError(Module1.hkn((CTListSubject*)((byte*)GetControl()+44U),tmpValue));
                }
            }
        }
        /// <summary>
        /// DragHighLight: unlike every other enum setter in this class, the value is passed to
        /// Module1.kaq as int rather than short.
        /// </summary>
        [Description("Determines whether and how items in the control will be highlighted when another control drags over it")]
        [DefaultValue(typeof(DragHighLight), "Invert")]
        [Category("Drag/Drop")]
        [GCSerializationEnabled]
        public DragHighLight DragHighLight
        {
            get
            {
                DragHighLight curValue;
                if ( GetControl() != null )  {
                    curValue = (DragHighLight)((CTListSubject*)GetControl())->m_nDragHighLight;
                } else {
                    curValue = DragHighLight.Invert;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.kaq((CTListSubject*)((byte*)GetControl()+44U),(int)value,0));
                }
            }
        }
        /// <summary>
        /// DropTarget: read-only and computed by Module1.jws on each call; -1 without a control.
        /// </summary>
        [Browsable(false)]
        [Description("Returns the index of the item under the mouse cursor during drag-and-drop operation")]
        [Category("Drag/Drop")]
        public int DropTarget
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.jws((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
        }
        /// <summary>
        /// AutoDropMode shares the m_bAutoDropMode field with AllowDrop: while a control exists,
        /// AllowDrop's getter reports m_bAutoDropMode != 0, so any mode stored as nonzero makes
        /// AllowDrop read true.
        /// </summary>
        [Description("Indicates if control performs automatic drag/drop data transfer when user drags onto it")]
        [DefaultValue(typeof(AutoDropMode), "None")]
        [Category("Drag/Drop")]
        public AutoDropMode AutoDropMode
        {
            get
            {
                AutoDropMode curValue;
                if ( GetControl() != null )  {
                    curValue = (AutoDropMode)((CTListSubject*)GetControl())->m_bAutoDropMode;
                } else {
                    curValue = AutoDropMode.None;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    // After Module1.hll, AllowDrop is assigned, which runs the overridden setter
                    // below. For None that setter calls hll with 0 a second time and clears
                    // Control.AllowDrop. For any other mode it calls hll with 1 only if
                    // m_bAutoDropMode is still 0, then sets Control.AllowDrop to true, so the base
                    // flag follows the mode.
                    ThrowIfError(Module1.hll((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                    bool tmpValue = value == AutoDropMode.None? false : true;
                    AllowDrop = tmpValue;
                }
            }
        }
        /// <summary>
        /// AutoDragMode: the enum is narrowed to short for Module1.hly, and the getter returns None
        /// without a control. Unlike AutoDropMode, the setter does not touch any Control property.
        /// </summary>
        [Description("Indicates if control starts automatic drag/drop data transfer when user starts dragging")]
        [DefaultValue(typeof(AutoDragMode), "None")]
        [Category("Drag/Drop")]
        public AutoDragMode AutoDragMode
        {
            get
            {
                AutoDragMode curValue;
                if ( GetControl() != null )  {
                    curValue = (AutoDragMode)((CTListSubject*)GetControl())->m_nAutoDragMode;
                } else {
                    curValue = AutoDragMode.None;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hly((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// AllowDrop: while a native control exists, the native mode field, not base.AllowDrop,
        /// decides what the getter returns. base.AllowDrop is returned only when GetControl() is
        /// null.
        /// </summary>
        [Description("Indicates whether the control can accept data that the user drags onto it")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Drag/Drop")]
        public override bool AllowDrop {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool curValue = base.AllowDrop;
                if ( GetControl() != null )  {
                    bool tmpValue = ((CTListSubject*)GetControl())->m_bAutoDropMode!=0;
                    curValue = tmpValue;
                }
                return curValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // When turned on, a nonzero mode is left untouched and mode 1 is set only when the
                // field is 0, so an AutoDropMode chosen earlier survives. When turned off, the
                // setter resets through hll with 0. The hll results here are not checked.
                bool enabledValue = true;
                if ( GetControl() != null )  {
                    if ( value == enabledValue )  {
                        if ( ((CTListSubject*)GetControl())->m_bAutoDropMode == 0 )  {
                            Module1.hll((CTListSubject*)((byte*)GetControl()+44U),1,0);
                        }
                    } else {
                        Module1.hll((CTListSubject*)((byte*)GetControl()+44U),0,0);
                    }
                }
                // This line runs even without a native control, so Control.AllowDrop is updated in
                // both cases.
                base.AllowDrop = value;
            }
        }
        /// <summary>
        /// ToolTipsMode: m_lToolTipsModel is cast to the enum, and the getter returns Disable
        /// without a control. The setter narrows the value to short for Module1.hli.
        /// </summary>
        [Description("Specifies whether Tool Tips are shown while user is moving the mouse over an item")]
        [DefaultValue(typeof(ToolTipsMode), "Enable")]
        [Category("ToolTips")]
        [GCSerializationEnabled]
        public ToolTipsMode ToolTipsMode
        {
            get
            {
                ToolTipsMode curValue;
                if ( GetControl() != null )  {
                    curValue = (ToolTipsMode)((CTListSubject*)GetControl())->m_lToolTipsModel;
                } else {
                    curValue = ToolTipsMode.Disable;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hli((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// ToolTipsViewStyle: m_nToolTipsViewStyle is cast to the enum, and the setter narrows the
        /// value to short for Module1.hlg. Without a control the getter returns PredefinedColors.
        /// </summary>
        [Description("Specifies the colors used to paint Tool Tips")]
        [DefaultValue(typeof(ToolTipsViewStyle), "PredefinedColors")]
        [Category("ToolTips")]
        [GCSerializationEnabled]
        public ToolTipsViewStyle ToolTipsViewStyle
        {
            get
            {
                ToolTipsViewStyle curValue;
                if ( GetControl() != null )  {
                    curValue = (ToolTipsViewStyle)((CTListSubject*)GetControl())->m_nToolTipsViewStyle;
                } else {
                    curValue = ToolTipsViewStyle.PredefinedColors;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlg((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// ToolTipsDelay: read from the TTList view's m_lToolTipsDelay, with -1 returned without a
        /// control. The setter passes 1 as the last argument to Module1.hlw, where the other int
        /// setters in this class pass 0.
        /// </summary>
        [Description("Specifies the delay that will take place before showing tool tips in TList")]
        [DefaultValue(400)]
        [Category("ToolTips")]
        [GCSerializationEnabled]
        public int ToolTipsDelay
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = ((TTList*)GetControl())->m_lToolTipsDelay;
                } else {
                    curValue = -1;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlw((CTListSubject*)((byte*)GetControl()+44U),value,1));
                }
            }
        }
        /// <summary>
        /// ShowCaption: the enum is narrowed to short for Module1.hlf, and the getter returns None
        /// without a control.
        /// </summary>
        [Description("Determines the style of the control's caption")]
        [DefaultValue(typeof(ShowCaption), "None")]
        [Category("Caption")]
        [GCSerializationEnabled]
        public ShowCaption ShowCaption
        {
            get
            {
                ShowCaption curValue;
                if ( GetControl() != null )  {
                    curValue = (ShowCaption)((CTListSubject*)GetControl())->m_nShowCaption;
                } else {
                    curValue = ShowCaption.None;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.hlf((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// Caption: read-only here. m_nCaption is handed to Module1.fov and its result is returned
        /// as the string; without a control the result is null.
        /// </summary>
        [Description("TList's caption is shown at the top of the control")]
        [DefaultValue(typeof(string), "")]
        [Category("Caption")]
        [GCSerializationEnabled]
        public string Caption
        {
            get
            {
                string curValue = null;
                if ( GetControl() != null )  {
                    curValue = Module1.fov(((CTListSubject*)GetControl())->m_nCaption);
                }
                return curValue;
            }
        }
        /// <summary>
        /// ListIndex: the getter asks Module1.hcg for the index. The setter works by item rather
        /// than by index: Module1.jra first turns the index into a CTreeItem pointer, then hcf
        /// receives that pointer, and only hcf's status is checked.
        /// </summary>
        [Browsable(false)]
        [Description("Determines the index of the currently selected item in the control")]
        [Category("Position")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ListIndex
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.hcg((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    CTreeItem* tmpValue1 = Module1.jra((TTList*)((byte*)GetControl()+40U),value);
                    ThrowIfError(Module1.hcf((TTList*)((byte*)GetControl()+40U),tmpValue1));
                }
            }
        }
        /// <summary>
        /// ListCount: computed by Module1.jvz on each call; -1 without a control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("Specifies number of items in a list. Depending on the method of indexing currently in use")]
        [Category("Position")]
        public int ListCount
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.jvz((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
        }
        /// <summary>
        /// TopIndex: the getter comes from Module1.jvu. The setter uses the same index-to-item step
        /// as ListIndex, through jra, and then passes the item to Module1.jwr.
        /// </summary>
        [Description("Sets and returns the item that appears in the topmost position in the TList control")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Position")]
        public int TopIndex
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.jvu((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    CTreeItem* tmpValue1 = Module1.jra((TTList*)((byte*)GetControl()+40U),value);
                    ThrowIfError(Module1.jwr((TTList*)((byte*)GetControl()+40U),tmpValue1));
                }
            }
        }
        /// <summary>
        /// CurrentIndexMethod: m_nCurrentIndexMethod is cast to the enum, and the setter narrows
        /// the value to short for Module1.gsx. Without a control the getter returns AllItems.
        /// </summary>
        [Description("Specifies the method by which items in the list are enumerated")]
        [DefaultValue(typeof(IndexMethod), "AllItems")]
        [Category("Position")]
        [GCSerializationEnabled]
        public IndexMethod CurrentIndexMethod
        {
            get
            {
                IndexMethod curValue;
                if ( GetControl() != null )  {
                    curValue = (IndexMethod)((CTListSubject*)GetControl())->m_nCurrentIndexMethod;
                } else {
                    curValue = IndexMethod.AllItems;
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.gsx((CTListSubject*)((byte*)GetControl()+44U),(short)value,0));
                }
            }
        }
        /// <summary>
        /// BottomIndex: read-only and computed by Module1.hmh; -1 without a control.
        /// </summary>
        [Browsable(false)]
        [Description("Returns the index of the last item displayed within the control window")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Position")]
        public int BottomIndex
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.hmh((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
        }
        /// <summary>
        /// NewIndex: read-only and computed by Module1.hmf; -1 without a control.
        /// </summary>
        [Description("Returns the index of item most recently added, or whose indent or shift property was most recently changed")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Position")]
        public int NewIndex
        {
            get
            {
                int curValue;
                if ( GetControl() != null )  {
                    curValue = Module1.hmf((TTList*)((byte*)GetControl()+40U));
                } else {
                    curValue = -1;
                }
                return curValue;
            }
        }
        /// <summary>
        /// CurrentItemBM: write-only. The int goes straight to Module1.jjd together with the TTList
        /// pointer.
        /// </summary>
        [Description("Returns the bookmark of the current parent")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Position")]
        public int CurrentItemBM {
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.jjd((TTList*)((byte*)GetControl()+40U),value));
                }
            }
        }
        /// <summary>
        /// VisualRoot: both directions translate between an index and a CTreeItem pointer. The
        /// getter fetches the item from Module1.hlx on the subject view and converts it with jqz on
        /// the TTList view. The setter converts with jrc, not the jra used by ListIndex and
        /// TopIndex, before calling kyg. The getter starts at -1, so no control yields -1.
        /// </summary>
        [Description("Determines which portion of the tree to display. It specifies the index of an item whose children should be displayed")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Position")]
        public int VisualRoot
        {
            get
            {
                int curValue = -1;
                if ( GetControl() != null )  {
                    CTreeItem* tmpValue1 = Module1.hlx((CTListSubject*)((byte*)GetControl()+44U));
                    curValue = Module1.jqz((TTList*)((byte*)GetControl()+40U),tmpValue1);
                }
                return curValue;
            }
            set
            {
                if ( GetControl() != null )  {
                    ThrowIfError(Module1.kyg((TTList*)((byte*)GetControl()+40U),Module1.jrc((TTList*)((byte*)GetControl()+40U),value)));
                }
            }
        }
        /// <summary>
        /// CurrentParent: typed as object even though the value starts as a native char buffer.
        /// Module1.hmj returns the buffer, fot converts it, and Module1.delete releases it.
        /// </summary>
        [Description("Specifies the current parent. The current parent is the parent whose children are enumerated in the list when using CurrentIndexMethod = LevelItems")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Position")]
        public object CurrentParent {
            get {
                object curValue = null;
                if ( GetControl() != null )  {
                    char* theEXE = Module1.hmj((TTList*)((byte*)GetControl()+40U));
                    // A null buffer skips both the conversion and the delete, leaving the result
                    // null.
                    if ( theEXE != null )  {
                        curValue = Module1.fot(theEXE);
                        // delete runs after fot so the conversion still reads live memory. The
                        // getter releases the buffer itself once it has been converted.
                        Module1.delete(theEXE);
                    }
                }
                return curValue;
            }
        }
    }
}
