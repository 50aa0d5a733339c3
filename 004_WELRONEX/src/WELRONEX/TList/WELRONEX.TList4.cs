/*
 * Defines the shared vocabulary of the list control's managed layer: the sink interfaces, the
 * public enumerations and the event delegates. Wrappers use the sinks to reach native structures
 * and to raise events. Every interface here except IEventSinkMG and IRedrawMG extends CSinkMG. A
 * wrapper can therefore hold one sink reference and cast it to the role it needs, as
 * TListComboItems does with GetSinkMG() as IComboItemsSinkMG. The enumerations are int-backed, and
 * wrappers cast them to and from native int fields, as the combo-item Sorting and SortingStyle
 * properties do.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Runtime.InteropServices;
	using System.Drawing.Design;
	using System.ComponentModel;

	#region Type definitions

	// Helper interfaces
	//

	internal interface IEventSinkMG
	{
		int Fire_Expand(int lIndex);
		int Fire_Collapse(int lIndex);
		void Fire_Click();
		void Fire_ItemClick(int lIndex, short iButtonFlags);
		void Fire_ItemDblClick(int lItemIndex, short iButtonFlags);

		/// <summary>
		/// Grid cell clicks carry the raw CTListGrid pointer plus row and column indices, not a
		/// managed grid object.
		/// </summary>
		unsafe void Fire_GridCellClick(CTListGrid* pGrid, int lRow, int lCol, short iButtonFlags);
		unsafe void Fire_GridCellDblClick(CTListGrid* pGrid, int lRow, int lCol, short iButtonFlags);

		void Fire_PicClick();
		void Fire_DblClick();
		void Fire_PicDblClick();
		void Fire_PlusMinusClick(int lIndex);
		void Fire_MarkClick(int lIndex);
		void Fire_PlusMinusDblClick(int lIndex);
		void Fire_MarkDblClick(int lIndex);

		/// <summary>
		/// Scalars passed by pointer, such as bCancelDefault, iCancel, KeyCode and nOpts, point at
		/// caller-owned memory, so the managed side can write a value back through them.
		/// </summary>
		unsafe int Fire_HScroll(int *bCancelDefault, int nScrollCode, int nPos);
		unsafe int Fire_VScroll(int *bCancelDefault, int nScrollCode, int nPos);
		unsafe int Fire_ItemEditingRequest(short *iCancel, int nItemIndex, CVariant *vTextToEdit, int *nOpts);
		unsafe int Fire_ItemEditingComplete(int nItemIndex, CVariant *vEditedData, CVariant *vConvertedData, short iCancelledBy);
		unsafe int Fire_EditingKeyDown(int nItemIndex, int *KeyCode, int nShift);
		unsafe int Fire_EditingKeyPress(int nItemIndex, int *KeyCode);
		unsafe int Fire_EditingKeyUp(int nItemIndex, int *KeyCode, int nShift);
		unsafe void Fire_ItemEditingChange(int lItemIndex, CTreeItem *pTreeItem, bj *siEditChanges);
		void Fire_ItemQueryData(int ItemIndex, int SiblingIndex);
		/// <summary>
		/// The GC-prefixed editing events have the same shape as the item editing events, but they
		/// identify the cell by a CSafeOleGridCell pointer instead of an item index.
		/// </summary>
		unsafe int Fire_GCEditingRequest(CSafeOleGridCell *soGridCell, CVariant *rvTextToEdit, CVariant *rvOptions, short *iCancel);
		unsafe int Fire_GCEditingComplete(CSafeOleGridCell *soGridCell, CVariant *rvEditedData, CVariant *rvConvertedData, short sCancelledBy);
		unsafe int Fire_GCEditingKeyDown(CSafeOleGridCell *soGridCell, int *rnKeyCode, int nShift);
		unsafe int Fire_GCEditingKeyPress(CSafeOleGridCell *soGridCell, int *rnKeyCode);
		unsafe int Fire_GCEditingKeyUp(CSafeOleGridCell *soGridCell, int *rnKeyCode, int nShift);
		unsafe void Fire_GridCellEditingChange(int lItemIndex, CSafeOleGridCell *objGridCell, bj *siEditChanges);
		unsafe void Fire_TitlesResize(CTListGrid *pGrid, CTLTreeItem *pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize);
		unsafe void Fire_ItemActivate(CTreeItem *pTreeItem);
		void Fire_ItemDeactivate(int lIndex);
		unsafe void Fire_GridCellActivate(CCellID *objCellID);
		unsafe void Fire_GridCellDeactivate(CCellID *objCellID);
		unsafe void Fire_GridRowActivate(CCellID *objCellID);
		unsafe void Fire_GridRowDeactivate(bk *siGrid, bl *siItem);
		unsafe void Fire_KeyDown(int *iKeyCode, int iShift);
		unsafe void Fire_KeyUp(int *iKeyCode, int iShift);
		unsafe void Fire_ShowTooltip(bm *siShowTooltip);
		/// <summary>
		/// Each Before…Deactivate event receives the current and the new target, an input-type code
		/// and an lCancel pointer that a handler can write through.
		/// </summary>
		unsafe void Fire_BeforeItemDeactivate(CTreeItem *pCurrentTreeItem, CTreeItem *pNewTreeItem, int eInputType, int *lCancel);
		unsafe void Fire_BeforeGridCellDeactivate(CCellID *objCurrentCellID, CCellID *objNewCellID, int eInputType, int *lCancel);
		unsafe void Fire_BeforeGridRowDeactivate(CCellID *objCurrentCellID, CCellID *objNewCellID, int eInputType, int *lCancel);
	} // interface IEventSinkMG


	// Interfaces for C event sinks
	//
	internal interface IGridCellSinkMG : CSinkMG
	{
		/// <summary>
		/// Each lookup comes in a non-creating and a creating form. The collections shown follow
		/// the same split: getters read through the non-creating accessor and return a default on
		/// null, while setters and Clear call the creating one.
		/// </summary>
		unsafe CCellDef *GetGCellCellDef(int lRowIndex, int lColIndex);
		unsafe CCellDef *GetOrCreateGCellCellDef(int lRowIndex, int lColIndex);

		unsafe CValue *GetOrCreateGCellValue(int lRowIndex, int lColIndex);
		unsafe CValue *GetGCellValue(int lRowIndex, int lColIndex);
		void DeleteGCellValue(int lRowIndex, int lColIndex);

		/// <summary>
		/// The attribute depends on the column index alone, so every row in a column resolves to
		/// the same attribute.
		/// </summary>
		unsafe CAttribute *GetGCellAttribute(int lColIndex);
		TListGrid GetGCellTListGrid();
		int GetGCellIndexInTree(int lRowIndex);
	} // interface IGridCellSinkMG

	internal interface IGridSinkMG : CSinkMG
	{
		/// <summary>
		/// Grids are keyed by the tree item that hosts them, so a grid pointer is looked up from a
		/// CTreeItem pointer.
		/// </summary>
		unsafe CTListGrid *GetGrid(CTreeItem *pGridItem);
		unsafe CTListGrid *GetOrCreateGrid(CTreeItem *pGridItem);
		TListWin GetTListWin();
	} // interface IGridSinkMG


	internal interface ILevelDefSinkMG : CSinkMG
	{
		/// <summary>
		/// Level definitions are keyed by the indent value.
		/// </summary>
		unsafe CLevelDef *GetOrCreateLevelDef(int lIndent);
		unsafe CLevelDef *GetLevelDef(int lIndent);
		unsafe TTList *GetTList();
	} // interface ILevelDefSinkMG


	internal interface ILevelDefsSinkMG : CSinkMG
	{
		unsafe CLevelDefs *GetLevelDefs();
		unsafe CLevelDefs *GetOrCreateLevelDefs();
		unsafe TTList *GetTList();
	} // interface ILevelDefsSinkMG

	/// <summary>
	/// SetRedraw matches the calls the collection sinks pass upward. Those sinks pass the flag
	/// unchanged to the parent sink and drop it when GetSinkMG yields none.
	/// </summary>
	public interface IRedrawMG
	{
		void SetRedraw(int bRedraw);
	}

	internal interface ISpinSinkMG : CSinkMG
	{
		unsafe CEdObjSpin *GetSpinX();
		unsafe CEdObjSpin *CreateSpinX();
	} // interface ISpinSinkMG


	internal interface ITListNodeSinkMG : CSinkMG
	{
		TListWin GetTListWin();
	} // interface ITListNodeSinkMG


	internal interface ITextboxSinkMG : CSinkMG
	{
		unsafe CEdObjTextbox *GetTextboxX();
		unsafe CEdObjTextbox *CreateTextboxX();
	} // interface ITextboxSinkMG

	internal interface IValueSinkMG : CSinkMG
	{
		/// <summary>
		/// Values are keyed by attribute pointer. Pointer identity is also how TListColDefs matches
		/// a column definition to an attribute name.
		/// </summary>
		unsafe CValue *GetValue(CAttribute *pAttribute);
		unsafe CValue *GetOrCreateValue(CAttribute *pAttribute);
		int GetItemIndex();
		unsafe void DeleteValueAfterSet(CAttribute *pAttribute);
	} // interface IValueSinkMG

	internal interface IValuesSinkMG : CSinkMG
	{
		/// <summary>
		/// This collection-level sink keys values by tree item rather than by attribute.
		/// </summary>
		unsafe CValues *GetOrCreateValues(CTreeItem *pTreeItem);
		unsafe CValues *GetValues(CTreeItem *pTreeItem);
		unsafe int GetItemIndex(CTreeItem *pTreeItem);
	} // interface IValuesSinkMG


	// Public enumerations
	//

	[Serializable]
	[ComVisible(true)]
	public enum InPlaceEditState : int
	{
		Cancel = 0,
		End = 1,
		Begin = 2,
		Continue = 3,
	}

	[Serializable]
	[ComVisible(true)]
	public enum IndexMethod : int
	{
		AllItems = 0,
		VisibleItems = 1,
		LevelItems = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum InvBorderStyle : int
	{
		NotChange = 0,
		Change = 1,
		None = 2,
		Single = 3,
		TwoPixel = 4,
		Inset3D = 5,
		Outset3D = 6,
	}

	[Serializable]
	[ComVisible(true)]
	public enum InvStyle : int
	{
		TextPic = 0,
		Pic = 1,
		Text = 2,
		All = 3,
		TextPicEx = 4,
		TextBack = 5,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ItemPMPicType : int
	{
		Solved = 0,
		Plus = 1,
		Minus = 2,
		None = 3,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ItemsCopyStyle : int
	{
		ItemWithChildren = 0,
		ItemOnly = 1,
		ChildrenOnly = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ItemsPasteMethod : int
	{
		AddAsChildren = 0,
		InsertAfter = 1,
		InsertBefore = 2,
	}

	/// <summary>
	/// These are flags, so values combine bitwise; for example, Tab | Grid = 1 + 8 = 9. Because
	/// None is 0, it can only be tested by equality, not by a bitwise AND.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[Flags]
	public enum KbdActivation : int
	{
		None = 0,
		Tab = 1,
		LeaveOnTab = 2,
		Level = 4,
		Grid = 8,
	}

	/// <summary>
	/// Each member is a distinct power of two from 1 to 131072; 2048 and 65536 are unassigned. For
	/// example, ClickBehavior | SortLevels = 1 + 16 = 17.
	/// </summary>
	[Serializable]
	[Flags]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[ComVisible(true)]
	public enum Modifications : int
	{
		None = 0,
		ClickBehavior = 1,
		CellDefAlignment = 2,
		ListIndexBehavior = 4,
		ExpandEvents = 8,
		SortLevels = 16,
		ImageAignment = 32,
		IndexMinis2 = 64,
		TList6 = 128,
		SelOnClick = 256,
		NewEditing = 512,
		RowCellDef = 1024,
		StrictTopIndex = 4096,
		AlwaysUseInvStyle = 8192,
		GridEditingAdjust = 16384,
		IngnoreSelectableProp = 32768,
		ExtendEmptyItems = 131072,
	}

	[Serializable]
	[ComVisible(true)]
	public enum MultiSelect : int
	{
		None = 0,
		Simple = 1,
		Extended = 2,
		ExplorerLike = 3,
	}

	[Serializable]
	[ComVisible(true)]
	public enum Multiline : int
	{
		Default = 0,
		True = 1,
		False = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum NodeRelation : int
	{
		First = 0,
		Last = 1,
		Next = 2,
		Previous = 3,
		Child = 4,
	}

	[Serializable]
	[ComVisible(true)]
	public enum PicAlignment : int
	{
		NotVisible = 0,
		LeftTop = 1,
		LeftCenter = 2,
		LeftBottom = 3,
		CenterTop = 4,
		CenterCenter = 5,
		CenterBottom = 6,
		RightTop = 7,
		RightCenter = 8,
		RightBottom = 9,
		Stretch = 10,
		Coupled = 11,
		Tile = 12,
	}

	[Serializable]
	[ComVisible(true)]
	public enum PicInMultiLine : int
	{
		Top = 0,
		Middle = 1,
		Bottom = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum PictureType : int
	{
		Solved = 0,
		Root = 1,
		Open = 2,
		Closed = 3,
		Leaf = 4,
	}

	[Serializable]
	[ComVisible(true)]
	public enum PrintMode : int
	{
		PrinterSettings = 0,
		PrinterDialog = 1,
	}

	/// <summary>
	/// For example, ColTitlesAlways | Background = 2 + 8 = 10.
	/// </summary>
	[Serializable]
	[Flags]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[ComVisible(true)]
	public enum PrintOptions : int
	{
		None = 0,
		ColTitlesFirstPageOnly = 1,
		ColTitlesAlways = 2,
		ExpandTree = 4,
		Background = 8,
	}

	[Serializable]
	[ComVisible(true)]
	public enum RTFStyle : int
	{
		None = 0,
		RTF = 1,
	}

	/// <summary>
	/// Left, Center and Right are 0, 1 and 2 rather than separate bits, so alignment must be read
	/// as value &amp; 3. For example, Left | Multiline equals Multiline alone, 4. From Multiline
	/// upward each member is its own bit, from 4 to 32768, with 4096 unassigned.
	/// </summary>
	[Serializable]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[Flags]
	[ComVisible(true)]
	public enum RequestEditingOptions : int
	{
		Left = 0,
		Center = 1,
		Right = 2,
		Multiline = 4,
		Uppercase = 8,
		Lowercase = 16,
		Password = 32,
		AutoVScroll = 64,
		AutoHScroll = 128,
		StandardColors = 256,
		Border = 512,
		VScroller = 1024,
		ReadOnly = 2048,
		HScroler = 8192,
		NoMenu = 16384,
		FullRect = 32768,
	}

	public enum ScrollVMode : int
	{
		Standard = 0,
		Smooth = 1,
		Mixed = 2,
	}

	/// <summary>
	/// Both equals Horizontal + Vertical, 3, even though the enum is not marked Flags.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public enum Scrollbars : int
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = 3,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ShowCaption : int
	{
		None = 0,
		Simple = 1,
		Show3D = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum SortMethod : int
	{
		Ascending = 0,
		Descending = 1,
	}

	[Serializable]
	[ComVisible(true)]
	public enum SortState : int
	{
		Off = 0,
		On = 1,
		Reset = 2,
	}

	/// <summary>
	/// The combo-item SortingStyle setter rejects any bit above FloatNumbers through the mask
	/// 0xfffffc00, so 1024 fails. It also rejects Sort or any Ignore* bit unless IgnoreCase is set:
	/// Sort alone (4) fails, while Sort | IgnoreCase (5) passes. GroupAtTop and GroupAtBottom are
	/// refused there outright.
	/// </summary>
	[Serializable]
	[Flags]
	[ComVisible(true)]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	public enum SortingStyle : int
	{
		IgnoreCase = 1,
		NumbersSort = 2,
		Sort = 4,
		GroupAtTop = 8,
		GroupAtBottom = 16,
		IgnoreKanatype = 32,
		IgnoreNonspace = 64,
		IgnoreSymbols = 128,
		IgnoreWidth = 256,
		FloatNumbers = 512,
	}

	/// <summary>
	/// Bits 2, 4 and 16 are unassigned, and there is no zero member, so an empty option set has no
	/// name.
	/// </summary>
	[Serializable]
	[Description("Spin control options")]
	[Flags]
	[ComVisible(true)]
	public enum SpinOptions : int
	{
		WrapsBackToOppositeLimit = 1,
		LeftAlignment = 8,
		EnableUpDownKeys = 32,
		DisplayArrowsHorizontally = 64,
		NoThousandsSeparator = 128,
	}

	/// <summary>
	/// Values 0 to 9 match PicAlignment member for member. PicAlignment adds Stretch, Coupled and
	/// Tile at 10 to 12, so a PicAlignment above 9 has no TextAlignment counterpart.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public enum TextAlignment : int
	{
		NotVisible = 0,
		LeftTop = 1,
		LeftCenter = 2,
		LeftBottom = 3,
		CenterTop = 4,
		CenterCenter = 5,
		CenterBottom = 6,
		RightTop = 7,
		RightCenter = 8,
		RightBottom = 9,
	}

	/// <summary>
	/// Bits 8 through 32768 carry the same values as the matching RequestEditingOptions members:
	/// Convert2Uppercase is 8 like Uppercase, PasswordMask is 32 like Password, and so on. Here
	/// bits 1 and 2 are resize flags rather than alignment, and 4, 2048 and 4096 are unassigned.
	/// </summary>
	[Serializable]
	[Flags]
	[ComVisible(true)]
	[Description("Textbox control options")]
	public enum TextboxOptions : int
	{
		AutoResizeWidth = 1,
		AutoResizeHeight = 2,
		Convert2Uppercase = 8,
		Convert2Lowercase = 16,
		PasswordMask = 32,
		AutoScrollVertically = 64,
		AutoScrollHorizontally = 128,
		UseStandardSolors = 256,
		DisplayBorder = 512,
		ShowVerticalScrollbar = 1024,
		ShowHorizontalScrollbar = 8192,
		DisableContextMenu = 16384,
		FitIntoGridCell = 32768,
	}

	[Serializable]
	[ComVisible(true)]
	public enum TitlesResizeType : int
	{
		Row = 0,
		Column = 1,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ToolTipsMode : int
	{
		Disable = 0,
		Enable = 1,
		Standard = 2,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ToolTipsViewStyle : int
	{
		PredefinedColors = 0,
		UserDefinedColors = 1,
	}

	[Serializable]
	[ComVisible(true)]
	public enum TreeLinesStyle : int
	{
		Solid = 0,
		Dash = 1,
		Dot = 2,
		DashDot = 3,
		DashDotDot = 4,
		Inset3D_2Color = 5,
		Raised3D_2Color = 6,
		Inset3D_3Color = 7,
		Raised3D_3Color = 8,
		Custom3D = 9,
		Auto3D = 10,
	}

	[Serializable]
	[ComVisible(true)]
	public enum TriggerEvents : int
	{
		/// <summary>
		/// ExpandCollapse equals Collapse + Expand, 3, though the enum is not marked Flags.
		/// </summary>
		None = 0,
		Collapse = 1,
		Expand = 2,
		ExpandCollapse = 3,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ViewStyle : int
	{
		PicTextLines = 0,
		PicText = 1,
		PicLines = 2,
		Pic = 3,
		TextLines = 4,
		Text = 5,
	}

	[Serializable]
	[ComVisible(true)]
	public enum ViewStyleEx : int
	{
		None = 0,
		PlusMinus = 1,
		MarkPlusMinus = 2,
		Mark = 3,
	}

	/// <summary>
	/// These are flags; for example, Item | PageWithShift | RootWithCtrl = 1 + 2 + 4 = 7.
	/// </summary>
	[Serializable]
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[ComVisible(true)]
	[Flags]
	public enum WheelScrollStyle : int
	{
		None = 0,
		Item = 1,
		PageWithShift = 2,
		RootWithCtrl = 4,
		UpdateListIndex = 8,
		SystemSettings = 16,
	}

	[Serializable]
	[ComVisible(true)]
	public enum WhoCancelEditing : int
	{
		ByUser = 0,
		ByProperty = 1,
	}


	// Public event delegates
	//

	public delegate void ItemActivateHandler(object sender, ItemActivateArgs e);
	/// <summary>
	/// Every handler takes the sender and a dedicated argument object.
	/// </summary>
	public delegate void ItemClickHandler(object sender, ItemClickArgs e);
	public delegate void ItemDeactivateHandler(object sender, ItemDeactivateArgs e);
	public delegate void ItemEditingChangeHandler(object sender, ItemEditingChangeArgs e);
	public delegate void ItemEditingCompleteHandler(object sender, ItemEditingCompleteArgs e);
	public delegate void ItemEditingKeyHandler(object sender, ItemEditingKeyArgs e);
	public delegate void ItemEditingKeyPressHandler(object sender, ItemEditingKeyPressArgs e);
	public delegate void ItemEditingRequestHandler(object sender, ItemEditingRequestArgs e);
	public delegate void ItemQueryDataHandler(object sender, ItemQueryDataArgs e);
	public delegate void ScrollHandler(object sender, ScrollArgs e);
	public delegate void ShowTooltipHandler(object sender, TListShowTooltipArgs e);
	public delegate void TitlesResizeHandler(object sender, TitlesResizeArgs e);

	#endregion Type definitions
} // namespace WELRONEX.TList
