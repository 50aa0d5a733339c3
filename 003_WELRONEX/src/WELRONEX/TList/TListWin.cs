using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.Runtime.InteropServices;
using System.Resources;

using nint = System.IntPtr;
using System.Runtime.CompilerServices;

namespace WELRONEX.TList {
	[LicenseProviderAttribute(typeof(TListWinLicenseProvider))]
	[Designer(typeof(TListWinDesigner))]
	unsafe public partial class TListWin : System.Windows.Forms.Control
	{
		private bool m_bMouseBtnState;
		private MouseEventArgs m_pMouseBtnArgs;
		private bool m_bKeyDownWasCancelled;

		// event handler storage
		private ExpandCollapseHandler m_evExpand;
		private ExpandCollapseHandler m_evCollapse;
		private ItemClickHandler m_evItemClick;
		private ItemClickHandler m_evItemDblClick;
		private GridCellClickHandler m_evGridCellClick;
		private GridCornerTitleClickHandler m_evGridCornerTitleClick;
		private GridColumnTitleClickHandler m_evGridColumnTitleClick;
		private GridRowTitleClickHandler m_evGridRowTitleClick;
		private GridCellClickHandler m_evGridCellDblClick;
		private EventHandler m_evPicClick;
		private EventHandler m_evDblClick;
		private EventHandler m_evPicDblClick;
		private ItemClickHandler m_evPlusMinusClick;
		private ItemClickHandler m_evMarkClick;
		private ItemClickHandler m_evPlusMinusDblClick;
		private ItemClickHandler m_evMarkDblClick;
		private ScrollHandler m_evHScroll;
		private ScrollHandler m_evVScroll;
		private ItemEditingRequestHandler m_evItemEditingRequest;
		private ItemEditingCompleteHandler m_evItemEditingComplete;
		private ItemEditingKeyHandler m_evItemEditingKeyDown;
		private ItemEditingKeyHandler m_evItemEditingKeyUp;
		private ItemEditingKeyPressHandler m_evItemEditingKeyPress;
		private ItemEditingChangeHandler m_evItemEditingChange;
		private ItemQueryDataHandler m_evItemQueryData;
		private AutoDragRequestHandler m_evAutoDragRequest;
		private AutoDragCompleteHandler m_evAutoDragComplete;
		private AutoDropRequestHandler m_evAutoDropRequest;
		private GCEditingRequestHandler m_evGCEditingRequest;
		private GCEditingCompleteHandler m_evGCEditingComplete;
		private GCEditingKeyHandler m_evGCEditingKeyDown;
		private GCEditingKeyHandler m_evGCEditingKeyUp;
		private GCEditingKeyPressHandler m_evGCEditingKeyPress;
		private GCEditingChangeHandler m_evGCEditingChange;
		private TitlesResizeHandler m_evTitlesResize;
		private ItemActivateHandler m_evItemActivate;
		private ItemDeactivateHandler m_evItemDeactivate;
		private GCActivateHandler m_evGCActivate;
		private GCDeactivateHandler m_evGCDeactivate;
		private GRActivateHandler m_evGRActivate;
		private GRDeactivateHandler m_evGRDeactivate;
		private ShowTooltipHandler m_evShowTooltip;
		private BeforeItemDeactivateHandler m_evBeforeItemDeactivate;
		private BeforeGCDeactivateHandler m_evBeforeGCDeactivate;
		private BeforeGRDeactivateHandler m_evBeforeGRDeactivate;

		private TListWin.XEventSinkMG m_pEventSinkMG;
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
		private TListWin.XBridgeSinkMG m_pBridgeSinkMG;
		private TListWin.XRedrawMG m_pRedrawMG;
		private CTListCtrl* m_pControl;

		/// <summary>
		/// Messages go through the handlers in a fixed order. A handler that returns true has
		/// already set Message.Result, so the rest of the chain and the base WndProc are skipped.
		/// The NcHitTest, NcPaint, Size and Notify handlers return nothing, so processing always
		/// continues after them. For those messages the native side is called first and the base
		/// class then still sees the message.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message msg)
		{
			if(MsgHandler_Scroll(ref msg)==true)
				return;
			if(MsgHandler_Timer(ref msg)==true)
				return;
			MsgHandler_NcHitTest(ref msg);
			MsgHandler_NcPaint(ref msg);
			if(MsgHandler_MeasureItem(ref msg)==true)
				return;
			if(MsgHandler_DrawItem(ref msg)==true)
				return;
			if(MsgHandler_CancelMode(ref msg)==true)
				return;
			if(MsgHandler_SetCursor(ref msg)==true)
				return;
			MsgHandler_Size(ref msg);
			if(MsgHandler_Command(ref msg)==true)
				return;
			if(MsgHandler_EditboxColor(ref msg)==true)
				return;
			if(MsgHandler_EraseBkg(ref msg)==true)
				return;
			if(MsgHandler_Paint(ref msg)==true)
				return;
			MsgHandler_Notify(ref msg);
			if(MsgHandler_EdCombo(ref msg)==true)
				return;

			// as well as passing the message to ascendant, call NcCalcSize ourselves
			base.WndProc(ref msg);		//complete the message processing first
			MsgHandler_NcCalcSize(ref msg);
		}
		
		protected override void OnSystemColorsChanged(EventArgs e)
		{
			base.OnSystemColorsChanged(e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left: OnLButtonDown(e); break;
				case MouseButtons.Right: OnRButtonDown(e); break;
				case MouseButtons.Middle: OnMButtonDown(e); break;
			}

			// Only the first button pressed is recorded. A second button pressed while one is down
			// does not overwrite the stored arguments until OnMouseUp or WM_CANCELMODE clears the
			// state.
			if (!m_bMouseBtnState)
			{
				m_pMouseBtnArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
				m_bMouseBtnState = true;

				// Capture is taken only for the left button, so a drag that leaves the window
				// keeps delivering mouse messages.
				if (e.Button == MouseButtons.Left)
					this.Capture = true;
			}
		}
		
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left: OnLButtonUp(e); break;
				case MouseButtons.Right: OnRButtonUp(e); break;
				case MouseButtons.Middle: OnMButtonUp(e); break;
			}

			if (m_bMouseBtnState)
			{
				m_pMouseBtnArgs = null;
				m_bMouseBtnState = false;

				// Release follows the same rule: capture is freed only when the state was set and
				// the button released is the left one.
				if (e.Button == MouseButtons.Left)
					this.Capture = false;
			}
		}
		
		protected override void OnClick(EventArgs e)
		{
		}

		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			bool	bCancelled = true;

			// When the matching KeyDown was cancelled, KeyUp is swallowed and the flag is reset.
			// That makes the flag last for exactly one key press.
			if (this.m_bKeyDownWasCancelled == bCancelled)
			{
				this.m_bKeyDownWasCancelled = false;
			}
			else
				base.OnKeyUp(e);
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPress is suppressed while the KeyDown cancel flag is set, so a cancelled key
			// produces no character.
			if (!this.m_bKeyDownWasCancelled)
				base.OnKeyPress(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if (m_pControl != null)
				LstWinLoseFocus(m_pControl);
			base.OnLostFocus(e);
		}
	  
		protected override void OnGotFocus(EventArgs e)
		{
			bool	bFocusWasSet = true;

			// Focus() is called from inside the focus notification, and the native side is told
			// only when that call reports success.
			bool	bWasFocused = this.Focus();
			if (m_pControl != null && bWasFocused == bFocusWasSet)
				LstWinGotFocus(m_pControl, GetFocus());
			base.OnGotFocus(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// Reading Handle here is what creates the window handle. The native side is given the
			// handle before the base event fires, truncated to 32 bits.
			nint pHwnd = this.Handle;
			if (m_pControl != null)
				LstWinAssignHandle(m_pControl, pHwnd.ToInt32());
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (m_pControl != null)
				LWinDeassignHandle(m_pControl);
			base.OnHandleDestroyed(e);
		}

		protected override CreateParams CreateParams 
		{
			get 
			{
				// Create all exisiting CreateParams, and use them
				CreateParams createParams = base.CreateParams;
				// custom class styles: CS_VREDRAW | CS_HREDRAW | CS_PARENTDC
				createParams.ClassStyle |= 0x0001 | 0x0002 | 0x0080;
				// Return new thing
				return createParams;
			}
		}

		// msg handlers

		bool MsgHandler_Scroll(ref System.Windows.Forms.Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && (Message.Msg == WM_HSCROLL
				|| Message.Msg == WM_VSCROLL))
			{
				uint wParam, lParam;

				// The low word of WParam is the scroll request code. The high word is the thumb
				// position, so 0x00320005 gives wParam 5 and position 0x32 (50). Both values come
				// from WParam; LParam is never read here.
				wParam = (ushort)Message.WParam.ToInt32();
				lParam = (uint)Message.WParam.ToInt32() >> 16;
				if (Message.Msg == WM_HSCROLL)
					TTList_HScrollHandler(&m_pControl->m_treeList, wParam,
						(ushort)lParam);
				else
					TTList_VScrollHandler(&m_pControl->m_treeList, wParam,
						(ushort)lParam);
				// Zero tells Windows the scroll message was handled, and returning true keeps it
				// away from the default processing.
				Message.Result = new IntPtr(0);
				bRetResult = true;
			}

			return bRetResult;
		}

		bool MsgHandler_Timer(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_TIMER)
			{
				uint nTimerId;

				// The timer id is passed through as-is, so the native side receives every WM_TIMER
				// sent to this window, including any set by other code.
				nTimerId = (uint)Message.WParam.ToInt32();
				LWinHandleTimer(m_pControl, nTimerId);
				Message.Result = new IntPtr(0);
				bRetResult = true;
			}

			return bRetResult;
		}

		void MsgHandler_NcPaint(ref Message Message)
		{
			if (m_pControl != null && Message.Msg == WM_NCPAINT)
			{
				// process nc-paint inside this call
				LWinCaptViewPaintNC(&m_pControl->m_CaptionView);

				// Set message result and return value
				nint msgResult = new IntPtr(0);//0 means WM_NCPAINT was processed
				Message.Result = msgResult;
			}
		}

		bool MsgHandler_MeasureItem(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_MEASUREITEM)
			{
				tagMEASUREITEMSTRUCT* mis;
				uint	wParam;
				int lParam;

				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam;
				// LParam is truncated to 32 bits before it is cast to a structure pointer. The
				// pointer is valid only while the address fits in an int.
				mis = (tagMEASUREITEMSTRUCT*)lParam;
				bRetResult = MsgWin_OnMeasureItem(m_pControl, (int)wParam, mis);
			}
			return bRetResult;
		}

		bool MsgHandler_DrawItem(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_DRAWITEM)
			{
				tagDRAWITEMSTRUCT* dis;
				uint	wParam;
				int lParam;

				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam;
				dis = (tagDRAWITEMSTRUCT*)lParam;
				bRetResult = MsgWin_OnDrawItem(m_pControl, (int)wParam, dis);
			}
			return bRetResult;
		}

		bool MsgHandler_CancelMode(ref System.Windows.Forms.Message Message)
		{
			bool bRetResult = false;

			// Mouse state is cleared only while a button is recorded as down. Otherwise
			// WM_CANCELMODE falls through to the base class untouched.
			if (m_bMouseBtnState == true && Message.Msg == WM_CANCELMODE)
			{
				this.m_pMouseBtnArgs = null;
				this.m_bMouseBtnState = false;
				// Releasing capture here matches the Capture = true set for the left button in
				// OnMouseDown. Without it, the control would keep receiving mouse input after a
				// cancel.
				this.Capture = false;

				// Set message result and return value
				nint pResult = new IntPtr(0);
				Message.Result = pResult;
				bRetResult = true;
			}
			return bRetResult;
		}

		bool MsgHandler_SetCursor(ref System.Windows.Forms.Message Message)
		{
			bool		bCustomCursor = false;

			if (m_pControl != null && Message.Msg == WM_SETCURSOR)
			{
				if (IsCapturing(&m_pControl->m_ListView))
				{
					bCustomCursor = true;
				}
				else if (LoadableMouseCursor_IsLoaded(
						&m_pControl->m_CLoadableCursor) != 0)
				{
					bCustomCursor = true;
				}
				// A result of 1 tells Windows the cursor was set. It is reported while the list
				// view is capturing or while a loadable cursor is loaded, so the default cursor
				// does not replace it. Otherwise the result is 0 and the message still reaches the
				// base class.
				nint pResult = new IntPtr((bCustomCursor==true) ? 1 : 0);
				Message.Result = pResult;
			}

			return bCustomCursor;
		}

		bool MsgHandler_Command(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_COMMAND)
			{
				uint wParam;
				int lParam;

				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				bRetResult = MsgWin_OnCommand(m_pControl, wParam, lParam);
			}
			return bRetResult;
		}

		bool MsgHandler_EditboxColor(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_CTLCOLOREDIT)
			{
				uint wParam;
				int lParam;
				int trd;

				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				trd = MsgWin_OnEditCtrlColor(m_pControl, wParam, lParam);
				// A zero brush from the native side means no custom color, so the message is left
				// to the default WM_CTLCOLOREDIT handling.
				if (trd != 0)
				{
					nint trd2 = new IntPtr(trd);
					Message.Result = trd2;
					bRetResult = true;
				}
			}
			return bRetResult;
		}

		void MsgHandler_Notify(ref Message Message)
		{
			if(m_pControl!=null && Message.Msg==WM_NOTIFY)
			{
				uint wParam;
				int lParam;
				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				MsgWin_OnNotify(m_pControl,wParam,lParam);
			}
		}

		bool MsgHandler_EraseBkg(ref Message Message)
		{
			if(Message.Msg==WM_ERASEBKGND)
			{
				nint nopaint=new IntPtr(1);
				Message.Result=nopaint;
			}

			//also it's processed a little further as it is
			return false;
		}

		bool MsgHandler_EdCombo(ref Message Message)
		{
			bool nopaint=false;

			// The native side registers a message whose WParam carries a window handle, and that
			// window is destroyed here. The IsWindow check skips handles that are already gone.
			if(Message.Msg==(int)fnFakeWmFixGridString())	// ComboBox fix
			{
				HWND__ *hWnd=(HWND__*)Message.WParam.ToInt32();
				if(IsWindow(hWnd)!=0)
				{
					DestroyWindow(hWnd);
					nopaint=true;
				}
			}

			return nopaint;
		}

		unsafe public override bool PreProcessMessage(ref System.Windows.Forms.Message Message)
		{
			if (m_pControl != null)
			{
				uint	uMessage = (uint)Message.Msg;
				uint	wParam = (uint)Message.WParam.ToInt32();
				uint	lParam = (uint)Message.LParam.ToInt32();
				HWND__* hWnd = (HWND__*)Message.HWnd.ToInt32();
				bool	bKeySpecial = false;

				// Arrow keys, and PageUp/PageDown when the list view style is 2, must reach the
				// control itself. Normally the form would consume them for navigation before the
				// control saw them.
				if (uMessage == WM_KEYDOWN || uMessage == WM_KEYUP)
				{
					switch (wParam)
					{
						case VK_UP:
						case VK_DOWN:
						case VK_LEFT:
						case VK_RIGHT:
							bKeySpecial = true;
							break;
					}

					// TList grid view passes PageUp and PageDown keys to it's grid
					if (this.m_pControl->m_ListViewStyle == 2)
					{
						switch (wParam)
						{
							case VK_PRIOR:
							case VK_NEXT:
								bKeySpecial = true;
								break;
						}
					}
				}

				if (bKeySpecial)
				{
					if (WM_KEYDOWN == uMessage)
					{
						Keys k = Keys.None;

						switch (wParam)
						{
							case VK_PRIOR: k = Keys.Prior; break;
							case VK_NEXT: k = Keys.Next; break;
							case VK_LEFT: k = Keys.Left; break;
							case VK_UP: k = Keys.Up; break;
							case VK_RIGHT: k = Keys.Right; break;
							case VK_DOWN: k = Keys.Down; break;
						}
						// The form gets a first chance at KeyDown through ProcessCmdKey, so
						// shortcuts bound to these keys still work. KeyUp skips this and is always
						// forwarded.
						if (base.ProcessCmdKey (ref Message, k))
						{
							return true;
						}
					}

					// The message is sent straight to the target window and reported as handled,
					// which keeps the form's default arrow and page handling away from it.
					SendMessageW(hWnd, uMessage, wParam,
						(int)lParam);
					return true;
				}

				if(wParam==VK_TAB)
				{
					CTListCtrl *c=this.m_pControl;
					// During text box editing, Tab pressed in a child window of the tree that is
					// not the edit window is sent to that child, so an in-cell editor can handle
					// it.
					if(c->m_bTextBoxEditMode!=0
						&& TListView_IsWindow(&c->m_treeList,hWnd)
						&& TListView_GetEditWindow(&this.m_pControl->m_treeList)!=hWnd
						&& uMessage==WM_KEYDOWN)
					{
						SendMessageW(hWnd,WM_KEYDOWN,
							VK_TAB, (int)lParam);
						return true;
					};

					// Bit 1 of m_uStyleEx enables Tab moving between items. KeyDown is offered to
					// ProcessCmdKey first. KeyUp is still passed to the native side, with bKeyDown
					// false.
					if((this.m_pControl->m_uStyleEx&1)!=0)
					{
						bool		bKeyDown = false;
						
						if (WM_KEYDOWN == uMessage)
						{
							if (base.ProcessCmdKey (ref Message, Keys.Tab) == true)
							{
								return true;
							}
							bKeyDown = true;
						}
						if(ListWin_MoveToNextTabItem(&(this.m_pControl->m_treeList),
								bKeyDown))
						{
							return true;
						}
					}
				}
			}

			return base.PreProcessMessage(ref Message);
		}

		// methods

		/// <summary>
		/// Removes an item and subordinate items from the TList control at run time </summary>
		/// <param name="lIndex">
		/// A long integer value that specifies the index of the item to be removed</param>
		[Category ("")]
		[Description ("Removes an item and subordinate items from the TList control at run time")]
		unsafe public void RemoveItem( int lIndex)
		{
			// Removal is skipped without error while the native control is firing an event, so a
			// handler cannot remove items from under the code that raised it.
			if(GetControl() != null && CTListCtrl_IsFiringEvent(GetControl()) == 0)
			{
				// Variant-valued properties are cleared before the item is removed.
				CTListCtrl_ClearVariantProps(GetControl());
				ThrowIfError(TListView_RemoveItem(&GetControl()->m_treeList,lIndex));
			}
		}

		/// <summary>
		/// Returns the index of the next sibling of an item specified by its index</summary>
		/// <param name="lIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item</param>
		/// <returns> A long integer value that specifies the index of a sibling item, if
		/// the function succeeds; -4096, if an item pointed to by the lIndex parameter has no
		/// next sibling or the function fails
		/// </returns>
		[Category ("Tree")]
		[Description ("Returns the next sibling of an item")]
		public int	 ItemNextSibling(int lIndex)
		{
			CTreeItem *pItem=null, pSibling;
			// -4096 is returned when there is no control, no next sibling, or the index does not
			// resolve to an item.
			int nRet = -4096;

			if(GetControl()!=null)
			{
				pItem=ListWin_ItemFromIndex(&GetControl()->m_treeList,lIndex);
				pSibling=ListWin_ItemNextSibling(&GetControl()->m_treeList,pItem);
				if(pSibling!=null)
					nRet=ListWin_ItemToIndex(&GetControl()->m_treeList,pSibling);
			}

			return nRet;
		}

		/// <summary>
		/// Returns an index of the parent of an item specified by its index</summary>
		/// <param name="lIndex">A long integer value (ItemIndexMethod) that specifies
		/// the index of an item</param>
		/// <returns> A long integer value that specifies the index of the parent item,
		/// if the function succeeds; 0, if an item pointed to by the lIndex parameter has
		/// no parent; -1, if the function fails.</returns>
		[Category ("Tree")]
		[Description ("Returns an index of the parent of an item specified by its index")]
		public int ItemParent(int lIndex)
		{
			int trd;

			if(GetControl()!=null)
			{
				CTreeItem *item=ListWin_ItemFromIndexEx(&this.GetControl()->m_treeList,
					lIndex);
				trd=ListWin_ItemParentEx(&this.GetControl()->m_treeList,item);
			}
			else
			{
				trd=-1;
			}

			return trd;
		}

		/// <summary>
		/// Removes all subordinate items from an item specified by its index</summary>
		/// <param name="lIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of the parent item,
		/// from which all children will be removed</param>
		[Category ("")]
		[Description ("Removes all subordinate items from an item specified by its index")]
		public void ClearItem (int lIndex) 
		{
			CTreeItem *pItem;

			if(GetControl()!=null)
			{
				// The index is resolved to the item's first child, and TList_ItemDelAll then
				// removes from there. The item itself stays in the tree.
				pItem=ListWin_ItemFirstChildFromIndex(&this.GetControl()->m_treeList,lIndex);
				ThrowIfError(TList_ItemDelAll(&this.GetControl()->m_treeList,pItem));
			}
		} //ClearItem - method

		/// <summary>
		/// Returns a true/false value indicating whether the specified item bookmark is valid
		/// </summary>
		/// <param name="hTreeBookmark">A long integer value which specifies a Bookmark to be checked.
		/// </param>
		[Category ("")]
		[Description ("Returns a true/false value indicating whether the specified item bookmark is valid")]
		public bool IsValidBM(int hTreeBookmark) 
		{
			bool bRet;

			if(GetControl()!=null)
			{
				bRet=ListWin_BMIsValid(&this.GetControl()->m_treeList,hTreeBookmark)!=0;
			}
			else
				bRet=false;

			return bRet;
		}

		/// <summary>
		/// Clears the list of items that holds by List property of TList
		/// </summary>
		[Category ("")]
		[Description ("Clears the list of items that holds by List property of TList")]
		unsafe public void Clear()
		{
			if(GetControl()!=null)
			{
				ListWin_ClearControl(&this.GetControl()->m_treeList);
			}
		}

		/// <summary>
		/// Returns the index for an item pointed to by its long integer item bookmark</summary>
		/// <param name="hTreeBookmark">
		/// A long integer value that specifies the Bookmark of an item</param>
		/// <returns> A long integer value that specifies the index of an item, if the
		/// function succeeds; -1, if an item pointed to by the hTreeBookmark parameter
		/// does not exist or hTreeBookmark is invalid</returns>
		[Category ("Tree")]
		[Description ("Returns the index for an item pointed to by its long integer item bookmark")]
		unsafe public int IndexByBM(int hTreeBookmark)
		{
			int nRetIndex = -1;

			if(GetControl()!=null)
			{
				// An invalid bookmark gives -1 without being translated.
				if(ListWin_BMIsValid(&GetControl()->m_treeList,hTreeBookmark)!=0)
				{
					nRetIndex = ListWin_BMToIndexMethod(&GetControl()->m_treeList,hTreeBookmark);
				}
			}

			return nRetIndex;
		}

		/// <summary>
		/// Returns a Bookmark for the parent of an item specified by its index</summary>
		/// <param name="index">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item</param>
		/// <returns>
		/// A long integer value (TreeBM) that specifies the Bookmark of the parent item if
		/// the function succeeds; -1, if an item pointed to by the lIndex parameter has no
		/// parent, or if an index value is out of range; -2, if TListView has spreadsheet
		/// grid and an index is not less than 0 and therefore the end result is beyond the
		/// grid's boundaries</returns>
		[Category ("")]
		[Description ("Returns a Bookmark for the parent of an item specified by its index")]
		public int ItemParentBM(int index)
		{
			int nRetBM = -1;

			if(GetControl()!=null)
			{
				// In list style 2, a non-negative index yields -2 without resolving the item. Only
				// negative indexes are looked up in that style.
				if(index>=0 && this.GetControl()->m_ListStyle==2)
				{
					nRetBM = -2;
				}
				else
				{
					CTreeItem *pItem=ListWin_ItemFromIndexEx(&this.GetControl()->m_treeList,
						index);
					nRetBM = ListWin_CItemGetParent(&this.GetControl()->m_treeList,pItem);
				}
			}

			return nRetBM;
		} // ItemParentBM - method

		/// <summary>
		/// Translates an index from one index method to another </summary>
		/// <param name="nFromIndexMethod">
		/// A long integer value (ItemIndexMethod) that specifies an index method, a given
		/// index value refers to</param>
		/// <param name="nToIndexMethod">
		/// A long integer value (ItemIndexMethod) that specifies an index method, to which
		/// TList will translate a given index value from the index method, specified by
		/// nFromIndexMethod parameter</param>
		/// <param name="nFromIndex">
		/// Specifies an index value that refers to, and is translated from the method</param>
		/// <returns> A long integer value, specifying index of an item if the function succeeds,
		/// otherwise a value less than 0, indicating an error has occurred, if the function
		/// fails.</returns>
		[Category ("")]
		[Description ("Translates an index from one index method to another")]
		unsafe public int TranslateIndex(IndexMethod nFromIndexMethod, 
			IndexMethod nToIndexMethod, int nFromIndex)
		{
			int nRet;

			if(GetControl()!=null)
			{
				nRet=TListView_TranslateIndex(&(GetControl()->m_treeList),
					(int)nFromIndexMethod, (int)nToIndexMethod, nFromIndex);
			}
			else
			{
				nRet = -1;
			}

			return nRet;
		}

		/// <summary>
		/// Returns the fully qualified name of an item</summary>
		/// <param name="index">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item</param>
		/// <returns> A BSTR value representing the fully qualified name of an item if the
		/// function succeeds; null, if the function fails
		/// </returns>
		[Category ("Tree")]
		[Description ("Returns the fully qualified name of an item")]
		unsafe public string FullPath(int index)
		{
			char* path;
			string sRetPath=null;

			if(GetControl()!=null)
			{
				CTreeItem *pItem = ListWin_ItemFromIndexEx(&GetControl()->m_treeList,index);
				path = ListWin_FullPath(&GetControl()->m_treeList,pItem);
				if (path != null)
				{
					// The native string is copied into a managed string before the buffer is
					// freed. A null path gives null.
					sRetPath = new string(path);
					delete(path);
				}
			}

			return sRetPath;
		}  //FullPath - method

		/// <summary>
		/// Returns whether an item is currently visible</summary>
		/// <param name="index">A long integer value (ItemIndexMethod) that specifies the
		/// index of an item</param>
		/// <returns> Returns true, if an item is visible; false, if an item pointed to by
		/// the lIndex parameter is invisible
		/// </returns>
		[Category ("Tree")]
		[Description ("Returns whether an item is currently visible")]
		unsafe public bool IsItemVisible(int index)
		{
			bool bRetVal;

			if(GetControl()!=null)
			{
				CTreeItem *pItem=ListWin_ItemFromIndexEx(&GetControl()->m_treeList,index);
				bRetVal=ListWin_ItemIsVisible(&GetControl()->m_treeList,pItem)!=0;
			}
			else
			{
				// With no native control, every item is reported as visible.
				bRetVal=true;
			}

			return bRetVal;
		}

		/// <summary>
		/// Updates a control at run time</summary>
		[Category ("")]
		[Description ("Updates a control at run time")]
		unsafe override  public void Refresh()
		{
			if(GetControl()!=null)
			{
				TListView_Update(&GetControl()->m_treeList);
			}
		}

		/// <summary>
		/// Updates a background</summary>
		[Category ("")]
		[Description ("Updates a background")]
		public void UpdateBackground()
		{
		}

		/// <summary>
		/// Generates ItemQueryData event for the specified range of virtual items </summary>
		/// <param name="lFrom">A long integer value (DataIndex) that specifies the index of
		/// the first data item</param>
		/// <param name="lTo">A long integer value (DataIndex) that specifies the index of
		/// the last data item
		/// (NOTE: To leave this parameter empty, set it to zero.)</param>
		[Category ("")]
		[Description ("Generates ItemQueryData event for the specified range of virtual items")]
		unsafe public void RefreshItems(int lFrom, int lTo)
		{
			if(GetControl()!=null)
			{
				TListView_RefreshItems(&GetControl()->m_treeList, lFrom, lTo);
			}
		}

		/// <summary>
		/// Expands and collapses all tree branches up to the specified level</summary>
		/// <param name="lLevel">
		/// A long integer value (TreeLevel) that specifies the level to expand. TList
		/// keeps tree branches of lower levels unaffected</param>
		[Category ("")]
		[Description ("Expands and collapses all tree branches up to the specified level")]
		unsafe public void ExpandToLevel(int lLevel)
		{
			if(GetControl() != null)
			{
				// A negative level throws error 20245 before the tree is touched.
				if (lLevel < 0)
				{
					ThrowError(20245);
				}
				ListWin_ExpandToLevel(&GetControl()->m_treeList,lLevel);
			}
		}

		/// <summary>
		/// Inserts a new item immediately after an item specified by its index</summary>
		/// <param name="pItemTextMG">
		/// A string value that specifies the text for a new item to be added to the TList
		/// control</param>
		/// <param name="lIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item, after
		/// which a new item will be added to the TList control
		/// (Note: Set this parameter to -1, if a new item is to be inserted at the top level)</param>
		[Category ("")]
		[Description ("Inserts a new item immediately after an item specified by its index")]
		unsafe public void AddAfter(string pItemTextMG, int lIndex)
		{
			if(GetControl() != null)
			{
				// -1 adds the item at the top level through AddItem.
				if (lIndex == -1)
				{
					this.AddItem(pItemTextMG, -1);
				}
				else
				{
					CTreeItem	*pItem = ListWin_ItemFromIndex(
						&this.GetControl()->m_treeList,(int)lIndex);
					CTreeItem	*pSibling = ListWin_ItemNextSibling(
						&this.GetControl()->m_treeList,pItem);

					// When the item has no next sibling, the new item is added under the same
					// parent. That places it last among the siblings, directly after the item.
					// Otherwise it is inserted before the next sibling.
					if (pSibling == null)
					{
						TTList*	pList;
						CTreeItem	*pParent = TreeItem_GetParent(pItem);

						pList = &this.GetControl()->m_treeList;
						this.AddItem(pItemTextMG,
							ListWin_ItemToIndex(pList,pParent));
					}
					else
					{
						this.InsertItem(ListWin_ItemToIndex(
								&this.GetControl()->m_treeList,pSibling),
								pItemTextMG);
					}
				}
			}
		}

		/// <summary>
		/// Returns a TListNode object that corresponds to an item specified by its index</summary>
		 /// <param name="lEnumIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item</param>
		/// <returns> A TListNode object, if the function succeeds; otherwise, returns null.</returns>
		[Category ("")]
		[Description ("Returns a TListNode object that corresponds to an item specified by its index")]
		unsafe public TListNode Node(int lEnumIndex)
		{
			TListNode nd=null;
		
			if(GetControl()!=null)
			{
				CTLTreeItem* item=(CTLTreeItem*) ListWin_ItemFromIndex(&this.GetControl()->m_treeList,lEnumIndex);
				// A node is created even when the index resolves to no item. The pointer may
				// therefore be null.
				nd = new TListNode(this.GetTLNodeSinkMG(), item, 5);
			}

			return nd;
		}

		/// <summary>
		/// Show About Box of control</summary>
		[Category ("")]
		[Description ("Show About Box of control")]
		unsafe public void ShowAbout()
		{
			if(GetControl()!=null)
			{
				CTListCtrl_ShowAbout(GetControl());
			}
		}

		/// <summary>
		/// Enables, concludes or cancels an in-place editing operation for tree items.</summary>
		/// <param name="etMode">
		/// Specifies the mode of in-place editing the item value. Start command activates
		/// in-place editing mode for an item. In this case TList starts listening key strokes
		/// entered and performs all text editing operations. If a user pressess Enter key,
		/// TList displays edited value in Caption column. If a user presses ESC key, TList
		/// does not request the caption value and displays the value, previously cached internally.
		/// TList_EditEnd stops the in-place edit mode and holds the edited result in Caption
		/// column. TList_EditCancel stops the in-place edit mode and does not allow any changed
		/// text to be changed to Caption column, reverting the item to the last cached value.</param>
		/// <param name="index">specifies the index of an item to be affected.</param>
		[Category ("")]
		[Description ("Enables, concludes or cancels an in-place editing operation for tree items.")]
		unsafe public void ItemEdit(int index, InPlaceEditState etMode)
		{
			if(GetControl()!=null)
			{
				// The edit state and the item being edited are read before ListWin_ItemEdit
				// changes them. This lets TellTextboxEditMode report the transition from the old
				// state.
				bool bWasEditing = GetControl()->m_bTextBoxEditMode!=0;

				CTreeItem* pEditedItem;

				pEditedItem = GetControl()->m_ptrClickData;
				CTreeItem* pItem=ListWin_ItemFromIndexEx(&GetControl()->m_treeList,index);
				ThrowIfError(
					ListWin_ItemEdit(&GetControl()->m_treeList,pItem,(short)etMode));
				ListWin_TellTextboxEditMode(&GetControl()->m_treeList,pEditedItem,
					bWasEditing ? 1 : 0,(int)etMode);
			}
		}
	
		/// <summary>
		/// Determines how displays selected items</summary>
		/// <param name="eInvStyle">
		/// Specifies how a selected item must be highlighgted, using an available InvStyle
		/// constant. The TextPic (0) constant specifies that TList highlights a selected
		/// item's picture and caption. The TextPic style is the most common. The Text (1)
		/// constant specifies that only a selected item's caption will be highlighted.
		/// The Pic (2) constant specifies that only 
		/// a selected item's will be highlighted</param>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[Description ("Determines how displays selected items")]
		[DefaultValue(typeof(InvStyle), "TextPic")]
		unsafe public InvStyle InvStyle
		{
			get {
				InvStyle retInvStyle;

				if(GetControl() != null)
				{
					retInvStyle=(InvStyle)GetControl()->m_InvStyle;
				}
				else
					retInvStyle=InvStyle.TextPic;

				return retInvStyle;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetInvStyleMN(
						(short)value,0));
				}
			}
		}

		/// <summary>
		/// Specifies whether a cell border must be changed when the cell is selected</summary>
		/// <param name="eInvBorder">
		/// Selects a border style, using an available BorderStyle constant. The Change
		/// (0) constant specifies that TList highlights the cell receiving selection with
		/// the border style alterante to the default one. The Change3D (1) constant specifies
		/// that TList highlights the cell receiving selection with 3D border style. The
		/// Change3DRect (2) constant specifies that TList highlights the cell receiving
		/// selection with a 3D border style and surrounds the whole cell area with a rectangular
		/// border alternate to the default one; we recommend to use this constant with
		/// the Change3D constant for better performance. The Opposite3D (3)  constant specifies
		/// that TList highlights the cell receiving selection with a border style opposite
		/// to the default one. The Opposite (4) constant specifies that TList highlights
		/// the cell receiving selection with a border style opposite to the default one.
		/// The Static (5) constant specifies that TList highlights the cell receiving selection
		/// with the default border mode</param>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[Description ("Specifies whether a cell border must be changed when the cell is selected")]
		[DefaultValue(typeof(InvBorderStyle), "Change")]
		unsafe public InvBorderStyle InvBorderStyle
		{
			get {
				InvBorderStyle retInvFG;

				if(GetControl() != null)
				{
					retInvFG=(InvBorderStyle)GetControl()->m_InvBorderMode;
				}
				else
					retInvFG=InvBorderStyle.Change;

				return retInvFG;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetInvBorderModeMN(
						(short)value,0));
				}
			}
		}

		/// <summary>
		/// Determines which visual elements to include in the display</summary>
		/// <param name="eViewStyle">
		/// Determines which display style for a tree item to use. The PicText (1) constant
		/// specifies that TList displays a picture and a caption of an item, side by side.
		/// The PicTextLines (2) constant specifies that TList displays a picture and a caption
		/// of an item side by side, as well as connects items of one tree branch with
		/// dotted lines, if the pseudo members RootLines and ItemLines are set to true.
		/// The Grid (3) constant specifies that TList displays data in a spreadsheet grid;
		/// tree items will be displayed in the first leftmost column (caption column), which
		/// always stays at the left, in table format.
		/// The None (4) constant specifies that TList displays only pictures and caption
		/// strings of tree items without tree formatting.
		/// The CapPic (5) constant specifies that TList displays only captions of tree items,
		/// without tree formatting. Use this constant for item-row-cell matrix format when
		/// you want to display only one picture per item.
		/// The PicPic (6) constant specifies that TList displays only pictures of tree items,
		/// without tree formatting. Use this constant for item-row-cell matrix format when
		/// you want to display only one caption per item.
		/// The CapCap (7) constant specifies that TList displays only captions of tree items,
		/// without tree formatting. Use this constant for item-row-cell matrix format when
		/// you want to display only two captions per item.</param>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[Description ("Determines which visual elements to include in the display")]
		[DefaultValue(typeof(ViewStyle), "PicTextLines")]
		unsafe public ViewStyle ViewStyle
		{
			get {
				ViewStyle retViewStyle;

				if(GetControl() != null)
				{
					retViewStyle=(ViewStyle)GetControl()->m_ViewStyle;
				}
				else
					retViewStyle=ViewStyle.PicTextLines;

				return retViewStyle;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetViewStyleMN(
							(short)value,0));
				}
			}
		}

		/// <summary>
		/// Determines the horizontal indentation between items one indentation level apart.
		/// Measured in pixels </summary>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[Description ("Determines the horizontal indentation between items one indentation level apart. Measured in pixels")]
		[DefaultValue(typeof(int), "300")]
		unsafe public int ShiftStep
		{
			get {
				// With no native control the getter returns -1 rather than the declared default of
				// 300.
				int nRetValue = -1;

				if(GetControl() != null)
				{
					nRetValue=(int)GetControl()->m_ShiftStep;
				}

				return nRetValue;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetShiftStepMN(
						value,0));
				}
			}
		} //ShiftStep - property

		/// <summary>
		/// Determines whether a user can make multiple selections in a list box and how
		/// the multiple selections can be made </summary>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[Description ("Determines whether a user can make multiple selections in a list box and how the multiple selections can be made")]
		[DefaultValue(typeof(MultiSelect), "None")]
		unsafe public MultiSelect MultiSelect
		{
			get {
				MultiSelect retMultSelVal;

				if(GetControl() != null)
				{
					retMultSelVal=(MultiSelect)GetControl()->m_MultiSelectMode;
				}
				else
					retMultSelVal=WELRONEX.TList.MultiSelect.None;

				return retMultSelVal;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetMultiSelectModeMN(
						(short)value,0));
				}
			}

		} //MultiSelect - property

		// Selected property	- Get
		[SpecialName]
		public bool get_Selected(int index)
		{			
			bool trd;

			if(GetControl()!=null)
			{
				CTreeItem *pItem=ListWin_ItemFromIndexEx(&GetControl()->m_treeList,index);
				trd=(ListWin_ItemIsSelectedMN(&GetControl()->m_treeList,pItem)==true)
					? true : false;
			}
			else
			{
				trd=false;
			}

			return trd;
		}

		// Selected property	- Set
		[SpecialName]
		unsafe public void set_Selected(int index, bool bSelected)
		{
			if(GetControl()!=null)
			{
				// The index is resolved with ListWin_ItemFromIndex here, while the getter uses the
				// Ex variant. The two can therefore resolve the same index differently.
				ThrowIfError(
				 ListWin_ItemSelect(&GetControl()->m_treeList,
				  ListWin_ItemFromIndex(&GetControl()->m_treeList,index),
				  (bSelected==true)?1:0));
			}
		}

		/// <summary>
		/// Providing control over display of Plus/Minus pictures and Mark Pictures</summary>
		[GCSerializationEnabled]
		[Category ("View/Selection")]
		[DefaultValue(typeof(ViewStyleEx), "PlusMinus")]
		[Description ("Providing control over display of Plus/Minus pictures and Mark Pictures")]
		unsafe public ViewStyleEx ViewStyleEx
		{
			get {
				ViewStyleEx retViewStyleEx;

				if(GetControl() != null)
				{
					retViewStyleEx=(ViewStyleEx)GetControl()->m_ViewStyleEx;
				}
				else
					retViewStyleEx=WELRONEX.TList.ViewStyleEx.None;

				return retViewStyleEx;
			}
			set {
				if(GetControl() != null)
				{
					ThrowIfError(GetControl()->m_TLW.SetViewStyleExMN(
						(short)value,0));
				}
			}
		} //ViewStyleEx - property

	} // public class TListWin

} // namespace WELRONEX.TList
