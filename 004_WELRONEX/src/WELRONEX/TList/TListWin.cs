/*
 * Wraps an unmanaged control object, held in m_pControl, in a Windows Forms control whose items
 * are addressed by index and by bookmark. WndProc runs the window's messages through a fixed chain
 * of handlers that forward them to Module1 routines; a handler either consumes the message and
 * ends the chain, or lets it continue toward base.WndProc. Mouse down and up share one
 * pressed-button state that WM_CANCELMODE can also reset. PreProcessMessage and the key handlers
 * share m_bKeyDownWasCancelled to swallow key messages after a cancelled key-down. Each public
 * method and property checks for a null control pointer first, doing nothing or returning a fixed
 * fallback value when there is none.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[LicenseProvider(typeof(TListWinLicenseProvider))]
	[Designer(typeof(TListWinDesigner))]
	public partial class TListWin : System.Windows.Forms.Control
	{
		/// <summary>
		/// True while a mouse press is being tracked. The first OnMouseDown sets it, and OnMouseUp
		/// or WM_CANCELMODE clears it, so a second button pressed in the meantime does not replace
		/// the stored arguments.
		/// </summary>
		private bool m_bMouseBtnState;
		/// <summary>
		/// Copy of the arguments of the press that started tracking; it is null whenever
		/// m_bMouseBtnState is false.
		/// </summary>
		private System.Windows.Forms.MouseEventArgs m_pMouseBtnArgs;
		/// <summary>
		/// While true, OnKeyPress skips base handling, OnKeyUp clears the flag instead of calling
		/// base, and PreProcessMessage swallows one Enter or Escape character message and clears
		/// it.
		/// </summary>
		private bool m_bKeyDownWasCancelled;
		private ExpandCollapseHandler m_expandCollapseHandler1;
		private ExpandCollapseHandler m_expandCollapseHandler2;
		private ItemClickHandler m_itemClickHandler1;
		private ItemClickHandler m_itemClickHandler2;
		private GridCellClickHandler m_gridCellClickHandler1;
		private GridCornerTitleClickHandler m_gridCornerTitleClickHandler;
		private GridColumnTitleClickHandler m_gridColumnTitleClickHandler;
		private GridRowTitleClickHandler m_gridRowTitleClickHandler;
		private GridCellClickHandler m_gridCellClickHandler2;
		private System.EventHandler m_eventHandler1;
		private System.EventHandler m_eventHandler2;
		private System.EventHandler m_eventHandler3;
		private ItemClickHandler m_itemClickHandler3;
		private ItemClickHandler m_itemClickHandler4;
		private ItemClickHandler m_itemClickHandler5;
		private ItemClickHandler m_itemClickHandler6;
		private ScrollHandler m_scrollHandler1;
		private ScrollHandler m_scrollHandler2;
		private ItemEditingRequestHandler m_itemEditingRequestHandler;
		private ItemEditingCompleteHandler m_itemEditingCompleteHandler;
		private ItemEditingKeyHandler m_itemEditingKeyHandler1;
		private ItemEditingKeyHandler m_itemEditingKeyHandler2;
		private ItemEditingKeyPressHandler m_itemEditingKeyPressHandler;
		private ItemEditingChangeHandler m_itemEditingChangeHandler;
		private ItemQueryDataHandler m_itemQueryDataHandler;
		private AutoDragRequestHandler m_autoDragRequestHandler;
		private AutoDragCompleteHandler m_autoDragCompleteHandler;
		private AutoDropRequestHandler m_autoDropRequestHandler;
		private GCEditingRequestHandler m_gcEditingRequestHandler;
		private GCEditingCompleteHandler m_gcEditingCompleteHandler;
		private GCEditingKeyHandler m_gcEditingKeyHandler1;
		private GCEditingKeyHandler m_gcEditingKeyHandler2;
		private GCEditingKeyPressHandler m_gcEditingKeyPressHandler;
		private GCEditingChangeHandler m_gcEditingChangeHandler;
		private TitlesResizeHandler m_titlesResizeHandler;
		private ItemActivateHandler m_itemActivateHandler;
		private ItemDeactivateHandler m_itemDeactivateHandler;
		private GCActivateHandler m_gcActivateHandler;
		private GCDeactivateHandler m_gcDeactivateHandler;
		private GRActivateHandler m_grActivateHandler;
		private GRDeactivateHandler m_grDeactivateHandler;
		private ShowTooltipHandler m_showTooltipHandler;
		private BeforeItemDeactivateHandler m_beforeItemDeactivateHandler;
		private BeforeGCDeactivateHandler m_beforeGCDeactivateHandler;
		private BeforeGRDeactivateHandler m_beforeGRDeactivateHandler;
		private TListWin.XEventSinkMG m_pEventSinkMG;
		private int m_eCurDDropState;
		private System.Drawing.Point m_ptDDStart;
		private AutoDragSourceInfo m_pAutoDragSourceInfo;
		internal TListWin_ValuesSinkMG m_TLW_pValuesSinkMG;
		internal TListWin_LevelDefsSinkMG m_TLW_pLevelDefsSinkMG;
		internal TListWin_GridSinkMG m_TLW_pGridSinkMG;
		internal TListWin_ActiveGridSinkMG m_TLW_pActiveGridSinkMG;
		internal TListWin_TListNodeSinkMG m_TLW_pTListNodeSinkMG;
		internal TListWin_DefItemCellDefSinkMG m_TLW_pDefItemCellDefSinkMG;
		internal TListWin_CSinkHolderMG m_TLW_pCSinkHolderMG;
		private TListWin.XBridgeSinkMG m_pBridgeSinkMG;
		private TListWin.XRedrawMG m_pRedrawMG;
		/// <summary>
		/// Pointer to the unmanaged control object; null means there is none, and every handler in
		/// this class that dereferences it checks for null first.
		/// </summary>
		private unsafe CTListCtrl* m_pControl;

		#region Protected methods
		
		/// <summary>
		/// Order matters here. A handler that returns true has consumed the message and ends the
		/// chain. NcHitTest, NcPaint, Size and Notify are called without checking any result, so
		/// they never end it; WM_NOTIFY, for example, still reaches base.WndProc after kkt has seen
		/// it.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message msg)
		{
			if (MsgHandler_Scroll(ref msg))
				return;
			if (MsgHandler_Timer(ref msg))
				return;
			MsgHandler_NcHitTest(ref msg);			
			MsgHandler_NcPaint(ref msg);
			if (MsgHandler_MeasureItem(ref msg))
				return;
			if (MsgHandler_DrawItem(ref msg))
				return;
			if (MsgHandler_CancelMode(ref msg))
				return;
			if (MsgHandler_SetCursor(ref msg))
				return;
			MsgHandler_Size(ref msg);
			if (MsgHandler_Command(ref msg))
				return;
			if (MsgHandler_EditboxColor(ref msg))
				return;
			if (MsgHandler_EraseBkg(ref msg))
				return;
			if (MsgHandler_Paint(ref msg))
				return;
			MsgHandler_Notify(ref msg);
			if (MsgHandler_EdCombo(ref msg))
				return;
			// Reached only when no consuming handler returned true; MsgHandler_NcCalcSize then
			// runs after base has already processed the message.
			base.WndProc(ref msg);
			MsgHandler_NcCalcSize(ref msg);
		}		
		
		protected override void OnSystemColorsChanged(System.EventArgs e) 
		{
			base.OnSystemColorsChanged(e);
		}

		/// <summary>
		/// Dispatches to the per-button handler before the tracking state is updated, so
		/// OnLButtonDown and the others still see m_bMouseBtnState as it was before this press.
		/// Buttons not listed in the switch skip dispatch but can still start tracking.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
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

			// Only the first press is recorded. Capture is taken only for the left button, so
			// mouse messages keep arriving while the left button is held outside the window.
			if (!m_bMouseBtnState)
			{
				m_pMouseBtnArgs = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
				m_bMouseBtnState = true;
				if (e.Button == MouseButtons.Left)
					Capture = true;
			}
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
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
			// Any button release ends tracking, whichever button started it; capture is released
			// only when the released button is the left one.
			if (m_bMouseBtnState)
			{
				m_pMouseBtnArgs = null;
				m_bMouseBtnState = false;
				if (e.Button == MouseButtons.Left)
					Capture = false;
			}
		}	

		/// <summary>
		/// The body is empty and base.OnClick is not called, so the Click event is not raised from
		/// here.
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
		}		

		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// OnKeyUp always resets the notification flag if its value is true
			// and does not call the default control's routine.

			if (m_bKeyDownWasCancelled)
				m_bKeyDownWasCancelled = false;
			else
				base.OnKeyUp(e); 
		}
		
		/// <summary>
		/// Unlike OnKeyUp, this leaves the flag set, so the key-up that follows still finds it true
		/// and clears it.
		/// </summary>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{			
			if (!m_bKeyDownWasCancelled)
				base.OnKeyPress(e); 
		}		

		/// <summary>
		/// kky is told about the focus loss before base.OnLostFocus raises the LostFocus event.
		/// </summary>
		protected unsafe override void OnLostFocus(System.EventArgs e) 
		{
			CTListCtrl* pCtrl = m_pControl;
			if (pCtrl != null)
				WELRONEX.TList.Module1.kky(pCtrl);
			
			base.OnLostFocus(e);
		}

		/// <summary>
		/// kkx receives the window that Module1.GetFocus reports, but only when Focus() returned
		/// true and the unmanaged object exists; base.OnGotFocus runs in every case.
		/// </summary>
		protected unsafe override void OnGotFocus(System.EventArgs e) 
		{
			bool bFocusSet = Focus();

			if (m_pControl != null && bFocusSet)
			{
				WELRONEX.TList.Module1.kkx(m_pControl, WELRONEX.TList.Module1.GetFocus());
			}

			base.OnGotFocus(e);
		}

		/// <summary>
		/// Reading Handle here yields the window just created, and kku receives it as a 32-bit
		/// integer before base raises HandleCreated.
		/// </summary>
		protected unsafe override void OnHandleCreated(System.EventArgs e)
		{

			System.IntPtr hWnd;
			hWnd = this.Handle;
			if (m_pControl != null)
				WELRONEX.TList.Module1.kku(m_pControl, hWnd.ToInt32());
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// kkv runs while the handle still exists, before base.OnHandleDestroyed raises
		/// HandleDestroyed.
		/// </summary>
		protected unsafe override void  OnHandleDestroyed(System.EventArgs e)
		{
			CTListCtrl* pCtrl = m_pControl;
			if (pCtrl != null)
				WELRONEX.TList.Module1.kkv(pCtrl);
			
			base.OnHandleDestroyed (e);
		}

		/// <summary>
		/// ORs the bits of 131 into whatever class style base supplies. CreateParams is read when a
		/// window handle is created, so the change affects only windows created after that point.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get 
			{
				CreateParams pcp = base.CreateParams;
				pcp.ClassStyle |= 131;
				return pcp;
			}
		}
		#endregion
		
		#region Messages Handlers methods
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_Scroll(ref Message Message)
		{
			bool bResult = false;
			if (m_pControl != null && (Message.Msg == 276 || Message.Msg == 277))
			{
				System.UInt32 hiw;
				System.UInt32 low;
				
				// WParam is split into its low and high 16-bit words. For example, WParam
				// 0x00050002 gives low 2 and hiw 5. Both words go to knh for vertical scrolling or
				// to kne for horizontal scrolling, along with the address of the table field.
				low = (ushort)(Message.WParam.ToInt32()) ;
				hiw = (ushort)(Message.WParam.ToInt32() >> 16);
				if (Message.Msg == 277)  // WM_VSCROLL
				{
					Module1.knh((TTList*)&m_pControl->table, low, hiw);
				}
				else                    // WM_HSCROLL
				{
					Module1.kne((TTList*)&m_pControl->table, low, hiw);
				}

				// Result is set to 0 and the message is consumed, so base.WndProc never sees these
				// scroll messages while the unmanaged object exists; without the object they fall
				// through.
				Message.Result = new System.IntPtr(0);
				bResult = true;
			}
			return bResult;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_Timer(ref System.Windows.Forms.Message Message)
		{
			bool bResult = false;
			// For message 275, WParam is passed to kla as an unsigned id, Result is set to 0, and
			// the message is consumed.
			if (m_pControl != null && Message.Msg ==275)
			{
				System.IntPtr id;
				id = Message.WParam;
				Module1.kla(m_pControl, (uint)id.ToInt32());
				Message.Result = new System.IntPtr(0);
				bResult = true;
			}
			return bResult;
		}
				
		unsafe private void MsgHandler_NcPaint(ref System.Windows.Forms.Message Message)
		{
			// jci paints through the captionView field, but the chain is not stopped, so
			// base.WndProc still receives WM_NCPAINT afterwards.
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_NCPAINT)
			{
				Module1.jci(&m_pControl->captionView);
				Message.Result = new System.IntPtr(0);
			}           
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_MeasureItem(ref Message Message)
		{
			bool bResult = false;
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_MEASUREITEM)
			{
				System.Int32 ctlId;
				WELRONEX.TList.tagMEASUREITEMSTRUCT* pMeasItemStruct;
				ctlId = Message.WParam.ToInt32();
				// LParam is reinterpreted as a pointer to the measure structure. klf's return
				// value alone decides whether the message is consumed; Result is left unchanged
				// either way.
				pMeasItemStruct = (WELRONEX.TList.tagMEASUREITEMSTRUCT*)Message.LParam.ToInt32();
				bResult = Module1.klf(m_pControl, ctlId, pMeasItemStruct);
			}
			return bResult;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_DrawItem(ref Message Message)
		{
			bool bResult = false;
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_DRAWITEM)
			{
				System.Int32 ctlId;
				WELRONEX.TList.tagDRAWITEMSTRUCT* pDrawItemStruct;
				ctlId = Message.WParam.ToInt32();
				// Same pattern as MsgHandler_MeasureItem: LParam becomes a draw structure pointer,
				// and klg's return value decides whether the message is consumed.
				pDrawItemStruct = (WELRONEX.TList.tagDRAWITEMSTRUCT*)Message.LParam.ToInt32();
				bResult = Module1.klg(m_pControl, ctlId, pDrawItemStruct);
			}
			return bResult;
		}				

		[return: MarshalAs(UnmanagedType.U1)]
		private bool MsgHandler_CancelMode(ref Message Message)
		{
			bool bResult = false;
			// The message is consumed only while a press is being tracked; otherwise WM_CANCELMODE
			// continues to base. Unlike OnMouseUp, this releases capture whichever button started
			// tracking.
			if (Message.Msg == 31 && m_bMouseBtnState)  // WM_CANCELMODE
			{
				// reset continued pressing
				m_pMouseBtnArgs = null;
				m_bMouseBtnState = false;
				Capture = false;            
				Message.Result = new System.IntPtr(0);
				bResult = true;
			}
			return bResult;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_SetCursor(ref Message Message)
		{
			bool bResult = false;
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_SETCURSOR)
			{
				
				// hef is consulted only when lyu returns false. Result is 1 if either reports
				// success; if both fail, Result is 0, false is returned, and the message continues
				// to base.WndProc.
				if (Module1.lyu(&m_pControl->captionView.view))
				{
					bResult = true;
				}
				else if (Module1.hef(&m_pControl->mouseCursors) != 0)
				{
					bResult = true;
				}
				Message.Result = new System.IntPtr(bResult ? 1 : 0);
			}
			return bResult;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_Command(ref Message Message)
		{
			bool bResult = false;
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_COMMAND)
			{
				System.UInt32 hiw;
				System.Int32 low;
				// The whole WParam and LParam are passed to klh, not split into words, and klh's
				// return value decides whether the message is consumed.
				hiw = (uint)Message.WParam.ToInt32();
				low = (int)Message.LParam.ToInt32();                

				bResult = Module1.klh(m_pControl, hiw, low);
			}
			return bResult;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_EditboxColor(ref Message Message)
		{
			int lResult;
			bool bResult = false;

			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_CTLCOLOREDIT)
			{
				System.UInt32 hDC;
				System.Int32 hWnd;
				hDC = (uint)Message.WParam.ToInt32();
				hWnd = Message.LParam.ToInt32();
				// A nonzero return from kks becomes Result and consumes the message. Zero leaves
				// Result untouched and lets the message continue down the chain.
				lResult = Module1.kks(m_pControl, hDC, hWnd);
				if (lResult != 0)
				{
					Message.Result = new System.IntPtr(lResult);
					bResult = true;
				}
			}
			return bResult;
		}

		unsafe private void MsgHandler_Notify(ref Message Message)
		{
			if (m_pControl != null && Message.Msg == WELRONEX.TList.Const.WM_NOTIFY)
			{
				System.UInt32 idCode;
				int lParam;
				idCode = (uint)Message.WParam.ToInt32();
				lParam = Message.LParam.ToInt32();
				// kkt is only notified; the message is never consumed here.
				Module1.kkt(m_pControl, idCode, lParam);            
			}
		}		
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_EraseBkg(ref System.Windows.Forms.Message Message)
		{
			// For message 20, Result is set to 1, but false is returned for every message, so the
			// chain continues to the Paint handler and beyond.
			if (Message.Msg == 20)	// WM_ERASEBKGND
			{
				Message.Result = new System.IntPtr(1);
			}
			return false;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe private bool MsgHandler_EdCombo(ref System.Windows.Forms.Message Message)
		{
			bool bResult = false;
			// The message id is obtained from fws() at run time rather than taken from a constant.
			// This check runs even when there is no unmanaged object.
			if (Message.Msg == WELRONEX.TList.Module1.fws())
			{
				HWND__* hWnd = (HWND__*)Message.WParam.ToInt32();
				// WParam is treated as a window handle and destroyed only when IsWindow confirms
				// it exists; otherwise the message is not consumed.
				if (Module1.IsWindow(hWnd) != 0)
				{
					Module1.DestroyWindow(hWnd);
					bResult = true;
				}
			}
			return bResult;
		}
		#endregion
		
		/// <summary>
		/// Called before a message is dispatched; returning true marks it handled so it is not
		/// dispatched further. Without an unmanaged object, everything goes straight to base.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool PreProcessMessage(ref System.Windows.Forms.Message Message)
		{
			if (m_pControl != null)
			{
				uint msg = (uint)Message.Msg;
				uint key = (uint)Message.WParam.ToInt32();
				uint lprm = (uint)Message.LParam.ToInt32();
				HWND__* wnd = (HWND__*)Message.HWnd.ToPointer();

				// After a cancelled key-down, the next Enter or Escape character message is
				// swallowed and the flag cleared. Other characters fall through with the flag
				// still set.
				if (msg == 258 || msg == 262) // WM_CHAR or WM_SYSCHAR
				{
					if (key == WELRONEX.TList.Const.VK_RETURN || key ==  WELRONEX.TList.Const.VK_ESCAPE) // Enter or Escape key
					{
						if (m_bKeyDownWasCancelled)
						{
							// Key was canceled
							m_bKeyDownWasCancelled = false;
							return true;
						}
					}
				}

				if (msg == WELRONEX.TList.Const.WM_KEYDOWN || msg == WELRONEX.TList.Const.WM_KEYUP)
				{
					// Arrow keys never reach base.PreProcessMessage. On key-down, ProcessCmdKey
					// first gets the matching Keys value. If nothing claims it, the message,
					// whether key-down or key-up, is sent straight to its window with SendMessageW
					// and reported as handled.
					if (key == WELRONEX.TList.Const.VK_UP || key == WELRONEX.TList.Const.VK_DOWN ||
						key == WELRONEX.TList.Const.VK_LEFT || key == WELRONEX.TList.Const.VK_RIGHT)
					{
						if (msg == WELRONEX.TList.Const.WM_KEYDOWN)
						{
							System.Windows.Forms.Keys fKey = System.Windows.Forms.Keys.None;
							switch (key)
							{
								case WELRONEX.TList.Const.VK_UP:
									fKey = System.Windows.Forms.Keys.Up;
									break;
								case WELRONEX.TList.Const.VK_DOWN:
									fKey = System.Windows.Forms.Keys.Down;
									break;
								case WELRONEX.TList.Const.VK_LEFT:
									fKey = System.Windows.Forms.Keys.Left;
									break;
								case WELRONEX.TList.Const.VK_RIGHT:
									fKey = System.Windows.Forms.Keys.Right;
									break;
							}
							if (base.ProcessCmdKey(ref Message, fKey))
								return true;
						}							

						Module1.SendMessageW(wnd, msg, key, (int)lprm);
						return true;
					}                
					else if (m_pControl->options.m_eSelection == WELRONEX.TList.CConsts.vivMultiple) // multiselect
					{
						if (key == WELRONEX.TList.Const.VK_PRIOR || key == WELRONEX.TList.Const.VK_NEXT)
						{
							if (msg == WELRONEX.TList.Const.WM_KEYDOWN)
							{
								System.Windows.Forms.Keys fKey = System.Windows.Forms.Keys.None;

								if (key == WELRONEX.TList.Const.VK_PRIOR)
									fKey = System.Windows.Forms.Keys.Prior;
								else fKey = System.Windows.Forms.Keys.Next;


								if (base.ProcessCmdKey(ref Message, fKey))
									return true;
							}
							
							Module1.SendMessageW(wnd, msg, key, (int)lprm);
							return true;
						}
					}
				}

				// control passes Tab and Shift-TAB registered keys processing
				if (key == WELRONEX.TList.Const.VK_TAB)
				{
					// All four conditions must hold before the key-down is forwarded: the search
					// window flag is set, hif accepts the target window, and that window differs
					// from the one hid returns.
					if (m_pControl->m_bSearchWindowActive && 
						Module1.hif((TTList*)&m_pControl->table, wnd) && 
						Module1.hid((TTList*)&m_pControl->table) != wnd &&
						msg == WELRONEX.TList.Const.WM_KEYDOWN)
					{
						Module1.SendMessageW(wnd, msg, key, (int)lprm);
						return true;
					}

					// Only bit 0 of m_bTab2Next is tested. On key-down, command keys get first
					// chance and then ker is called with true; any other message reaching here
					// calls ker with false. If ker returns false, base.PreProcessMessage handles
					// the Tab.
					if ((m_pControl->options.m_bTab2Next & 1) > 0)
					{
						if (msg == WELRONEX.TList.Const.WM_KEYDOWN)
						{
							if (base.ProcessCmdKey(ref Message, System.Windows.Forms.Keys.Tab))
								return true;

							if (Module1.ker(&m_pControl->table, true))
								return true;
						}
						else
						{
							if (Module1.ker(&m_pControl->table, false))
								return true;
						}
					}
				}
			}

			// Reached for every case not handled above, and always when the unmanaged object is
			// null.
			return base.PreProcessMessage(ref Message);
		}
    [Category(""), Description("Removes an item and subordinate items from the TList control at run time")]
    public unsafe void RemoveItem(System.Int32 lIndex)
    {
      // Acts only when kjj returns 0; otherwise the call does nothing. kjh runs first, then kgr
      // removes the item from the TTList found 40 bytes past GetControl(), and ThrowIfError turns
      // its status into an exception.
      if (GetControl() != null && WELRONEX.TList.Module1.kjj(GetControl()) == 0)
      {
        WELRONEX.TList.Module1.kjh(GetControl());
        ThrowIfError(WELRONEX.TList.Module1.kgr((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lIndex));
      }
    }

    [Category("Tree"), Description("Returns the next sibling of an item")]
    public unsafe System.Int32 ItemNextSibling(System.Int32 lIndex)
    {
      WELRONEX.TList.CTreeItem* pItem;
      // Returned unchanged when there is no control or when jxp yields null.
      System.Int32 lResult = -4096;
      if (GetControl() != null)
      {
        // jrb maps the index to an item, jxp maps that item to another item, and jqz maps the
        // result back to an index.
        pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jrb((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lIndex);
        pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jxp((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        if (pItem != (WELRONEX.TList.CTreeItem*)null)
        {
          lResult = WELRONEX.TList.Module1.jqz((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        }
      }
      return lResult;
    }

    [Description("Returns an index of the parent of an item specified by its index"), Category("Tree")]
    public unsafe System.Int32 ItemParent(System.Int32 lIndex)
    {
      System.Int32 lResult;
      if (GetControl() != null)
      {
        // This lookup uses jra rather than jrb, and hje's result is returned directly; without a
        // control the result is -1.
        WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lIndex);
        lResult = WELRONEX.TList.Module1.hje((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
      }
      else
        lResult = -1;
      return lResult;
    }

    [Category(""), Description("Removes all subordinate items from an item specified by its index")]
    public unsafe void ClearItem(System.Int32 lIndex)
    {
      if (GetControl() != null)
      {
        // jre finds the item, and jwp's status goes through ThrowIfError.
        WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jre((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lIndex);
        ThrowIfError(WELRONEX.TList.Module1.jwp((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem));
      }
    }

    [Category(""), Description("Returns a true/false value indicating whether the specified item bookmark is valid")]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe System.Boolean IsValidBM(System.Int32 hTreeBookmark)
    {
      System.Boolean bResult;
      if (GetControl() != null)
      {
        // Any nonzero value from jvk counts as valid; without a control the result is false.
        System.Int32 lValid = WELRONEX.TList.Module1.jvk((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), hTreeBookmark);
        bResult = lValid != 0;
      }
      else
        bResult = false;
      return bResult;
    }

    [Description("Clears the list of items that holds by List property of TList"), Category("")]
    public unsafe void Clear()
    {
      if (GetControl() != null)
      {
        // kgs runs with no status check, so a failure here raises nothing.
        WELRONEX.TList.Module1.kgs((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40));
      }
    }

    [Category("Tree"), Description("Returns the index for an item pointed to by its long integer item bookmark")]
    public unsafe System.Int32 IndexByBM(System.Int32 hTreeBookmark)
    {
      System.Int32 lResult = -1;
      // jvk validates the bookmark first, so jvl only ever sees bookmarks that jvk accepted. An
      // invalid bookmark or a missing control gives -1.
      if (GetControl() != null && WELRONEX.TList.Module1.jvk((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), hTreeBookmark) != 0)
      {
        lResult = WELRONEX.TList.Module1.jvl((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), hTreeBookmark);
      }
      return lResult;
    }

    [Category(""), Description("Returns a Bookmark for the parent of an item specified by its index")]
    public unsafe System.Int32 ItemParentBM(System.Int32 index)
    {
      System.Int32 lResult = -1;
      if (GetControl() != null)
      {
        // In multiple selection mode, a non-negative index returns -2 without any lookup. For
        // example, index 3 gives -2, while index -1 in the same mode still goes through jra and
        // hoi.
        if (index >= 0 && GetControl()->options.m_eSelection == WELRONEX.TList.CConsts.vivMultiple)
          lResult = -2;
        else
        {
          WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index);
          lResult = WELRONEX.TList.Module1.hoi((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        }
      }
      return lResult;
    }

    [Category(""), Description("Translates an index from one index method to another")]
    public unsafe System.Int32 TranslateIndex(WELRONEX.TList.IndexMethod nFromIndexMethod, WELRONEX.TList.IndexMethod nToIndexMethod, System.Int32 nFromIndex)
    {
      System.Int32 lResult;
      if (GetControl() != null)
      {
        // Both enum values are cast to their integer values and passed to jwo together with the
        // index.
        lResult = WELRONEX.TList.Module1.jwo((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (System.Int32)nFromIndexMethod, (System.Int32)nToIndexMethod, 
                                                    nFromIndex);
      }
      else
        lResult = -1;
      return lResult;
    }
    [Category("Tree"), Description("Returns the fully qualified name of an item")]
    unsafe public System.String FullPath(System.Int32 index)
    {
      WELRONEX.TList.CTreeItem* pItem;
      System.Char* pRes;
      System.String sResult = null;
      if (GetControl() != null)
      {
        pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index);
        // jwn returns an unmanaged character buffer. fot copies it into a managed string before
        // delete frees it, and that order must stay, or fot would read freed memory. Null is
        // returned when there is no control or no buffer.
        pRes = WELRONEX.TList.Module1.jwn((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        if (pRes != (System.Char*)null)
        {
          sResult = WELRONEX.TList.Module1.fot(pRes);
          WELRONEX.TList.Module1.delete(pRes);
        }
      }
      return sResult;
    }

    [Description("Returns whether an item is currently visible"), Category("Tree")]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe System.Boolean IsItemVisible(System.Int32 index)
    {
      System.Boolean bResult;
      if (GetControl() != null)
      {
        WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index);
        System.Int32 lResult = WELRONEX.TList.Module1.jwm((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        bResult = lResult != 0;
      }
      else
        bResult = true;
      return bResult;
    }
    [Description("Updates a control at run time")]
		[Category("")]
		public override unsafe void Refresh()
		{
			// Control.Refresh is overridden without calling base, so only kgt runs and, without a
			// control, nothing happens at all.
			if (GetControl() != null)
			{
				WELRONEX.TList.Module1.kgt((TTList*)((System.Byte*)GetControl() + 40));
			}
		}

    [Category(""), Description("Updates a background")]
    public  void UpdateBackground()
    {
    }
    
    [Description("Generates ItemQueryData event for the specified range of virtual items")]
    [Category("")]
    public unsafe void RefreshItems(System.Int32 lFrom, System.Int32 lTo)
    {
      if (GetControl() != null)
      {
        // The range is passed to kzg unchanged; this method does not check the order of lFrom and
        // lTo.
        WELRONEX.TList.Module1.kzg((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lFrom, lTo);
      }
    }

    [Category(""), Description("Expands and collapses all tree branches up to the specified level")]
    public unsafe void ExpandToLevel(System.Int32 lLevel)
    {
      if (GetControl() != null)
      {
        // ThrowError(20245) is called for any negative level before jjo is reached; level 0 is
        // accepted.
        if (lLevel < 0)
          ThrowError(20245);
        WELRONEX.TList.Module1.jjo((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lLevel);
      }
    }

    [Category(""), Description("Inserts a new item immediately after an item specified by its index")]
    public unsafe void AddAfter(System.String pItemTextMG, System.Int32 lIndex)
    {
      if (GetControl() != null)
      {
        // An index of -1 is handed to AddItem with -1 as its position.
        if (lIndex == -1)
        {
          AddItem(pItemTextMG, -1);
        }
        else
        {
          WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jrb((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lIndex);
          WELRONEX.TList.CTreeItem* pNextParentItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jxp((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
          // If jxp yields no item, AddItem receives the index of the item ldu returns for pItem;
          // otherwise InsertItem receives the index of the item jxp returned.
          if (pNextParentItem == (WELRONEX.TList.CTreeItem*)null)
          {
            AddItem(pItemTextMG, WELRONEX.TList.Module1.jqz((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.ldu((WELRONEX.TList.CTreeItem*)pItem)));
          }
          else
          {
            InsertItem(WELRONEX.TList.Module1.jqz((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pNextParentItem), pItemTextMG);
          }
        }
      }
    }

    [Description("Returns a TListNode object that corresponds to an item specified by its index")]
    [Category("")]
    public unsafe TListNode Node(System.Int32 lEnumIndex)
    {
      TListNode pResult = null;
      if (GetControl() != null)
      {
        WELRONEX.TList.CTLTreeItem* pItem = (WELRONEX.TList.CTLTreeItem*)WELRONEX.TList.Module1.jrb((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), lEnumIndex);
        // Each call wraps the jrb result in a new TListNode with the node sink and 5, so two calls
        // for the same index return distinct objects. The result is null without a control.
        pResult = new TListNode(GetTLNodeSinkMG(), (WELRONEX.TList.CTLTreeItem*)pItem, 5);
      }
      return pResult;
    }

    [Description("Show About Box of control")]
    [Category("")]
    public unsafe void ShowAbout()
    {
      if (GetControl() != null)
      {
        WELRONEX.TList.Module1.kjk(GetControl());
      }
    }

    [Description("Enables, concludes or cancels an in-place editing operation for tree items.")]
    [Category("")]
    public unsafe void ItemEdit(System.Int32 index, WELRONEX.TList.InPlaceEditState etMode)
    {
      if (GetControl() != null)
      {
        System.Int32 val;
        WELRONEX.TList.CColumnArray* pColumns;
        // The edit box state is captured before jhb runs, so jha is told whether the box existed
        // before the edit request.
        if (GetControl()->invAndSel.selEditBox == null)
          val = 0;
        else
          val = 1;
        System.Int32 bBoxCreated = val;
        pColumns = (WELRONEX.TList.CColumnArray*)GetControl()->columns;
        WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index);
        // jha runs only if ThrowIfError returns normally after jhb. It receives the columns
        // pointer captured earlier, the earlier box state and the mode as an integer.
        ThrowIfError(WELRONEX.TList.Module1.jhb((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem, (System.Int16)etMode));
        WELRONEX.TList.Module1.jha((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CColumnArray*)pColumns, bBoxCreated, (System.Int32)etMode);
      }
    }

		[Category("View/Selection")]
		[DefaultValue(typeof(WELRONEX.TList.InvStyle), "TextPic")]
		[Description("Determines how displays selected items")]
		[GCSerializationEnabled]
		public unsafe WELRONEX.TList.InvStyle InvStyle
		{
			// The getter reads invisState.m_eInvStyle directly, while the setter goes through hla
			// on the subject field with an extra 0. Without a control, the getter returns TextPic
			// and the setter is ignored.
			get
			{
				WELRONEX.TList.InvStyle nResult;
				if (GetControl() != null)
				{
					nResult = (WELRONEX.TList.InvStyle)GetControl()->invisState.m_eInvStyle;
				}
				else
				{
					nResult = WELRONEX.TList.InvStyle.TextPic;
				}
				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hla(&GetControl()->subject, (short)value, 0));
				}
			}
		}

		[Category("View/Selection")]
		[DefaultValue(typeof(WELRONEX.TList.InvBorderStyle), "Change")]
		[Description("Specifies whether a cell border must be changed when the cell is selected")]
		[GCSerializationEnabled]
		public unsafe WELRONEX.TList.InvBorderStyle InvBorderStyle
		{
			// Reads invisState.invStyleExEx; changes go through hlb, and its status is turned into
			// an exception by ThrowIfError.
			get
			{
				WELRONEX.TList.InvBorderStyle nResult;
				if (GetControl() != null)
				{
					nResult = (WELRONEX.TList.InvBorderStyle)GetControl()->invisState.invStyleExEx;
				}
				else
				{
					nResult = WELRONEX.TList.InvBorderStyle.Change;
				}
				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hlb(&GetControl()->subject, (short)value, 0));
				}
			}
		}

		[Category("View/Selection")]
		[DefaultValue(typeof(WELRONEX.TList.ViewStyle), "PicTextLines")]
		[Description("Determines which visual elements to include in the display")]
		[GCSerializationEnabled]
		public unsafe WELRONEX.TList.ViewStyle ViewStyle
		{
			// Reads options.m_eView; the setter casts the value to short and passes it to hlj.
			get
			{
				WELRONEX.TList.ViewStyle nResult;
				if (GetControl() != null)
				{
					nResult = (WELRONEX.TList.ViewStyle)GetControl()->options.m_eView;
				}
				else
				{
					nResult = WELRONEX.TList.ViewStyle.PicTextLines;
				}
				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hlj(&GetControl()->subject, (short)value, 0));
				}
			}
		}

		[GCSerializationEnabled]
		[Category("View/Selection")]
		[DefaultValue(typeof(int), "300")]
		[Description("Determines the horizontal indentation between items one indentation level apart. Measured in pixels")]
		public unsafe System.Int32 ShiftStep
		{
			// Without a control the getter returns -1. Otherwise it reads options.m_lWidthHScroll,
			// and the setter passes the full int to hlp.
			get
			{
				int nResult = -1;
				if (GetControl() != null)
				{
					nResult = GetControl()->options.m_lWidthHScroll;
				}

				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hlp(&GetControl()->subject, value, 0));
				}
			}
		}

		[Category("View/Selection")]
		[DefaultValue(typeof(WELRONEX.TList.MultiSelect), "None")]
		[Description("Determines whether a user can make multiple selections in a list box and how the multiple selections can be made")]
		[GCSerializationEnabled]
    
		public unsafe WELRONEX.TList.MultiSelect MultiSelect
		{
			// Reads invisState.m_eMultiSelect; the setter passes the value to hlc as a short.
			get
			{
				WELRONEX.TList.MultiSelect nResult;
				if (GetControl() != null)
				{
					nResult = (WELRONEX.TList.MultiSelect)GetControl()->invisState.m_eMultiSelect;
				}
				else
				{
					nResult = WELRONEX.TList.MultiSelect.None;
				}
				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hlc(&GetControl()->subject, (short)value, 0));
				}
			}
		}
    
    /// <summary>
    /// Reading uses jra to find the item, while set_Selected uses jrb. ird's answer is returned as
    /// is, and false is returned without a control.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool get_Selected(int index)
    {
      System.Boolean bResult;
      if (GetControl() != null)
      {
        WELRONEX.TList.CTreeItem* pItem = (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jra((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index);
        System.Boolean lResult = WELRONEX.TList.Module1.ird((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), (WELRONEX.TList.CTreeItem*)pItem);
        bResult = lResult;
      }
      else
        bResult = false;
      return bResult;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe void set_Selected(int index, [MarshalAs(UnmanagedType.U1)] System.Boolean bSelected)
    {
      if (GetControl() != null)
      {
        // The bool is sent to irg as 1 or 0, and the returned status goes through ThrowIfError.
        ThrowIfError(WELRONEX.TList.Module1.irg((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), 
                                            (WELRONEX.TList.CTreeItem*)WELRONEX.TList.Module1.jrb((WELRONEX.TList.TTList*)((System.Byte*)GetControl() + 40), index), 
                                            bSelected ? 1 : 0));
      }
    }

		[GCSerializationEnabled]
		[Description("Providing control over display of Plus/Minus pictures and Mark Pictures")]
		[Category("View/Selection")]
		[DefaultValue(typeof(ViewStyleEx), "PlusMinus")]

		public unsafe WELRONEX.TList.ViewStyleEx ViewStyleEx
		{
			// Reads options.m_eViewEx; without a control the getter returns None, and the setter
			// passes the value to hlk.
			get
			{
				WELRONEX.TList.ViewStyleEx nResult;
				if (GetControl() != null)
				{
					nResult = (WELRONEX.TList.ViewStyleEx)GetControl()->options.m_eViewEx;
				}
				else
				{
					nResult = WELRONEX.TList.ViewStyleEx.None;
				}
				return nResult;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(WELRONEX.TList.Module1.hlk(&GetControl()->subject, (short)value, 0));
				}
			}
		}
	}
}
