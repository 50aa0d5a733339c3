using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELRONEX.TList
{
	public partial class TListWin : Control
	{
		/// <summary>
		/// Wraps a native grid and returns the managed cell object at row lRow, column lCol. The
		/// result is null when the native control is gone, when pGrid is null, or when any step
		/// throws. Callers must handle null because no exception ever leaves this method.
		/// </summary>
		private unsafe TListGridCell GetGridCellObject(CTListGrid* pGrid, int lRow, int lCol)
		{
			// Both locals start as null, so every early exit and every caught exception returns
			// null rather than a partly built object.
			TListGrid tListGrid = null;
			TListGridCell tListGridCell = null;
			try
			{
				// The cell is only looked up while a native control is attached. After m_pControl
				// is cleared, every lookup yields null.
				if (GetControl() != null)
					if (pGrid != null)
					{
						// A new TListGrid wrapper is built on each call around the same native
						// pointer. Two calls for the same grid therefore never share a wrapper
						// instance.
						tListGrid = new TListGrid(GetGridSinkMG(), Module1.gtq(pGrid), pGrid);
						// A constructor never returns null in C#, so this test always passes. The
						// real guard is the catch block below.
						if (tListGrid != null)
							tListGridCell = tListGrid.get_Cells(lRow, lCol);
					}
			}
			catch (Exception)
			{
			}
			// Out-of-range indices, a failing wrapper constructor and a failing get_Cells all end
			// up here as null. The reason for the failure is lost.
			return tListGridCell;
		}

		/// <summary>
		/// Returns the raw native control pointer with no check. Callers test it for null before
		/// they dereference it, as GetGridCellObject does.
		/// </summary>
		internal unsafe CTListCtrl* GetControl()
		{
			return m_pControl;
		}

		/// <summary>
		/// Every event accessor in this class follows one pattern. The delegate is combined into,
		/// or removed from, a private field. MethodImplOptions.Synchronized makes add and remove
		/// lock on this instance, so concurrent subscriptions do not lose handlers.
		/// </summary>
		public event ExpandCollapseHandler OnCollapse
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine with a null field returns value, so the first subscriber needs
				// no special case.
				lrm = (ExpandCollapseHandler)Delegate.Combine(lrm, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the field unchanged. Removing the
				// last handler sets the field back to null, which the raise_ methods rely on.
				lrm = (ExpandCollapseHandler)Delegate.Remove(lrm, (Delegate)value);
			}
		}

		/// <summary>
		/// Every raise_ method follows this pattern. The field is copied into a local, then checked
		/// and invoked. A handler removed on another thread between the check and the call then
		/// cannot cause a NullReferenceException.
		/// </summary>
		protected void raise_OnCollapse(object i1, ExpandCollapseArgs i2)
		{
			// The raise_ side takes no lock. It reads whatever delegate list is current at this
			// moment, so a handler being added at the same time may miss this one event.
			ExpandCollapseHandler expandCollapseHandler = lrm;
			if (expandCollapseHandler != null)
				expandCollapseHandler(i1, i2);
		}

		public event ExpandCollapseHandler OnExpand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrn = (ExpandCollapseHandler)Delegate.Combine(lrn, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrn = (ExpandCollapseHandler)Delegate.Remove(lrn, (Delegate)value);
			}
		}

		protected void raise_OnExpand(object i1, ExpandCollapseArgs i2)
		{
			ExpandCollapseHandler expandCollapseHandler = lrn;
			if (expandCollapseHandler != null)
				expandCollapseHandler(i1, i2);
		}

		public event ItemClickHandler ItemClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lro = (ItemClickHandler)Delegate.Combine(lro, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lro = (ItemClickHandler)Delegate.Remove(lro, (Delegate)value);
			}
		}

		protected void raise_ItemClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lro;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		public event ItemClickHandler ItemDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrp = (ItemClickHandler)Delegate.Combine(lrp, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrp = (ItemClickHandler)Delegate.Remove(lrp, (Delegate)value);
			}
		}

		protected void raise_ItemDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lrp;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		public event GridCellClickHandler GridCellClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrq = (GridCellClickHandler)Delegate.Combine(lrq, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrq = (GridCellClickHandler)Delegate.Remove(lrq, (Delegate)value);
			}
		}

		protected void raise_GridCellClick(object i1, GridCellClickArgs i2)
		{
			GridCellClickHandler gridCellClickHandler = lrq;
			if (gridCellClickHandler != null)
				gridCellClickHandler(i1, i2);
		}

		/// <summary>
		/// The corner-title event reuses GridCellClickArgs rather than an args type of its own.
		/// Handlers receive the same argument type as for cell clicks.
		/// </summary>
		public event GridCornerTitleClickHandler GridCornerTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrr = (GridCornerTitleClickHandler)Delegate.Combine(lrr, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrr = (GridCornerTitleClickHandler)Delegate.Remove(lrr, (Delegate)value);
			}
		}

		protected void raise_GridCornerTitleClick(object i1, GridCellClickArgs i2)
		{
			GridCornerTitleClickHandler gridCornerTitleClickHandler = lrr;
			if (gridCornerTitleClickHandler != null)
				gridCornerTitleClickHandler(i1, i2);
		}

		public event GridColumnTitleClickHandler GridColumnTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrs = (GridColumnTitleClickHandler)Delegate.Combine(lrs, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrs = (GridColumnTitleClickHandler)Delegate.Remove(lrs, (Delegate)value);
			}
		}


		/// <summary>
		/// Column-title clicks use their own args type, GridColTitleClickArgs. The handler type
		/// name spells out "Column", but the args type name abbreviates it, so keep both exact
		/// names when searching.
		/// </summary>
		protected void raise_GridColumnTitleClick(object i1, GridColTitleClickArgs i2)
		{
			GridColumnTitleClickHandler gridColumnTitleClickHandler = lrs;
			if (gridColumnTitleClickHandler != null)
				gridColumnTitleClickHandler(i1, i2);
		}

		public event GridRowTitleClickHandler GridRowTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrt = (GridRowTitleClickHandler)Delegate.Combine(lrt, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrt = (GridRowTitleClickHandler)Delegate.Remove(lrt, (Delegate)value);
			}
		}

		protected void raise_GridRowTitleClick(object i1, GridRowTitleClickArgs i2)
		{
			GridRowTitleClickHandler gridRowTitleClickHandler = lrt;
			if (gridRowTitleClickHandler != null)
				gridRowTitleClickHandler(i1, i2);
		}

		/// <summary>
		/// Cell double-clicks share GridCellClickHandler with GridCellClick but have their own
		/// field, lru. Subscribing to one event does not subscribe to the other.
		/// </summary>
		public event GridCellClickHandler GridCellDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lru = (GridCellClickHandler)Delegate.Combine(lru, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lru = (GridCellClickHandler)Delegate.Remove(lru, (Delegate)value);
			}
		}

		protected void raise_GridCellDblClick(object i1, GridCellClickArgs i2)
		{
			GridCellClickHandler gridCellClickHandler = lru;
			if (gridCellClickHandler != null)
				gridCellClickHandler(i1, i2);
		}

		/// <summary>
		/// PicClick, DblClick and PicDblClick use plain EventHandler with EventArgs. No item or
		/// cell information reaches these handlers.
		/// </summary>
		public event EventHandler PicClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrv = (EventHandler)Delegate.Combine(lrv, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrv = (EventHandler)Delegate.Remove(lrv, (Delegate)value);
			}
		}

		protected void raise_PicClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = lrv;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		public event EventHandler DblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrw = (EventHandler)Delegate.Combine(lrw, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrw = (EventHandler)Delegate.Remove(lrw, (Delegate)value);
			}
		}

		protected void raise_DblClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = lrw;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		public event EventHandler PicDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrx = (EventHandler)Delegate.Combine(lrx, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrx = (EventHandler)Delegate.Remove(lrx, (Delegate)value);
			}
		}

		protected void raise_PicDblClick(object i1, EventArgs i2)
		{
			EventHandler eventHandler = lrx;
			if (eventHandler != null)
				eventHandler(i1, i2);
		}

		/// <summary>
		/// PlusMinusClick, MarkClick and their double-click forms reuse ItemClickHandler and
		/// ItemClickArgs. Each event still has a separate backing field, so the handler lists stay
		/// independent.
		/// </summary>
		public event ItemClickHandler PlusMinusClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lry = (ItemClickHandler)Delegate.Combine(lry, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lry = (ItemClickHandler)Delegate.Remove(lry, (Delegate)value);
			}
		}

		protected void raise_PlusMinusClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lry;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		public event ItemClickHandler MarkClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lrz = (ItemClickHandler)Delegate.Combine(lrz, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lrz = (ItemClickHandler)Delegate.Remove(lrz, (Delegate)value);
			}
		}

		protected void raise_MarkClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lrz;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		public event ItemClickHandler PlusMinusDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsa = (ItemClickHandler)Delegate.Combine(lsa, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsa = (ItemClickHandler)Delegate.Remove(lsa, (Delegate)value);
			}
		}

		protected void raise_PlusMinusDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lsa;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		public event ItemClickHandler MarkDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsb = (ItemClickHandler)Delegate.Combine(lsb, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsb = (ItemClickHandler)Delegate.Remove(lsb, (Delegate)value);
			}
		}

		protected void raise_MarkDblClick(object i1, ItemClickArgs i2)
		{
			ItemClickHandler itemClickHandler = lsb;
			if (itemClickHandler != null)
				itemClickHandler(i1, i2);
		}

		/// <summary>
		/// HScroll and VScroll share ScrollHandler and ScrollArgs but keep separate handler lists,
		/// lsc and lsd.
		/// </summary>
		public event ScrollHandler HScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsc = (ScrollHandler)Delegate.Combine(lsc, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsc = (ScrollHandler)Delegate.Remove(lsc, (Delegate)value);
			}
		}

		protected void raise_HScroll(object i1, ScrollArgs i2)
		{
			ScrollHandler scrollHandler = lsc;
			if (scrollHandler != null)
				scrollHandler(i1, i2);
		}

		public event ScrollHandler VScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsd = (ScrollHandler)Delegate.Combine(lsd, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsd = (ScrollHandler)Delegate.Remove(lsd, (Delegate)value);
			}
		}

		protected void raise_VScroll(object i1, ScrollArgs i2)
		{
			ScrollHandler scrollHandler = lsd;
			if (scrollHandler != null)
				scrollHandler(i1, i2);
		}

		/// <summary>
		/// ItemEditingRequest and the item-editing events that follow pass args objects to the
		/// handlers. Any values a handler sets on those args are visible to the code that raised
		/// the event once the call returns, because the same args instance is passed by reference.
		/// </summary>
		public event ItemEditingRequestHandler ItemEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lse = (ItemEditingRequestHandler)Delegate.Combine(lse, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lse = (ItemEditingRequestHandler)Delegate.Remove(lse, (Delegate)value);
			}
		}

		protected void raise_ItemEditingRequest(object i1, ItemEditingRequestArgs i2)
		{
			ItemEditingRequestHandler itemEditingRequestHandler = lse;
			if (itemEditingRequestHandler != null)
				itemEditingRequestHandler(i1, i2);
		}

		public event ItemEditingCompleteHandler ItemEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsf = (ItemEditingCompleteHandler)Delegate.Combine(lsf, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsf = (ItemEditingCompleteHandler)Delegate.Remove(lsf, (Delegate)value);
			}
		}

		protected void raise_ItemEditingComplete(object i1, ItemEditingCompleteArgs i2)
		{
			ItemEditingCompleteHandler itemEditingCompleteHandler = lsf;
			if (itemEditingCompleteHandler != null)
				itemEditingCompleteHandler(i1, i2);
		}

		public event ItemEditingKeyHandler ItemEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsg = (ItemEditingKeyHandler)Delegate.Combine(lsg, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsg = (ItemEditingKeyHandler)Delegate.Remove(lsg, (Delegate)value);
			}
		}

		protected void raise_ItemEditingKeyDown(object i1, ItemEditingKeyArgs i2)
		{
			ItemEditingKeyHandler itemEditingKeyHandler = lsg;
			if (itemEditingKeyHandler != null)
				itemEditingKeyHandler(i1, i2);
		}

		public event ItemEditingKeyHandler ItemEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsh = (ItemEditingKeyHandler)Delegate.Combine(lsh, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsh = (ItemEditingKeyHandler)Delegate.Remove(lsh, (Delegate)value);
			}
		}

		protected void raise_ItemEditingKeyUp(object i1, ItemEditingKeyArgs i2)
		{
			ItemEditingKeyHandler itemEditingKeyHandler = lsh;
			if (itemEditingKeyHandler != null)
				itemEditingKeyHandler(i1, i2);
		}

		public event ItemEditingKeyPressHandler ItemEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsi = (ItemEditingKeyPressHandler)Delegate.Combine(lsi, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsi = (ItemEditingKeyPressHandler)Delegate.Remove(lsi, (Delegate)value);
			}
		}

		protected void raise_ItemEditingKeyPress(object i1, ItemEditingKeyPressArgs i2)
		{
			ItemEditingKeyPressHandler itemEditingKeyPressHandler = lsi;
			if (itemEditingKeyPressHandler != null)
				itemEditingKeyPressHandler(i1, i2);
		}

		public event ItemEditingChangeHandler ItemEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsj = (ItemEditingChangeHandler)Delegate.Combine(lsj, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsj = (ItemEditingChangeHandler)Delegate.Remove(lsj, (Delegate)value);
			}
		}

		protected void raise_ItemEditingChange(object i1, ItemEditingChangeArgs i2)
		{
			ItemEditingChangeHandler itemEditingChangeHandler = lsj;
			if (itemEditingChangeHandler != null)
				itemEditingChangeHandler(i1, i2);
		}

		/// <summary>
		/// ItemQueryData passes its args object to every subscriber in turn. With several
		/// subscribers, each one sees what the earlier ones wrote to the args.
		/// </summary>
		public event ItemQueryDataHandler ItemQueryData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsk = (ItemQueryDataHandler)Delegate.Combine(lsk, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsk = (ItemQueryDataHandler)Delegate.Remove(lsk, (Delegate)value);
			}
		}

		protected void raise_ItemQueryData(object i1, ItemQueryDataArgs i2)
		{
			ItemQueryDataHandler itemQueryDataHandler = lsk;
			if (itemQueryDataHandler != null)
				itemQueryDataHandler(i1, i2);
		}

		/// <summary>
		/// AutoDragRequest, AutoDragComplete and AutoDropRequest each have their own handler and
		/// args types. The three handler lists are independent.
		/// </summary>
		public event AutoDragRequestHandler AutoDragRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsl = (AutoDragRequestHandler)Delegate.Combine(lsl, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsl = (AutoDragRequestHandler)Delegate.Remove(lsl, (Delegate)value);
			}
		}

		protected void raise_AutoDragRequest(object i1, AutoDragRequestArgs i2)
		{
			AutoDragRequestHandler autoDragRequestHandler = lsl;
			if (autoDragRequestHandler != null)
				autoDragRequestHandler(i1, i2);
		}

		public event AutoDragCompleteHandler AutoDragComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsm = (AutoDragCompleteHandler)Delegate.Combine(lsm, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsm = (AutoDragCompleteHandler)Delegate.Remove(lsm, (Delegate)value);
			}
		}

		protected void raise_AutoDragComplete(object i1, AutoDragCompleteArgs i2)
		{
			AutoDragCompleteHandler autoDragCompleteHandler = lsm;
			if (autoDragCompleteHandler != null)
				autoDragCompleteHandler(i1, i2);
		}

		public event AutoDropRequestHandler AutoDropRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsn = (AutoDropRequestHandler)Delegate.Combine(lsn, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsn = (AutoDropRequestHandler)Delegate.Remove(lsn, (Delegate)value);
			}
		}

		protected void raise_AutoDropRequest(object i1, AutoDropRequestArgs i2)
		{
			AutoDropRequestHandler autoDropRequestHandler = lsn;
			if (autoDropRequestHandler != null)
				autoDropRequestHandler(i1, i2);
		}

		/// <summary>
		/// The GCEditing events mirror the ItemEditing events but use their own GC-prefixed handler
		/// and args types. Grid-cell editing and item editing therefore never share subscribers.
		/// </summary>
		public event GCEditingRequestHandler GCEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lso = (GCEditingRequestHandler)Delegate.Combine(lso, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lso = (GCEditingRequestHandler)Delegate.Remove(lso, (Delegate)value);
			}
		}

		protected void raise_GCEditingRequest(object i1, GCEditingRequestArgs i2)
		{
			GCEditingRequestHandler gCEditingRequestHandler = lso;
			if (gCEditingRequestHandler != null)
				gCEditingRequestHandler(i1, i2);
		}

		public event GCEditingCompleteHandler GCEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsp = (GCEditingCompleteHandler)Delegate.Combine(lsp, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsp = (GCEditingCompleteHandler)Delegate.Remove(lsp, (Delegate)value);
			}
		}

		protected void raise_GCEditingComplete(object i1, GCEditingCompleteArgs i2)
		{
			GCEditingCompleteHandler gCEditingCompleteHandler = lsp;
			if (gCEditingCompleteHandler != null)
				gCEditingCompleteHandler(i1, i2);
		}

		public event GCEditingKeyHandler GCEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsq = (GCEditingKeyHandler)Delegate.Combine(lsq, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsq = (GCEditingKeyHandler)Delegate.Remove(lsq, (Delegate)value);
			}
		}

		protected void raise_GCEditingKeyDown(object i1, GCEditingKeyArgs i2)
		{
			GCEditingKeyHandler gCEditingKeyHandler = lsq;
			if (gCEditingKeyHandler != null)
				gCEditingKeyHandler(i1, i2);
		}

		public event GCEditingKeyHandler GCEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsr = (GCEditingKeyHandler)Delegate.Combine(lsr, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsr = (GCEditingKeyHandler)Delegate.Remove(lsr, (Delegate)value);
			}
		}

		protected void raise_GCEditingKeyUp(object i1, GCEditingKeyArgs i2)
		{
			GCEditingKeyHandler gCEditingKeyHandler = lsr;
			if (gCEditingKeyHandler != null)
				gCEditingKeyHandler(i1, i2);
		}

		public event GCEditingKeyPressHandler GCEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lss = (GCEditingKeyPressHandler)Delegate.Combine(lss, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lss = (GCEditingKeyPressHandler)Delegate.Remove(lss, (Delegate)value);
			}
		}

		protected void raise_GCEditingKeyPress(object i1, GCEditingKeyPressArgs i2)
		{
			GCEditingKeyPressHandler gCEditingKeyPressHandler = lss;
			if (gCEditingKeyPressHandler != null)
				gCEditingKeyPressHandler(i1, i2);
		}

		public event GCEditingChangeHandler GCEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lst = (GCEditingChangeHandler)Delegate.Combine(lst, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lst = (GCEditingChangeHandler)Delegate.Remove(lst, (Delegate)value);
			}
		}

		protected void raise_GCEditingChange(object i1, GCEditingChangeArgs i2)
		{
			GCEditingChangeHandler gCEditingChangeHandler = lst;
			if (gCEditingChangeHandler != null)
				gCEditingChangeHandler(i1, i2);
		}

		/// <summary>
		/// TitlesResize is a single event with one handler list in lsu.
		/// </summary>
		public event TitlesResizeHandler TitlesResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsu = (TitlesResizeHandler)Delegate.Combine(lsu, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsu = (TitlesResizeHandler)Delegate.Remove(lsu, (Delegate)value);
			}
		}

		protected void raise_TitlesResize(object i1, TitlesResizeArgs i2)
		{
			TitlesResizeHandler titlesResizeHandler = lsu;
			if (titlesResizeHandler != null)
				titlesResizeHandler(i1, i2);
		}

		/// <summary>
		/// ItemActivate and ItemDeactivate use separate handler types and separate fields, lsv and
		/// lsw. A subscriber that wants both must attach to each event.
		/// </summary>
		public event ItemActivateHandler ItemActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsv = (ItemActivateHandler)Delegate.Combine(lsv, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsv = (ItemActivateHandler)Delegate.Remove(lsv, (Delegate)value);
			}
		}

		protected void raise_ItemActivate(object i1, ItemActivateArgs i2)
		{
			ItemActivateHandler itemActivateHandler = lsv;
			if (itemActivateHandler != null)
				itemActivateHandler(i1, i2);
		}

		public event ItemDeactivateHandler ItemDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsw = (ItemDeactivateHandler)Delegate.Combine(lsw, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsw = (ItemDeactivateHandler)Delegate.Remove(lsw, (Delegate)value);
			}
		}

		protected void raise_ItemDeactivate(object i1, ItemDeactivateArgs i2)
		{
			ItemDeactivateHandler itemDeactivateHandler = lsw;
			if (itemDeactivateHandler != null)
				itemDeactivateHandler(i1, i2);
		}

		/// <summary>
		/// GCActivate and GCDeactivate follow the same split as the item activation events, with
		/// fields lsx and lsy.
		/// </summary>
		public event GCActivateHandler GCActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsx = (GCActivateHandler)Delegate.Combine(lsx, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsx = (GCActivateHandler)Delegate.Remove(lsx, (Delegate)value);
			}
		}

		protected void raise_GCActivate(object i1, GCActivateArgs i2)
		{
			GCActivateHandler gCActivateHandler = lsx;
			if (gCActivateHandler != null)
				gCActivateHandler(i1, i2);
		}

		public event GCDeactivateHandler GCDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lsy = (GCDeactivateHandler)Delegate.Combine(lsy, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lsy = (GCDeactivateHandler)Delegate.Remove(lsy, (Delegate)value);
			}
		}

		protected void raise_GCDeactivate(object i1, GCDeactivateArgs i2)
		{
			GCDeactivateHandler gCDeactivateHandler = lsy;
			if (gCDeactivateHandler != null)
				gCDeactivateHandler(i1, i2);
		}
	}
}
