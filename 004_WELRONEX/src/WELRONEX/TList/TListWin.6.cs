/*
 * Connects the native list control to .NET code in two ways. It wraps a native grid pointer in a
 * managed TListGrid so that one cell can be read, and it exposes the stored native control
 * pointer. It also declares the control's public events, covering item and grid clicks, expand and
 * collapse, scrolling, inline editing, drag and drop, title resizing, and activation. Each event
 * keeps its own private multicast delegate field. Subscribers are added and removed under a lock
 * on this instance. A matching protected raise_ method calls all current subscribers, and those
 * raise_ methods are the only code here that invokes the handlers.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    public partial class TListWin : Control
    {
        /// <summary>
        /// Looks up one cell of a native grid. It builds a TListGrid wrapper over pGrid with the
        /// sink returned by GetGridSinkMG, then reads Cells[lRow, lCol]. It returns null when
        /// GetControl reports no native control, when pGrid is null, or when any step throws,
        /// because the empty catch turns every exception into a null result. Callers must therefore
        /// treat null as meaning "no cell", not as a reason to stop.
        /// </summary>
        private unsafe TListGridCell GetGridCellObject(CTListGrid* pGrid, int lRow, int lCol)
        {
            // Starting at null makes null the result of the guard-failure path and the exception
            // path alike, with no separate return statements.
            TListGridCell cell = null;
            try
            {
                // The control pointer is checked before the grid pointer. A cell is looked up only
                // once the native control exists and the caller has supplied a grid.
                if (GetControl() != null && pGrid != null)
                {
                    // The same grid address is passed twice, once as an IntPtr and once as the
                    // typed pointer. A new wrapper is built on each call and is not kept anywhere,
                    // so repeated lookups each build their own TListGrid.
                    TListGrid grid = new TListGrid(GetGridSinkMG(), (IntPtr) pGrid, pGrid);
                    if (grid != null)
                    {
                        // The indexer takes the row first and the column second. A call such as
                        // GetGridCellObject(p, 2, 5) reads Cells[2, 5], and if that indexer throws
                        // for an out-of-range pair, the method returns null instead of passing the
                        // exception on.
                        cell = grid.Cells[lRow, lCol];
                    }
                }
            }
            catch (Exception)
            {
            }
            // The value is either the cell from the indexer or the null set at the start.
            return cell;
        }

        /// <summary>
        /// Returns m_pControl exactly as stored, with no check. The result may be null, so callers
        /// test it first, as GetGridCellObject does. The method is internal, which keeps the raw
        /// native pointer inside this assembly.
        /// </summary>
        internal unsafe CTListCtrl* GetControl()
        {
            return m_pControl;
        }
        #region "Member Variables"

        /// <summary>
        /// The accessor pattern shown here is used by every event below.
        /// MethodImplOptions.Synchronized on an instance accessor locks this object, so two threads
        /// subscribing at once cannot both read the old list and lose one delegate.
        /// Delegate.Combine on a null field returns the new handler on its own. Delegate.Remove of
        /// the last handler returns null, which the raise method treats as having no subscribers.
        /// </summary>
        public event ExpandCollapseHandler OnCollapse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onCollapseHandler = (ExpandCollapseHandler) Delegate.Combine(onCollapseHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onCollapseHandler = (ExpandCollapseHandler) Delegate.Remove(onCollapseHandler, value); }
        }

        /// <summary>
        /// Copies the field into a local before testing it for null. A removal on another thread
        /// between the test and the call therefore cannot make the call fail. The handlers that run
        /// are the ones listed at copy time, so a handler removed just after the copy can still run
        /// once.
        /// </summary>
        protected void raise_OnCollapse(object sender, ExpandCollapseArgs e)
        {
            ExpandCollapseHandler handler = onCollapseHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// OnExpand and OnCollapse share ExpandCollapseHandler and ExpandCollapseArgs, so one
        /// method can subscribe to both. Each event has its own field, and subscribing to one does
        /// not subscribe to the other.
        /// </summary>
        public event ExpandCollapseHandler OnExpand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onExpandHandler = (ExpandCollapseHandler) Delegate.Combine(onExpandHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onExpandHandler = (ExpandCollapseHandler) Delegate.Remove(onExpandHandler, value); }
        }

        /// <summary>
        /// Handlers run synchronously in the order they were added. If one throws, the rest do not
        /// run and the exception leaves this method, because nothing here catches it.
        /// </summary>
        protected void raise_OnExpand(object sender, ExpandCollapseArgs e)
        {
            ExpandCollapseHandler handler = onExpandHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// ItemClickHandler is shared by ItemClick, ItemDblClick, PlusMinusClick, MarkClick,
        /// PlusMinusDblClick and MarkDblClick. Each of those events still keeps a separate
        /// invocation list in its own field.
        /// </summary>
        public event ItemClickHandler ItemClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemClickHandler = (ItemClickHandler) Delegate.Combine(itemClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemClickHandler = (ItemClickHandler) Delegate.Remove(itemClickHandler, value); }
        }

        /// <summary>
        /// The sender argument is forwarded exactly as given, not replaced with this, so the code
        /// that raises the event decides which object handlers see as the source.
        /// </summary>
        protected void raise_ItemClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = itemClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Kept in itemDblClickHandler, separate from ItemClick. Removing a handler from one of
        /// these events leaves the other unchanged.
        /// </summary>
        public event ItemClickHandler ItemDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemDblClickHandler = (ItemClickHandler) Delegate.Combine(itemDblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemDblClickHandler = (ItemClickHandler) Delegate.Remove(itemDblClickHandler, value); }
        }

        /// <summary>
        /// Uses the same copy-then-test sequence as raise_ItemClick, but reads itemDblClickHandler.
        /// </summary>
        protected void raise_ItemDblClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = itemDblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// GridCellClickHandler is shared with GridCellDblClick. Both take GridCellClickArgs, and
        /// each keeps its own field.
        /// </summary>
        public event GridCellClickHandler GridCellClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridCellClickHandler = (GridCellClickHandler) Delegate.Combine(gridCellClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridCellClickHandler = (GridCellClickHandler) Delegate.Remove(gridCellClickHandler, value); }
        }

        /// <summary>
        /// With no subscribers the field is null, so the call does nothing and returns.
        /// </summary>
        protected void raise_GridCellClick(object sender, GridCellClickArgs e)
        {
            GridCellClickHandler handler = gridCellClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// This event has its own handler type, GridCornerTitleClickHandler. Its raise method still
        /// takes GridCellClickArgs, the same argument type used for cell clicks.
        /// </summary>
        public event GridCornerTitleClickHandler GridCornerTitleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridCornerTitleClickHandler = (GridCornerTitleClickHandler) Delegate.Combine(gridCornerTitleClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridCornerTitleClickHandler = (GridCornerTitleClickHandler) Delegate.Remove(gridCornerTitleClickHandler, value); }
        }

        /// <summary>
        /// Passes the GridCellClickArgs straight to the corner-title handler without converting
        /// them.
        /// </summary>
        protected void raise_GridCornerTitleClick(object sender, GridCellClickArgs e)
        {
            GridCornerTitleClickHandler handler = gridCornerTitleClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Column-title clicks have their own argument type, GridColTitleClickArgs, unlike the
        /// corner-title event.
        /// </summary>
        public event GridColumnTitleClickHandler GridColumnTitleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridColumnTitleClickHandler = (GridColumnTitleClickHandler) Delegate.Combine(gridColumnTitleClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridColumnTitleClickHandler = (GridColumnTitleClickHandler) Delegate.Remove(gridColumnTitleClickHandler, value); }
        }

        /// <summary>
        /// Reads gridColumnTitleClickHandler once and calls the copy, so a concurrent unsubscribe
        /// cannot null it between the check and the call.
        /// </summary>
        protected void raise_GridColumnTitleClick(object sender, GridColTitleClickArgs e)
        {
            GridColumnTitleClickHandler handler = gridColumnTitleClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Row-title clicks use GridRowTitleClickHandler with GridRowTitleClickArgs, kept apart
        /// from the column-title list.
        /// </summary>
        public event GridRowTitleClickHandler GridRowTitleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridRowTitleClickHandler = (GridRowTitleClickHandler) Delegate.Combine(gridRowTitleClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridRowTitleClickHandler = (GridRowTitleClickHandler) Delegate.Remove(gridRowTitleClickHandler, value); }
        }

        /// <summary>
        /// Works like raise_GridColumnTitleClick, but reads gridRowTitleClickHandler.
        /// </summary>
        protected void raise_GridRowTitleClick(object sender, GridRowTitleClickArgs e)
        {
            GridRowTitleClickHandler handler = gridRowTitleClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Uses the same delegate type as GridCellClick but is stored in gridCellDblClickHandler. A
        /// handler added to GridCellClick is not called for double clicks.
        /// </summary>
        public event GridCellClickHandler GridCellDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridCellDblClickHandler = (GridCellClickHandler) Delegate.Combine(gridCellDblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridCellDblClickHandler = (GridCellClickHandler) Delegate.Remove(gridCellDblClickHandler, value); }
        }

        /// <summary>
        /// Calls only the handlers subscribed to GridCellDblClick.
        /// </summary>
        protected void raise_GridCellDblClick(object sender, GridCellClickArgs e)
        {
            GridCellClickHandler handler = gridCellDblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// PicClick, DblClick and PicDblClick use the standard EventHandler with plain EventArgs,
        /// so they carry no item or cell position.
        /// </summary>
        public event EventHandler PicClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { picClickHandler = (EventHandler) Delegate.Combine(picClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { picClickHandler = (EventHandler) Delegate.Remove(picClickHandler, value); }
        }

        /// <summary>
        /// Handlers receive the EventArgs instance passed in here.
        /// </summary>
        protected void raise_PicClick(object sender, EventArgs e)
        {
            EventHandler handler = picClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in dblClickHandler, a field of its own. This event therefore has its own
        /// subscriber list, separate from the other click events in this class.
        /// </summary>
        public event EventHandler DblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { dblClickHandler = (EventHandler) Delegate.Combine(dblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { dblClickHandler = (EventHandler) Delegate.Remove(dblClickHandler, value); }
        }

        /// <summary>
        /// Reads dblClickHandler once and calls the copy only if it is not null.
        /// </summary>
        protected void raise_DblClick(object sender, EventArgs e)
        {
            EventHandler handler = dblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Uses EventHandler like PicClick, with a separate field for double clicks.
        /// </summary>
        public event EventHandler PicDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { picDblClickHandler = (EventHandler) Delegate.Combine(picDblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { picDblClickHandler = (EventHandler) Delegate.Remove(picDblClickHandler, value); }
        }

        /// <summary>
        /// Calls the PicDblClick subscribers, if any, with the given sender and args.
        /// </summary>
        protected void raise_PicDblClick(object sender, EventArgs e)
        {
            EventHandler handler = picDblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// This event's list is stored in the field named mod, and raise_PlusMinusClick reads that
        /// same field. Renaming or repurposing mod affects both the accessors and the raise method.
        /// </summary>
        public event ItemClickHandler PlusMinusClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mod = (ItemClickHandler) Delegate.Combine(mod, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mod = (ItemClickHandler) Delegate.Remove(mod, value); }
        }

        /// <summary>
        /// Reads mod, the field that the PlusMinusClick accessors update.
        /// </summary>
        protected void raise_PlusMinusClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = mod;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// MarkClick uses ItemClickHandler with ItemClickArgs, like ItemClick, and stores its list
        /// in markClickHandler.
        /// </summary>
        public event ItemClickHandler MarkClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { markClickHandler = (ItemClickHandler) Delegate.Combine(markClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { markClickHandler = (ItemClickHandler) Delegate.Remove(markClickHandler, value); }
        }

        /// <summary>
        /// Calls only the MarkClick subscribers. ItemClick handlers are not involved.
        /// </summary>
        protected void raise_MarkClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = markClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Double-click counterpart of PlusMinusClick, stored in plusMinusDblClickHandler rather
        /// than in mod.
        /// </summary>
        public event ItemClickHandler PlusMinusDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { plusMinusDblClickHandler = (ItemClickHandler) Delegate.Combine(plusMinusDblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { plusMinusDblClickHandler = (ItemClickHandler) Delegate.Remove(plusMinusDblClickHandler, value); }
        }

        /// <summary>
        /// Reads plusMinusDblClickHandler, not mod, so single-click subscribers are not called
        /// here.
        /// </summary>
        protected void raise_PlusMinusDblClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = plusMinusDblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Double-click counterpart of MarkClick, stored in markDblClickHandler.
        /// </summary>
        public event ItemClickHandler MarkDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { markDblClickHandler = (ItemClickHandler) Delegate.Combine(markDblClickHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { markDblClickHandler = (ItemClickHandler) Delegate.Remove(markDblClickHandler, value); }
        }

        /// <summary>
        /// Calls the MarkDblClick subscribers, if any.
        /// </summary>
        protected void raise_MarkDblClick(object sender, ItemClickArgs e)
        {
            ItemClickHandler handler = markDblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// HScroll and VScroll share ScrollHandler and ScrollArgs, so one handler can serve both
        /// directions. Each direction has its own field.
        /// </summary>
        public event ScrollHandler HScroll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { hScrollHandler = (ScrollHandler) Delegate.Combine(hScrollHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { hScrollHandler = (ScrollHandler) Delegate.Remove(hScrollHandler, value); }
        }

        /// <summary>
        /// Calls the horizontal-scroll subscribers with the given ScrollArgs.
        /// </summary>
        protected void raise_HScroll(object sender, ScrollArgs e)
        {
            ScrollHandler handler = hScrollHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Vertical counterpart of HScroll, stored in vScrollHandler.
        /// </summary>
        public event ScrollHandler VScroll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vScrollHandler = (ScrollHandler) Delegate.Combine(vScrollHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vScrollHandler = (ScrollHandler) Delegate.Remove(vScrollHandler, value); }
        }

        /// <summary>
        /// Reads vScrollHandler once, then calls the copy if it is not null.
        /// </summary>
        protected void raise_VScroll(object sender, ScrollArgs e)
        {
            ScrollHandler handler = vScrollHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// First of the item editing events, followed by Complete, KeyDown, KeyUp, KeyPress and
        /// Change. Each has its own argument type, except KeyDown and KeyUp, which share
        /// ItemEditingKeyHandler.
        /// </summary>
        public event ItemEditingRequestHandler ItemEditingRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingRequestHandler = (ItemEditingRequestHandler) Delegate.Combine(itemEditingRequestHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingRequestHandler = (ItemEditingRequestHandler) Delegate.Remove(itemEditingRequestHandler, value); }
        }

        /// <summary>
        /// Every handler in the list receives the same e passed here, in subscription order.
        /// </summary>
        protected void raise_ItemEditingRequest(object sender, ItemEditingRequestArgs e)
        {
            ItemEditingRequestHandler handler = itemEditingRequestHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in itemEditingCompleteHandler, separate from the request event.
        /// </summary>
        public event ItemEditingCompleteHandler ItemEditingComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingCompleteHandler = (ItemEditingCompleteHandler) Delegate.Combine(itemEditingCompleteHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingCompleteHandler = (ItemEditingCompleteHandler) Delegate.Remove(itemEditingCompleteHandler, value); }
        }

        /// <summary>
        /// Calls the ItemEditingComplete subscribers with the given args.
        /// </summary>
        protected void raise_ItemEditingComplete(object sender, ItemEditingCompleteArgs e)
        {
            ItemEditingCompleteHandler handler = itemEditingCompleteHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// KeyDown and KeyUp share ItemEditingKeyHandler and ItemEditingKeyArgs but are stored in
        /// different fields.
        /// </summary>
        public event ItemEditingKeyHandler ItemEditingKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingKeyDownHandler = (ItemEditingKeyHandler) Delegate.Combine(itemEditingKeyDownHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingKeyDownHandler = (ItemEditingKeyHandler) Delegate.Remove(itemEditingKeyDownHandler, value); }
        }

        /// <summary>
        /// Calls only the key-down subscribers.
        /// </summary>
        protected void raise_ItemEditingKeyDown(object sender, ItemEditingKeyArgs e)
        {
            ItemEditingKeyHandler handler = itemEditingKeyDownHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Key-up counterpart, stored in itemEditingKeyUpHandler.
        /// </summary>
        public event ItemEditingKeyHandler ItemEditingKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingKeyUpHandler = (ItemEditingKeyHandler) Delegate.Combine(itemEditingKeyUpHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingKeyUpHandler = (ItemEditingKeyHandler) Delegate.Remove(itemEditingKeyUpHandler, value); }
        }

        /// <summary>
        /// Calls only the key-up subscribers.
        /// </summary>
        protected void raise_ItemEditingKeyUp(object sender, ItemEditingKeyArgs e)
        {
            ItemEditingKeyHandler handler = itemEditingKeyUpHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Key presses use their own handler and argument types, ItemEditingKeyPressHandler and
        /// ItemEditingKeyPressArgs, not the key-down and key-up types.
        /// </summary>
        public event ItemEditingKeyPressHandler ItemEditingKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingKeyPressHandler = (ItemEditingKeyPressHandler) Delegate.Combine(itemEditingKeyPressHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingKeyPressHandler = (ItemEditingKeyPressHandler) Delegate.Remove(itemEditingKeyPressHandler, value); }
        }

        /// <summary>
        /// Calls the key-press subscribers with ItemEditingKeyPressArgs.
        /// </summary>
        protected void raise_ItemEditingKeyPress(object sender, ItemEditingKeyPressArgs e)
        {
            ItemEditingKeyPressHandler handler = itemEditingKeyPressHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in itemEditingChangeHandler and uses ItemEditingChangeArgs.
        /// </summary>
        public event ItemEditingChangeHandler ItemEditingChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemEditingChangeHandler = (ItemEditingChangeHandler) Delegate.Combine(itemEditingChangeHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemEditingChangeHandler = (ItemEditingChangeHandler) Delegate.Remove(itemEditingChangeHandler, value); }
        }

        /// <summary>
        /// Calls the ItemEditingChange subscribers, if any.
        /// </summary>
        protected void raise_ItemEditingChange(object sender, ItemEditingChangeArgs e)
        {
            ItemEditingChangeHandler handler = itemEditingChangeHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// ItemQueryData has its own handler and argument types, ItemQueryDataHandler and
        /// ItemQueryDataArgs.
        /// </summary>
        public event ItemQueryDataHandler ItemQueryData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemQueryDataHandler = (ItemQueryDataHandler) Delegate.Combine(itemQueryDataHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemQueryDataHandler = (ItemQueryDataHandler) Delegate.Remove(itemQueryDataHandler, value); }
        }

        /// <summary>
        /// With no subscribers this returns without calling anything.
        /// </summary>
        protected void raise_ItemQueryData(object sender, ItemQueryDataArgs e)
        {
            ItemQueryDataHandler handler = itemQueryDataHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// AutoDragRequest, AutoDragComplete and AutoDropRequest each have their own handler and
        /// argument types, so each needs its own subscription.
        /// </summary>
        public event AutoDragRequestHandler AutoDragRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { autoDragRequestHandler = (AutoDragRequestHandler) Delegate.Combine(autoDragRequestHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { autoDragRequestHandler = (AutoDragRequestHandler) Delegate.Remove(autoDragRequestHandler, value); }
        }

        /// <summary>
        /// Calls the drag-request subscribers with the given AutoDragRequestArgs.
        /// </summary>
        protected void raise_AutoDragRequest(object sender, AutoDragRequestArgs e)
        {
            AutoDragRequestHandler handler = autoDragRequestHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in autoDragCompleteHandler and uses AutoDragCompleteArgs.
        /// </summary>
        public event AutoDragCompleteHandler AutoDragComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { autoDragCompleteHandler = (AutoDragCompleteHandler) Delegate.Combine(autoDragCompleteHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { autoDragCompleteHandler = (AutoDragCompleteHandler) Delegate.Remove(autoDragCompleteHandler, value); }
        }

        /// <summary>
        /// Calls the AutoDragComplete subscribers, if any.
        /// </summary>
        protected void raise_AutoDragComplete(object sender, AutoDragCompleteArgs e)
        {
            AutoDragCompleteHandler handler = autoDragCompleteHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in autoDropRequestHandler and uses AutoDropRequestArgs.
        /// </summary>
        public event AutoDropRequestHandler AutoDropRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { autoDropRequestHandler = (AutoDropRequestHandler) Delegate.Combine(autoDropRequestHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { autoDropRequestHandler = (AutoDropRequestHandler) Delegate.Remove(autoDropRequestHandler, value); }
        }

        /// <summary>
        /// Calls the drop-request subscribers, if any.
        /// </summary>
        protected void raise_AutoDropRequest(object sender, AutoDropRequestArgs e)
        {
            AutoDropRequestHandler handler = autoDropRequestHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The GC editing events follow the item editing set one for one: Request, Complete,
        /// KeyDown, KeyUp, KeyPress and Change. Only KeyDown and KeyUp share a handler type,
        /// GCEditingKeyHandler.
        /// </summary>
        public event GCEditingRequestHandler GCEditingRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingRequestHandler = (GCEditingRequestHandler) Delegate.Combine(gcEditingRequestHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingRequestHandler = (GCEditingRequestHandler) Delegate.Remove(gcEditingRequestHandler, value); }
        }

        /// <summary>
        /// Calls the GCEditingRequest subscribers with the given args.
        /// </summary>
        protected void raise_GCEditingRequest(object sender, GCEditingRequestArgs e)
        {
            GCEditingRequestHandler handler = gcEditingRequestHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in gcEditingCompleteHandler and uses GCEditingCompleteArgs.
        /// </summary>
        public event GCEditingCompleteHandler GCEditingComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingCompleteHandler = (GCEditingCompleteHandler) Delegate.Combine(gcEditingCompleteHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingCompleteHandler = (GCEditingCompleteHandler) Delegate.Remove(gcEditingCompleteHandler, value); }
        }

        /// <summary>
        /// Calls the GCEditingComplete subscribers, if any.
        /// </summary>
        protected void raise_GCEditingComplete(object sender, GCEditingCompleteArgs e)
        {
            GCEditingCompleteHandler handler = gcEditingCompleteHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// GCEditingKeyDown and GCEditingKeyUp share GCEditingKeyHandler and GCEditingKeyArgs, with
        /// separate fields.
        /// </summary>
        public event GCEditingKeyHandler GCEditingKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingKeyDownHandler = (GCEditingKeyHandler) Delegate.Combine(gcEditingKeyDownHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingKeyDownHandler = (GCEditingKeyHandler) Delegate.Remove(gcEditingKeyDownHandler, value); }
        }

        /// <summary>
        /// Calls only the GC key-down subscribers.
        /// </summary>
        protected void raise_GCEditingKeyDown(object sender, GCEditingKeyArgs e)
        {
            GCEditingKeyHandler handler = gcEditingKeyDownHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Key-up counterpart, stored in gcEditingKeyUpHandler.
        /// </summary>
        public event GCEditingKeyHandler GCEditingKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingKeyUpHandler = (GCEditingKeyHandler) Delegate.Combine(gcEditingKeyUpHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingKeyUpHandler = (GCEditingKeyHandler) Delegate.Remove(gcEditingKeyUpHandler, value); }
        }

        /// <summary>
        /// Calls only the GC key-up subscribers.
        /// </summary>
        protected void raise_GCEditingKeyUp(object sender, GCEditingKeyArgs e)
        {
            GCEditingKeyHandler handler = gcEditingKeyUpHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Uses GCEditingKeyPressHandler and GCEditingKeyPressArgs, not the GC key-down and key-up
        /// types.
        /// </summary>
        public event GCEditingKeyPressHandler GCEditingKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingKeyPressHandler = (GCEditingKeyPressHandler) Delegate.Combine(gcEditingKeyPressHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingKeyPressHandler = (GCEditingKeyPressHandler) Delegate.Remove(gcEditingKeyPressHandler, value); }
        }

        /// <summary>
        /// Calls the GC key-press subscribers, if any.
        /// </summary>
        protected void raise_GCEditingKeyPress(object sender, GCEditingKeyPressArgs e)
        {
            GCEditingKeyPressHandler handler = gcEditingKeyPressHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in gcEditingChangeHandler and uses GCEditingChangeArgs.
        /// </summary>
        public event GCEditingChangeHandler GCEditingChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcEditingChangeHandler = (GCEditingChangeHandler) Delegate.Combine(gcEditingChangeHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcEditingChangeHandler = (GCEditingChangeHandler) Delegate.Remove(gcEditingChangeHandler, value); }
        }

        /// <summary>
        /// Calls the GCEditingChange subscribers, if any.
        /// </summary>
        protected void raise_GCEditingChange(object sender, GCEditingChangeArgs e)
        {
            GCEditingChangeHandler handler = gcEditingChangeHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// TitlesResize uses TitlesResizeHandler with TitlesResizeArgs.
        /// </summary>
        public event TitlesResizeHandler TitlesResize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { titlesResizeHandler = (TitlesResizeHandler) Delegate.Combine(titlesResizeHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { titlesResizeHandler = (TitlesResizeHandler) Delegate.Remove(titlesResizeHandler, value); }
        }

        /// <summary>
        /// Calls the TitlesResize subscribers with the given args.
        /// </summary>
        protected void raise_TitlesResize(object sender, TitlesResizeArgs e)
        {
            TitlesResizeHandler handler = titlesResizeHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// ItemActivate and ItemDeactivate use separate handler and argument types. A method
        /// written for one cannot be subscribed to the other unless the delegate signatures match.
        /// </summary>
        public event ItemActivateHandler ItemActivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemActivateHandler = (ItemActivateHandler) Delegate.Combine(itemActivateHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemActivateHandler = (ItemActivateHandler) Delegate.Remove(itemActivateHandler, value); }
        }

        /// <summary>
        /// Calls the ItemActivate subscribers with ItemActivateArgs.
        /// </summary>
        protected void raise_ItemActivate(object sender, ItemActivateArgs e)
        {
            ItemActivateHandler handler = itemActivateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in itemDeactivateHandler and uses ItemDeactivateArgs.
        /// </summary>
        public event ItemDeactivateHandler ItemDeactivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { itemDeactivateHandler = (ItemDeactivateHandler) Delegate.Combine(itemDeactivateHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { itemDeactivateHandler = (ItemDeactivateHandler) Delegate.Remove(itemDeactivateHandler, value); }
        }

        /// <summary>
        /// Calls the ItemDeactivate subscribers, if any.
        /// </summary>
        protected void raise_ItemDeactivate(object sender, ItemDeactivateArgs e)
        {
            ItemDeactivateHandler handler = itemDeactivateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// GCActivate and GCDeactivate follow the item activation pair, each with its own handler
        /// type, argument type and field.
        /// </summary>
        public event GCActivateHandler GCActivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcActivateHandler = (GCActivateHandler) Delegate.Combine(gcActivateHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcActivateHandler = (GCActivateHandler) Delegate.Remove(gcActivateHandler, value); }
        }

        /// <summary>
        /// Calls the GCActivate subscribers with GCActivateArgs.
        /// </summary>
        protected void raise_GCActivate(object sender, GCActivateArgs e)
        {
            GCActivateHandler handler = gcActivateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Stored in gcDeactivateHandler and uses GCDeactivateArgs.
        /// </summary>
        public event GCDeactivateHandler GCDeactivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gcDeactivateHandler = (GCDeactivateHandler) Delegate.Combine(gcDeactivateHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gcDeactivateHandler = (GCDeactivateHandler) Delegate.Remove(gcDeactivateHandler, value); }
        }

        /// <summary>
        /// Like every raise_ method here, it catches nothing, so an exception from a GCDeactivate
        /// handler reaches the caller.
        /// </summary>
        protected void raise_GCDeactivate(object sender, GCDeactivateArgs e)
        {
            GCDeactivateHandler handler = gcDeactivateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion
    }
}
