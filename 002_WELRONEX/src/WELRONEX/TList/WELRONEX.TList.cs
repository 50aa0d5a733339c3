/*
 * Wraps a native tree-list control, reached through the unmanaged pointer m_pControl, in a Windows
 * Forms Control. Window messages arrive in WndProc and pass through a fixed chain of MsgHandler_
 * methods that forward them to native Module functions. A handler that returns true ends the
 * chain; otherwise the message reaches base.WndProc. Public methods and properties turn item
 * indexes, bookmarks and enum values into Module calls on the control's _m_TTLst or _m_TCtrlSubj
 * members, and pass native result codes to ThrowIfError. Nearly every member first checks for a
 * null control and then does nothing or returns a fixed fallback value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WELRONEX.TList
{
    [DesignerAttribute(typeof(TListWinDesigner))]
    [LicenseProviderAttribute(typeof(TListWinLicenseProvider))]
    public partial class TListWin : Control
    {
        /// <summary>
        /// True from the first button press until a release or message 31 clears it. While it is
        /// true, further presses neither replace m_pMouseBtnArgs nor take capture again.
        /// </summary>
        private bool m_bMouseBtnState;
        /// <summary>
        /// Copy of the arguments of the press that started tracking. It is set together with
        /// m_bMouseBtnState and reset to null whenever that flag is cleared.
        /// </summary>
        private MouseEventArgs m_pMouseBtnArgs;
        /// <summary>
        /// While set, KeyPress is suppressed and the next KeyUp is swallowed. OnKeyUp is where this
        /// code clears it.
        /// </summary>
        private bool m_bKeyDownWasCancelled;
        private ExpandCollapseHandler m_pExpandCollapseHandler1;
        private ExpandCollapseHandler m_pExpandCollapseHandler2;
        private ItemClickHandler m_pItemClickHandler1;
        private ItemClickHandler m_pItemClickHandler2;
        private GridCellClickHandler m_pGridCellClickHandler1;
        private GridCornerTitleClickHandler m_pGridCornerTitleClickHandler;
        private GridColumnTitleClickHandler m_pGridColumnTitleClickHandler;
        private GridRowTitleClickHandler m_pGridRowTitleClickHandler;
        private GridCellClickHandler m_pGridCellClickHandler2;
        private EventHandler m_pEventHandler1;
        private EventHandler m_pEventHandler2;
        private EventHandler m_pEventHandler3;
        private ItemClickHandler m_pItemClickHandler3;
        private ItemClickHandler m_pItemClickHandler4;
        private ItemClickHandler m_pItemClickHandler5;
        private ItemClickHandler m_pItemClickHandler6;
        private ScrollHandler m_pScrollHandler1;
        private ScrollHandler m_pScrollHandler2;
        private ItemEditingRequestHandler m_pItemEditingRequestHandler;
        private ItemEditingCompleteHandler m_pItemEditingCompleteHandler;
        private ItemEditingKeyHandler m_pItemEditingKeyHandler1;
        private ItemEditingKeyHandler m_pItemEditingKeyHandler2;
        private ItemEditingKeyPressHandler m_pItemEditingKeyPressHandler;
        private ItemEditingChangeHandler m_pItemEditingChangeHandler;
        private ItemQueryDataHandler m_pItemQueryDataHandler;
        private AutoDragRequestHandler m_pAutoDragRequestHandler;
        private AutoDragCompleteHandler m_pAutoDragCompleteHandler;
        private AutoDropRequestHandler m_pAutoDropRequestHandler;
        private GCEditingRequestHandler m_pGCEditingRequestHandler;
        private GCEditingCompleteHandler m_pGCEditingCompleteHandler;
        private GCEditingKeyHandler m_pGCEditingKeyHandler1;
        private GCEditingKeyHandler m_pGCEditingKeyHandler2;
        private GCEditingKeyPressHandler m_pGCEditingKeyPressHandler;
        private GCEditingChangeHandler m_pGCEditingChangeHandler;
        private TitlesResizeHandler m_pTitlesResizeHandler;
        private ItemActivateHandler m_pItemActivateHandler;
        private ItemDeactivateHandler m_pItemDeactivateHandler;
        private GCActivateHandler m_pGCActivateHandler;
        private GCDeactivateHandler m_pGCDeactivateHandler;
        private GRActivateHandler m_pGRActivateHandler;
        private GRDeactivateHandler m_pGRDeactivateHandler;
        private XEventSinkMG m_pEventSinkMG;
        private int m_eCurDDropState;
        private Point m_ptDDStart;
        private AutoDragSourceInfo m_pAutoDragSourceInfo;
        internal TListWin_ValuesSinkMG m_TLW_pValuesSinkMG;
        internal TListWin_LevelDefsSinkMG m_TLW_pLevelDefsSinkMG;
        internal TListWin_GridSinkMG m_TLW_pGridSinkMG;
        internal TListWin_ActiveGridSinkMG m_TLW_pActiveGridSinkMG;
        internal TListWin_TListNodeSinkMG m_TLW_pTListNodeSinkMG;
        internal TListWin_DefItemCellDefSinkMG m_TLW_pDefItemCellDefSinkMG;
        internal TListWin_CSinkHolderMG m_TLW_pCSinkHolderMG;
        private XBridgeSinkMG m_pBridgeSinkMG;
        private XRedrawMG m_pRedrawMG;
        /// <summary>
        /// Native control that does the actual work. Members test it for null before dereferencing
        /// it, and pass its embedded objects (_m_TTLst, _m_TCtrlSubj, _m_TView, _m_TCCHcld) by
        /// address to Module functions.
        /// </summary>
        private unsafe CTListCtrl* m_pControl;

        /// <summary>
        /// Scroll and timer messages are handled fully and end processing. NcHitTest and NcPaint
        /// always run and never stop the chain. Measure item, draw item, cancel mode and set cursor
        /// may end it, and Size always runs. Command, edit box colour, erase background and paint
        /// may end it. Finally Notify runs before base.WndProc and NcCalcSize after it. Changing
        /// this order changes which handler sees a message first and whether base.WndProc runs at
        /// all.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            if (!MsgHandler_Scroll(ref msg) && !MsgHandler_Timer(ref msg))
            {
                MsgHandler_NcHitTest(ref msg);
                MsgHandler_NcPaint(ref msg);
                if (!MsgHandler_MeasureItem(ref msg) && !MsgHandler_DrawItem(ref msg) && !MsgHandler_CancelMode(ref msg) && !MsgHandler_SetCursor(ref msg))
                {
                    MsgHandler_Size(ref msg);
                    if (!MsgHandler_Command(ref msg) && !MsgHandler_EditboxColor(ref msg) && !MsgHandler_EraseBkg(ref msg) && !MsgHandler_Paint(ref msg))
                    {
                        MsgHandler_Notify(ref msg);
                        base.WndProc(ref msg);
                        MsgHandler_NcCalcSize(ref msg);
                    }
                }
            }
        }

        /// <summary>
        /// Empty and without a base call, so the Paint event is not raised from here. Painting is
        /// left to the handlers in WndProc.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
        }

        /// <summary>
        /// Each press first goes to its per-button handler, then tracking starts. Example: left is
        /// pressed, then right while left is still down. Both handlers run, but only the left
        /// press's arguments are stored and capture is taken once. A button outside the switch
        /// skips the handlers but still starts tracking.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    OnLButtonDown(e);
                    break;
                case MouseButtons.Right:
                    OnRButtonDown(e);
                    break;
                case MouseButtons.Middle:
                    OnMButtonDown(e);
                    break;
            }
            if (!m_bMouseBtnState)
            {
                m_pMouseBtnArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                m_bMouseBtnState = true;
                Capture = true;
            }
        }

        /// <summary>
        /// Mirrors OnMouseDown. The first release of any button ends tracking and releases capture,
        /// even if another button is still held. A later release finds the flag already false and
        /// changes nothing.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    OnLButtonUp(e);
                    break;
                case MouseButtons.Right:
                    OnRButtonUp(e);
                    break;
                case MouseButtons.Middle:
                    OnMButtonUp(e);
                    break;
            }
            if (m_bMouseBtnState)
            {
                m_pMouseBtnArgs = null;
                m_bMouseBtnState = false;
                Capture = false;
            }
        }

        /// <summary>
        /// Empty override without a base call, so this method does not raise the Click event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        /// <summary>
        /// Swallows exactly one KeyUp after a cancelled key down. Comparing with the local true is
        /// the same as testing the flag directly.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            bool flag = true;
            if (m_bKeyDownWasCancelled == flag)
            {
                m_bKeyDownWasCancelled = false;
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        /// <summary>
        /// KeyPress is passed on only when no key down is marked cancelled. The flag stays set here
        /// and is cleared by the following KeyUp.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!m_bKeyDownWasCancelled)
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// The native control is notified before the base raises LostFocus.
        /// </summary>
        protected override unsafe void OnLostFocus(EventArgs e)
        {
            if (m_pControl != null)
            {
                Module.gur(m_pControl);
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Focus() is called from inside the focus notification. The handle from GetFocus reaches
        /// the native control only when Focus() returned true, but the base GotFocus runs in either
        /// case.
        /// </summary>
        protected override unsafe void OnGotFocus(EventArgs e)
        {
            bool flag = true;
            bool flag2 = base.Focus();
            if (m_pControl != null && flag2 == flag)
            {
                Module.guq(m_pControl, Module.GetFocus());
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// The window handle is given to the native control as a 32-bit integer before the base
        /// raises HandleCreated. Handlers of that event therefore run after the native side has the
        /// handle.
        /// </summary>
        protected override unsafe void OnHandleCreated(EventArgs e)
        {
            IntPtr handle = Handle;
            int value;
            IntPtr intPtr = handle;
            value = intPtr.ToInt32();
            if (m_pControl != null)
            {
                Module.guo(m_pControl, value);
            }
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// The native control is notified before the base HandleDestroyed event runs.
        /// </summary>
        protected override unsafe void OnHandleDestroyed(EventArgs e)
        {
            if (m_pControl != null)
            {
                Module.gup(m_pControl);
            }
            base.OnHandleDestroyed(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs the extra class-style bits 3 and 128 into the base value, so the style bits
                // already set by the base are kept.
                createParams.ClassStyle |= 3 | 128;
                return createParams;
            }
        }

        /// <summary>
        /// Handles messages 276 and 277 only. The low 16 bits of wParam become the request code and
        /// the high 16 bits the position; for example, wParam 0x00050002 gives code 2 and position
        /// 5. Message 277 goes to fuy and 276 to fuv, both on _m_TTLst. Result is set to 0 and
        /// returning true ends WndProc's chain.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_Scroll(ref Message Message)
        {
            int num;
            bool result = false;
            if (m_pControl != null)
            {
                num = Message.Msg;
                if (num >= 276 && num <= 277)
                {
                    IntPtr wParam = Message.WParam;
                    uint num2;
                    IntPtr intPtr = wParam;
                    // The cast through ushort keeps only the low half of wParam and drops the
                    // position held in the high half.
                    num2 = (ushort)intPtr.ToInt32();
                    wParam = Message.WParam;
                    uint pos;
                    IntPtr intPtr2 = wParam;
                    pos = (ushort)(intPtr2.ToInt32() >> 16);
                    if (Message.Msg == 277)
                    {
                        Module.fuy(&(m_pControl->_m_TTLst), num2, pos);
                    }
                    else
                    {
                        Module.fuv(&(m_pControl->_m_TTLst), num2, pos);
                    }
                    wParam = default(IntPtr);
                    IntPtr intPtr3 = (wParam = new IntPtr(0));
                    Message.Result = wParam;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// For message 275, the whole wParam is handed to gut as the timer id. Result 0 and true
        /// stop the chain, so while the control exists base.WndProc never sees these messages.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_Timer(ref Message Message)
        {
            bool result = false;
            if (m_pControl != null && Message.Msg == 275)
            {
                uint nTimerID;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                nTimerID = (uint)intPtr.ToInt32();
                Module.gut(m_pControl, nTimerID);
                wParam = default(IntPtr);
                IntPtr intPtr2 = (wParam = new IntPtr(0));
                Message.Result = wParam;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For message 133, runs fnr on _m_TTCSpSubjDisp and sets Result to 0. It returns nothing,
        /// so the message continues down the chain to base.WndProc.
        /// </summary>
        private unsafe void MsgHandler_NcPaint(ref Message Message)
        {
            if (m_pControl != null && Message.Msg == 133)
            {
                Module.fnr(&(m_pControl->_m_TTCSpSubjDisp));
                IntPtr wParam;
                wParam = default(IntPtr);
                IntPtr intPtr = (wParam = new IntPtr(0));
                Message.Result = wParam;
            }
        }

        /// <summary>
        /// For message 44, wParam is passed as an int and lParam is reinterpreted as a pointer to
        /// the measure structure given to guy. Returning true without touching Result ends the
        /// chain.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_MeasureItem(ref Message Message)
        {
            bool result = false;
            if (m_pControl != null && Message.Msg == 44)
            {
                tagMEASUREITEMSTRUCT* pItemInfo;
                uint nTypeMaskValue;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                nTypeMaskValue = (uint)intPtr.ToInt32();
                IntPtr lParam = Message.LParam;
                IntPtr intPtr2 = lParam;
                // The structure pointer is rebuilt from the 32-bit integer value of lParam.
                pItemInfo = (tagMEASUREITEMSTRUCT*)intPtr2.ToInt32();
                Module.guy(m_pControl, (int)nTypeMaskValue, pItemInfo);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same shape as the measure handler, for message 43, with the draw structure and guz.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_DrawItem(ref Message Message)
        {
            bool result = false;
            if (m_pControl != null && Message.Msg == 43)
            {
                tagDRAWITEMSTRUCT* pItemInfo;
                uint nTypeMaskValue;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                nTypeMaskValue = (uint)intPtr.ToInt32();
                IntPtr lParam = Message.LParam;
                IntPtr intPtr2 = lParam;
                pItemInfo = (tagDRAWITEMSTRUCT*)intPtr2.ToInt32();
                Module.guz(m_pControl, (int)nTypeMaskValue, pItemInfo);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Works even without the native control. Message 31 ends mouse tracking the same way
        /// OnMouseUp does, sets Result to 0 and stops the chain. When no tracking is active it
        /// returns false and the message goes on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool MsgHandler_CancelMode(ref Message Message)
        {
            bool result = false;
            if (Message.Msg == 31 && m_bMouseBtnState)
            {
                m_pMouseBtnArgs = null;
                m_bMouseBtnState = false;
                Capture = false;
                IntPtr wParam;
                wParam = default(IntPtr);
                IntPtr intPtr = (wParam = new IntPtr(0));
                Message.Result = wParam;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Message 32 is answered here whenever the control exists. ehg on _m_TCCHcld is asked only
        /// if huw on the view returned false. If either claims the message, Result becomes 1 and
        /// the chain stops. Otherwise Result is 0 and false lets later handlers and base.WndProc
        /// see it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_SetCursor(ref Message Message)
        {
            bool result = false;
            if (m_pControl != null && Message.Msg == 32)
            {
                if (Module.huw(&m_pControl->_m_TView))
                {
                    result = true;
                }
                else if (Module.ehg(&m_pControl->_m_TCCHcld) != 0)
                {
                    result = true;
                }
                IntPtr wParam;
                wParam = default(IntPtr);
                IntPtr intPtr = (wParam = new IntPtr(result ? 1 : 0));
                Message.Result = wParam;
            }
            return result;
        }

        /// <summary>
        /// For message 273, wParam as the id and lParam as an int go to gva. Its answer alone
        /// decides whether the chain stops, and Result is left untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_Command(ref Message Message)
        {
            bool result = false;
            if (m_pControl != null && Message.Msg == 273)
            {
                int lParam;
                uint id;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                id = (uint)intPtr.ToInt32();
                IntPtr lParam2 = Message.LParam;
                IntPtr intPtr2 = lParam2;
                lParam = intPtr2.ToInt32();
                result = Module.gva(m_pControl, id, lParam);
            }
            return result;
        }

        /// <summary>
        /// For message 307, gum's value decides the outcome. A nonzero value becomes Result and
        /// ends the chain. Zero leaves the message for later handlers and the base.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MsgHandler_EditboxColor(ref Message Message)
        {
            int num;
            bool result = false;
            if (m_pControl != null && Message.Msg == 307)
            {
                int lParam;
                uint hndCtrl;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                hndCtrl = (uint)intPtr.ToInt32();
                wParam = Message.LParam;
                IntPtr intPtr2 = wParam;
                lParam = intPtr2.ToInt32();
                num = Module.gum(m_pControl, hndCtrl, lParam);
                if (num != 0)
                {
                    wParam = default(IntPtr);
                    IntPtr intPtr3 = (wParam = new IntPtr(num));
                    Message.Result = wParam;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Message 78 is passed to gun but never ends the chain, so base.WndProc still processes it
        /// right after.
        /// </summary>
        private unsafe void MsgHandler_Notify(ref Message Message)
        {
            if (m_pControl != null && Message.Msg == 78)
            {
                int pnmhdr;
                uint hndCtrl;
                IntPtr wParam = Message.WParam;
                IntPtr intPtr = wParam;
                hndCtrl = (uint)intPtr.ToInt32();
                wParam = Message.LParam;
                IntPtr intPtr2 = wParam;
                pnmhdr = intPtr2.ToInt32();
                Module.gun(m_pControl, hndCtrl, pnmhdr);
            }
        }

        /// <summary>
        /// For message 20, sets Result to 1 but always returns false. MsgHandler_Paint, Notify and
        /// base.WndProc therefore still run for that message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool MsgHandler_EraseBkg(ref Message Message)
        {
            if (Message.Msg == 20)
            {
                IntPtr wParam;
                wParam = default(IntPtr);
                IntPtr intPtr = (wParam = new IntPtr(1));
                Message.Result = wParam;
            }
            return false;
        }

        /// <summary>
        /// Runs before normal dispatch. Messages 256 and 257 with key codes 37 to 40 are sent
        /// straight to the window with SendMessageW, as are codes 33 and 34 when _m_wKeyboardMode
        /// is 2. Returning true then keeps the base preprocessing from handling those keys as well.
        /// For key code 9, grw may claim the message. Everything else goes to the base.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool PreProcessMessage(ref Message Message)
        {
            if (m_pControl != null)
            {
                uint num = (uint)Message.Msg;
                IntPtr hWnd = Message.HWnd;
                IntPtr intPtr = hWnd;
                HWND__* num2 = (HWND__*)intPtr.ToInt32();
                IntPtr wParam = Message.WParam;
                IntPtr intPtr2 = wParam;
                uint num3;
                int lParam;
                num3 = (uint)intPtr2.ToInt32();
                wParam = Message.LParam;
                IntPtr intPtr3 = wParam;
                lParam = intPtr3.ToInt32();
                // Keyboard mode 2 only widens the forwarded set with 33 and 34. In any other mode
                // only the four codes 37 to 40 are forwarded.
                if ((num == 256 || num == 257) && (num3 == 38 || num3 == 40 || num3 == 37 || num3 == 39 || (m_pControl->_m_wKeyboardMode == 2 && (num3 == 34 || num3 == 33))))
                {
                    Module.SendMessageW(num2, num, num3, lParam);
                    return true;
                }
                // This test is not limited to messages 256 and 257; any message whose wParam is 9
                // reaches grw. grw receives whether the message is 256.
                if (num3 == 9 && Module.grw(&(m_pControl->_m_TTLst), num == 256))
                {
                    return true;
                }
            }
            return base.PreProcessMessage(ref Message);
        }

        /// <summary>
        /// Removal happens only when fue reports 0. In that case fuc runs first, then grz removes
        /// the item and its result goes to ThrowIfError. With no control, or when fue is nonzero,
        /// the call silently does nothing.
        /// </summary>
        [DescriptionAttribute("Removes an item and subordinate items from the TList control at run time")]
        [CategoryAttribute("")]
        public unsafe void RemoveItem(int lIndex)
        {
            if (GetControl() != null && Module.fue(GetControl()) == 0)
            {
                Module.fuc(GetControl());
                ThrowIfError(Module.grz(&(GetControl()->_m_TTLst), lIndex));
            }
        }

        /// <summary>
        /// Looks up the item with ghh, asks gnc for its next sibling and converts that sibling back
        /// to an index with ghf. Returns -4096, not -1, when there is no control or no next
        /// sibling.
        /// </summary>
        [CategoryAttribute("Tree")]
        [DescriptionAttribute("Returns the next sibling of an item")]
        public unsafe int ItemNextSibling(int lIndex)
        {
            CTreeItem* pSibling;
            int result = -4096;
            if (GetControl() != null)
            {
                pSibling = Module.ghh(&(GetControl()->_m_TTLst), lIndex);
                pSibling = Module.gnc(&(GetControl()->_m_TTLst), pSibling);
                if (pSibling != null)
                {
                    result = Module.ghf(&(GetControl()->_m_TTLst), pSibling);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns -1 only when there is no control. Otherwise ecp's value for the item found by
        /// ghg is returned unchanged.
        /// </summary>
        [CategoryAttribute("Tree")]
        [DescriptionAttribute("Returns an index of the parent of an item specified by its index")]
        public unsafe int ItemParent(int lIndex)
        {
            int result;
            if (GetControl() != null)
            {
                // ghg is called here with the address of _m_TTLst cast to int, the same pattern
                // used by the other index lookups in this class.
                int i = (int)(&(GetControl()->_m_TTLst));
                result = Module.ecp(&(GetControl()->_m_TTLst), Module.ghg(i, lIndex));
            }
            else
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// ghk turns the index into the item whose subordinate items gme removes, and gme's result
        /// goes to ThrowIfError. With no control nothing happens.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Removes all subordinate items from an item specified by its index")]
        public unsafe void ClearItem(int lIndex)
        {
            if (GetControl() != null)
            {
                ThrowIfError(Module.gme(&(GetControl()->_m_TTLst), Module.ghk(&(GetControl()->_m_TTLst), lIndex)));
            }
        }

        /// <summary>
        /// Returns false without a control. Otherwise it returns true exactly when gkz reports
        /// nonzero for the bookmark.
        /// </summary>
        [CategoryAttribute("")]
        [return: MarshalAs(UnmanagedType.U1)]
        [DescriptionAttribute("Returns a true/false value indicating whether the specified item bookmark is valid")]
        public unsafe bool IsValidBM(int hTreeBookmark)
        {
            int result;
            if (GetControl() != null)
            {
                int num;
                if (Module.gkz(&(GetControl()->_m_TTLst), hTreeBookmark) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                result = num;
            }
            else
            {
                result = 0;
            }
            return (byte)result != 0;
        }

        /// <summary>
        /// Delegates to gsa on _m_TTLst; with no control nothing happens.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Clears the list of items that holds by List property of TList")]
        public unsafe void Clear()
        {
            if (GetControl() != null)
            {
                Module.gsa(&(GetControl()->_m_TTLst));
            }
        }

        /// <summary>
        /// gkz validates the bookmark before gla converts it, so an invalid bookmark yields -1 and
        /// never reaches gla. -1 also means there is no control.
        /// </summary>
        [CategoryAttribute("Tree")]
        [DescriptionAttribute("Returns the index for an item pointed to by its long integer item bookmark")]
        public unsafe int IndexByBM(int hTreeBookmark)
        {
            int result = -1;
            if (GetControl() != null && Module.gkz(&(GetControl()->_m_TTLst), hTreeBookmark) != 0)
            {
                result = Module.gla(&(GetControl()->_m_TTLst), hTreeBookmark);
            }
            return result;
        }

        /// <summary>
        /// Three outcomes: -1 without a control; -2 when _m_wListMode is 2 and the index is zero or
        /// more; otherwise egi's bookmark for the item's parent. Example: index 5 in list mode 2
        /// gives -2, while index -1 in list mode 2 still goes to egi.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Returns a Bookmark for the parent of an item specified by its index")]
        public unsafe int ItemParentBM(int index)
        {
            int result = -1;
            if (GetControl() != null)
            {
                if (index >= 0 && GetControl()->_m_wListMode == 2)
                {
                    result = -2;
                }
                else
                {
                    int i = (int)(&(GetControl()->_m_TTLst));
                    result = Module.egi(&(GetControl()->_m_TTLst), Module.ghg(i, index));
                }
            }
            return result;
        }

        /// <summary>
        /// Both IndexMethod values are passed to gmd as ints. The result is -1 without a control.
        /// </summary>
        [DescriptionAttribute("Translates an index from one index method to another")]
        [CategoryAttribute("")]
        public unsafe int TranslateIndex(IndexMethod nFromIndexMethod, IndexMethod nToIndexMethod, int nFromIndex)
        {
            int result;
            if (GetControl() != null)
            {
                result = Module.gmd(&(GetControl()->_m_TTLst), (int)nFromIndexMethod, (int)nToIndexMethod, nFromIndex);
            }
            else
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Normally ghg finds the item, hgq's value for it feeds a TListGrid, and ItemIndexToRow
        /// maps the index to a grid row; a missing item raises error 20245. In callback update mode
        /// the grid gets a null pointer instead. FullRowString then builds the delimited text, and
        /// null is returned without a control.
        /// </summary>
        [CategoryAttribute("Tree")]
        [DescriptionAttribute("Return a delimited string containing the data from each column of a row concatenated using the ColDelimiter character to separate column values")]
        public unsafe string FullItemString(int lItemIndex)
        {
            TListGrid pFullGrid;
            int driveBufSize;
            CTreeItem* pTreeItem;
            CTreeItem* value;
            string result = null;
            if (GetControl() != null)
            {
                value = null;
                // The item is looked up only outside callback update mode; in that mode value
                // stays null.
                if (GetControl()->_m_bOnCallbackUpdateMode == 0)
                {
                    pTreeItem = Module.ghg(&(GetControl()->_m_TTLst), lItemIndex);
                    if (pTreeItem != null)
                    {
                        value = Module.hgq(pTreeItem);
                    }
                    else
                    {
                        ThrowError(20245);
                    }
                }
                pFullGrid = new TListGrid(GetGridSinkMG(), (SAFEARRAY*)(void*)value, 0);
                if (pFullGrid != null)
                {
                    if (GetControl()->_m_bOnCallbackUpdateMode != 0)
                    {
                        // In callback update mode, rows are one-based relative to item indexes:
                        // index 3 reads row 4.
                        driveBufSize = lItemIndex + 1;
                    }
                    else
                    {
                        driveBufSize = pFullGrid.ItemIndexToRow(lItemIndex);
                    }
                    result = pFullGrid.FullRowString(driveBufSize);
                }
            }
            return result;
        }

        /// <summary>
        /// gmc returns a native string, which csj turns into a managed one before delete frees it,
        /// so the conversion must come first. A null from gmc, or no control, gives null.
        /// </summary>
        [CategoryAttribute("Tree")]
        [DescriptionAttribute("Returns the fully qualified name of an item")]
        public unsafe string FullPath(int index)
        {
            ushort* cRetValTxt;
            string result = null;
            if (GetControl() != null)
            {
                int i = (int)(&(GetControl()->_m_TTLst));
                cRetValTxt = Module.gmc(&(GetControl()->_m_TTLst), Module.ghg(i, index));
                if (cRetValTxt != null)
                {
                    result = Module.csj(cRetValTxt);
                    Module.delete(cRetValTxt);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when there is no control, unlike get_Selected and IsValidBM, which return
        /// false in that case. Otherwise it is true when gmb reports nonzero.
        /// </summary>
        [CategoryAttribute("Tree")]
        [return: MarshalAs(UnmanagedType.U1)]
        [DescriptionAttribute("Returns whether an item is currently visible")]
        public unsafe bool IsItemVisible(int index)
        {
            int result;
            if (GetControl() != null)
            {
                int i = (int)(&(GetControl()->_m_TTLst));
                int num;
                if (Module.gmb(&(GetControl()->_m_TTLst), Module.ghg(i, index)) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                result = num;
            }
            else
            {
                result = 1;
            }
            return (byte)result != 0;
        }

        /// <summary>
        /// Replaces Control.Refresh without calling the base, so a refresh goes only through gsb on
        /// the native list.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Updates a control at run time")]
        public override unsafe void Refresh()
        {
            if (GetControl() != null)
            {
                Module.gsb(&(GetControl()->_m_TTLst));
            }
        }

        [CategoryAttribute("")]
        [DescriptionAttribute("Updates a background")]
        public void UpdateBackground()
        {
        }

        /// <summary>
        /// The range is passed to gzv unchanged, with no order or bounds check here. With no
        /// control nothing happens.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Generates ItemQueryData event for the specified range of virtual items")]
        public unsafe void RefreshItems(int lFrom, int lTo)
        {
            if (GetControl() != null)
            {
                Module.gzv(&(GetControl()->_m_TTLst), lFrom, lTo);
            }
        }

        /// <summary>
        /// A negative level is reported with error 20245 before gcn is called. Level 0 and above go
        /// straight to gcn.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Expands and collapses all tree branches up to the specified level")]
        public unsafe void ExpandToLevel(int lLevel)
        {
            if (GetControl() != null)
            {
                if (lLevel < 0)
                {
                    ThrowError(20245);
                }
                Module.gcn(&(GetControl()->_m_TTLst), lLevel);
            }
        }

        /// <summary>
        /// An index of -1 means no anchor, and the text is added through AddItem with -1. Otherwise
        /// the anchor's next sibling decides the call. If a sibling exists, InsertItem receives
        /// that sibling's index. If the anchor is the last sibling, AddItem is used with an index
        /// that ghf computes from hgq's value for the anchor.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Inserts a new item immediately after an item specified by its index")]
        public unsafe void AddAfter(string pItemTextMG, int lIndex)
        {
            if (GetControl() != null)
            {
                if (lIndex == -1)
                {
                    AddItem(pItemTextMG, -1);
                }
                else
                {
                    CTreeItem* pSibling;
                    CTreeItem* pTreeItem = Module.ghh(&(GetControl()->_m_TTLst), lIndex);
                    pSibling = Module.gnc(&(GetControl()->_m_TTLst), pTreeItem);
                    int lIndex2;
                    if (pSibling == null)
                    {
                        int i;
                        int subitemCount = Module.hgq(pTreeItem);
                        i = (int)(&(GetControl()->_m_TTLst));
                        AddItem(pItemTextMG, Module.ghf(i, subitemCount));
                    }
                    else
                    {
                        lIndex2 = (int)(&(GetControl()->_m_TTLst));
                        InsertItem(Module.ghf(lIndex2, pSibling), pItemTextMG);
                    }
                }
            }
        }

        /// <summary>
        /// ghh looks up the native item, which is wrapped with the node sink and the constant 5. A
        /// new TListNode is created on every call, and null is returned without a control.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Returns a TListNode object that corresponds to an item specified by its index")]
        public unsafe TListNode Node(int lEnumIndex)
        {
            TListNode result = null;
            if (GetControl() != null)
            {
                CTLTreeItem* pTreeItem = (CTLTreeItem*)Module.ghh(&(GetControl()->_m_TTLst), lEnumIndex);
                result = new TListNode(GetTLNodeSinkMG(), pTreeItem, 5);
            }
            return result;
        }

        [CategoryAttribute("")]
        [DescriptionAttribute("Show About Box of control")]
        public unsafe void ShowAbout()
        {
            if (GetControl() != null)
            {
                Module.fuf(GetControl());
            }
        }

        /// <summary>
        /// The hide-selection flag (as 0 or 1) and _m_pCachedInfo are read before gac runs. Those
        /// earlier values are passed to gab afterwards, so gab sees the state from before the edit
        /// call. gac's result goes through ThrowIfError first; if that throws, gab is skipped.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("Enables, concludes or cancels an in-place editing operation for tree items.")]
        public unsafe void ItemEdit(int index, InPlaceEditState etMode)
        {
            if (GetControl() != null)
            {
                int num;
                CTreeItem* cachedInfo;
                if (GetControl()->_m_bHideSelectionWoFocus == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                int i = num;
                cachedInfo = GetControl()->_m_pCachedInfo;
                int j = (int)(&(GetControl()->_m_TTLst));
                ThrowIfError(Module.gac(&(GetControl()->_m_TTLst), Module.ghg(j, index), (short)(int)etMode));
                Module.gab(&(GetControl()->_m_TTLst), cachedInfo, i, (int)etMode);
            }
        }

        /// <summary>
        /// The getter reads _m_wInvStyle directly and returns 0 without a control. The setter casts
        /// to short and calls edt on _m_TCtrlSubj with 0 as the third argument, sends the result to
        /// ThrowIfError, and is ignored without a control. The style properties below follow this
        /// pattern, each with its own Module setter.
        /// </summary>
        [DescriptionAttribute("Determines how displays selected items")]
        [CategoryAttribute("View/Selection")]
        [GCSerializationEnabled]
        [DefaultValueAttribute(typeof(InvStyle), "TextPic")]
        public unsafe InvStyle InvStyle
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wInvStyle;
                }
                else
                {
                    result = 0;
                }
                return (InvStyle)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.edt(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }

        /// <summary>
        /// Unlike the other style getters, this one falls back to 1 rather than 0 when there is no
        /// control.
        /// </summary>
        [DefaultValueAttribute(typeof(InvBorderStyle), "Change")]
        [CategoryAttribute("View/Selection")]
        [GCSerializationEnabled]
        [DescriptionAttribute("Specifies whether a cell border must be changed when the cell is selected")]
        public unsafe InvBorderStyle InvBorderStyle
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wInvBorderStyle;
                }
                else
                {
                    result = 1;
                }
                return (InvBorderStyle)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.edu(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }

        [DefaultValueAttribute(typeof(ViewStyle), "PicTextLines")]
        [GCSerializationEnabled]
        [CategoryAttribute("View/Selection")]
        [DescriptionAttribute("Determines which visual elements to include in the display")]
        public unsafe ViewStyle ViewStyle
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wViewStyle;
                }
                else
                {
                    result = 0;
                }
                return (ViewStyle)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.eeb(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }

        /// <summary>
        /// Without a control the getter returns -1, not the declared default of 300. The setter
        /// passes the value to eeh unchanged, with no range check here.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "300")]
        [GCSerializationEnabled]
        [DescriptionAttribute("Determines the horizontal indentation between items one indentation level apart. Measured in pixels")]
        [CategoryAttribute("View/Selection")]
        public unsafe int ShiftStep
        {
            get
            {
                int result = -1;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_ShiftStep;
                }
                return result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.eeh(&(GetControl()->_m_TCtrlSubj), value, 0));
                }
            }
        }

        /// <summary>
        /// The enum value is cast to short before edv receives it. The getter falls back to 0
        /// without a control.
        /// </summary>
        [CategoryAttribute("View/Selection")]
        [DefaultValueAttribute(typeof(MultiSelect), "None")]
        [DescriptionAttribute("Determines whether a user can make multiple selections in a list box and how the multiple selections can be made")]
        [GCSerializationEnabled]
        public unsafe MultiSelect MultiSelect
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wMultiSelect;
                }
                else
                {
                    result = 0;
                }
                return (MultiSelect)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.edv(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }

        /// <summary>
        /// Named and marked as a getter for a per-index Selected value. ghg finds the item and fhi
        /// tests it; the result is false without a control.
        /// </summary>
        [SpecialNameAttribute]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get_Selected(int index)
        {
            int result;
            if (GetControl() != null)
            {
                int i = (int)(&(GetControl()->_m_TTLst));
                int num;
                if (!Module.fhi(&(GetControl()->_m_TTLst), Module.ghg(i, index)))
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                result = num;
            }
            else
            {
                result = 0;
            }
            return (byte)result != 0;
        }

        /// <summary>
        /// Finds the item with ghh, unlike the getter's ghg, and passes the flag to fhk as 1 or 0.
        /// The result goes to ThrowIfError, and nothing happens without a control.
        /// </summary>
        [SpecialNameAttribute]
        public unsafe void set_Selected(int index, [MarshalAs(UnmanagedType.U1)] bool bSelected)
        {
            if (GetControl() != null)
            {
                ThrowIfError(Module.fhk(&(GetControl()->_m_TTLst), Module.ghh(&(GetControl()->_m_TTLst), index), bSelected ? 1 : 0));
            }
        }

        /// <summary>
        /// The getter reads _m_wViewStyleEx with a fallback of 0. The setter goes through eec on
        /// _m_TCtrlSubj.
        /// </summary>
        [GCSerializationEnabled]
        [CategoryAttribute("View/Selection")]
        [DescriptionAttribute("Providing control over display of Plus/Minus pictures and Mark Pictures")]
        [DefaultValueAttribute(typeof(ViewStyleEx), "PlusMinus")]
        public unsafe ViewStyleEx ViewStyleEx
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wViewStyleEx;
                }
                else
                {
                    result = 0;
                }
                return (ViewStyleEx)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.eec(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }

        /// <summary>
        /// The getter reads _m_wTreeLinesStyle with a fallback of 0. The setter goes through fww on
        /// _m_TCtrlSubj, and its result reaches ThrowIfError.
        /// </summary>
        [GCSerializationEnabled]
        [DescriptionAttribute("Determines how tree lines are drawn")]
        [DefaultValueAttribute(typeof(TreeLinesStyle), "Solid")]
        [CategoryAttribute("View/Selection")]
        public unsafe TreeLinesStyle TreeLinesStyle
        {
            get
            {
                int result;
                if (GetControl() != null)
                {
                    result = GetControl()->_m_wTreeLinesStyle;
                }
                else
                {
                    result = 0;
                }
                return (TreeLinesStyle)result;
            }
            set
            {
                if (GetControl() != null)
                {
                    ThrowIfError(Module.fww(&(GetControl()->_m_TCtrlSubj), (short)(int)value, 0));
                }
            }
        }
    }
}
