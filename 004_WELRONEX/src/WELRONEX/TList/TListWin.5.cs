/*
 * Exposes TListWin's per-item and control-wide settings by reading and writing the native control
 * that GetControl() returns. Most calls treat that pointer as a TTList at byte offset 40 or a
 * CTListSubject at offset 44, and some read or write raw fields at fixed offsets. Setters hand the
 * native status code to ThrowIfError, which raises through Module1.TList_ThrowException when the
 * code is nonzero. Getters return a fixed fallback when no native control exists. The file also
 * moves cell editing with Tab and arrow keys, and runs drag and drop: OnDragEnter and OnDragDrop
 * pick an effect from the key state, then the Auto* mediators and Fire_* events let handlers
 * change or cancel it.
 */
using Microsoft.VisualC;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace WELRONEX.TList
{
	public partial class TListWin : Control
	{
		/// <summary>
		/// Returns false when there is no native control. Otherwise the index is resolved to a tree
		/// item with jrc, and any nonzero result from jjb counts as true.
		/// </summary>
		public unsafe bool get_ExpandEx(int index)
		{
			if (GetControl() == null)
				return false;
			TTList* list = (TTList*)((byte*)GetControl() + 40);
			return Module1.jjb(list, Module1.jrc(list, index)) != 0;
		}

		/// <summary>
		/// Resolves the index the same way as the getter and passes the flag to kxj as 1 or 0. A
		/// nonzero status from kxj is raised by ThrowIfError.
		/// </summary>
		public unsafe void set_ExpandEx(int index, bool bExpandEx)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrc(list, index);
				ThrowIfError(Module1.kxj(list, item, bExpandEx ? 1 : 0));
			}
		}

		/// <summary>
		/// Items here are resolved with jrf, not jrc. The bool from ghs becomes 1 or 0 before the
		/// cast to SortState, so only those two values can come back, and 0 is returned when there
		/// is no control.
		/// </summary>
		public unsafe SortState get_ItemSorted(int lIndex)
		{
			short sorted = 0;
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				sorted = Module1.ghs(Module1.jrf(list, lIndex)) ? (short)1 : (short)0;
			}
			return (SortState)sorted;
		}

		public unsafe void set_ItemSorted(int lIndex, SortState lItemSorted)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrf(list, lIndex);
				ThrowIfError(Module1.jjf(list, item, (int)lItemSorted));
			}
		}

		/// <summary>
		/// A key string that GetAttributeFromStringMG cannot turn into an attribute sends code
		/// 20245 to ThrowIfError before the list is touched.
		/// </summary>
		public unsafe void set_ItemSortingKey(int lIndex, short iSortOrder, string pSortKeyMG)
		{
			if (GetControl() != null)
			{
				CAttribute* attribute = Module1.GetAttributeFromStringMG(pSortKeyMG);
				if (attribute == null)
					ThrowIfError(20245);
				// A negative sort order is clamped to the first slot, so -3 acts as 0. The sorting
				// style and method accessors below do the same clamp.
				if (iSortOrder < 0)
					iSortOrder = 0;
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrf(list, lIndex);
				ThrowIfError(Module1.jjh(list, item, attribute, iSortOrder));
			}
		}

		/// <summary>
		/// The native style is translated by Convert_TLSortS_To_BasSortS before the cast. The
		/// setter passes the enum value to jji without any translation back.
		/// </summary>
		public unsafe SortingStyle get_ItemSortingStyle(int lIndex, short iSortOrder)
		{
			int style = 0;
			if (GetControl() != null)
			{
				if (iSortOrder < 0)
					iSortOrder = 0;
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				style = Module1.Convert_TLSortS_To_BasSortS(Module1.hoe(Module1.jrf(list, lIndex), iSortOrder));
			}
			return (SortingStyle)style;
		}

		public unsafe void set_ItemSortingStyle(int lIndex, short iSortOrder, SortingStyle lSortStyle)
		{
			if (GetControl() != null)
			{
				if (iSortOrder < 0)
					iSortOrder = 0;
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrf(list, lIndex);
				ThrowIfError(Module1.jji(list, item, iSortOrder, (int)lSortStyle));
			}
		}

		/// <summary>
		/// Falls back to SortMethod.Ascending when no native control exists.
		/// </summary>
		public unsafe SortMethod get_ItemSortingMethod(int index, short iSortOrder)
		{
			if (GetControl() != null)
			{
				if (iSortOrder < 0)
					iSortOrder = 0;
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				return (SortMethod)Module1.ghu(Module1.jrf(list, index), iSortOrder);
			}
			return SortMethod.Ascending;
		}

		public unsafe void set_ItemSortingMethod(int lIndex, short iSortOrder, SortMethod eSortMethod)
		{
			if (GetControl() != null)
			{
				if (iSortOrder < 0)
					iSortOrder = 0;
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrf(list, lIndex);
				ThrowIfError(Module1.jjj(list, item, iSortOrder, (int)eSortMethod));
			}
		}

		/// <summary>
		/// Returns -1 when there is no control. Otherwise it returns the jik result for the item
		/// that jrb resolves, truncated to short.
		/// </summary>
		public unsafe short get_ItemType(int lIndex)
		{
			int itemType = -1;
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				itemType = Module1.jik(list, Module1.jrb(list, lIndex));
			}
			return (short)itemType;
		}

		/// <summary>
		/// Reads through jil with selector 18766. get_ItemLngValue uses the same call with 19534.
		/// The int result is narrowed to short, and -1 is returned without a control.
		/// </summary>
		public unsafe short get_ItemIntValue(int lIndex)
		{
			int value = -1;
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrb(list, lIndex);
				value = Module1.jil(list, item, 18766);
			}
			return (short)value;
		}

		/// <summary>
		/// The value setters resolve the item with jra, while the value getters use jrb. Each
		/// setter then uses its own typed call: jim, jin or jio.
		/// </summary>
		public unsafe void set_ItemIntValue(int lIndex, short iItemIntValue)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jra(list, lIndex);
				ThrowIfError(Module1.jim(list, item, iItemIntValue));
			}
		}

		public unsafe int get_ItemLngValue(int lIndex)
		{
			int value = -1;
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jrb(list, lIndex);
				value = Module1.jil(list, item, 19534);
			}
			return value;
		}

		public unsafe void set_ItemLngValue(int lIndex, int lItemLngValue)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jra(list, lIndex);
				ThrowIfError(Module1.jin(list, item, lItemLngValue));
			}
		}

		public unsafe void set_ItemSngValue(int lIndex, float fpItemSngValue)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				CTreeItem* item = Module1.jra(list, lIndex);
				ThrowIfError(Module1.jio(list, item, fpItemSngValue));
			}
		}

		/// <summary>
		/// Returns -1 when there is no control. Otherwise it returns what kyz reports for the item
		/// jrc resolves.
		/// </summary>
		public unsafe int get_ItemVirtualCount(int ItemIndex)
		{
			if (GetControl() == null)
				return -1;
			TTList* list = (TTList*)((byte*)GetControl() + 40);
			return Module1.kyz(list, Module1.jrc(list, ItemIndex));
		}

		public unsafe void set_ItemVirtualCount(int ItemIndex, int newItemVirtCount)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				ThrowIfError(Module1.kza(list, Module1.jrc(list, ItemIndex), newItemVirtCount));
			}
		}

		public unsafe bool get_ItemVirtual(int ItemIndex)
		{
			if (GetControl() == null)
				return false;
			TTList* list = (TTList*)((byte*)GetControl() + 40);
			return Module1.kyx(list, Module1.jrc(list, ItemIndex)) != 0;
		}

		public unsafe void set_ItemVirtual(int ItemIndex, bool bItemVirtual)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				ThrowIfError(Module1.kyy(list, Module1.jrc(list, ItemIndex), bItemVirtual ? 1 : 0));
			}
		}

		/// <summary>
		/// The getter resolves with jrb and reports nonzero from jjl as true.
		/// </summary>
		public unsafe bool get_ItemAlwaysHidden(int ItemIndex)
		{
			if (GetControl() == null)
				return false;
			TTList* list = (TTList*)((byte*)GetControl() + 40);
			return Module1.jjl(list, Module1.jrb(list, ItemIndex)) != 0;
		}

		/// <summary>
		/// The flag goes to kxt as 1 or 0. Its return value is not passed to ThrowIfError, so a
		/// native failure here raises nothing.
		/// </summary>
		public unsafe void set_ItemAlwaysHidden(int ItemIndex, bool bItemVisible)
		{
			if (GetControl() != null)
			{
				TTList* list = (TTList*)((byte*)GetControl() + 40);
				Module1.kxt(list, Module1.jrb(list, ItemIndex), bItemVisible ? 1 : 0);
			}
		}

		/// <summary>
		/// IndexerName makes this indexer appear as ItemHeight outside C#. The raw index goes
		/// straight to jjm and jjn with no tree item lookup, and -1 is returned without a control.
		/// </summary>
		[IndexerName("ItemHeight")]
		[Category("Virtual Items")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Returns or sets the height of a given item")]
		public unsafe float this[int lIndex]
		{
			get
			{
				if (GetControl() == null)
					return -1f;
				return Module1.jjm((TTList*)((byte*)GetControl() + 40), lIndex);
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.jjn((TTList*)((byte*)GetControl() + 40), lIndex, value));
			}
		}

		[Category("Misc")]
		[DefaultValue(false)]
		[GCSerializationEnabled]
		[Description("Determines whether all items in the control have the same height or not")]
		public unsafe bool FixedSize
		{
			// Reads the int at offset 140 directly. The setter instead goes through hkk on the
			// subject view, so a write is not a plain store to that field.
			get
			{
				if (GetControl() == null)
					return false;
				return *(int*)((byte*)GetControl() + 140) != 0;
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hkk((CTListSubject*)((byte*)GetControl() + 44), value ? 1 : 0));
			}
		}

		[Category("Misc")]
		[GCSerializationEnabled]
		[DefaultValue(TriggerEvents.ExpandCollapse)]
		[Description("Determines whether collapse and expand events will be generated when an item and its children are collapsed or expanded")]
		public unsafe TriggerEvents TriggerEvents
		{
			get
			{
				// Without a native control the getter reports ExpandCollapse, the same as the
				// declared default. Otherwise it reads the short at offset 256.
				if (GetControl() == null)
					return TriggerEvents.ExpandCollapse;
				return (TriggerEvents)(*(short*)((byte*)GetControl() + 256));
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hle((CTListSubject*)((byte*)GetControl() + 44), (short)value, 0));
			}
		}

		[Category("Misc")]
		[DefaultValue(0)]
		[Description("Specifies the screen display height of mark pictures")]
		[GCSerializationEnabled]
		public unsafe int MarkHeight
		{
			// Returns -1 when there is no control, even though the designer default is 0.
			// MarkWidth behaves the same way, reading offset 284 instead of 288.
			get
			{
				int height = -1;
				if (GetControl() != null)
					height = *(int*)((byte*)GetControl() + 288);
				return height;
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hlo((CTListSubject*)((byte*)GetControl() + 44), value, 0));
			}
		}

		[Description("Specifies the screen display width of mark pictures")]
		[DefaultValue(0)]
		[Category("Misc")]
		[GCSerializationEnabled]
		public unsafe int MarkWidth
		{
			get
			{
				int width = -1;
				if (GetControl() != null)
					width = *(int*)((byte*)GetControl() + 284);
				return width;
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hln((CTListSubject*)((byte*)GetControl() + 44), value, 0));
			}
		}

		[DefaultValue(Environment.VBVCDelphi)]
		[GCSerializationEnabled]
		[Description("Specifies the environment where TList operates")]
		[Category("Misc")]
		public unsafe WELRONEX.TList.Environment Environment
		{
			// Reports -1 cast to Environment when there is no control.
			get
			{
				if (GetControl() == null)
					return (WELRONEX.TList.Environment)(-1);
				return (WELRONEX.TList.Environment)(*(short*)((byte*)GetControl() + 1496));
			}
			// This call works the other way from the status-code setters: jww returning 0 means
			// failure, and that case calls ThrowError(20244) directly.
			set
			{
				if (GetControl() != null && Module1.jww((TTList*)((byte*)GetControl() + 40), (short)value) == 0)
					ThrowError(20244);
			}
		}

		[GCSerializationEnabled]
		[DefaultValue((short)9)]
		[Category("Misc")]
		[Description("Specifies a character, which will be used as a delimiter by the AddRow and AddItem methods to distinguish data for different cells entered as a System::Single string")]
		public unsafe short ColDelimiter
		{
			get
			{
				if (GetControl() == null)
					return 0;
				return *(short*)((byte*)GetControl() + 316);
			}
			// Stores directly into the short at offset 316 with no native call and no error check.
			// Nothing else is notified of the change.
			set
			{
				if (GetControl() != null)
					*(short*)((byte*)GetControl() + 316) = value;
			}
		}

		[Description("Enables or disables recently added TList features to provide backwards compatibility with older editions")]
		[Browsable(false)]
		[Category("Misc")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe Modifications Modifications
		{
			get
			{
				if (GetControl() == null)
					return Modifications.None;
				return (Modifications)(*(int*)((byte*)GetControl() + 376));
			}
			// The int at offset 376 is read directly, but writes go through kam, which may reject
			// a value with a nonzero status.
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.kam((CTListSubject*)((byte*)GetControl() + 44), (int)value));
			}
		}

		[Description("Provides the developer with control over IntelliMouse functionality of TList control")]
		[DefaultValue(WheelScrollStyle.Item | WheelScrollStyle.RootWithCtrl | WheelScrollStyle.PageWithShift)]
		[Category("Misc")]
		[GCSerializationEnabled]
		public unsafe WheelScrollStyle WheelScrolling
		{
			get
			{
				// The fallback combines three flags, matching the DefaultValue attribute above.
				if (GetControl() == null)
					return WheelScrollStyle.Item | WheelScrollStyle.RootWithCtrl | WheelScrollStyle.PageWithShift;
				return (WheelScrollStyle)(*(int*)((byte*)GetControl() + 388));
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hma((CTListSubject*)((byte*)GetControl() + 44), (int)value));
			}
		}

		[GCSerializationEnabled]
		[Category("Misc")]
		[DefaultValue(EditingMode.None)]
		[Description("Provides control over automatic cell and item editing process")]
		public unsafe EditingMode EditingMode
		{
			get
			{
				if (GetControl() == null)
					return EditingMode.None;
				return (EditingMode)(*(int*)((byte*)GetControl() + 392));
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hmb((CTListSubject*)((byte*)GetControl() + 44), (int)value));
			}
		}

		[GCSerializationEnabled]
		[Category("Misc")]
		[DefaultValue(KbdActivation.None)]
		[Description("Detemines keyboard navigation styles within TList grids")]
		public unsafe KbdActivation KeyboardActivation
		{
			get
			{
				if (GetControl() == null)
					return KbdActivation.None;
				return (KbdActivation)(*(int*)((byte*)GetControl() + 396));
			}
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hmc((CTListSubject*)((byte*)GetControl() + 44), (int)value));
			}
		}

		[DefaultValue(DrawFocusStyle.ItemCell)]
		[Description("Specifies the focus rectangle style")]
		[GCSerializationEnabled]
		[Category("Misc")]
		public unsafe DrawFocusStyle DrawFocusStyle
		{
			// The property is write-only: a value is sent to hlm with a trailing 0, and nothing
			// can read it back.
			set
			{
				if (GetControl() != null)
					ThrowIfError(Module1.hlm((CTListSubject*)((byte*)GetControl() + 44), (int)value, 0));
			}
		}

		[GCSerializationEnabled]
		[DefaultValue(true)]
		[Category("Misc")]
		[Description("Determines whether the AddItem method automatically creates columns if there is a ColDelimiter character in an input string")]
		public unsafe bool ConvertTabsToCols
		{
			get
			{
				if (GetControl() == null)
					return false;
				return *(int*)((byte*)GetControl() + 320) != 0;
			}
			set
			{
				// Writes 1 or 0 straight into the int at offset 320, with no native call, the same
				// as ColDelimiter.
				if (GetControl() != null)
					*(int*)((byte*)GetControl() + 320) = value ? 1 : 0;
			}
		}

		[Description("Returns the current version for the control")]
		[Category("Caption")]
		public int Version
		{
			// A constant that never touches the native control, so it can be read before that
			// control exists.
			get { return 4020201; }
		}

		/// <summary>
		/// Zero means success. Any other code is forwarded unchanged to ThrowError.
		/// </summary>
		internal void ThrowIfError(ushort errCode)
		{
			if (errCode != 0)
				ThrowError(errCode);
		}

		internal void ThrowError(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		internal unsafe TListValues GetItem_TListValues(CTreeItem* pTreeItem)
		{
			// Returns null when either the control or the item pointer is missing. Otherwise it
			// wraps the item with the shared values sink.
			TListValues values = null;
			if (GetControl() != null && pTreeItem != null)
				values = new TListValues(GetValuesSinkMG(), pTreeItem);
			return values;
		}

		internal unsafe TListGrid GetItem_TListGrid(CTreeItem* pTreeItem)
		{
			// Unlike the values wrapper, this builds a grid wrapper without checking the control
			// or the pointer.
			return new TListGrid(GetGridSinkMG(), pTreeItem, 0);
		}

		internal unsafe TListCellDef GetTreeItem_TListCellDef(CTreeItem* pTreeItem, int cdtType)
		{
			TListCellDef cellDef = null;
			if (pTreeItem != null)
			{
				// A temporary TListNode over the item supplies the cell-definition sink, and the
				// resulting TListCellDef is built from that sink.
				TListNode node = new TListNode(GetTLNodeSinkMG(), (CTLTreeItem*)pTreeItem, cdtType);
				cellDef = new TListCellDef(node.GetCellDefSinkMG(), 0, cdtType);
			}
			return cellDef;
		}

		internal unsafe TListCellDef GetTreeItem_TListCellDef(int ItemIndex, int bGetInnerCellDef)
		{
			// The flag picks the cell-definition type: 0 gives 4 and any other value, such as 1,
			// gives 5. This choice happens before the null-control check.
			int cellDefType = bGetInnerCellDef == 0 ? 4 : 5;
			if (GetControl() == null)
				return null;
			TTList* list = (TTList*)((byte*)GetControl() + 40);
			return GetTreeItem_TListCellDef(Module1.jrb(list, ItemIndex), cellDefType);
		}

		internal unsafe void SetItemFontX(int lItemIndex, CFontX* pNewFont)
		{
			// Passing 0 picks cell-definition type 4, the same type that the pointer overload
			// passes directly. Both overloads therefore set the font on the same cell definition.
			TListCellDef cellDef = GetTreeItem_TListCellDef(lItemIndex, 0);
			if (cellDef != null)
				cellDef.SetFontX(pNewFont);
		}

		internal unsafe void SetItemFontX(CTreeItem* pItem, CFontX* pNewFont)
		{
			TListCellDef cellDef = GetTreeItem_TListCellDef(pItem, 4);
			if (cellDef != null)
				cellDef.SetFontX(pNewFont);
		}

		internal unsafe bool StartEditNextCell(int lEdKbdNavigation, int rnKeyCode, int nShift)
		{
			// Bit 0 of the navigation flags allows arrow keys, but only when nShift is 0. Bit 1
			// allows Tab, with or without Shift.
			bool arrowsEnabled = (lEdKbdNavigation & 1) != 0 && nShift == 0;
			bool tabEnabled = ((lEdKbdNavigation >> 1) & 1) != 0;
			int direction;
			// Key codes are the Windows Forms Keys values: Tab is 9, and Left, Up, Right and Down
			// are 37 to 40. Each maps to a direction from 1 to 4, and shifted Tab moves like Left.
			// Any other key, or a disabled one, returns false.
			switch (rnKeyCode)
			{
				case 9:
					if (!tabEnabled)
						return false;
					direction = Module1.IsShiftPressed() ? 1 : 2;
					break;
				case 37:
					if (!arrowsEnabled)
						return false;
					direction = 1;
					break;
				case 38:
					if (!arrowsEnabled)
						return false;
					direction = 3;
					break;
				case 39:
					if (!arrowsEnabled)
						return false;
					direction = 2;
					break;
				case 40:
					if (!arrowsEnabled)
						return false;
					direction = 4;
					break;
				default:
					return false;
			}

			TTList* list = (TTList*)((byte*)GetControl() + 40);
			// The move is attempted only when jgy(list, 0) reports true and the int at offset 1756
			// is zero. That field is checked again after the move, so a nonzero value at either
			// point returns false without starting an edit.
			if (!Module1.jgy(list, 0))
				return false;
			if (*(int*)((byte*)GetControl() + 1756) != 0)
				return false;

			switch (direction)
			{
				case 1:
					Module1.keo(list, 0u, true);
					break;
				case 2:
					Module1.kep(list, 0u, true);
					break;
				case 3:
					Module1.kei(list, 0u, true);
					break;
				case 4:
					Module1.keh(list, 0u, true);
					break;
			}

			if (*(int*)((byte*)GetControl() + 1756) != 0)
				return false;
			// After the move, StartEditFromPrevCell decides the final result.
			return StartEditFromPrevCell();
		}

		public void Fire_OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// Handlers may change AllowedEffect, which is copied back to the caller. A source whose
		/// type is None is cancelled whatever the handlers did, and the method returns true when
		/// the request is not cancelled.
		/// </summary>
		internal bool Fire_AutoDragRequest(AutoDragSourceInfo pDragSourceInfo, ref DragDropEffects ddAllowedEffect, Point ptDrag)
		{
			AutoDragRequestArgs args = new AutoDragRequestArgs(pDragSourceInfo, ddAllowedEffect, ptDrag);
			raise_AutoDragRequest(this, args);
			ddAllowedEffect = args.AllowedEffect;
			if (pDragSourceInfo != null && pDragSourceInfo.SourceType == AutoDragSourceType.None)
				args.Cancel = true;
			return !args.Cancel;
		}

		internal void Fire_AutoDragComplete(AutoDragSourceInfo pDragSourceInfo, DragDropEffects ddEffect)
		{
			AutoDragCompleteArgs args = new AutoDragCompleteArgs(pDragSourceInfo, ddEffect);
			raise_AutoDragComplete(this, args);
		}

		/// <summary>
		/// The effect chosen by handlers is copied back, a cancel forces it to None, and the method
		/// returns true only for an effect other than None.
		/// </summary>
		internal bool Fire_AutoDropRequest(AutoDropTargetInfo pDropTargetInfo, DragDropEffects ddAllowedEffect, ref DragDropEffects ddEffect, Point ptDrop)
		{
			AutoDropRequestArgs args = new AutoDropRequestArgs(pDropTargetInfo, ddAllowedEffect, ddEffect, ptDrop);
			raise_AutoDropRequest(this, args);
			ddEffect = args.Effect;
			if (args.Cancel)
				ddEffect = DragDropEffects.None;
			return ddEffect != DragDropEffects.None;
		}

		protected override unsafe void OnDragDrop(DragEventArgs drgEvent)
		{
			// Order matters here. The effect is computed from the key state, then knm is called,
			// then PerformDrop may replace drgEvent.Effect, and base.OnDragDrop runs last, so
			// DragDrop subscribers see the final effect.
			if (m_pControl != null)
			{
				CaclulateDropEffect(drgEvent);
				Module1.knm((TTList*)((byte*)m_pControl + 40));
				PerformDrop(drgEvent);
			}
			base.OnDragDrop(drgEvent);
		}

		protected override unsafe void OnDragEnter(DragEventArgs drgEvent)
		{
			// Computes the effect the same way as OnDragDrop and calls knm, but performs no drop.
			if (m_pControl != null)
			{
				CaclulateDropEffect(drgEvent);
				Module1.knm((TTList*)((byte*)m_pControl + 40));
			}
			base.OnDragEnter(drgEvent);
		}

		protected override unsafe void OnDragLeave(EventArgs @event)
		{
			CTListCtrl* control = m_pControl;
			if (control != null)
				Module1.knm((TTList*)((byte*)control + 40));
			base.OnDragLeave(@event);
		}

		/// <summary>
		/// Does nothing when AutoDragMode is None. The request starts from Copy|Move and may be
		/// narrowed by reference, and SmartDragDrop is set before the drag is performed with
		/// whatever effect remains.
		/// </summary>
		private void InitiateDrag()
		{
			if (AutoDragMode != AutoDragMode.None)
			{
				AutoDragMediator mediator = new AutoDragMediator(this);
				DragDropEffects allowedEffect = DragDropEffects.Copy | DragDropEffects.Move;
				if (mediator.RequestDrag(ref allowedEffect))
				{
					SmartDragDrop = true;
					mediator.PerformDrag(allowedEffect);
				}
			}
		}

		/// <summary>
		/// In Manual mode the effect starts as None, the request is still raised so handlers can
		/// pick an effect, but mediator.PerformDrop is skipped. Whatever effect results is written
		/// back to drgEvent in every mode except None.
		/// </summary>
		private void PerformDrop(DragEventArgs drgEvent)
		{
			if (drgEvent != null && AutoDropMode != AutoDropMode.None)
			{
				AutoDropMediator mediator = new AutoDropMediator(this, drgEvent.Data);
				DragDropEffects allowedEffect = drgEvent.AllowedEffect;
				DragDropEffects effect = drgEvent.Effect;
				if (AutoDropMode == AutoDropMode.Manual)
					effect = DragDropEffects.None;
				Point dropPoint = new Point(drgEvent.X, drgEvent.Y);
				if (mediator.RequestDrop(allowedEffect, ref effect, dropPoint) && AutoDropMode != AutoDropMode.Manual)
					mediator.PerformDrop(effect);
				drgEvent.Effect = effect;
			}
		}

		/// <summary>
		/// The effect stays None unless the short at offset 270 is nonzero and CurrentIndexMethod
		/// is not LevelItems.
		/// </summary>
		private unsafe void CaclulateDropEffect(DragEventArgs drgEvent)
		{
			DragDropEffects effect = DragDropEffects.None;
			if (*(short*)((byte*)m_pControl + 270) != 0 && CurrentIndexMethod != IndexMethod.LevelItems)
			{
				effect = DragDropEffects.Move;
				uint keyState = (uint)drgEvent.KeyState;
				// KeyState bits are 4 for Shift, 8 for Ctrl and 32 for Alt. Ctrl+Shift (12) gives
				// Link, Ctrl alone gives Copy, and everything else, Alt included, gives Move.
				if ((keyState & 12u) == 12u)
					effect = DragDropEffects.Link;
				else if ((keyState & 8u) == 8u)
					effect = DragDropEffects.Copy;
				else if ((keyState & 32u) == 32u)
					effect = DragDropEffects.Move;
			}
			drgEvent.Effect = effect;
		}

		internal Point GetDDStartPoint()
		{
			return m_ptDDStart;
		}

		internal AutoDragSourceInfo AutoDD_GetSourceInfo()
		{
			return m_pAutoDragSourceInfo;
		}

		internal void AutoDD_SetSourceInfo(AutoDragSourceInfo pAutoDragSourceInfo)
		{
			m_pAutoDragSourceInfo = pAutoDragSourceInfo;
		}

		/// <summary>
		/// Returns false without a control. Otherwise the move is valid only when erj reports 0 for
		/// this source and target index pair.
		/// </summary>
		internal unsafe bool AutoDD_IsMoveOperationValid(int lSource, int lTarget)
		{
			CTListCtrl* control = m_pControl;
			if (control == null)
				return false;
			return Module1.erj((TTList*)((byte*)control + 40), lSource, lTarget) == 0;
		}

		/// <summary>
		/// Returns false without a control, and nonzero from erl means the source item is virtual.
		/// </summary>
		internal unsafe bool AutoDD_IsItemVirtual(int lSource)
		{
			CTListCtrl* control = m_pControl;
			if (control == null)
				return false;
			return Module1.erl((TTList*)((byte*)control + 40), lSource) != 0;
		}

		/// <summary>
		/// These accessors return stored sink fields unchanged. The wrapper factories above build
		/// their TListValues, TListGrid and TListNode objects from them.
		/// </summary>
		internal IValuesSinkMG GetValuesSinkMG()
		{
			return m_TLW_pValuesSinkMG;
		}

		internal ILevelDefsSinkMG GetLevelDefsSinkMG()
		{
			return m_TLW_pLevelDefsSinkMG;
		}

		internal IGridSinkMG GetGridSinkMG()
		{
			return m_TLW_pGridSinkMG;
		}

		internal IGridSinkMG GetActiveGridSinkMG()
		{
			return m_TLW_pActiveGridSinkMG;
		}

		internal ITListNodeSinkMG GetTLNodeSinkMG()
		{
			return m_TLW_pTListNodeSinkMG;
		}

		internal ICellDefSinkMG GetDefItemCellDefSinkMG()
		{
			return m_TLW_pDefItemCellDefSinkMG;
		}

		internal CSinkHolderMG GetTListWin_CSinkHolderMG()
		{
			return m_TLW_pCSinkHolderMG;
		}
	}
}
