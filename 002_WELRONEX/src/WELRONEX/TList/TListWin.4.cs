/*
 * Declares the TListWin control's public events and the protected methods that raise them, plus a
 * nested sink that forwards expand and collapse notifications to the control. Each event has
 * explicit add and remove accessors that fold handlers into a private delegate field with
 * Delegate.Combine and Delegate.Remove, and each raise_ method invokes that same field only when
 * it is non-null. The accessors and the raise_ methods are all marked Synchronized, so they lock
 * the same TListWin instance: subscribing or unsubscribing on one thread waits while another
 * thread is running handlers. XEventSinkMG keeps a flag that drops expand or collapse calls
 * arriving while one is already being forwarded.
 */
using System.Windows.Forms;
using System;
using System.Runtime.CompilerServices;

namespace WELRONEX.TList
{
	public partial class TListWin: Control
	{
#region Events and fire event methods

#region Declare the events

		/// <summary>
		/// Handlers are stored in iho. Delegate.Combine returns value itself when iho is null, and
		/// adding the same handler twice makes it run twice per raise, once for each entry.
		/// </summary>
		public event GridCellClickHandler GridCellClick
		{
			// Synchronized on an instance accessor locks the TListWin object, so two threads
			// adding at once cannot both read the old iho and lose one of the handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iho = (GridCellClickHandler)Delegate.Combine(iho, value); }
			// Delegate.Remove drops the last matching entry. Removing a handler that is not
			// present leaves iho unchanged, and removing the only one sets iho back to null, which
			// raise_GridCellClick treats as having no subscribers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iho = (GridCellClickHandler)Delegate.Remove(iho, value); }
		}
		/// <summary>
		/// Raised by raise_GridCornerTitleClick, which takes GridCellClickArgs like the cell events
		/// rather than an args type named for the corner.
		/// </summary>
		public event GridCornerTitleClickHandler GridCornerTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihp = (GridCornerTitleClickHandler)Delegate.Combine(ihp, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihp = (GridCornerTitleClickHandler)Delegate.Remove(ihp, value); }
		}
		public event GridColumnTitleClickHandler GridColumnTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihq = (GridColumnTitleClickHandler)Delegate.Combine(ihq, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihq = (GridColumnTitleClickHandler)Delegate.Remove(ihq, value); }
		}
		public event GridRowTitleClickHandler GridRowTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihr = (GridRowTitleClickHandler)Delegate.Combine(ihr, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihr = (GridRowTitleClickHandler)Delegate.Remove(ihr, value); }
		}
		/// <summary>
		/// Reuses the GridCellClickHandler type of GridCellClick but keeps its own field ihs, so
		/// cell click and cell double-click subscribers are separate lists.
		/// </summary>
		public event GridCellClickHandler GridCellDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihs = (GridCellClickHandler)Delegate.Combine(ihs, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihs = (GridCellClickHandler)Delegate.Remove(ihs, value); }
		}
		/// <summary>
		/// Plain EventHandler events; their raise_ methods pass on whatever EventArgs the caller
		/// supplies.
		/// </summary>
		public event EventHandler PicClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iht = (EventHandler)Delegate.Combine(iht, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iht = (EventHandler)Delegate.Remove(iht, value); }
		}
		/// <summary>
		/// A separate event from the DoubleClick event inherited from Control, with its own field
		/// ihu.
		/// </summary>
		public event EventHandler DblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihu = (EventHandler)Delegate.Combine(ihu, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihu = (EventHandler)Delegate.Remove(ihu, value); }
		}
		public event EventHandler PicDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihv = (EventHandler)Delegate.Combine(ihv, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihv = (EventHandler)Delegate.Remove(ihv, value); }
		}
		/// <summary>
		/// The four item events that follow share the ItemClickHandler type, but each keeps its own
		/// field, ihw through ihz, so subscribing to one never delivers another.
		/// </summary>
		public event ItemClickHandler PlusMinusClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihw = (ItemClickHandler)Delegate.Combine(ihw, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihw = (ItemClickHandler)Delegate.Remove(ihw, value); }
		}
		public event ItemClickHandler MarkClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihx = (ItemClickHandler)Delegate.Combine(ihx, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihx = (ItemClickHandler)Delegate.Remove(ihx, value); }
		}
		public event ItemClickHandler PlusMinusDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihy = (ItemClickHandler)Delegate.Combine(ihy, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihy = (ItemClickHandler)Delegate.Remove(ihy, value); }
		}
		public event ItemClickHandler MarkDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihz = (ItemClickHandler)Delegate.Combine(ihz, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihz = (ItemClickHandler)Delegate.Remove(ihz, value); }
		}
		/// <summary>
		/// HScroll and VScroll share ScrollHandler and ScrollArgs; each direction has its own list,
		/// in iia and iib.
		/// </summary>
		public event ScrollHandler HScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iia = (ScrollHandler)Delegate.Combine(iia, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iia = (ScrollHandler)Delegate.Remove(iia, value); }
		}
		public event ScrollHandler VScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iib = (ScrollHandler)Delegate.Combine(iib, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iib = (ScrollHandler)Delegate.Remove(iib, value); }
		}
		/// <summary>
		/// The item editing events form one family with fields iic through iih. A raise_ call
		/// delivers only to its own event's list, so no editing event triggers another here.
		/// </summary>
		public event ItemEditingRequestHandler ItemEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iic = (ItemEditingRequestHandler)Delegate.Combine(iic, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iic = (ItemEditingRequestHandler)Delegate.Remove(iic, value); }
		}
		public event ItemEditingCompleteHandler ItemEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iid = (ItemEditingCompleteHandler)Delegate.Combine(iid, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iid = (ItemEditingCompleteHandler)Delegate.Remove(iid, value); }
		}
		/// <summary>
		/// KeyDown and KeyUp share ItemEditingKeyHandler and differ only in the field they store
		/// into, iie versus iif.
		/// </summary>
		public event ItemEditingKeyHandler ItemEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iie = (ItemEditingKeyHandler)Delegate.Combine(iie, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iie = (ItemEditingKeyHandler)Delegate.Remove(iie, value); }
		}
		public event ItemEditingKeyHandler ItemEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iif = (ItemEditingKeyHandler)Delegate.Combine(iif, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iif = (ItemEditingKeyHandler)Delegate.Remove(iif, value); }
		}
		public event ItemEditingKeyPressHandler ItemEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iig = (ItemEditingKeyPressHandler)Delegate.Combine(iig, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iig = (ItemEditingKeyPressHandler)Delegate.Remove(iig, value); }
		}
		public event ItemEditingChangeHandler ItemEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iih = (ItemEditingChangeHandler)Delegate.Combine(iih, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iih = (ItemEditingChangeHandler)Delegate.Remove(iih, value); }
		}
		/// <summary>
		/// Fired through raise_ItemQueryData, which does nothing when iii is null, so with no
		/// subscribers the args object comes back exactly as the caller built it.
		/// </summary>
		public event ItemQueryDataHandler ItemQueryData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iii = (ItemQueryDataHandler)Delegate.Combine(iii, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iii = (ItemQueryDataHandler)Delegate.Remove(iii, value); }
		}
		/// <summary>
		/// The automatic drag and drop events keep their handlers in iij, iik and iil.
		/// </summary>
		public event AutoDragRequestHandler AutoDragRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iij = (AutoDragRequestHandler)Delegate.Combine(iij, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iij = (AutoDragRequestHandler)Delegate.Remove(iij, value); }
		}
		public event AutoDragCompleteHandler AutoDragComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iik = (AutoDragCompleteHandler)Delegate.Combine(iik, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iik = (AutoDragCompleteHandler)Delegate.Remove(iik, value); }
		}
		public event AutoDropRequestHandler AutoDropRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iil = (AutoDropRequestHandler)Delegate.Combine(iil, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iil = (AutoDropRequestHandler)Delegate.Remove(iil, value); }
		}
		/// <summary>
		/// The GC editing events follow the same pattern as the item editing events, with their own
		/// args types and fields iim through iir.
		/// </summary>
		public event GCEditingRequestHandler GCEditingRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iim = (GCEditingRequestHandler)Delegate.Combine(iim, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iim = (GCEditingRequestHandler)Delegate.Remove(iim, value); }
		}
		public event GCEditingCompleteHandler GCEditingComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iin = (GCEditingCompleteHandler)Delegate.Combine(iin, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iin = (GCEditingCompleteHandler)Delegate.Remove(iin, value); }
		}
		public event GCEditingKeyHandler GCEditingKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iio = (GCEditingKeyHandler)Delegate.Combine(iio, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iio = (GCEditingKeyHandler)Delegate.Remove(iio, value); }
		}
		public event GCEditingKeyHandler GCEditingKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iip = (GCEditingKeyHandler)Delegate.Combine(iip, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iip = (GCEditingKeyHandler)Delegate.Remove(iip, value); }
		}
		public event GCEditingKeyPressHandler GCEditingKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iiq = (GCEditingKeyPressHandler)Delegate.Combine(iiq, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iiq = (GCEditingKeyPressHandler)Delegate.Remove(iiq, value); }
		}
		public event GCEditingChangeHandler GCEditingChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iir = (GCEditingChangeHandler)Delegate.Combine(iir, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iir = (GCEditingChangeHandler)Delegate.Remove(iir, value); }
		}
		public event TitlesResizeHandler TitlesResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iis = (TitlesResizeHandler)Delegate.Combine(iis, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iis = (TitlesResizeHandler)Delegate.Remove(iis, value); }
		}
		/// <summary>
		/// Activate and deactivate events come in pairs, each member with its own field, so a
		/// handler on ItemActivate does not see ItemDeactivate.
		/// </summary>
		public event ItemActivateHandler ItemActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iit = (ItemActivateHandler)Delegate.Combine(iit, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iit = (ItemActivateHandler)Delegate.Remove(iit, value); }
		}
		public event ItemDeactivateHandler ItemDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iiu = (ItemDeactivateHandler)Delegate.Combine(iiu, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iiu = (ItemDeactivateHandler)Delegate.Remove(iiu, value); }
		}
		public event GCActivateHandler GCActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iiv = (GCActivateHandler)Delegate.Combine(iiv, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iiv = (GCActivateHandler)Delegate.Remove(iiv, value); }
		}
		public event GCDeactivateHandler GCDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iiw = (GCDeactivateHandler)Delegate.Combine(iiw, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iiw = (GCDeactivateHandler)Delegate.Remove(iiw, value); }
		}
		/// <summary>
		/// GRActivate and GRDeactivate close the list with fields iix and iiy.
		/// </summary>
		public event GRActivateHandler GRActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iix = (GRActivateHandler)Delegate.Combine(iix, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iix = (GRActivateHandler)Delegate.Remove(iix, value); }
		}
		public event GRDeactivateHandler GRDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { iiy = (GRDeactivateHandler)Delegate.Combine(iiy, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { iiy = (GRDeactivateHandler)Delegate.Remove(iiy, value); }
		}

#endregion

#region Class for catching events sent by the custom control

		private partial class XEventSinkMG : IEventSinkMG
		{
			/// <summary>
			/// Shared by both Fire_ methods and true only while a call is being forwarded, so an
			/// expand arriving during a collapse is dropped as well as a nested expand.
			/// </summary>
			public bool m_bExpandCollapseStarted = false;
			/// <summary>
			/// The control whose raise_OnExpand and raise_OnCollapse receive the forwarded calls;
			/// set once in the constructor.
			/// </summary>
			TListWin m_pOwner;

			/// <summary>
			/// pOwner is stored as given. Both Fire_ methods dereference it, so it must not be null
			/// by the time either one forwards a call.
			/// </summary>
			public XEventSinkMG( TListWin pOwner )
			{
				m_pOwner = pOwner;
			}

			/// <summary>
			/// Wraps lIndex in ExpandCollapseArgs and passes the owner as sender to raise_OnExpand.
			/// Returns 1 whether the call was forwarded or skipped, so the caller cannot tell the
			/// two apart.
			/// </summary>
			public virtual int Fire_Expand(int lIndex)
			{
				// Example: if something run by raise_OnExpand calls Fire_Expand(5) or
				// Fire_Collapse(5) on the same thread, the flag is already true and the nested
				// call returns 1 without raising anything.
				if( !m_bExpandCollapseStarted )
				{
					// Set before raising, so that the check above sees it during any nested call.
					m_bExpandCollapseStarted = true;
					ExpandCollapseArgs e = new ExpandCollapseArgs(lIndex);
					m_pOwner.raise_OnExpand(m_pOwner, e);
					// Cleared after raise_OnExpand returns, so the next expand or collapse is
					// forwarded.
					m_bExpandCollapseStarted = false;
				}
				return 1;
			}

			/// <summary>
			/// Same steps as Fire_Expand but forwards to raise_OnCollapse, under the same shared
			/// flag.
			/// </summary>
			public virtual int Fire_Collapse(int lIndex)
			{
				if( !m_bExpandCollapseStarted )
				{
					m_bExpandCollapseStarted = true;
					ExpandCollapseArgs e = new ExpandCollapseArgs(lIndex);
					m_pOwner.raise_OnCollapse(m_pOwner, e);
					m_bExpandCollapseStarted = false;
				}
				// Returned on both paths, as in Fire_Expand.
				return 1;
			}
		}

#endregion

#region Custom fire-event methods

		/// <summary>
		/// Synchronized locks this TListWin for the whole call, handlers included, so add and
		/// remove on other threads wait until the handlers return. The same thread can still
		/// subscribe or unsubscribe from inside a handler, because the lock is reentrant.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GridCellClick(object sender, GridCellClickArgs e)
		{
			// The null check is needed because invoking a null delegate throws. While the lock is
			// held, no other thread can change iho between the check and the call.
			if(iho != null)
			{
				// Handlers run in subscription order. A handler removed during the call still runs
				// this time, because the delegate already being invoked does not change. An
				// exception from one handler stops the rest and propagates to the caller.
				iho(sender, e);
			}
		}

		/// <summary>
		/// Passes GridCellClickArgs, the same args type raise_GridCellClick uses, to
		/// GridCornerTitleClick subscribers.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GridCornerTitleClick(object sender, GridCellClickArgs e)
		{
			if(ihp != null)
			{
				ihp(sender, e);
			}
		}

		/// <summary>
		/// Column title clicks get their own args type, GridColTitleClickArgs, unlike the corner
		/// title.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GridColumnTitleClick(object sender, GridColTitleClickArgs e)
		{
			if(ihq != null)
			{
				ihq(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GridRowTitleClick(object sender, GridRowTitleClickArgs e)
		{
			if(ihr != null)
			{
				ihr(sender, e);
			}
		}

		/// <summary>
		/// Fires GridCellDblClick from its own list ihs, so handlers subscribed only to
		/// GridCellClick are not run.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GridCellDblClick(object sender, GridCellClickArgs e)
		{
			if(ihs != null)
			{
				ihs(sender, e);
			}
		}

		/// <summary>
		/// The EventHandler raisers pass e through unchanged; a caller with no data to send still
		/// has to supply an EventArgs object.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_PicClick(object sender, EventArgs e)
		{
			if(iht != null)
			{
				iht(sender, e);
			}
		}

		/// <summary>
		/// Raises the DblClick event declared above, not Control's DoubleClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_DblClick(object sender, EventArgs e)
		{
			if(ihu != null)
			{
				ihu(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_PicDblClick(object sender, EventArgs e)
		{
			if(ihv != null)
			{
				ihv(sender, e);
			}
		}

		/// <summary>
		/// Each ItemClickArgs raiser reads only its own field, so raising PlusMinusClick never
		/// reaches MarkClick subscribers.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_PlusMinusClick(object sender, ItemClickArgs e)
		{
			if(ihw != null)
			{
				ihw(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_MarkClick(object sender, ItemClickArgs e)
		{
			if(ihx != null)
			{
				ihx(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_PlusMinusDblClick(object sender, ItemClickArgs e)
		{
			if(ihy != null)
			{
				ihy(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_MarkDblClick(object sender, ItemClickArgs e)
		{
			if(ihz != null)
			{
				ihz(sender, e);
			}
		}

		/// <summary>
		/// Horizontal and vertical scrolls are raised separately; a change in both directions needs
		/// two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_HScroll(object sender, ScrollArgs e)
		{
			if(iia != null)
			{
				iia(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_VScroll(object sender, ScrollArgs e)
		{
			if(iib != null)
			{
				iib(sender, e);
			}
		}

		/// <summary>
		/// Handlers run before this returns, so anything they set on e is visible to the caller
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingRequest(object sender, ItemEditingRequestArgs e)
		{
			if(iic != null)
			{
				iic(sender, e);
			}
		}

		/// <summary>
		/// With no subscribers, e is returned to the caller untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingComplete(object sender, ItemEditingCompleteArgs e)
		{
			if(iid != null)
			{
				iid(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingKeyDown(object sender, ItemEditingKeyArgs e)
		{
			if(iie != null)
			{
				iie(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingKeyUp(object sender, ItemEditingKeyArgs e)
		{
			if(iif != null)
			{
				iif(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingKeyPress(object sender, ItemEditingKeyPressArgs e)
		{
			if(iig != null)
			{
				iig(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemEditingChange(object sender, ItemEditingChangeArgs e)
		{
			if(iih != null)
			{
				iih(sender, e);
			}
		}

		/// <summary>
		/// Like every raiser here, holds the lock on the control while handlers fill in e, so a
		/// handler that waits on another thread which subscribes to any event of this control will
		/// block.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemQueryData(object sender, ItemQueryDataArgs e)
		{
			if(iii != null)
			{
				iii(sender, e);
			}
		}

		/// <summary>
		/// The request, complete and drop raisers each use their own field, so raising one drag or
		/// drop step never reaches the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_AutoDragRequest(object sender, AutoDragRequestArgs e)
		{
			if(iij != null)
			{
				iij(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_AutoDragComplete(object sender, AutoDragCompleteArgs e)
		{
			if(iik != null)
			{
				iik(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_AutoDropRequest(object sender, AutoDropRequestArgs e)
		{
			if(iil != null)
			{
				iil(sender, e);
			}
		}

		/// <summary>
		/// Same lock and null check as the item editing raisers; a GC event does not fire the
		/// matching item event.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingRequest(object sender, GCEditingRequestArgs e)
		{
			if(iim != null)
			{
				iim(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingComplete(object sender, GCEditingCompleteArgs e)
		{
			if(iin != null)
			{
				iin(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingKeyDown(object sender, GCEditingKeyArgs e)
		{
			if(iio != null)
			{
				iio(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingKeyUp(object sender, GCEditingKeyArgs e)
		{
			if(iip != null)
			{
				iip(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingKeyPress(object sender, GCEditingKeyPressArgs e)
		{
			if(iiq != null)
			{
				iiq(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCEditingChange(object sender, GCEditingChangeArgs e)
		{
			if(iir != null)
			{
				iir(sender, e);
			}
		}

		/// <summary>
		/// Handlers in iis receive the TitlesResizeArgs the caller built.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_TitlesResize(object sender, TitlesResizeArgs e)
		{
			if(iis != null)
			{
				iis(sender, e);
			}
		}

		/// <summary>
		/// Activate and deactivate are raised by separate calls; nothing here pairs them or checks
		/// their order.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemActivate(object sender, ItemActivateArgs e)
		{
			if(iit != null)
			{
				iit(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ItemDeactivate(object sender, ItemDeactivateArgs e)
		{
			if(iiu != null)
			{
				iiu(sender, e);
			}
		}

		/// <summary>
		/// Reads iiv under the same lock as its add and remove accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCActivate(object sender, GCActivateArgs e)
		{
			if(iiv != null)
			{
				iiv(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GCDeactivate(object sender, GCDeactivateArgs e)
		{
			if(iiw != null)
			{
				iiw(sender, e);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GRActivate(object sender, GRActivateArgs e)
		{
			if(iix != null)
			{
				iix(sender, e);
			}
		}

		/// <summary>
		/// Last raiser; like the others it returns nothing and leaves e as the handlers left it.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_GRDeactivate(object sender, GRDeactivateArgs e)
		{
			if(iiy != null)
			{
				iiy(sender, e);
			}
		}

#endregion

#endregion

	}
}
