/*
 * Exposes the control's notifications as public events and supplies protected raise_ methods that
 * deliver them, plus a helper that turns a native grid pointer and a row and column into a managed
 * cell object. Each event keeps its subscribers in its own private m_ev field. The add and remove
 * accessors lock on the control instance while they rebuild that field with Delegate.Combine or
 * Delegate.Remove. Each raise_ method reads its field once, without a lock, and calls it if it is
 * not null. GetGridCellObject uses GetControl as a gate: while the native control pointer is null
 * it yields no cell.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELRONEX.TList
{
	public partial class TListWin : Control
	{
		/// <summary>
		/// Builds a new TListGrid from GetGridSinkMG(), Module1.gtq(pGrid) and pGrid itself, then
		/// asks that wrapper for the cell at lRow, lCol through get_Cells. It returns null in three
		/// cases: the control pointer from GetControl is null, pGrid is null, or any step throws.
		/// Callers must test the result before use. A fresh TListGrid is constructed on every call,
		/// so two lookups on the same grid never share a wrapper object.
		/// </summary>
		private unsafe TListGridCell GetGridCellObject(CTListGrid* pGrid, int lRow, int lCol)
		{
			// Both locals start as null so that every path that skips or aborts the lookup ends by
			// returning null.
			TListGrid tListGrid = null;
			TListGridCell tListGridCell = null;
			try
			{
				// The native control pointer is checked before pGrid. While m_pControl is null, no
				// grid wrapper is created even for a valid pGrid.
				if (GetControl() != null)
					if (pGrid != null)
					{
						// The constructor arguments are evaluated left to right, so GetGridSinkMG
						// runs before Module1.gtq. An exception from either one, or from the
						// constructor, lands in the catch below and the method returns null.
						tListGrid = new TListGrid(GetGridSinkMG(), Module1.gtq(pGrid), pGrid);
						// Row and column go to get_Cells unchanged and are not range-checked here.
						// If get_Cells throws for some index, the catch turns that into a null
						// return rather than an exception for the caller.
						if (tListGrid != null)
							tListGridCell = tListGrid.get_Cells(lRow, lCol);
					}
			}
			catch (Exception)
			{
			}
			// Example: with m_pControl null, a call for row 2, column 3 returns null without
			// touching pGrid. With both pointers set and get_Cells succeeding, the object
			// get_Cells returned is passed back as is.
			return tListGridCell;
		}

		/// <summary>
		/// Returns the raw pointer stored in m_pControl without checking it. A null result is what
		/// makes GetGridCellObject skip the grid lookup.
		/// </summary>
		internal unsafe CTListCtrl* GetControl()
		{
			return m_pControl;
		}

		/// <summary>
		/// Every event in this file has the same shape: a custom add/remove pair over a private
		/// delegate field, plus a protected raise_ method that invokes it. OnCollapse and OnExpand
		/// share ExpandCollapseHandler but keep separate fields, so a handler added to one is never
		/// called for the other.
		/// </summary>
		public event ExpandCollapseHandler OnCollapse
		{
			// MethodImplOptions.Synchronized on an instance accessor locks on this instance.
			// Concurrent add and remove calls on the same control are therefore serialized, and
			// neither overwrites the other's change to the field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new delegate with value appended to the end of the
				// invocation list. With a null field it returns value itself, and with a null
				// value the field is unchanged. Adding the same handler twice puts it in the list
				// twice, and it then runs twice per raise.
				m_evCollapse = (ExpandCollapseHandler)Delegate.Combine(m_evCollapse, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last occurrence of value and returns null once the
				// list is empty. Removing a handler that was never added leaves the field as it
				// was. Example: with A, B, A subscribed, removing A leaves A, B.
				m_evCollapse = (ExpandCollapseHandler)Delegate.Remove(m_evCollapse, (Delegate)value);
			}
		}

		/// <summary>
		/// i1 is passed through as the sender and i2 as the arguments, unchanged and unchecked. The
		/// caller, not this method, decides what subscribers receive, including whether the sender
		/// is this control.
		/// </summary>
		protected void raise_OnCollapse(object i1, ExpandCollapseArgs i2)
		{
			// Reading the field once into a local means the null check and the call use the same
			// delegate. A concurrent remove that empties the field after the check therefore
			// cannot produce a null call. The read takes no lock, so it sees the list either
			// before or after a concurrent change.
			ExpandCollapseHandler expandCollapseHandler = m_evCollapse;
			// With no subscribers the field is null and nothing happens. Handlers run
			// synchronously on the calling thread in the order they were added. An exception from
			// one handler stops the remaining handlers and propagates to whoever called
			// raise_OnCollapse.
			if (expandCollapseHandler != null)
				expandCollapseHandler(i1, i2);
		}

		/// <summary>
		/// OnExpand keeps its list in m_evExpand, independent of m_evCollapse, and follows the same
		/// add and remove rules.
		/// </summary>
		public event ExpandCollapseHandler OnExpand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evExpand = (ExpandCollapseHandler)Delegate.Combine(m_evExpand, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evExpand = (ExpandCollapseHandler)Delegate.Remove(m_evExpand, (Delegate)value);
			}
		}

		/// <summary>
		/// The args type is shared with raise_OnCollapse, so subscribers learn whether a node
		/// expanded or collapsed only from which event they attached to.
		/// </summary>
		protected void raise_OnExpand(object i1, ExpandCollapseArgs i2)
		{
			ExpandCollapseHandler expandCollapseHandler = m_evExpand;
			if (expandCollapseHandler != null)
				expandCollapseHandler(i1, i2);
		}

		/// <summary>
		/// ItemClick, ItemDblClick, PlusMinusClick, PlusMinusDblClick, MarkClick and MarkDblClick
		/// all use ItemClickHandler and ItemClickArgs, but each has its own field. One method can
		/// be attached to several of them, yet it cannot tell them apart by argument type alone.
		/// </summary>
		public event ItemClickHandler ItemClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemClick = (ItemClickHandler)Delegate.Combine(m_evItemClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemClick = (ItemClickHandler)Delegate.Remove(m_evItemClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only the handlers in m_evItemClick. Double-clicks, plus/minus clicks and mark
		/// clicks go through their own raise_ methods.
		/// </summary>
		protected void raise_ItemClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evItemClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// Double-clicks on items are kept in m_evItemDblClick, so subscribing to ItemClick does
		/// not deliver them.
		/// </summary>
		public event ItemClickHandler ItemDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemDblClick = (ItemClickHandler)Delegate.Combine(m_evItemDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemDblClick = (ItemClickHandler)Delegate.Remove(m_evItemDblClick, (Delegate)value);
			}
		}

		protected void raise_ItemDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evItemDblClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// GridCellClick carries GridCellClickArgs. raise_GridCornerTitleClick and
		/// raise_GridCellDblClick take that same args type.
		/// </summary>
		public event GridCellClickHandler GridCellClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGridCellClick = (GridCellClickHandler)Delegate.Combine(m_evGridCellClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGridCellClick = (GridCellClickHandler)Delegate.Remove(m_evGridCellClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Only m_evGridCellClick is read here. Handlers attached to GridCellDblClick or
		/// GridCornerTitleClick are not called, even when the args type matches.
		/// </summary>
		protected void raise_GridCellClick(object i1, GridCellClickArgs i2)
		{
			GridCellClickHandler gridCellClickHandler = m_evGridCellClick;
			if (gridCellClickHandler != null)
				gridCellClickHandler(i1, i2);
		}

		/// <summary>
		/// GridCornerTitleClick has its own handler type, GridCornerTitleClickHandler, but is
		/// raised with GridCellClickArgs. Its handlers therefore receive the same argument type as
		/// cell click handlers.
		/// </summary>
		public event GridCornerTitleClickHandler GridCornerTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGridCornerTitleClick = (GridCornerTitleClickHandler)Delegate.Combine(m_evGridCornerTitleClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGridCornerTitleClick = (GridCornerTitleClickHandler)Delegate.Remove(m_evGridCornerTitleClick, (Delegate)value);
			}
		}

		/// <summary>
		/// The corner-title list is separate from the cell-click list, so a cell click handler must
		/// also be attached here to see corner title clicks.
		/// </summary>
		protected void raise_GridCornerTitleClick(object i1, GridCellClickArgs i2)
		{
			GridCornerTitleClickHandler gridCornerTitleClickHandler = m_evGridCornerTitleClick;
			if (gridCornerTitleClickHandler != null)
				gridCornerTitleClickHandler(i1, i2);
		}

		/// <summary>
		/// Column and row title clicks each have a dedicated args type, GridColTitleClickArgs and
		/// GridRowTitleClickArgs, unlike the corner title click, which reuses the cell args.
		/// </summary>
		public event GridColumnTitleClickHandler GridColumnTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGridColumnTitleClick = (GridColumnTitleClickHandler)Delegate.Combine(m_evGridColumnTitleClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGridColumnTitleClick = (GridColumnTitleClickHandler)Delegate.Remove(m_evGridColumnTitleClick, (Delegate)value);
			}
		}


		/// <summary>
		/// Delivers GridColTitleClickArgs to m_evGridColumnTitleClick only. Row-title subscribers
		/// are not notified.
		/// </summary>
		protected void raise_GridColumnTitleClick(object i1, GridColTitleClickArgs i2)
		{
			GridColumnTitleClickHandler gridColumnTitleClickHandler = m_evGridColumnTitleClick;
			if (gridColumnTitleClickHandler != null)
				gridColumnTitleClickHandler(i1, i2);
		}

		public event GridRowTitleClickHandler GridRowTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGridRowTitleClick = (GridRowTitleClickHandler)Delegate.Combine(m_evGridRowTitleClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGridRowTitleClick = (GridRowTitleClickHandler)Delegate.Remove(m_evGridRowTitleClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers GridRowTitleClickArgs to m_evGridRowTitleClick only, with the same local-copy
		/// read as the other raise_ methods.
		/// </summary>
		protected void raise_GridRowTitleClick(object i1, GridRowTitleClickArgs i2)
		{
			GridRowTitleClickHandler gridRowTitleClickHandler = m_evGridRowTitleClick;
			if (gridRowTitleClickHandler != null)
				gridRowTitleClickHandler(i1, i2);
		}

		/// <summary>
		/// Cell double-clicks share GridCellClickHandler with GridCellClick but have their own
		/// field, m_evGridCellDblClick. Subscribing to one event does not subscribe to the other.
		/// </summary>
		public event GridCellClickHandler GridCellDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGridCellDblClick = (GridCellClickHandler)Delegate.Combine(m_evGridCellDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGridCellDblClick = (GridCellClickHandler)Delegate.Remove(m_evGridCellDblClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Reads only m_evGridCellDblClick. A double-click raised here does not also fire
		/// GridCellClick unless the caller raises that event separately.
		/// </summary>
		protected void raise_GridCellDblClick(object i1, GridCellClickArgs i2)
		{
			GridCellClickHandler gridCellClickHandler = m_evGridCellDblClick;
			if (gridCellClickHandler != null)
				gridCellClickHandler(i1, i2);
		}

		/// <summary>
		/// PicClick, DblClick and PicDblClick use the standard EventHandler. Their raise_ methods
		/// take EventArgs, so any extra data subscribers see depends on the derived type the caller
		/// passes.
		/// </summary>
		public event EventHandler PicClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evPicClick = (EventHandler)Delegate.Combine(m_evPicClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evPicClick = (EventHandler)Delegate.Remove(m_evPicClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evPicClick. PicDblClick has its own list and raise method.
		/// </summary>
		protected void raise_PicClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = m_evPicClick;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		/// <summary>
		/// DblClick keeps its own list in m_evDblClick. That list is separate from the storage the
		/// Control base class uses for its DoubleClick event, so subscribing to one does not
		/// subscribe to the other.
		/// </summary>
		public event EventHandler DblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evDblClick = (EventHandler)Delegate.Combine(m_evDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evDblClick = (EventHandler)Delegate.Remove(m_evDblClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Runs the DblClick subscribers synchronously with the sender and args the caller
		/// supplies.
		/// </summary>
		protected void raise_DblClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = m_evDblClick;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		public event EventHandler PicDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evPicDblClick = (EventHandler)Delegate.Combine(m_evPicDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evPicDblClick = (EventHandler)Delegate.Remove(m_evPicDblClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evPicDblClick. A PicClick subscriber does not receive these.
		/// </summary>
		protected void raise_PicDblClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = m_evPicDblClick;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		/// <summary>
		/// PlusMinusClick reuses ItemClickHandler. Its list lives in m_evPlusMinusClick and is not
		/// shared with ItemClick.
		/// </summary>
		public event ItemClickHandler PlusMinusClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evPlusMinusClick = (ItemClickHandler)Delegate.Combine(m_evPlusMinusClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evPlusMinusClick = (ItemClickHandler)Delegate.Remove(m_evPlusMinusClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers ItemClickArgs to plus/minus click subscribers only.
		/// </summary>
		protected void raise_PlusMinusClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evPlusMinusClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// MarkClick has the same signature as ItemClick but stores its subscribers in
		/// m_evMarkClick.
		/// </summary>
		public event ItemClickHandler MarkClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evMarkClick = (ItemClickHandler)Delegate.Combine(m_evMarkClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evMarkClick = (ItemClickHandler)Delegate.Remove(m_evMarkClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only the MarkClick list. An exception from a handler propagates to the caller.
		/// </summary>
		protected void raise_MarkClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evMarkClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// The double-click form of the plus/minus click, kept in m_evPlusMinusDblClick apart from
		/// the single-click list.
		/// </summary>
		public event ItemClickHandler PlusMinusDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evPlusMinusDblClick = (ItemClickHandler)Delegate.Combine(m_evPlusMinusDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evPlusMinusDblClick = (ItemClickHandler)Delegate.Remove(m_evPlusMinusDblClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evPlusMinusDblClick. PlusMinusClick subscribers are not called from here.
		/// </summary>
		protected void raise_PlusMinusDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evPlusMinusDblClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// The double-click form of the mark click, stored in m_evMarkDblClick.
		/// </summary>
		public event ItemClickHandler MarkDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evMarkDblClick = (ItemClickHandler)Delegate.Combine(m_evMarkDblClick, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evMarkDblClick = (ItemClickHandler)Delegate.Remove(m_evMarkDblClick, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evMarkDblClick, using the same local-copy read as the other raise_ methods.
		/// </summary>
		protected void raise_MarkDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = m_evMarkDblClick;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// HScroll and VScroll share ScrollHandler and ScrollArgs but keep separate handler lists,
		/// m_evHScroll and m_evVScroll.
		/// </summary>
		public event ScrollHandler HScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evHScroll = (ScrollHandler)Delegate.Combine(m_evHScroll, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evHScroll = (ScrollHandler)Delegate.Remove(m_evHScroll, (Delegate)value);
			}
		}

		/// <summary>
		/// Scroll subscribers receive the ScrollArgs the caller supplies. Nothing here builds or
		/// checks it.
		/// </summary>
		protected void raise_HScroll(object i1, ScrollArgs i2)
		{
			ScrollHandler scrollHandler = m_evHScroll;
			if (scrollHandler != null)
				scrollHandler(i1, i2);
		}

		public event ScrollHandler VScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evVScroll = (ScrollHandler)Delegate.Combine(m_evVScroll, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evVScroll = (ScrollHandler)Delegate.Remove(m_evVScroll, (Delegate)value);
			}
		}

		/// <summary>
		/// Only the vertical list, m_evVScroll, is read, so horizontal scroll subscribers are not
		/// called.
		/// </summary>
		protected void raise_VScroll(object i1, ScrollArgs i2)
		{
			ScrollHandler scrollHandler = m_evVScroll;
			if (scrollHandler != null)
				scrollHandler(i1, i2);
		}

		/// <summary>
		/// In the ItemEditing group, Request, Complete, KeyPress and Change each have a distinct
		/// handler and args type. KeyDown and KeyUp share ItemEditingKeyHandler and
		/// ItemEditingKeyArgs.
		/// </summary>
		public event ItemEditingRequestHandler ItemEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingRequest = (ItemEditingRequestHandler)Delegate.Combine(m_evItemEditingRequest, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingRequest = (ItemEditingRequestHandler)Delegate.Remove(m_evItemEditingRequest, (Delegate)value);
			}
		}

		/// <summary>
		/// Passes the ItemEditingRequestArgs instance straight to subscribers. Because handlers run
		/// in order on that one instance, any changes a handler makes to it are visible to later
		/// handlers and to the caller afterwards.
		/// </summary>
		protected void raise_ItemEditingRequest(object i1, ItemEditingRequestArgs i2)
		{
			ItemEditingRequestHandler itemEditingRequestHandler = m_evItemEditingRequest;
			if (itemEditingRequestHandler != null)
				itemEditingRequestHandler(i1, i2);
		}

		/// <summary>
		/// ItemEditingComplete keeps its own list in m_evItemEditingComplete, apart from the
		/// request list.
		/// </summary>
		public event ItemEditingCompleteHandler ItemEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingComplete = (ItemEditingCompleteHandler)Delegate.Combine(m_evItemEditingComplete, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingComplete = (ItemEditingCompleteHandler)Delegate.Remove(m_evItemEditingComplete, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires the completion subscribers with ItemEditingCompleteArgs. With none attached, the
		/// call has no effect.
		/// </summary>
		protected void raise_ItemEditingComplete(object i1, ItemEditingCompleteArgs i2)
		{
			ItemEditingCompleteHandler itemEditingCompleteHandler = m_evItemEditingComplete;
			if (itemEditingCompleteHandler != null)
				itemEditingCompleteHandler(i1, i2);
		}

		/// <summary>
		/// Key-down during item editing. It shares ItemEditingKeyHandler with ItemEditingKeyUp but
		/// has its own field.
		/// </summary>
		public event ItemEditingKeyHandler ItemEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingKeyDown = (ItemEditingKeyHandler)Delegate.Combine(m_evItemEditingKeyDown, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingKeyDown = (ItemEditingKeyHandler)Delegate.Remove(m_evItemEditingKeyDown, (Delegate)value);
			}
		}

		/// <summary>
		/// Only the key-down list is invoked here. Key-up subscribers are reached through
		/// raise_ItemEditingKeyUp.
		/// </summary>
		protected void raise_ItemEditingKeyDown(object i1, ItemEditingKeyArgs i2)
		{
			ItemEditingKeyHandler itemEditingKeyHandler = m_evItemEditingKeyDown;
			if (itemEditingKeyHandler != null)
				itemEditingKeyHandler(i1, i2);
		}

		/// <summary>
		/// Key-up during item editing, stored in m_evItemEditingKeyUp.
		/// </summary>
		public event ItemEditingKeyHandler ItemEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingKeyUp = (ItemEditingKeyHandler)Delegate.Combine(m_evItemEditingKeyUp, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingKeyUp = (ItemEditingKeyHandler)Delegate.Remove(m_evItemEditingKeyUp, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers ItemEditingKeyArgs to key-up subscribers only.
		/// </summary>
		protected void raise_ItemEditingKeyUp(object i1, ItemEditingKeyArgs i2)
		{
			ItemEditingKeyHandler itemEditingKeyHandler = m_evItemEditingKeyUp;
			if (itemEditingKeyHandler != null)
				itemEditingKeyHandler(i1, i2);
		}

		/// <summary>
		/// Key-press during item editing has its own handler and args types, unlike key-down and
		/// key-up, which share theirs.
		/// </summary>
		public event ItemEditingKeyPressHandler ItemEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingKeyPress = (ItemEditingKeyPressHandler)Delegate.Combine(m_evItemEditingKeyPress, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingKeyPress = (ItemEditingKeyPressHandler)Delegate.Remove(m_evItemEditingKeyPress, (Delegate)value);
			}
		}

		/// <summary>
		/// Invokes m_evItemEditingKeyPress with the caller's ItemEditingKeyPressArgs.
		/// </summary>
		protected void raise_ItemEditingKeyPress(object i1, ItemEditingKeyPressArgs i2)
		{
			ItemEditingKeyPressHandler itemEditingKeyPressHandler = m_evItemEditingKeyPress;
			if (itemEditingKeyPressHandler != null)
				itemEditingKeyPressHandler(i1, i2);
		}

		/// <summary>
		/// ItemEditingChange has its own handler and args types and its own field.
		/// </summary>
		public event ItemEditingChangeHandler ItemEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemEditingChange = (ItemEditingChangeHandler)Delegate.Combine(m_evItemEditingChange, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemEditingChange = (ItemEditingChangeHandler)Delegate.Remove(m_evItemEditingChange, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers ItemEditingChangeArgs to change subscribers, one after another in subscription
		/// order.
		/// </summary>
		protected void raise_ItemEditingChange(object i1, ItemEditingChangeArgs i2)
		{
			ItemEditingChangeHandler itemEditingChangeHandler = m_evItemEditingChange;
			if (itemEditingChangeHandler != null)
				itemEditingChangeHandler(i1, i2);
		}

		/// <summary>
		/// ItemQueryData has its own handler type and its own list in m_evItemQueryData.
		/// </summary>
		public event ItemQueryDataHandler ItemQueryData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemQueryData = (ItemQueryDataHandler)Delegate.Combine(m_evItemQueryData, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemQueryData = (ItemQueryDataHandler)Delegate.Remove(m_evItemQueryData, (Delegate)value);
			}
		}

		/// <summary>
		/// Subscribers share the single ItemQueryDataArgs instance the caller passes. Because they
		/// run in order, anything one handler stores in it is visible to later handlers and to the
		/// caller once this method returns.
		/// </summary>
		protected void raise_ItemQueryData(object i1, ItemQueryDataArgs i2)
		{
			ItemQueryDataHandler itemQueryDataHandler = m_evItemQueryData;
			if (itemQueryDataHandler != null)
				itemQueryDataHandler(i1, i2);
		}

		/// <summary>
		/// AutoDragRequest, AutoDragComplete and AutoDropRequest each have their own handler type,
		/// args type and field.
		/// </summary>
		public event AutoDragRequestHandler AutoDragRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evAutoDragRequest = (AutoDragRequestHandler)Delegate.Combine(m_evAutoDragRequest, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evAutoDragRequest = (AutoDragRequestHandler)Delegate.Remove(m_evAutoDragRequest, (Delegate)value);
			}
		}

		/// <summary>
		/// Handlers share the single AutoDragRequestArgs instance, so any change a handler makes to
		/// it is visible to later handlers and to the caller afterwards.
		/// </summary>
		protected void raise_AutoDragRequest(object i1, AutoDragRequestArgs i2)
		{
			AutoDragRequestHandler autoDragRequestHandler = m_evAutoDragRequest;
			if (autoDragRequestHandler != null)
				autoDragRequestHandler(i1, i2);
		}

		public event AutoDragCompleteHandler AutoDragComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evAutoDragComplete = (AutoDragCompleteHandler)Delegate.Combine(m_evAutoDragComplete, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evAutoDragComplete = (AutoDragCompleteHandler)Delegate.Remove(m_evAutoDragComplete, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only the drag-complete list. Drag-request subscribers are not called.
		/// </summary>
		protected void raise_AutoDragComplete(object i1, AutoDragCompleteArgs i2)
		{
			AutoDragCompleteHandler autoDragCompleteHandler = m_evAutoDragComplete;
			if (autoDragCompleteHandler != null)
				autoDragCompleteHandler(i1, i2);
		}

		public event AutoDropRequestHandler AutoDropRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evAutoDropRequest = (AutoDropRequestHandler)Delegate.Combine(m_evAutoDropRequest, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evAutoDropRequest = (AutoDropRequestHandler)Delegate.Remove(m_evAutoDropRequest, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers AutoDropRequestArgs to m_evAutoDropRequest subscribers only.
		/// </summary>
		protected void raise_AutoDropRequest(object i1, AutoDropRequestArgs i2)
		{
			AutoDropRequestHandler autoDropRequestHandler = m_evAutoDropRequest;
			if (autoDropRequestHandler != null)
				autoDropRequestHandler(i1, i2);
		}

		/// <summary>
		/// The GCEditing events match the ItemEditing set one for one, Request, Complete, KeyDown,
		/// KeyUp, KeyPress and Change, with GC-prefixed handler and args types and their own
		/// fields. Item editing subscribers see none of them.
		/// </summary>
		public event GCEditingRequestHandler GCEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingRequest = (GCEditingRequestHandler)Delegate.Combine(m_evGCEditingRequest, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingRequest = (GCEditingRequestHandler)Delegate.Remove(m_evGCEditingRequest, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evGCEditingRequest. raise_ItemEditingRequest does not reach these handlers.
		/// </summary>
		protected void raise_GCEditingRequest(object i1, GCEditingRequestArgs i2)
		{
			GCEditingRequestHandler gCEditingRequestHandler = m_evGCEditingRequest;
			if (gCEditingRequestHandler != null)
				gCEditingRequestHandler(i1, i2);
		}

		public event GCEditingCompleteHandler GCEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingComplete = (GCEditingCompleteHandler)Delegate.Combine(m_evGCEditingComplete, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingComplete = (GCEditingCompleteHandler)Delegate.Remove(m_evGCEditingComplete, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers GCEditingCompleteArgs to the GC completion list.
		/// </summary>
		protected void raise_GCEditingComplete(object i1, GCEditingCompleteArgs i2)
		{
			GCEditingCompleteHandler gCEditingCompleteHandler = m_evGCEditingComplete;
			if (gCEditingCompleteHandler != null)
				gCEditingCompleteHandler(i1, i2);
		}

		/// <summary>
		/// GCEditingKeyDown and GCEditingKeyUp share GCEditingKeyHandler and GCEditingKeyArgs but
		/// keep separate fields.
		/// </summary>
		public event GCEditingKeyHandler GCEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingKeyDown = (GCEditingKeyHandler)Delegate.Combine(m_evGCEditingKeyDown, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingKeyDown = (GCEditingKeyHandler)Delegate.Remove(m_evGCEditingKeyDown, (Delegate)value);
			}
		}

		/// <summary>
		/// Invokes only the GC key-down list.
		/// </summary>
		protected void raise_GCEditingKeyDown(object i1, GCEditingKeyArgs i2)
		{
			GCEditingKeyHandler gCEditingKeyHandler = m_evGCEditingKeyDown;
			if (gCEditingKeyHandler != null)
				gCEditingKeyHandler(i1, i2);
		}

		public event GCEditingKeyHandler GCEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingKeyUp = (GCEditingKeyHandler)Delegate.Combine(m_evGCEditingKeyUp, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingKeyUp = (GCEditingKeyHandler)Delegate.Remove(m_evGCEditingKeyUp, (Delegate)value);
			}
		}

		/// <summary>
		/// Invokes only the GC key-up list, with the caller's GCEditingKeyArgs.
		/// </summary>
		protected void raise_GCEditingKeyUp(object i1, GCEditingKeyArgs i2)
		{
			GCEditingKeyHandler gCEditingKeyHandler = m_evGCEditingKeyUp;
			if (gCEditingKeyHandler != null)
				gCEditingKeyHandler(i1, i2);
		}

		public event GCEditingKeyPressHandler GCEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingKeyPress = (GCEditingKeyPressHandler)Delegate.Combine(m_evGCEditingKeyPress, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingKeyPress = (GCEditingKeyPressHandler)Delegate.Remove(m_evGCEditingKeyPress, (Delegate)value);
			}
		}

		/// <summary>
		/// GC key-press subscribers receive GCEditingKeyPressArgs, a type distinct from the
		/// key-down and key-up args.
		/// </summary>
		protected void raise_GCEditingKeyPress(object i1, GCEditingKeyPressArgs i2)
		{
			GCEditingKeyPressHandler gCEditingKeyPressHandler = m_evGCEditingKeyPress;
			if (gCEditingKeyPressHandler != null)
				gCEditingKeyPressHandler(i1, i2);
		}

		public event GCEditingChangeHandler GCEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCEditingChange = (GCEditingChangeHandler)Delegate.Combine(m_evGCEditingChange, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCEditingChange = (GCEditingChangeHandler)Delegate.Remove(m_evGCEditingChange, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers GCEditingChangeArgs to m_evGCEditingChange subscribers in subscription order.
		/// </summary>
		protected void raise_GCEditingChange(object i1, GCEditingChangeArgs i2)
		{
			GCEditingChangeHandler gCEditingChangeHandler = m_evGCEditingChange;
			if (gCEditingChangeHandler != null)
				gCEditingChangeHandler(i1, i2);
		}

		/// <summary>
		/// TitlesResize is a single event with one handler list in m_evTitlesResize.
		/// </summary>
		public event TitlesResizeHandler TitlesResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evTitlesResize = (TitlesResizeHandler)Delegate.Combine(m_evTitlesResize, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evTitlesResize = (TitlesResizeHandler)Delegate.Remove(m_evTitlesResize, (Delegate)value);
			}
		}

		/// <summary>
		/// Passes the caller's TitlesResizeArgs to every subscriber. An exception in one handler
		/// stops the rest.
		/// </summary>
		protected void raise_TitlesResize(object i1, TitlesResizeArgs i2)
		{
			TitlesResizeHandler titlesResizeHandler = m_evTitlesResize;
			if (titlesResizeHandler != null)
				titlesResizeHandler(i1, i2);
		}

		/// <summary>
		/// ItemActivate and ItemDeactivate use separate handler types and separate fields,
		/// m_evItemActivate and m_evItemDeactivate. A subscriber that wants both must attach to each event.
		/// </summary>
		public event ItemActivateHandler ItemActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemActivate = (ItemActivateHandler)Delegate.Combine(m_evItemActivate, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemActivate = (ItemActivateHandler)Delegate.Remove(m_evItemActivate, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evItemActivate. Deactivation goes through raise_ItemDeactivate.
		/// </summary>
		protected void raise_ItemActivate(object i1, ItemActivateArgs i2)
		{
			ItemActivateHandler itemActivateHandler = m_evItemActivate;
			if (itemActivateHandler != null)
				itemActivateHandler(i1, i2);
		}

		public event ItemDeactivateHandler ItemDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evItemDeactivate = (ItemDeactivateHandler)Delegate.Combine(m_evItemDeactivate, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evItemDeactivate = (ItemDeactivateHandler)Delegate.Remove(m_evItemDeactivate, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers ItemDeactivateArgs to m_evItemDeactivate subscribers only.
		/// </summary>
		protected void raise_ItemDeactivate(object i1, ItemDeactivateArgs i2)
		{
			ItemDeactivateHandler itemDeactivateHandler = m_evItemDeactivate;
			if (itemDeactivateHandler != null)
				itemDeactivateHandler(i1, i2);
		}

		/// <summary>
		/// GCActivate and GCDeactivate follow the same split as the item activation events, with
		/// fields m_evGCActivate and m_evGCDeactivate.
		/// </summary>
		public event GCActivateHandler GCActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCActivate = (GCActivateHandler)Delegate.Combine(m_evGCActivate, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCActivate = (GCActivateHandler)Delegate.Remove(m_evGCActivate, (Delegate)value);
			}
		}

		/// <summary>
		/// Fires only m_evGCActivate. Item activation subscribers are not called.
		/// </summary>
		protected void raise_GCActivate(object i1, GCActivateArgs i2)
		{
			GCActivateHandler gCActivateHandler = m_evGCActivate;
			if (gCActivateHandler != null)
				gCActivateHandler(i1, i2);
		}

		public event GCDeactivateHandler GCDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_evGCDeactivate = (GCDeactivateHandler)Delegate.Combine(m_evGCDeactivate, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_evGCDeactivate = (GCDeactivateHandler)Delegate.Remove(m_evGCDeactivate, (Delegate)value);
			}
		}

		/// <summary>
		/// Delivers GCDeactivateArgs to m_evGCDeactivate subscribers, with the same local-copy read
		/// as every other raise_ method in this file.
		/// </summary>
		protected void raise_GCDeactivate(object i1, GCDeactivateArgs i2)
		{
			GCDeactivateHandler gCDeactivateHandler = m_evGCDeactivate;
			if (gCDeactivateHandler != null)
				gCDeactivateHandler(i1, i2);
		}
	}
}
