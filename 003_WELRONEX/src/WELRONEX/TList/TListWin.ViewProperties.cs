/*
 * Exposes the view, selection, expansion, text, drag-and-drop, tooltip, caption and position
 * settings of TListWin as .NET properties that read and write a native control structure through
 * unsafe pointers. Most accessors call GetControl() and act only when it is non-null, casting the
 * result to CTListWin* and touching either its Back member or its cTList member. When there is no
 * native control, getters return a fixed fallback and setters do nothing. Setters that get a
 * tlctlerr from a put_ call hand it to ThrowIfError, so a native failure becomes an exception
 * after the call returns. AutoDropMode and AllowDrop are tied together through the native drop
 * mode, and each setter updates the other's state.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public partial class TListWin : System.Windows.Forms.Control
	{
		/// <summary>
		/// The getter casts the native mTreeLinesStyle field straight to the managed enum, and the
		/// setter casts back to tltreelinesstyle, so both enums must keep the same numeric values.
		/// Without a native control the getter reports Solid, which matches the DefaultValue. The
		/// setter passes 0 as the second argument, as most Back put_ calls in this class do.
		/// </summary>
		[GCSerializationEnabled,
		#pragma warning restore 1591
		DefaultValue(typeof(TreeLinesStyle), "Solid"), Description("Determines how tree lines are drawn"), Category("View/Selection")]
		#pragma warning restore 1591
		public TreeLinesStyle TreeLinesStyle
		{
		   get
		   {
				unsafe
		      {
		         // GetControl() is asked again on every access rather than cached, so a native
		         // control created or destroyed between calls is picked up on the next read or
		         // write.
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.TreeLinesStyle)(((CTListWin*)GetControl())->Back.mTreeLinesStyle));
					}
					return(WELRONEX.TList.TreeLinesStyle.Solid);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_TreeLinesStyle(((tltreelinesstyle)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // TreeLinesStyle

		/// <summary>
		/// Without a native control the getter reports -1, not the declared default of 0, so
		/// callers can tell "no control" apart from a real zero offset.
		/// </summary>
		[GCSerializationEnabled,
		#pragma warning restore 1591
		DefaultValue(typeof(int), "0"), Description("Sets the left offset of elements with no indent from the left edge of the control. Measured in terms of the units of container"), Category("View/Selection")]
		#pragma warning restore 1591
		public int XOffset
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return (((CTListWin*)GetControl())->Back.mXOffset);
					}
					return(-1);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						// The value is stored only through put_XOffset, so any range check on the
						// offset happens natively and comes back as a tlctlerr.
						e = ((CTListWin*)GetControl())->Back.put_XOffset(((int)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // XOffset
		#pragma warning restore 1591
		/// <summary>
		/// The property is read-only, hidden from the designer and not serialized. A result of -1
		/// means there is no native control, which keeps it distinct from 0, an empty selection.
		/// </summary>
		[Description("Returns the number of currently selected items"),Browsable(false),Category("View/Selection"), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		#pragma warning restore 1591
		public int SelItemCount
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return (((CTListWin*)GetControl())->cTList.SelItemCount());
					}
					return(-1);
				}
			}
		} // SelItemCount
		/// <summary>
		/// Pair it with SelItemCount to walk the selection; it returns -1 without a native control.
		/// </summary>
		[Description("Array of currently selected item's indexes. SelItemCount = number of currently selected items")]
		#pragma warning restore 1591
		[SpecialName]
		public int get_SelItemIndex(int index)
		{
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   // The index goes to the native SelItemIndex with no range check here, so
					   // out-of-range handling depends entirely on that native call.
					   return (((CTListWin*)GetControl())->cTList.SelItemIndex(index));
					}
					return(-1);
				}
			}
		} // SelItemIndex

		/// <summary>
		/// The getter reads Back.mExplorerCompatible, but the setter writes through
		/// cTList.put_ExplorerCompatible, which takes no second argument. A value read back
		/// therefore reflects the write only if that native setter also updates Back's field.
		/// </summary>
		[Category("View/Selection"),DefaultValue(typeof(ExplorerCompatible), "None"), GCSerializationEnabled,Description("Makes TList look like Windows Explorer Outline")]
		#pragma warning restore 1591
		public ExplorerCompatible ExplorerCompatible
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.ExplorerCompatible)(((CTListWin*)GetControl())->Back.mExplorerCompatible));
					}
					return(WELRONEX.TList.ExplorerCompatible.None);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_ExplorerCompatible(((explorercompatible)value));
						ThrowIfError(e);
					}
				}
			}
		} // ExplorerCompatible

		
		/// <summary>
		/// The fallback of Fixed3D matches the DefaultValue. The value is cast to tlborderstyle, so
		/// the managed BorderStyle numbers must line up with the native ones.
		/// </summary>
		[Category("View/Selection"),GCSerializationEnabled,DefaultValue(typeof(BorderStyle), "Fixed3D"), Description("Determines control's window border style")]
		#pragma warning restore 1591
		public BorderStyle BorderStyle
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.BorderStyle)(((CTListWin*)GetControl())->Back.mBorderStyle));
					}
					return(WELRONEX.TList.BorderStyle.Fixed3D);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_BorderStyle(((tlborderstyle)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // BorderStyle

		
		/// <summary>
		/// Redraw is hidden and not serialized. Its setter returns no tlctlerr, so a failure to
		/// switch redrawing on or off is never reported. The setter writes through cTList while the
		/// getter reads Back.get_Redraw(). Without a native control the getter reports true.
		/// </summary>
		[Category("Redraw"), Browsable(false),Description("Determines whether the TList control displays updates as they are made"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		#pragma warning restore 1591
		public bool Redraw
		{
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						// The bool is turned into a 0/1 byte and then compared back to 0, so
						// put_Redraw receives exactly the original value: true gives 1 and then
						// true, false gives 0 and then false.
						byte v = (byte)(value == false /* !value */ ? 0 : 1);
						((CTListWin*)GetControl())->cTList.put_Redraw((v != 0));
					}
				}
			}
			get
			{
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return (((CTListWin*)GetControl())->Back.get_Redraw());
					}
					return(true);
				}
			}
		} // Redraw

		/// <summary>
		/// The getter treats any positive native value as true, and zero or negative as false. The
		/// fallback of true matches the DefaultValue.
		/// </summary>
		[Description("Specifies whether to draw focus rectangle around the item item with the current focus"),Category("Redraw"),DefaultValue(typeof(bool), "true"), GCSerializationEnabled]
		#pragma warning restore 1591
		public bool DrawFocusRect
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->Back.mDrawFocusRect > 0) ? true : false);
					}
					return(true);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						// The expression ((bool)value ? 1 : 0) != 0 yields the same bool as value,
						// so put_DrawFocusRect receives the caller's choice unchanged.
						e = ((CTListWin*)GetControl())->Back.put_DrawFocusRect(((bool)value ? 1 : 0) != 0);
						ThrowIfError(e);
					}
				}
			}
		} // DrawFocusRect

		/// <summary>
		/// The getter reads cTList.mWillShow, a field whose name differs from the property's, while
		/// the setter goes through put_ShowHiddenItems. Without a native control the getter reports
		/// true, even though the declared default is false.
		/// </summary>
		[Description("Makes all \"always hidden items\" visible"),Category("Redraw"),DefaultValue(typeof(bool), "false"), GCSerializationEnabled]
		#pragma warning restore 1591
		public bool ShowHiddenItems
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->cTList.mWillShow > 0) ? true : false);
					}
					return(true);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_ShowHiddenItems(((bool)value ? 1 : 0) != 0);
						ThrowIfError(e);
					}
				}
			}
		} // ShowHiddenItems

		/// <summary>
		/// The getter reads Back.mExpandChildren, but the setter writes through
		/// cTList.put_ExpandChildren. Without a native control the getter reports false, while the
		/// DefaultValue is true.
		/// </summary>
		[Category("Expand"),GCSerializationEnabled,DefaultValue(typeof(bool), "true"),Description("Allows TList to recall the expand/collapse state of a branch even after higher elements are collapsed")]
		#pragma warning restore 1591
		public bool ExpandChildren
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->Back.mExpandChildren > 0) ? true : false);
					}
					return(false);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						((CTListWin*)GetControl())->cTList.put_ExpandChildren(((bool)value ? 1 : 0) != 0);
						// put_ExpandChildren returns nothing that is kept here, so e is fixed at 0
						// and ThrowIfError never sees a native result on this path.
						tlctlerr e;
						e = 0;
						ThrowIfError(e);
					}
				}
			}
		} // ExpandChildren

		/// <summary>
		/// This property follows the same split as ExpandChildren: it reads Back.mExpandNewItem,
		/// writes through cTList, and gives a false fallback against a true DefaultValue.
		/// </summary>
		[Category("Expand"),DefaultValue(typeof(bool), "true"),Description("Determines the initial state of newly added items"),GCSerializationEnabled]
		#pragma warning restore 1591
		public bool ExpandNewItem
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->Back.mExpandNewItem > 0) ? true : false);
					}
					return(false);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						((CTListWin*)GetControl())->cTList.put_ExpandNewItem(((bool)value ? 1 : 0) != 0);
						// As in ExpandChildren, a fixed 0 goes to ThrowIfError because the native
						// setter's outcome is not captured.
						tlctlerr e;
						e = 0;
						ThrowIfError(e);
					}
				}
			}
		} // ExpandNewItem

		/// <summary>
		/// The getter and setter both use cTList.mShowChildren. The setter assigns the field
		/// directly instead of calling a put_ method, so only the stored flag changes. Any positive
		/// value reads back as true.
		/// </summary>
		[Category("Expand"),DefaultValue(typeof(bool), "true"), GCSerializationEnabled,Description("Determines whether TList will scroll upon expansion of an item, to show as many newly visible subordinate items as possible")]
		#pragma warning restore 1591
		public bool ShowChildren
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->cTList.mShowChildren > 0) ? true : false);
					}
					return(true);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						((CTListWin*)GetControl())->cTList.mShowChildren = ((bool)value ? 1 : 0);
						// e is always 0 here because a plain field assignment produces no native
						// error code.
						tlctlerr e;
						e = 0;
						ThrowIfError(e);
					}
				}
			}
		} // ShowChildren

		/// <summary>
		/// MSOutlineAdd is hidden and not serialized. The getter goes through
		/// Back.ucGetMSOutlineAdd(), while the setter writes Back.mMSOutlineAdd directly as 1 or 0
		/// without any put_ call.
		/// </summary>
		[Description("Determines the behavior of the AddItem method"),Category("Expand"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		#pragma warning restore 1591
		public bool MSOutlineAdd
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->Back.ucGetMSOutlineAdd() > 0) ? true : false);
					}
					return(false);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						((CTListWin*)GetControl())->Back.mMSOutlineAdd = ((bool)value ? 1 : 0);
						tlctlerr e;
						e = 0;
						ThrowIfError(e);
					}
				}
			}
		} // MSOutlineAdd

		/// <summary>
		/// The value is cast to tlautoexpand for Back.put_AutoExpand. The fallback of
		/// ClickPlusMinus_DblClickItem matches the DefaultValue.
		/// </summary>
		[DefaultValue(typeof(AutoExpand), "ClickPlusMinus_DblClickItem"),Description("Determines how TList reacts to a click on the plus minus pictures or a double click on an item's text"),Category("Expand"), GCSerializationEnabled]
		#pragma warning restore 1591
		public AutoExpand AutoExpand
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.AutoExpand)(((CTListWin*)GetControl())->Back.mAutoExpand));
					}
					return(WELRONEX.TList.AutoExpand.ClickPlusMinus_DblClickItem);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_AutoExpand(((tlautoexpand)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // AutoExpand

		/// <summary>
		/// The getter copies exactly one UTF-16 character from mPathSeparator, because
		/// PtrToStringUni is given a length of 1. For example, a native "\" comes back as "\", and
		/// any later characters are never returned. Without a native control the getter gives null
		/// rather than the DefaultValue "\".
		/// </summary>
		[DefaultValue("\\"),Description("Sets and returns the item delimiter string used when accessing the FullPath property"),Category("Text/Multiline"), GCSerializationEnabled]
		#pragma warning restore 1591
		public string PathSeparator
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return Marshal.PtrToStringUni(new IntPtr(((CTListWin*)GetControl())->Back.mPathSeparator),1);
					}
					return(null);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						char* t_PathSeparator;
						// StringToHGlobalUni copies the managed string into a null-terminated
						// unmanaged UTF-16 buffer, which is what put_PathSeparator receives as
						// char*.
						IntPtr NewString = Marshal.StringToHGlobalUni( value );
						t_PathSeparator = (char*)(NewString.ToPointer());
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_PathSeparator(t_PathSeparator);
						IntPtr ptr;
						ptr = new IntPtr(t_PathSeparator);
						// The buffer is freed as soon as put_PathSeparator returns, so the native
						// side has to copy whatever it keeps. Freeing happens before ThrowIfError,
						// so an error result does not leave the buffer allocated.
						Marshal.FreeHGlobal( ptr );
						ThrowIfError(e);
					}
				}
			}
		} // PathSeparator

		/// <summary>
		/// retVal starts at -1 and is overwritten only when a native control exists. A missing
		/// control therefore reads the same as the declared default of -1.
		/// </summary>
		[DefaultValue(typeof(int), "-1"), Description("Specifies the wrapping width of text for an item which can display multiple lines of text"),GCSerializationEnabled,Category("Text/Multiline")]
		#pragma warning restore 1591
		public int WidthOfText
		{
		   get
		   {
				int retVal = -1;
				unsafe
		      {
		         if(GetControl() != null)
					{
						retVal = ((CTListWin*)GetControl())->Back.mWidthOfText;
					}
					return(retVal);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_WidthOfText(((int)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // WidthOfText

		/// <summary>
		/// This property uses the same -1 fallback pattern as WidthOfText. Here, though, the
		/// DefaultValue is 0, so "no control" and "default" read differently.
		/// </summary>
		[DefaultValue(typeof(int), "0"), Description("Specifies the minimum wrapping width of text for an item which can display multiple lines of text"),GCSerializationEnabled,Category("Text/Multiline")]
		#pragma warning restore 1591
		public int WidthOfTextMin
		{
		   get
		   {
				int retVal = -1;
				unsafe
		      {
		         if(GetControl() != null)
					{
						retVal = ((CTListWin*)GetControl())->Back.mWidthOfTextMin;
					}
					return(retVal);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_WidthOfTextMin(((int)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // WidthOfTextMin

		/// <summary>
		/// The getter reads cTList.mDefMultiLine and treats any positive value as true. The setter
		/// goes through cTList.put_DefMultiLine.
		/// </summary>
		[DefaultValue(typeof(bool), "false"),Description("Determines whether TList defaults to wordwrapping long text items, or keeping text on a System::Single line"),Category("Text/Multiline"),GCSerializationEnabled]
		#pragma warning restore 1591
		public bool DefMultiLine
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->cTList.mDefMultiLine > 0) ? true : false);
		         }
					return(false);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_DefMultiLine(((bool)value ? 1 : 0) != 0);
						ThrowIfError(e);
					}
				}
			}  
		} // DefMultiLine

		#pragma warning restore 1591
		/// <summary>
		/// TabStopDistance has a setter only, so the value cannot be read back through this class.
		/// The distance is passed unchanged to Back.put_TabStopDistance.
		/// </summary>
		[Category("Text/Multiline"),DefaultValue(typeof(int), "0"), Description("This property is the spacing between Tab locations. Measured in the scale of the control's container"),GCSerializationEnabled]
		public int TabStopDistance
		{
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_TabStopDistance(((int)value), 0);
						ThrowIfError(e);
					}
				}
			}  
		} // TabStopDistance

		#pragma warning restore 1591
		/// <summary>
		/// Only the setter is overridden, and its body is empty, so assignments to Text are
		/// discarded. Reads still use the getter inherited from Control.
		/// </summary>
		[Category("Text/Multiline"),Description("Returns the text for the item pointed to by the ListIndex property")]
		public override string Text
		{
			set
			{
			}  
		} // Text

		/// <summary>
		/// The value is cast to tlautoscrduringdragdrop. The fallback of Both matches the
		/// DefaultValue.
		/// </summary>
		[Category("Drag/Drop"),DefaultValue(typeof(AutoScrDuringDragDrop), "Both"),GCSerializationEnabled,Description("Determines whether TList will automatically scroll the outline during Drag Drop operations")]
		#pragma warning restore 1591
		public AutoScrDuringDragDrop AutoScrDuringDragDrop
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.AutoScrDuringDragDrop)(((CTListWin*)GetControl())->Back.mAutoScrDuringDragDrop));
					}
					return(WELRONEX.TList.AutoScrDuringDragDrop.Both);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_AutoScrDuringDragDrop(((tlautoscrduringdragdrop)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // AutoScrDuringDragDrop

		/// <summary>
		/// The getter and setter both use Back. Any positive native value reads as true, and the
		/// fallback of false matches the DefaultValue.
		/// </summary>
		[Description("Determines whether TList will change the selection of the currently drag-dropped item in response to a mouse click in multi-selection mode"),Category("Drag/Drop"),DefaultValue(typeof(bool), "false"),GCSerializationEnabled]
		#pragma warning restore 1591
		public bool SmartDragDrop
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((((CTListWin*)GetControl())->Back.mSmartDragDrop > 0) ? true : false);
					}
					return(false);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_SmartDragDrop(((bool)value ? 1 : 0) != 0);
						ThrowIfError(e);
					}
				}
			}
		} // SmartDragDrop

		/// <summary>
		/// The managed enum is converted to the native HighLight type, so the two must keep
		/// matching numbers. The fallback of Invert matches the DefaultValue.
		/// </summary>
		[Category("Drag/Drop"),GCSerializationEnabled,Description("Determines whether and how items in the control will be highlighted when another control drags over it"),DefaultValue(typeof(DragHighLight), "Invert")]
		#pragma warning restore 1591
		public DragHighLight DragHighLight
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.DragHighLight)(((CTListWin*)GetControl())->Back.mDragHighLight));
					}
					return(WELRONEX.TList.DragHighLight.Invert);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_DragHighLight(((HighLight)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // DragHighLight

		/// <summary>
		/// DropTarget is a read-only index taken from cTList.ucGetDropTarget(), and it gives -1
		/// when there is no native control.
		/// </summary>
		[Description("Returns the index of the item under the mouse cursor during drag-and-drop operation"),Category("Drag/Drop"),Browsable(false)]
		#pragma warning restore 1591
		public int DropTarget
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return (((CTListWin*)GetControl())->cTList.ucGetDropTarget());
					}
					return(-1);
				}
			}
		} // DropTarget

		/// <summary>
		/// The getter reads the same cTList.mAutoDropMode field that the AllowDrop getter tests.
		/// Changing this property therefore also changes what AllowDrop reports.
		/// </summary>
		[Category("Drag/Drop"),DefaultValue(typeof(AutoDropMode), "None"),Description("Indicates if control performs automatic drag/drop data transfer when user drags onto it")]
		#pragma warning restore 1591
		public AutoDropMode AutoDropMode
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.AutoDropMode)(((CTListWin*)GetControl())->cTList.mAutoDropMode));
					}
					return(WELRONEX.TList.AutoDropMode.None);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_AutoDropMode(((tlautodropmode)value), 0);
						// ThrowIfError runs before AllowDrop is touched, so if it throws on a
						// failed put_AutoDropMode, AllowDrop stays as it was.
						ThrowIfError(e);
						bool v;
						// After the native mode is stored, AllowDrop is switched on for any mode
						// other than None. The AllowDrop setter keeps a non-zero mode as it is, so
						// the mode set above is not replaced by Manual.
						v = value != AutoDropMode.None ? true : false;
						// Assigning AllowDrop runs the override below and also updates
						// base.AllowDrop. For example, with value None, v is false, and the
						// AllowDrop setter stores None again, which leaves the mode unchanged.
						AllowDrop = v;
					}
				}
			}
		} // AutoDropMode

		/// <summary>
		/// The getter and setter both use Back, with the value cast to tlautodragmode. Unlike the
		/// drop mode, this property has no link to AllowDrop.
		/// </summary>
		[DefaultValue(typeof(AutoDragMode), "None"),Description("Indicates if control starts automatic drag/drop data transfer when user starts dragging"),Category("Drag/Drop")]
		#pragma warning restore 1591
		public AutoDragMode AutoDragMode
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.AutoDragMode)(((CTListWin*)GetControl())->Back.mAutoDragMode));
					}
					return(WELRONEX.TList.AutoDragMode.None);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_AutoDragMode(((tlautodragmode)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // AutoDragMode

		/// <summary>
		/// With a native control, the getter ignores base.AllowDrop and reports true only if
		/// mAutoDropMode is non-zero. Without one, it falls back to base.AllowDrop.
		/// </summary>
		[DefaultValue(false),Description("Indicates whether the control can accept data that the user drags onto it"),Category("Drag/Drop")]
		#pragma warning restore 1591
		public override bool AllowDrop
		{
			get
			{
				bool v = base.AllowDrop;
				unsafe
		      {
		         if(GetControl() != null)
					{
						v = (((CTListWin*)GetControl())->cTList.mAutoDropMode != 0);
					}
				}
				return v;
			}
			set
			{
				// v only serves as the constant true that value is compared against.
				bool v = true;
				unsafe
		      {
		         if(GetControl() != null)
					{
						if( value == v)
						{
							// Setting true keeps any drop mode that is already non-zero, and only
							// a mode of 0 becomes Manual. For example, a mode of Both stays Both,
							// while None becomes Manual. Setting false always stores None. The
							// results of these put_AutoDropMode calls are not checked.
							if(((CTListWin*)GetControl())->cTList.mAutoDropMode == 0)
							{
								((CTListWin*)GetControl())->cTList.put_AutoDropMode((tlautodropmode)WELRONEX.TList.AutoDropMode.Manual, 0);
							}
						}
						else
						{
							((CTListWin*)GetControl())->cTList.put_AutoDropMode((tlautodropmode)WELRONEX.TList.AutoDropMode.None, 0);
						}
					}
				}
				// base.AllowDrop is updated whether or not a native control exists. This makes it
				// the value the getter falls back to when there is no control.
				base.AllowDrop = value;
			}
		} // AllowDrop

		/// <summary>
		/// The getter reads cTList.mToolTipsMode, while the setter writes through
		/// Back.put_ToolTipsMode. Without a native control the getter reports Disable, even though
		/// the DefaultValue is Enable.
		/// </summary>
		[DefaultValue(typeof(ToolTipsMode), "Enable"),Description("Specifies whether Tool Tips are shown while user is moving the mouse over an item"),Category("ToolTips"), GCSerializationEnabled]
		#pragma warning restore 1591
		public ToolTipsMode ToolTipsMode
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.ToolTipsMode)(((CTListWin*)GetControl())->cTList.mToolTipsMode));
					}
					return(WELRONEX.TList.ToolTipsMode.Disable);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_ToolTipsMode(((ToolTipsMode)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // ToolTipsMode

		/// <summary>
		/// The value is converted to TipViewStyle for Back.put_ToolTipsViewStyle. The fallback of
		/// PredefinedColors matches the DefaultValue.
		/// </summary>
		[DefaultValue(typeof(ToolTipsViewStyle), "PredefinedColors"),Description("Specifies the colors used to paint Tool Tips"),Category("ToolTips"), GCSerializationEnabled]
		#pragma warning restore 1591
		public ToolTipsViewStyle ToolTipsViewStyle
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.ToolTipsViewStyle)(((CTListWin*)GetControl())->Back.mToolTipsViewStyle));
					}
					return(WELRONEX.TList.ToolTipsViewStyle.PredefinedColors);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_ToolTipsViewStyle(((TipViewStyle)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // ToolTipsViewStyle

		/// <summary>
		/// The getter reads cTList.mToolTipsDelay, while the setter writes through Back. Without a
		/// native control the getter reports -1, although the declared default is 400.
		/// </summary>
		[DefaultValue(400),Category("ToolTips"),Description("Specifies the delay that will take place before showing tool tips in TList"), GCSerializationEnabled]
		#pragma warning restore 1591
		public int ToolTipsDelay
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return (((CTListWin*)GetControl())->cTList.mToolTipsDelay);
					}
					return(-1);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						// Unlike the other Back put_ calls in this class, which pass 0, this one
						// passes 1 as the second argument.
						e = ((CTListWin*)GetControl())->Back.put_ToolTipsDelay(((int)value), 1);
						ThrowIfError(e);
					}
				}
			}
		} // ToolTipsDelay

		/// <summary>
		/// The value is cast to tlshowcaption. The fallback of None matches the DefaultValue.
		/// </summary>
		[Description("Determines the style of the control's caption"),Category("Caption"),DefaultValue(typeof(ShowCaption), "None"), GCSerializationEnabled]
		#pragma warning restore 1591
		public ShowCaption ShowCaption
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   return ((WELRONEX.TList.ShowCaption)(((CTListWin*)GetControl())->Back.mShowCaption));
					}
					return(WELRONEX.TList.ShowCaption.None);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_ShowCaption(((tlshowcaption)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // ShowCaption

		/// <summary>
		/// Caption is read-only here. The getter converts the native BSTR in Back.mCaption into a
		/// managed string through Module1.BstrToString, and returns null when there is no native
		/// control.
		/// </summary>
		[Category("Caption"),DefaultValue(""),Description("TList's caption is shown at the top of the control"), GCSerializationEnabled]
		#pragma warning restore 1591
		public string Caption
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return Module1.BstrToString(((CTListWin*)GetControl())->Back.mCaption);
					}
					return(null);
				}
			}
		} // Caption

		/// <summary>
		/// ListIndex is hidden and not serialized. Reading it returns cTList.get_ListIndex()
		/// directly, or -1 when there is no native control.
		/// </summary>
		[Category("Position"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Description("Determines the index of the currently selected item in the control")]
		#pragma warning restore 1591
		public int ListIndex
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return ((CTListWin*)GetControl())->cTList.get_ListIndex();
					}
					return(-1);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						CTreeItem* t_Item;
						// The index is first turned into a CTreeItem* by ItemFromIndex. Any index
						// that does not map to an item is left to that call and to put_ListIndex,
						// whose error reaches ThrowIfError.
						t_Item = ((CTListWin*)GetControl())->cTList.ItemFromIndex(value);
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_ListIndex(t_Item);
						ThrowIfError(e);
					}
				}
			}
		} // ListIndex

		/// <summary>
		/// ListCount is read-only, taken from cTList.get_ListCount(). A result of -1 means no
		/// native control, which is distinct from an empty list's 0.
		/// </summary>
		[Category("Position"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Description("Specifies number of items in a list. Depending on the method of indexing currently in use")]
		#pragma warning restore 1591
		public int ListCount
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return ((CTListWin*)GetControl())->cTList.get_ListCount();
					}
					return(-1);
				}
			}
		} // ListCount

		/// <summary>
		/// TopIndex uses the same index-to-item conversion as ListIndex: the setter resolves the
		/// index with ItemFromIndex before calling put_TopIndex.
		/// </summary>
		[Category("Position"),Browsable(false),Description("Sets and returns the item that appears in the topmost position in the TList control"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		#pragma warning restore 1591
		public int TopIndex
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return ((CTListWin*)GetControl())->cTList.get_TopIndex();
					}
					return(-1);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						CTreeItem* t_Item;
						t_Item = ((CTListWin*)GetControl())->cTList.ItemFromIndex(value);
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_TopIndex(t_Item);
						ThrowIfError(e);
					}
				}
			}
		} // TopIndex

		[Description("Specifies the method by which items in the list are enumerated"),Category("Position"),DefaultValue(typeof(IndexMethod), "AllItems"), GCSerializationEnabled]
		#pragma warning restore 1591
		public IndexMethod CurrentIndexMethod
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
					   // The native value is narrowed to short before it is converted to
					   // IndexMethod, and the setter casts back to tlindexmethod. The fallback of
					   // AllItems matches the DefaultValue.
					   return ((WELRONEX.TList.IndexMethod)(short)(((CTListWin*)GetControl())->Back.mCurrentIndexMethod));
					}
					return(WELRONEX.TList.IndexMethod.AllItems);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->Back.put_CurrentIndexMethod(((tlindexmethod)value), 0);
						ThrowIfError(e);
					}
				}
			}
		} // CurrentIndexMethod

		/// <summary>
		/// BottomIndex is read-only and comes from cTList.get_BottomIndex(), or -1 when there is no
		/// native control.
		/// </summary>
		[Category("Position"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Description("Returns the index of the last item displayed within the control window")]
		#pragma warning restore 1591
		public int BottomIndex
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return ((CTListWin*)GetControl())->cTList.get_BottomIndex();
					}
					return(-1);
				}
			}
		} // BottomIndex

		/// <summary>
		/// NewIndex is read-only and comes from cTList.get_NewIndex(), or -1 when there is no
		/// native control.
		/// </summary>
		[Category("Position"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Description("Returns the index of item most recently added, or whose indent or shift property was most recently changed")]
		#pragma warning restore 1591
		public int NewIndex
		{
		   get
		   {
				unsafe
		      {
		         if(GetControl() != null)
					{
						return ((CTListWin*)GetControl())->cTList.get_NewIndex();
					}
					return(-1);
				}
			}
		} // NewIndex

		/// <summary>
		/// CurrentItemBM has a setter only. The int goes straight to cTList.put_CurrentItemBM, and
		/// any rejection comes back through ThrowIfError.
		/// </summary>
		[Description("Returns the bookmark of the current parent"),Category("Position"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		#pragma warning restore 1591
		public int CurrentItemBM
		{
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						e = ((CTListWin*)GetControl())->cTList.put_CurrentItemBM(value);
						ThrowIfError(e);
					}
				}
			}  
		} // CurrentItemBM

		[Description("Determines which portion of the tree to display. It specifies the index of an item whose children should be displayed"),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Category("Position")]
		#pragma warning restore 1591
		public int VisualRoot
		{
		   // retVal stays -1 when there is no native control. Otherwise the getter maps the native
		   // visual-root item back to an index with cTList.IndexFromItem.
		   get
		   {
				int retVal = -1;
				unsafe
				{
		         if(GetControl() != null)
					{
						CTreeItem* t_VisualRoot;
						t_VisualRoot = ((CTListWin*)GetControl())->Back.get_VisualRoot();
						retVal = ((CTListWin*)GetControl())->cTList.IndexFromItem(t_VisualRoot);
					}
					return(retVal);
				}
			}
			set
			{
				unsafe
				{
		         if(GetControl() != null)
					{
						tlctlerr e;
						// The setter resolves the index with ItemFromRootIndex, not ItemFromIndex.
						// The getter's IndexFromItem is therefore a different mapping from the one
						// used when the value is written.
						e = ((CTListWin*)GetControl())->cTList.put_VisualRoot(((CTListWin*)GetControl())->cTList.ItemFromRootIndex(value));
						ThrowIfError(e);
					}
				}
			}
		} // VisualRoot

		/// <summary>
		/// CurrentParent is typed object but only ever returns a string key or null. It has no
		/// setter in this class.
		/// </summary>
		[Description("Specifies the current parent. The current parent is the parent whose children are enumerated in the list when using CurrentIndexMethod = LevelItems"),Category("Position"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		#pragma warning restore 1591
		public object CurrentParent
		{
		   get
		   {
				object retVal = null;
				unsafe
		      {
		         if(GetControl() != null)
					{
						char* t_Key;
						t_Key = ((CTListWin*)GetControl())->cTList.get_CurrentParentKey();
               // A null key from get_CurrentParentKey leaves retVal null, so a missing parent and
               // a missing native control look the same to callers.
               if(t_Key != null)
               {
                  retVal = Module1.WideToString(t_Key); // string
                  // The native key buffer is released with Module1.delete only after WideToString
                  // has copied it. Reversing these two lines would read freed memory.
                  Module1.delete(t_Key);
               }
					}
					return(retVal);
				}
			}
		} // CurrentParent
	} // TListWin
} // WELRONEX.TList
