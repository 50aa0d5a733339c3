using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using nint = System.IntPtr;

namespace WELRONEX.TList
{
	unsafe public partial class TListWin : Control
	{
		/// <summary>
		/// The licence LicenseManager granted through TListWinLicenseProvider; it is released on
		/// Dispose.
		/// </summary>
		private TListWinLicense m_pLicense;

		/// <summary>
		/// The licence is validated first, then the sink objects are made, and last the engine
		/// creates the native control with the licence object and the three sinks it calls back.
		/// </summary>
		public TListWin()
		{
			m_pLicense = (TListWinLicense)LicenseManager.Validate(typeof(TListWin), this);

			m_pEventSinkMG = new XEventSinkMG(this);
			m_pBridgeSinkMG = new XBridgeSinkMG(this);
			m_pRedrawMG = new XRedrawMG(this);
			m_TLW_pValuesSinkMG = new TListWin_ValuesSinkMG(this);
			m_TLW_pLevelDefsSinkMG = new TListWin_LevelDefsSinkMG(this);
			m_TLW_pGridSinkMG = new TListWin_GridSinkMG(this);
			m_TLW_pActiveGridSinkMG = new TListWin_ActiveGridSinkMG(this);
			m_TLW_pTListNodeSinkMG = new TListWin_TListNodeSinkMG(this);
			m_TLW_pDefItemCellDefSinkMG = new TListWin_DefItemCellDefSinkMG(this);
			m_TLW_pCSinkHolderMG = new TListWin_CSinkHolderMG(this);

			m_pControl = LstWinCreate(m_pLicense.GetLicenseObject(), m_pEventSinkMG,
				m_pBridgeSinkMG, m_pRedrawMG);
		}

		/// <summary>
		/// base runs first, so the handle is destroyed (OnHandleDestroyed) while the native control
		/// still exists; then the native control is destroyed and the licence released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (m_pControl != null)
			{
				LstWinDestroy(m_pControl);
				m_pControl = null;
			}
			if (m_pLicense != null)
			{
				m_pLicense.Dispose();
				m_pLicense = null;
			}
		}

		// msg handlers

		void MsgHandler_NcHitTest(ref Message Message)
		{
			if (m_pControl != null && Message.Msg == WM_NCHITTEST)
			{
				int lParam;

				// LParam holds the screen point; the caption view tracks which part of it is hit.
				lParam = (int)Message.LParam.ToInt32();
				LWinCaptViewHitTestNC(&m_pControl->m_CaptionView, lParam);
			}
		}

		void MsgHandler_Size(ref Message Message)
		{
			if (m_pControl != null && Message.Msg == WM_SIZE)
			{
				uint wParam;
				int lParam;

				// LParam carries the new client width in its low word and the height in its high
				// word.
				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				MsgWin_OnSize(m_pControl, wParam, lParam);
			}
		}

		bool MsgHandler_Paint(ref Message Message)
		{
			bool bRetResult = false;

			if (m_pControl != null && Message.Msg == WM_PAINT)
			{
				uint wParam;
				int lParam;

				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				// When the native view painted the window, the message is done; otherwise it goes
				// on to the base class.
				bRetResult = MsgWin_OnPaint(m_pControl, wParam, lParam);
				if (bRetResult)
				{
					nint pResult = new IntPtr(0);
					Message.Result = pResult;
				}
			}
			return bRetResult;
		}

		void MsgHandler_NcCalcSize(ref Message Message)
		{
			if (m_pControl != null && Message.Msg == WM_NCCALCSIZE)
			{
				uint wParam;
				int lParam;

				// Runs after the base class has computed the client area; the caption view then
				// takes its own rows from the rectangle LParam points to.
				wParam = (uint)Message.WParam.ToInt32();
				lParam = (int)Message.LParam.ToInt32();
				LWinCaptViewCalcSizeNC(&m_pControl->m_CaptionView, wParam, lParam);
			}
		}

		// mouse buttons

		/// <summary>
		/// The press point is kept as the start of a drag. When the native list reports that the
		/// user began to drag, the automatic drag starts from here.
		/// </summary>
		void OnLButtonDown(MouseEventArgs e)
		{
			m_ptDDStart = new Point(e.X, e.Y);
			if (m_pControl != null && MsgWin_OnLButtonDown(m_pControl, e.X, e.Y))
				InitiateDrag();
		}

		void OnLButtonUp(MouseEventArgs e)
		{
			if (m_pControl != null)
				MsgWin_OnLButtonUp(m_pControl, e.X, e.Y);
		}

		void OnRButtonDown(MouseEventArgs e)
		{
			if (m_pControl != null)
				MsgWin_OnRButtonDown(m_pControl, e.X, e.Y);
		}

		void OnRButtonUp(MouseEventArgs e)
		{
			if (m_pControl != null)
				MsgWin_OnRButtonUp(m_pControl, e.X, e.Y);
		}

		void OnMButtonDown(MouseEventArgs e)
		{
			if (m_pControl != null)
				MsgWin_OnMButtonDown(m_pControl, e.X, e.Y);
		}

		void OnMButtonUp(MouseEventArgs e)
		{
			if (m_pControl != null)
				MsgWin_OnMButtonUp(m_pControl, e.X, e.Y);
		}

		// methods

		/// <summary>
		/// Adds a new item as the last child of an item specified by its index</summary>
		/// <param name="pItemTextMG">
		/// A string value that specifies the text for a new item to be added to the TList
		/// control</param>
		/// <param name="lParentIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of the parent item
		/// (Note: Set this parameter to -1, if a new item is to be added at the top level)</param>
		[Category ("")]
		[Description ("Adds a new item as the last child of an item specified by its index")]
		public void AddItem(string pItemTextMG, int lParentIndex)
		{
			if(GetControl() != null)
			{
				fixed(char* pText = pItemTextMG)
				{
					ThrowIfError(ListWin_AddItem(&GetControl()->m_treeList, pText,
						lParentIndex));
				}
			}
		}

		/// <summary>
		/// Inserts a new item immediately before an item specified by its index</summary>
		/// <param name="lIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item, before
		/// which a new item will be inserted</param>
		/// <param name="pItemTextMG">
		/// A string value that specifies the text for a new item</param>
		[Category ("")]
		[Description ("Inserts a new item immediately before an item specified by its index")]
		public void InsertItem(int lIndex, string pItemTextMG)
		{
			if(GetControl() != null)
			{
				fixed(char* pText = pItemTextMG)
				{
					ThrowIfError(ListWin_InsertItem(&GetControl()->m_treeList, lIndex,
						pText));
				}
			}
		}

		/// <summary>
		/// Returns a Bookmark for an item specified by its index</summary>
		/// <param name="lIndex">
		/// A long integer value (ItemIndexMethod) that specifies the index of an item</param>
		/// <returns> A long integer value (TreeBM) that specifies the Bookmark of an item;
		/// -1, if there is no native control</returns>
		[Category ("Tree")]
		[Description ("Returns a Bookmark for an item specified by its index")]
		public int ItemBM(int lIndex)
		{
			int nRetBM = -1;

			if(GetControl() != null)
			{
				CTreeItem *pItem=ListWin_ItemFromIndexEx(&GetControl()->m_treeList,lIndex);
				nRetBM = Module1.TList_ItemBM(&GetControl()->m_treeList,pItem);
			}

			return nRetBM;
		}

		/// <summary>
		/// Returns the index of an item found at the given point of the client area</summary>
		/// <param name="x">The horizontal client coordinate, in pixels</param>
		/// <param name="y">The vertical client coordinate, in pixels</param>
		/// <param name="eOptions">Which parts of an item count as a hit</param>
		/// <returns> A long integer value that specifies the index of the item found; -1, if
		/// there is no native control</returns>
		[Category ("")]
		[Description ("Returns the index of an item found at the given point of the client area")]
		public int GetItemByXY(short x, short y, FindByXYOptions eOptions)
		{
			int nRetIndex = -1;

			if(GetControl() != null)
			{
				nRetIndex = ListWin_ItemByXY(&GetControl()->m_treeList, x, y, (int)eOptions);
			}

			return nRetIndex;
		}

		/// <summary>
		/// Copies items into a buffer that ItemsFromBuffer can paste</summary>
		/// <param name="lIndex">
		/// The index of the item to copy (-4 copies the selected items)</param>
		/// <param name="eCopyStyle">Whether the item, its children or both are copied</param>
		/// <returns> A TListTreeBuffer object; null, if nothing was copied</returns>
		[Category ("")]
		[Description ("Copies items into a buffer that ItemsFromBuffer can paste")]
		public TListTreeBuffer ItemsToBuffer(int lIndex, ItemsCopyStyle eCopyStyle)
		{
			TListTreeBuffer pBufferMG = null;

			if(GetControl() != null)
			{
				TSafeTreeBuffer* pBuffer = ListWin_ItemsToBuffer(&GetControl()->m_treeList,
					lIndex, (int)eCopyStyle);
				// Only a buffer the native side filled is wrapped.
				if (pBuffer != null)
					pBufferMG = new TListTreeBuffer(pBuffer);
			}

			return pBufferMG;
		}

		/// <summary>
		/// Pastes the items of a buffer relative to an item specified by its index</summary>
		/// <param name="lIndex">The index of the target item</param>
		/// <param name="ePasteMethod">Whether the items become children of the target or are
		/// inserted before or after it</param>
		/// <param name="pBufferMG">The buffer ItemsToBuffer made</param>
		[Category ("")]
		[Description ("Pastes the items of a buffer relative to an item specified by its index")]
		public void ItemsFromBuffer(int lIndex, ItemsPasteMethod ePasteMethod,
			TListTreeBuffer pBufferMG)
		{
			if(GetControl() != null && pBufferMG != null)
			{
				ThrowIfError(ListWin_ItemsFromBuffer(&GetControl()->m_treeList, lIndex,
					(int)ePasteMethod, pBufferMG.GetInternalBuffer()));
			}
		}

		/// <summary>
		/// Returns the text of items, one line per item</summary>
		/// <param name="lIndex">
		/// The index of the item to copy (-4 copies the selected items)</param>
		/// <param name="eCopyStyle">Whether the item, its children or both are copied</param>
		/// <returns> The text; null, if nothing was copied</returns>
		[Category ("")]
		[Description ("Returns the text of items, one line per item")]
		public string ItemsToString(int lIndex, ItemsCopyStyle eCopyStyle)
		{
			char* pText;
			string sRetText = null;

			if(GetControl() != null)
			{
				pText = ListWin_ItemsToString(&GetControl()->m_treeList, lIndex,
					(int)eCopyStyle);
				if (pText != null)
				{
					// As in FullPath, the native string is copied before its buffer is freed.
					sRetText = new string(pText);
					delete(pText);
				}
			}

			return sRetText;
		}

		/// <summary>
		/// Drag events give screen coordinates; the list hit-tests the client point, highlights
		/// the item there as the drop target and returns its index.
		/// </summary>
		internal int UpdateDropTargetByXY(Point ptDrop)
		{
			int iTargetIndex = -1;

			if(GetControl() != null)
			{
				Point ptClient = PointToClient(ptDrop);
				iTargetIndex = ListWin_UpdateDropTarget(&GetControl()->m_treeList,
					ptClient.X, ptClient.Y);
			}

			return iTargetIndex;
		}

		/// <summary>
		/// The cell a cell ID names in the active grid, or null.
		/// </summary>
		internal TListGridCell BeforeDeactivate_GetGridCell(CCellID* objCellID)
		{
			TListGridCell pGridCellMG = null;

			if(GetControl() != null)
			{
				CTListGrid* pGrid = TListNative.TList_GetActiveGrid(&GetControl()->m_treeList);
				pGridCellMG = GetGridCellObject(pGrid, GetCellIDRow(objCellID, pGrid),
					GetCellIDCol(objCellID, pGrid));
			}

			return pGridCellMG;
		}

		/// <summary>
		/// The row a cell ID names in the active grid, or null.
		/// </summary>
		internal TListRowDef BeforeDeactivate_GetGridRow(CCellID* objCellID)
		{
			TListRowDef pRowDefMG = null;

			if(GetControl() != null)
			{
				CTListGrid* pGrid = TListNative.TList_GetActiveGrid(&GetControl()->m_treeList);
				if (pGrid != null)
				{
					TListGrid pGridMG = new TListGrid(GetGridSinkMG(), Module1.gtq(pGrid), pGrid);
					pRowDefMG = new TListRowDef(
						(CTLTreeItem*)EXT.ITEMROW(pGrid, GetCellIDRow(objCellID, pGrid)), pGridMG);
				}
			}

			return pRowDefMG;
		}

		/// <summary>
		/// A cell ID of a title row or column (kinds 3 and 4) or a plain cell carries its row;
		/// otherwise the row is that of the grid item it names, -1 without a grid.
		/// </summary>
		private static int GetCellIDRow(CCellID* objCellID, CTListGrid* pGrid)
		{
			if (Module1.gjr(objCellID) || Module1.epe(objCellID))
				return Module1.epu(objCellID);
			return (pGrid != null) ? Module1.iul(pGrid, Module1.epm(objCellID)) : -1;
		}

		private static int GetCellIDCol(CCellID* objCellID, CTListGrid* pGrid)
		{
			if (Module1.gjr(objCellID) || Module1.epe(objCellID))
				return Module1.epy(objCellID);
			return Module1.eqc(objCellID, pGrid);
		}

		/// <summary>
		/// Starts editing the cell that took the focus after a keyboard move; true when editing
		/// began, which tells the caller the key was used.
		/// </summary>
		internal bool StartEditFromPrevCell()
		{
			return GetControl() != null
				&& ListWin_StartEditFromPrevCell(&GetControl()->m_treeList);
		}

		/// <summary>
		/// The native list of the control; callers check GetControl() first.
		/// </summary>
		internal CTList* GetTList()
		{
			return &((CTListWin*)GetControl())->cTList;
		}

		/// <summary>
		/// Native colours are 0x00BBGGRR: red in the low byte, blue in the third.
		/// </summary>
		private static Color BGRToColor(uint colorBGR)
		{
			return ColorTranslator.FromWin32((int)colorBGR);
		}

		private static uint ColorToBGR(Color color)
		{
			return (uint)ColorTranslator.ToWin32(color);
		}

		/// <summary>
		/// The native side hands over a BSTR, which is copied into a managed string and freed; 0
		/// gives null.
		/// </summary>
		private static string GBStrToStr(int bstrValue)
		{
			string sRetValue = Module1.BstrToString((char*)bstrValue);

			Module1.SysFreeString((char*)bstrValue);
			return sRetValue;
		}
	}
}
