/*
 * Bridges native tree-list callbacks to the managed TListWin control. Six events use synchronized
 * add and remove accessors and raise_ methods that copy the delegate field before invoking it.
 * XEventSinkMG receives native notifications as raw pointers to tree items, grid cells, cell IDs
 * and variants. It wraps them in managed args, raises the owner's events, and then writes handler
 * choices such as cancel flags, key codes, options and edited data back through those pointers.
 * XBridgeSinkMG lets native code read and write cell values and checkbox values held on managed
 * objects. XRedrawMG forwards redraw switches. Each sink keeps its owning TListWin and reads
 * native control state at fixed byte offsets from the owner's GetControl().
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace WELRONEX.TList
{
	public partial class TListWin : Control
	{
		/// <summary>
		/// MethodImplOptions.Synchronized on an instance accessor locks this control instance. Two
		/// threads subscribing at once therefore cannot both combine from the same old delegate and
		/// lose one handler. The five events below follow the same pattern.
		/// </summary>
		public event GRActivateHandler GRActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evGRActivate = (GRActivateHandler)Delegate.Combine(this.m_evGRActivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evGRActivate = (GRActivateHandler)Delegate.Remove(this.m_evGRActivate, value);
			}
		}
		/// <summary>
		/// The field is copied into a local before the null test, so a handler removed on another
		/// thread between the test and the call cannot cause a null invocation. With no
		/// subscribers, nothing happens. The other raise_ methods in this file work the same way.
		/// </summary>
		[SpecialName]
		protected void raise_GRActivate(object i1, GRActivateArgs i2)
		{
			GRActivateHandler gRActivateHandler = this.m_evGRActivate;
			if (gRActivateHandler  != null)
			{
				gRActivateHandler .Invoke( i1,  i2);
			}
		}
		public event GRDeactivateHandler GRDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evGRDeactivate = (GRDeactivateHandler)Delegate.Combine(this.m_evGRDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evGRDeactivate = (GRDeactivateHandler)Delegate.Remove(this.m_evGRDeactivate, value);
			}
		}
		[SpecialName]
		protected void raise_GRDeactivate(object i1, GRDeactivateArgs i2)
		{
			GRDeactivateHandler gRDeactivateHandler = this.m_evGRDeactivate;
			if (gRDeactivateHandler  != null)
			{
				gRDeactivateHandler .Invoke( i1,  i2);
			}
		}
		public event ShowTooltipHandler ShowTooltip
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evShowTooltip = (ShowTooltipHandler)Delegate.Combine(this.m_evShowTooltip, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evShowTooltip = (ShowTooltipHandler)Delegate.Remove(this.m_evShowTooltip, value);
			}
		}
		[SpecialName]
		protected void raise_ShowTooltip(object i1, TListShowTooltipArgs i2)
		{
			ShowTooltipHandler showTooltipHandler = this.m_evShowTooltip;
			if (showTooltipHandler  != null)
			{
				showTooltipHandler .Invoke( i1,  i2);
			}
		}
		public event BeforeItemDeactivateHandler BeforeItemDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evBeforeItemDeactivate = (BeforeItemDeactivateHandler)Delegate.Combine(this.m_evBeforeItemDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evBeforeItemDeactivate = (BeforeItemDeactivateHandler)Delegate.Remove(this.m_evBeforeItemDeactivate, value);
			}
		}
		[SpecialName]
		protected void raise_BeforeItemDeactivate(object i1, BeforeItemDeactivateArgs i2)
		{
			BeforeItemDeactivateHandler beforeItemDeactivateHandler = this.m_evBeforeItemDeactivate;
			if (beforeItemDeactivateHandler  != null)
			{
				beforeItemDeactivateHandler .Invoke( i1,  i2);
			}
		}
		public event BeforeGCDeactivateHandler BeforeGCDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evBeforeGCDeactivate = (BeforeGCDeactivateHandler)Delegate.Combine(this.m_evBeforeGCDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evBeforeGCDeactivate = (BeforeGCDeactivateHandler)Delegate.Remove(this.m_evBeforeGCDeactivate, value);
			}
		}
		[SpecialName]
		protected void raise_BeforeGCDeactivate(object i1, BeforeGCDeactivateArgs i2)
		{
			BeforeGCDeactivateHandler beforeGCDeactivateHandler = this.m_evBeforeGCDeactivate;
			if (beforeGCDeactivateHandler  != null)
			{
				beforeGCDeactivateHandler .Invoke( i1,  i2);
			}
		}
		public event BeforeGRDeactivateHandler BeforeGRDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_evBeforeGRDeactivate = (BeforeGRDeactivateHandler)Delegate.Combine(this.m_evBeforeGRDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_evBeforeGRDeactivate = (BeforeGRDeactivateHandler)Delegate.Remove(this.m_evBeforeGRDeactivate, value);
			}
		}
		[SpecialName]
		protected void raise_BeforeGRDeactivate(object i1, BeforeGRDeactivateArgs i2)
		{
			BeforeGRDeactivateHandler beforeGRDeactivateHandler = this.m_evBeforeGRDeactivate;
			if (beforeGRDeactivateHandler  != null)
			{
				beforeGRDeactivateHandler .Invoke( i1,  i2);
			}
		}

		/// <summary>
		/// Implements the native event-sink interface. Most callbacks build an args object, raise
		/// the matching owner event with the owner as sender, and then copy what handlers set on
		/// the args back into the native pointers. Every callback that returns int returns 1 on
		/// each path.
		/// </summary>
		private class XEventSinkMG : IEventSinkMG
		{
			private TListWin m_pOwner;
			/// <summary>
			/// A re-entrancy guard shared by Fire_Expand and Fire_Collapse. While a handler for
			/// either one runs, a nested expand or collapse notification from native code raises no
			/// second event.
			/// </summary>
			public bool m_bExpandCollapseStarted;
			public XEventSinkMG(TListWin pOwner)
			{
				this.m_pOwner = pOwner;
			}
			/// <summary>
			/// For example, if an OnExpand handler collapses another node and native code calls
			/// Fire_Collapse synchronously, the flag is already true, so that nested call returns 1
			/// without raising. The flag is cleared only when the handler returns without throwing.
			/// </summary>
			public virtual int Fire_Expand(int lIndex)
			{
				if (!this.m_bExpandCollapseStarted)
				{
					this.m_bExpandCollapseStarted = true;
					ExpandCollapseArgs e = new ExpandCollapseArgs(lIndex);
					this.m_pOwner.raise_OnExpand(this.m_pOwner, e);
					this.m_bExpandCollapseStarted = false;
				}
				return 1;
			}
			public virtual int Fire_Collapse(int lIndex)
			{
				if (!this.m_bExpandCollapseStarted)
				{
					this.m_bExpandCollapseStarted = true;
					ExpandCollapseArgs e = new ExpandCollapseArgs(lIndex);
					this.m_pOwner.raise_OnCollapse(this.m_pOwner, e);
					this.m_bExpandCollapseStarted = false;
				}
				return 1;
			}
			/// <summary>
			/// Unlike its neighbours, this goes through the owner's Fire_OnClick method rather than
			/// a raise_ method.
			/// </summary>
			public virtual void Fire_Click()
			{
				this.m_pOwner.Fire_OnClick(new EventArgs());
			}
			public virtual void Fire_ItemClick(int lIndex, short iButtonFlags)
			{
				this.m_pOwner.raise_ItemClick(this.m_pOwner, new ItemClickArgs(lIndex, Module1.ToMouseButtons(iButtonFlags)));
			}
			public virtual void Fire_ItemDblClick(int lItemIndex, short iButtonFlags)
			{
				this.m_pOwner.raise_ItemDblClick(this.m_pOwner, new ItemClickArgs(lItemIndex, Module1.ToMouseButtons(iButtonFlags)));
			}
			/// <summary>
			/// A null grid pointer raises nothing. Otherwise the native grid is wrapped in a new
			/// TListGrid built from the owner's grid sink and the item Module1.gtq returns for the
			/// grid, so each click gets its own wrapper object.
			/// </summary>
			public unsafe virtual void Fire_GridCellClick(CTListGrid* pGrid, int lRow, int lCol, short nShift)
			{
				if (pGrid != null)
				{
					GridCellClickArgs e = new GridCellClickArgs(new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGrid), pGrid), lRow, lCol, Module1.ToMouseButtons(nShift));
					this.m_pOwner.raise_GridCellClick(this.m_pOwner, e);
				}
			}
			public unsafe virtual void Fire_GridCellDblClick(CTListGrid* pGrid, int lRow, int lCol, short nShift)
			{
				if (pGrid != null)
				{
					GridCellClickArgs e = new GridCellClickArgs(new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGrid), pGrid), lRow, lCol, Module1.ToMouseButtons(nShift));
					this.m_pOwner.raise_GridCellDblClick(this.m_pOwner, e);
				}
			}
			public virtual void Fire_PicClick()
			{
				this.m_pOwner.raise_PicClick(this.m_pOwner, new EventArgs());
			}
			public virtual void Fire_DblClick()
			{
				this.m_pOwner.raise_DblClick(this.m_pOwner, new EventArgs());
			}
			public virtual void Fire_PicDblClick()
			{
				this.m_pOwner.raise_PicDblClick(this.m_pOwner, new EventArgs());
			}
			/// <summary>
			/// The plus/minus and mark callbacks carry no button flags, so their args always report
			/// MouseButtons.Left.
			/// </summary>
			public virtual void Fire_PlusMinusClick(int lIndex)
			{
				this.m_pOwner.raise_PlusMinusClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
			}
			public virtual void Fire_MarkClick(int lIndex)
			{
				this.m_pOwner.raise_MarkClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
			}
			public virtual void Fire_PlusMinusDblClick(int lIndex)
			{
				this.m_pOwner.raise_PlusMinusDblClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
			}
			public virtual void Fire_MarkDblClick(int lIndex)
			{
				this.m_pOwner.raise_MarkDblClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
			}
			/// <summary>
			/// iScrollCode is cast directly to ScrollEventType, so native codes must use that
			/// enum's numeric values. After the handlers run, Cancel is written back as 1 or 0 into
			/// *bCancelDefault for native code to read.
			/// </summary>
			public unsafe virtual int Fire_HScroll(int* bCancelDefault, int iScrollCode, int lPos)
			{
				ScrollArgs scrollArgs = new ScrollArgs((ScrollEventType)iScrollCode, lPos);
				this.m_pOwner.raise_HScroll(this.m_pOwner, scrollArgs);
				if (scrollArgs != null)
				{
					*bCancelDefault = (scrollArgs.Cancel ? 1 : 0);
				}
				return 1;
			}
			public unsafe virtual int Fire_VScroll(int* bCancelDefault, int iScrollCode, int lPos)
			{
				ScrollArgs scrollArgs = new ScrollArgs((ScrollEventType)iScrollCode, lPos);
				this.m_pOwner.raise_VScroll(this.m_pOwner, scrollArgs);
				if (scrollArgs != null)
				{
					*bCancelDefault = (scrollArgs.Cancel ? 1 : 0);
				}
				return 1;
			}
			/// <summary>
			/// A null variant pointer skips the event entirely, and the callback still returns 1.
			/// Otherwise handlers see the text and options. Options, the cancel flag and the
			/// possibly replaced DataToEdit are then written back, in that order. When editing is
			/// not cancelled and the owner holds saved mouse-button args, those args are passed to
			/// the owner's OnLButtonUp.
			/// </summary>
			public unsafe virtual int Fire_ItemEditingRequest(short* iCancel, int nItemIndex, CVariant* vTextToEdit, int* nOpts)
			{
				if (vTextToEdit != null)
				{
					object dataToEdit = Module1.ksc(vTextToEdit);
					// The options travel as a plain int cast to RequestEditingOptions and back, so
					// the flag bits must keep the same values on both sides.
					ItemEditingRequestArgs itemEditingRequestArgs = new ItemEditingRequestArgs(nItemIndex, dataToEdit, (RequestEditingOptions)(*nOpts));
					this.m_pOwner.raise_ItemEditingRequest(this.m_pOwner, itemEditingRequestArgs);
					*nOpts = (int)itemEditingRequestArgs.Options;
					*iCancel = (short)(itemEditingRequestArgs.Cancel ? 1 : 0);
					Module1.ksd(vTextToEdit, itemEditingRequestArgs.DataToEdit);
					if (0 == *iCancel && this.m_pOwner.m_pMouseBtnArgs != null)
					{
						this.m_pOwner.OnLButtonUp(m_pOwner.m_pMouseBtnArgs);
					}
				}
				return 1;
			}
			/// <summary>
			/// Both variant pointers must be non-null for the event to fire. Only ConvertedData is
			/// copied back, so a handler can change the converted value but not the edited data
			/// seen by native code.
			/// </summary>
			public unsafe virtual int Fire_ItemEditingComplete(int nItemIndex, CVariant* vEditedData, CVariant* vConvertedData, short iCancelledBy)
			{
				if (vEditedData != null && vConvertedData != null)
				{
					object editedData = Module1.ksc(vEditedData);
					object convertedData = Module1.ksc(vConvertedData);
					ItemEditingCompleteArgs itemEditingCompleteArgs = new ItemEditingCompleteArgs(nItemIndex, editedData, convertedData, (WhoCancelEditing)iCancelledBy);
					this.m_pOwner.raise_ItemEditingComplete(this.m_pOwner, itemEditingCompleteArgs);
					Module1.ksd(vConvertedData, itemEditingCompleteArgs.ConvertedData);
				}
				return 1;
			}

			/// <summary>
			/// Handles a key pressed during item editing in four steps. First, an early exit can
			/// suppress the event. Next, handlers may clear the key. Then a second early exit can
			/// stop processing. Finally, any key still nonzero can move editing to the next cell,
			/// using the navigation mode from the item's cell definition.
			/// </summary>
			public unsafe virtual int Fire_EditingKeyDown(int nItemIndex, int* KeyCode, int nShift)
			{
				bool flag  = true;
				// This is the Enter case while the edit-on-activate flag is set, with no shift
				// state and style bit 512 clear. Because && short-circuits, Module1.imy(list, 1)
				// is called only in exactly this case. When it returns true, handlers never see
				// the Enter key.
				if (0 != *this.GetEditOnActivateFlag() && 0 == nShift && 13 == *KeyCode && 0 == (this.GetControlStyle() & 512) && Module1.imy(this.GetOwnerList(), 1))
				{
					return 1;
				}
				ItemEditingKeyArgs itemEditingKeyArgs = new ItemEditingKeyArgs(nItemIndex, *KeyCode, nShift);
				this.m_pOwner.raise_ItemEditingKeyDown(this.m_pOwner, itemEditingKeyArgs);
				// A handler that sets Handled turns the key code into 0. That skips both the later
				// Enter test and the navigation step.
				if (itemEditingKeyArgs.Handled == flag )
				{
					*KeyCode = 0;
				}
				// This is the style-bit-512 counterpart of the earlier test. Here handlers have
				// already seen Enter, and Module1.imy is called with 0 instead of 1. For example,
				// Enter unhandled with bit 512 set reaches this line, and a true result ends
				// processing before any navigation.
				if (0 != *this.GetEditOnActivateFlag() && 0 == nShift && 13 == *KeyCode && 0 != (this.GetControlStyle() & 512) && Module1.imy(this.GetOwnerList(), 0))
				{
					return 1;
				}
				// Any key still nonzero here goes to StartEditNextCell. That happens only when the
				// item at nItemIndex has a cell definition with EditInfo; otherwise nothing
				// further is done.
				if (0 != *KeyCode)
				{
					CTreeItem* hItem = Module1.iwx(this.GetOwnerList(), nItemIndex);
					TListCellDef cellDef_TreeItem = this.m_pOwner.GetTreeItem_TListCellDef(hItem, 5);
					if (null != cellDef_TreeItem && null != cellDef_TreeItem.EditInfo)
					{
						this.m_pOwner.StartEditNextCell((int)cellDef_TreeItem.EditInfo.KeyboardNavigationWhileEditing, *KeyCode, nShift);
					}
				}
				return 1;
			}
			/// <summary>
			/// The int key code is cast to char, which keeps only its low 16 bits; for example, 65
			/// becomes 'A'. Handled zeroes the code, the same way the key-down path does.
			/// </summary>
			public unsafe virtual int Fire_EditingKeyPress(int nItemIndex, int* KeyCode)
			{
				bool flag  = true;
				ItemEditingKeyPressArgs itemEditingKeyPressArgs = new ItemEditingKeyPressArgs(nItemIndex, (char)(*KeyCode));
				this.m_pOwner.raise_ItemEditingKeyPress(this.m_pOwner, itemEditingKeyPressArgs);
				if (itemEditingKeyPressArgs.Handled == flag )
				{
					*KeyCode = 0;
				}
				return 1;
			}
			/// <summary>
			/// The Handled test comes before the Escape test. A handler that marks Escape (27) as
			/// handled therefore zeroes the code, and Module1.imx is not called. An unhandled
			/// Escape with the edit-on-activate flag set does reach Module1.imx.
			/// </summary>
			public unsafe virtual int Fire_EditingKeyUp(int nItemIndex, int* KeyCode, int nShift)
			{
				bool flag  = true;
				ItemEditingKeyArgs itemEditingKeyArgs = new ItemEditingKeyArgs(nItemIndex, *KeyCode, nShift);
				this.m_pOwner.raise_ItemEditingKeyUp(this.m_pOwner, itemEditingKeyArgs);
				if (itemEditingKeyArgs.Handled == flag )
				{
					*KeyCode = 0;
				}
				if (0 != *this.GetEditOnActivateFlag() && 27 == *KeyCode)
				{
					Module1.imx(this.GetOwnerList());
				}
				return 1;
			}
			/// <summary>
			/// The change record stays with the native side; handlers change it through
			/// EditingChangeInfo while the event runs.
			/// </summary>
			public unsafe virtual void Fire_ItemEditingChange(int lItemIndex, CTreeItem* pTreeItem, bb* siEditChanges)
			{
				// Without a native control, no event is raised.
				if (this.m_pOwner.GetControl() != null)
				{
					TListEditInfo editInfo = null;
					// When the item has no cell definition, editInfo stays null, and handlers
					// still receive the event with a null EditInfo.
					TListCellDef cellDef_TreeItem = this.m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
					if (null != cellDef_TreeItem)
					{
						editInfo = cellDef_TreeItem.EditInfo;
					}
					ItemEditingChangeArgs itemEditingChangeArgs = new ItemEditingChangeArgs(lItemIndex, editInfo, new TListEditingChangeInfo(GetEditChanges(siEditChanges)));
					this.m_pOwner.raise_ItemEditingChange(this.m_pOwner, itemEditingChangeArgs);
				}
			}
			/// <summary>
			/// Nothing is read back from the args after the event.
			/// </summary>
			public virtual void Fire_ItemQueryData(int ItemIndex, int SiblingIndex)
			{
				ItemQueryDataArgs itemQueryDataArgs = new ItemQueryDataArgs(ItemIndex, SiblingIndex);
				this.m_pOwner.raise_ItemQueryData(this.m_pOwner, itemQueryDataArgs);
			}
			/// <summary>
			/// When Module1.ick returns true for the cell record, nothing is raised. Otherwise the
			/// grid, row and column come from the record's fixed offsets, and the options arrive as
			/// a variant read through Module1.ksk. After the handlers run, the cancel flag, the
			/// data to edit and the options are written back in that order, with the options going
			/// through Module1.fha. As in the item version, an uncancelled edit with saved mouse
			/// args calls OnLButtonUp.
			/// </summary>
			public unsafe virtual int Fire_GCEditingRequest(CSafeOleGridCell* soGridCell, CVariant* rvTextToEdit, CVariant* rvOptions, short* iCancel)
			{
				if (!Module1.ick(soGridCell))
				{
					object dataToEdit = Module1.ksc(rvTextToEdit);
					RequestEditingOptions options = (RequestEditingOptions)Module1.ksk(rvOptions);
					CTListGrid* pGridCtrl = GetCellGrid(soGridCell);
					TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGridCtrl), pGridCtrl);
					int nCol = GetCellCol(soGridCell);
					int nRow = GetCellRow(soGridCell);
					GCEditingRequestArgs gCEditingRequestArgs = new GCEditingRequestArgs(grid, nRow, nCol, dataToEdit, options);
					this.m_pOwner.raise_GCEditingRequest(this.m_pOwner, gCEditingRequestArgs);
					*iCancel = (short)(gCEditingRequestArgs.Cancel ? 1 : 0);
					Module1.ksd(rvTextToEdit, gCEditingRequestArgs.DataToEdit);
					Module1.fha(rvOptions, (int)gCEditingRequestArgs.Options);
					if (0 == *iCancel && this.m_pOwner.m_pMouseBtnArgs != null)
					{
						this.m_pOwner.OnLButtonUp(m_pOwner.m_pMouseBtnArgs);
					}
				}
				return 1;
			}
			/// <summary>
			/// This uses the same Module1.ick guard and cell decoding as Fire_GCEditingRequest.
			/// Only ConvertedData is copied back into the native variant.
			/// </summary>
			public unsafe virtual int Fire_GCEditingComplete(CSafeOleGridCell* soGridCell, CVariant* rvEditedData, CVariant* rvConvertedData, short sCancelledBy)
			{
				if (!Module1.ick(soGridCell))
				{
					object editedData = Module1.ksc(rvEditedData);
					object convertedData = Module1.ksc(rvConvertedData);
					CTListGrid* pGridCtrl = GetCellGrid(soGridCell);
					TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGridCtrl), pGridCtrl);
					int nCol = GetCellCol(soGridCell);
					int nRow = GetCellRow(soGridCell);
					GCEditingCompleteArgs gCEditingCompleteArgs = new GCEditingCompleteArgs(grid, nRow, nCol, editedData, convertedData, (WhoCancelEditing)sCancelledBy);
					this.m_pOwner.raise_GCEditingComplete(this.m_pOwner, gCEditingCompleteArgs);
					Module1.ksd(rvConvertedData, gCEditingCompleteArgs.ConvertedData);
				}
				return 1;
			}
			/// <summary>
			/// A key that no handler took moves editing to the next cell, using the navigation mode
			/// of the cell's own definition, as Fire_EditingKeyDown does for items.
			/// </summary>
			public unsafe virtual int Fire_GCEditingKeyDown(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift)
			{
				bool flag  = true;
				// Nothing is raised without a native control or when Module1.ick returns true for
				// the cell.
				if (this.m_pOwner.GetControl() != null && !Module1.ick(soGridCell))
				{
					CTListGrid* pGridCtrl = GetCellGrid(soGridCell);
					TListGrid listGrid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGridCtrl), pGridCtrl);
					if (listGrid != null)
					{
						int nCol = GetCellCol(soGridCell);
						int nRow = GetCellRow(soGridCell);
						// GetCellData may return null. The event is still raised with a null cell,
						// but navigation is then skipped.
						TListGridCell gridCell = listGrid.GetCellData(nRow, nCol);
						GCEditingKeyArgs gCEditingKeyArgs = new GCEditingKeyArgs(gridCell, *rnKeyCode, nShift);
						this.m_pOwner.raise_GCEditingKeyDown(this.m_pOwner, gCEditingKeyArgs);
						if (gCEditingKeyArgs.Handled == flag )
						{
							*rnKeyCode = 0;
						}
						// Navigation needs both a key that no handler cleared and a cell with a
						// definition carrying EditInfo.
						if (0 != *rnKeyCode && null != gridCell)
						{
							TListCellDef cellDef = gridCell.CellDef;
							if (null != cellDef && null != cellDef.EditInfo)
							{
								this.m_pOwner.StartEditNextCell((int)cellDef.EditInfo.KeyboardNavigationWhileEditing, *rnKeyCode, nShift);
							}
						}
					}
				}
				return 1;
			}
			/// <summary>
			/// This uses the same guards and cell lookup as Fire_GCEditingKeyDown. The key code is
			/// narrowed to a char, and no navigation follows.
			/// </summary>
			public unsafe virtual int Fire_GCEditingKeyPress(CSafeOleGridCell* soGridCell, int* rnKeyCode)
			{
				bool flag  = true;
				if (this.m_pOwner.GetControl() != null && !Module1.ick(soGridCell))
				{
					CTListGrid* pGridCtrl = GetCellGrid(soGridCell);
					TListGrid listGrid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGridCtrl), pGridCtrl);
					if (listGrid != null)
					{
						int nCol = GetCellCol(soGridCell);
						int nRow = GetCellRow(soGridCell);
						GCEditingKeyPressArgs gCEditingKeyPressArgs = new GCEditingKeyPressArgs(listGrid.GetCellData(nRow, nCol), (char)(*rnKeyCode));
						this.m_pOwner.raise_GCEditingKeyPress(this.m_pOwner, gCEditingKeyPressArgs);
						if (gCEditingKeyPressArgs.Handled == flag )
						{
							*rnKeyCode = 0;
						}
					}
				}
				return 1;
			}
			/// <summary>
			/// Unlike Fire_EditingKeyUp, the Escape test runs before the Handled test. So Escape
			/// reaches Module1.imw even when a handler marked it handled, and the key code is then
			/// left as 27. The test also passes when style bit 512 is set without the
			/// edit-on-activate flag.
			/// </summary>
			public unsafe virtual int Fire_GCEditingKeyUp(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift)
			{
				bool flag  = true;
				if (this.m_pOwner.GetControl() != null && !Module1.ick(soGridCell))
				{
					CTListGrid* pGridCtrl = GetCellGrid(soGridCell);
					TListGrid listGrid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGridCtrl), pGridCtrl);
					if (listGrid != null)
					{
						int nCol = GetCellCol(soGridCell);
						int nRow = GetCellRow(soGridCell);
						GCEditingKeyArgs gCEditingKeyArgs = new GCEditingKeyArgs(listGrid.GetCellData(nRow, nCol), *rnKeyCode, nShift);
						this.m_pOwner.raise_GCEditingKeyUp(this.m_pOwner, gCEditingKeyArgs);
						if ((0 != *this.GetEditOnActivateFlag() || 0 != (this.GetControlStyle() & 512)) && 27 == *rnKeyCode)
						{
							Module1.imw(this.GetOwnerList());
							return 1;
						}
						if (gCEditingKeyArgs.Handled == flag )
						{
							*rnKeyCode = 0;
						}
					}
				}
				return 1;
			}

			/// <summary>
			/// Raises ItemActivate with the index Module1.iww gives for the item. If the item is
			/// the one Module1.goh returns for the list, its EditInfo is checked. When Editable is
			/// 4, or 5 with StartOnActivate set, and Module1.inb(list, item, 2) returns 0, the
			/// edit-on-activate flag at offset 1732 is set to 1. The editing key callbacks above
			/// read that flag.
			/// </summary>
			public unsafe virtual void Fire_ItemActivate(CTreeItem* pTreeItem)
			{
				if (this.m_pOwner.GetControl() != null)
				{
					ItemActivateArgs args = new ItemActivateArgs(Module1.iww(this.GetOwnerList(), pTreeItem));
					this.m_pOwner.raise_ItemActivate(this.m_pOwner, args);
					if (null != pTreeItem && (IntPtr)Module1.goh(this.GetOwnerList()) == (IntPtr)pTreeItem)
					{
						TListCellDef cellDef_TreeItem = this.m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
						if (null != cellDef_TreeItem)
						{
							TListEditInfo editInfo = cellDef_TreeItem.EditInfo;
							if (null != editInfo)
							{
								int editable = (int)editInfo.Editable;
								if (4 == editable || (5 == editable && (editInfo.EditableStartOptions & EditableOptions.StartOnActivate) != 0))
								{
									if (0 == Module1.inb(this.GetOwnerList(), pTreeItem, 2))
									{
										*this.GetEditOnActivateFlag() = 1;
									}
								}
							}
						}
					}
				}
			}
			public unsafe virtual void Fire_ItemDeactivate(int lIndex)
			{
				if (this.m_pOwner.GetControl() != null)
				{
					ItemDeactivateArgs args = new ItemDeactivateArgs(lIndex);
					this.m_pOwner.raise_ItemDeactivate(this.m_pOwner, args);
				}
			}
			/// <summary>
			/// Unlike the editing-request callbacks, this resolves the cell through the owner's
			/// GetGridCellObject rather than by building a new TListGrid.
			/// </summary>
			public unsafe virtual void Fire_GridCellEditingChange(int lItemIndex, CSafeOleGridCell* objGridCell, bb* siEditChanges)
			{
				if (this.m_pOwner.GetControl() != null && !Module1.ick(objGridCell))
				{
					TListGridCell gridCell = this.m_pOwner.GetGridCellObject(GetCellGrid(objGridCell), GetCellRow(objGridCell), GetCellCol(objGridCell));
					GCEditingChangeArgs gCEditingChangeArgs = new GCEditingChangeArgs(lItemIndex, gridCell, new TListEditingChangeInfo(GetEditChanges(siEditChanges)));
					this.m_pOwner.raise_GCEditingChange(this.m_pOwner, gCEditingChangeArgs);
				}
			}
			/// <summary>
			/// The activation events resolve the cell ID as the Before...Deactivate events do; a
			/// cell ID that names no cell raises nothing.
			/// </summary>
			public unsafe virtual void Fire_GridCellActivate(CCellID* objCellID)
			{
				if (this.m_pOwner.GetControl() != null && HasCell(objCellID))
				{
					GCActivateArgs args = new GCActivateArgs(m_pOwner.BeforeDeactivate_GetGridCell(objCellID));
					this.m_pOwner.raise_GCActivate(this.m_pOwner, args);
				}
			}
			public unsafe virtual void Fire_GridCellDeactivate(CCellID* objCellID)
			{
				if (this.m_pOwner.GetControl() != null && HasCell(objCellID))
				{
					GCDeactivateArgs args = new GCDeactivateArgs(m_pOwner.BeforeDeactivate_GetGridCell(objCellID));
					this.m_pOwner.raise_GCDeactivate(this.m_pOwner, args);
				}
			}
			/// <summary>
			/// The row is resolved with the same owner helper that Fire_BeforeGridRowDeactivate
			/// uses.
			/// </summary>
			public unsafe virtual void Fire_GridRowActivate(CCellID* objCellID)
			{
				if (this.m_pOwner.GetControl() != null && HasCell(objCellID))
				{
					GRActivateArgs args = new GRActivateArgs(m_pOwner.BeforeDeactivate_GetGridRow(objCellID));
					this.m_pOwner.raise_GRActivate(this.m_pOwner, args);
				}
			}
			/// <summary>
			/// The row that lost activation comes as its grid and its row item.
			/// </summary>
			public unsafe virtual void Fire_GridRowDeactivate(bc* siGrid, bd* siItem)
			{
				// The grid pointer comes from Module1.egi, and a null pointer raises nothing.
				CTListGrid* pGrid = Module1.egi(siGrid);
				if (this.m_pOwner.GetControl() != null && pGrid != null)
				{
					TListGrid listGrid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module1.gtq(pGrid), pGrid);
					// The first 32-bit field of siItem is read as the row's tree-item pointer.
					// Reading it as an int yields a whole pointer only in a 32-bit process.
					GRDeactivateArgs args = new GRDeactivateArgs(new TListRowDef((CTLTreeItem*)*(int*)siItem, listGrid));
					this.m_pOwner.raise_GRDeactivate(this.m_pOwner, args);
				}
			}
			/// <summary>
			/// Handlers change the tooltip through the args while the event runs; the native record
			/// is theirs only for that time.
			/// </summary>
			public unsafe virtual void Fire_ShowTooltip(be* siShowTooltip)
			{
				if (this.m_pOwner.GetControl() != null)
				{
					TListShowTooltipArgs args = new TListShowTooltipArgs(Module1.gup(siShowTooltip), null);
					this.m_pOwner.raise_ShowTooltip(this.m_pOwner, args);
					// Release is reached only when all handlers return without throwing.
					args.Release();
				}
			}
			/// <summary>
			/// Unlike the click callbacks, this passes pGridItem directly as the grid's tree item
			/// instead of asking Module1.gtq. eRowOrColFlag is cast directly to TitlesResizeType.
			/// </summary>
			public unsafe virtual void Fire_TitlesResize(CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize)
			{
				if (this.m_pOwner.GetControl() != null && pGrid != null)
				{
					TListGrid listGrid = new TListGrid(this.m_pOwner.GetGridSinkMG(), (CTreeItem*)pGridItem, pGrid);
					if (listGrid != null)
					{
						TitlesResizeArgs titlesResizeArgs = new TitlesResizeArgs(listGrid, (TitlesResizeType)eRowOrColFlag, lRowOrColIndex, lSize);
						this.m_pOwner.raise_TitlesResize(this.m_pOwner, titlesResizeArgs);
					}
				}
			}

			/// <summary>
			/// The native code and shift state are combined into Keys by Module1.ToKeys and go
			/// through the owner's OnKeyDown. If the owner's m_bKeyDownWasCancelled field is then
			/// true, the native key code is zeroed.
			/// </summary>
			public unsafe virtual void Fire_KeyDown(int* KeyCode, int nShift)
			{
				KeyEventArgs keyEventArgs = new KeyEventArgs(Module1.ToKeys(*KeyCode, nShift));
				if (null != keyEventArgs)
				{
					m_pOwner.OnKeyDown(keyEventArgs);
					if (m_pOwner.m_bKeyDownWasCancelled)
					{
						*KeyCode = 0;
					}
				}
			}
			/// <summary>
			/// Key up checks the same m_bKeyDownWasCancelled field as key down. Its value at this
			/// moment decides whether the key-up code is zeroed.
			/// </summary>
			public unsafe virtual void Fire_KeyUp(int* KeyCode, int nShift)
			{
				KeyEventArgs keyEventArgs = new KeyEventArgs(Module1.ToKeys(*KeyCode, nShift));
				if (null != keyEventArgs)
				{
					m_pOwner.OnKeyUp(keyEventArgs);
					if (m_pOwner.m_bKeyDownWasCancelled)
					{
						*KeyCode = 0;
					}
				}
			}
			/// <summary>
			/// Both tree items are turned into indexes with Module1.iww. The handlers'
			/// CancelOptions go back into *lCancel as an int. With no native control, *lCancel is
			/// left as native code set it.
			/// </summary>
			public unsafe virtual void Fire_BeforeItemDeactivate(CTreeItem* pCurrentTreeItem, CTreeItem* pNewTreeItem, int eInputType, int* lCancel)
			{
				if (this.m_pOwner.GetControl() != null)
				{
					int itemIndex = Module1.iww(this.GetOwnerList(), pCurrentTreeItem);
					int newItemIndex = Module1.iww(this.GetOwnerList(), pNewTreeItem);
					BeforeItemDeactivateArgs beforeItemDeactivateArgs = new BeforeItemDeactivateArgs(itemIndex, newItemIndex, (BeforeDeactivateInputType)eInputType);
					if (beforeItemDeactivateArgs != null)
					{
						this.m_pOwner.raise_BeforeItemDeactivate(this.m_pOwner, beforeItemDeactivateArgs);
						*lCancel = (int)beforeItemDeactivateArgs.CancelOptions;
					}
				}
			}
			/// <summary>
			/// This runs without the GetControl check the item version has. A cell ID for which
			/// HasCell is false becomes a null cell, and the event is raised even when both cells
			/// are null. *lCancel is written on every call.
			/// </summary>
			public unsafe virtual void Fire_BeforeGridCellDeactivate(CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel)
			{
				TListGridCell currGridCell = null;
				TListGridCell newGridCell = null;
				if (HasCell(objCurrentCellID))
				{
					currGridCell = m_pOwner.BeforeDeactivate_GetGridCell(objCurrentCellID);
				}
				if (HasCell(objNewCellID))
				{
					newGridCell = m_pOwner.BeforeDeactivate_GetGridCell(objNewCellID);
				}
				BeforeGCDeactivateArgs beforeGCDeactivateArgs = new BeforeGCDeactivateArgs(currGridCell, newGridCell, (BeforeDeactivateInputType)eInputType);
				if (beforeGCDeactivateArgs != null)
				{
					this.m_pOwner.raise_BeforeGCDeactivate(this.m_pOwner, beforeGCDeactivateArgs);
					*lCancel = (int)beforeGCDeactivateArgs.CancelOptions;
				}
			}
			/// <summary>
			/// This mirrors Fire_BeforeGridCellDeactivate but resolves rows instead of cells.
			/// </summary>
			public unsafe virtual void Fire_BeforeGridRowDeactivate(CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel)
			{
				TListRowDef currGridRow = null;
				TListRowDef newGridRow = null;
				if (HasCell(objCurrentCellID))
				{
					currGridRow = m_pOwner.BeforeDeactivate_GetGridRow(objCurrentCellID);
				}
				if (HasCell(objNewCellID))
				{
					newGridRow = m_pOwner.BeforeDeactivate_GetGridRow(objNewCellID);
				}
				BeforeGRDeactivateArgs beforeGRDeactivateArgs = new BeforeGRDeactivateArgs(currGridRow, newGridRow, (BeforeDeactivateInputType)eInputType);
				if (beforeGRDeactivateArgs != null)
				{
					this.m_pOwner.raise_BeforeGRDeactivate(this.m_pOwner, beforeGRDeactivateArgs);
					*lCancel = (int)beforeGRDeactivateArgs.CancelOptions;
				}
			}

			/// <summary>
			/// The native list is taken to begin 8 bytes into the native control that GetControl()
			/// returns. This and the next two offsets must match the native object's layout
			/// exactly.
			/// </summary>
			private unsafe TTList* GetOwnerList()
			{
				return (TTList*)((byte*)this.m_pOwner.GetControl() + 8);
			}
			/// <summary>
			/// A pointer to the int at offset 1732. Fire_ItemActivate writes 1 here, and the
			/// editing key callbacks read it.
			/// </summary>
			private unsafe int* GetEditOnActivateFlag()
			{
				return (int*)((byte*)this.m_pOwner.GetControl() + 1732);
			}
			/// <summary>
			/// Reads the int style word at offset 344. The key callbacks test only its bit 512.
			/// </summary>
			private unsafe int GetControlStyle()
			{
				return *(int*)((byte*)this.m_pOwner.GetControl() + 344);
			}
			/// <summary>
			/// Together with GetCellRow and GetCellCol, this reads the cell record as a grid
			/// pointer at offset 0, the row at 4 and the column at 8. That layout presumes 4-byte
			/// pointers.
			/// </summary>
			private static unsafe CTListGrid* GetCellGrid(CSafeOleGridCell* soGridCell)
			{
				return *(CTListGrid**)soGridCell;
			}
			private static unsafe int GetCellRow(CSafeOleGridCell* soGridCell)
			{
				return *(int*)((byte*)soGridCell + 4);
			}
			private static unsafe int GetCellCol(CSafeOleGridCell* soGridCell)
			{
				return *(int*)((byte*)soGridCell + 8);
			}
			/// <summary>
			/// A cell ID counts as naming a cell when its int at offset 12 is nonzero.
			/// </summary>
			private static unsafe bool HasCell(CCellID* cellId)
			{
				return 0 != *(int*)((byte*)cellId + 12);
			}
			/// <summary>
			/// The change-record pointer holds the native record in its first field, as a 32-bit
			/// value like the other smart pointers.
			/// </summary>
			private static unsafe CEditChanges* GetEditChanges(bb* siEditChanges)
			{
				return (CEditChanges*)*(int*)siEditChanges;
			}
		}

		/// <summary>
		/// Lets native code read and write values held on managed objects. Each method returns 1
		/// only when the managed object was found and the value was copied. It returns 0 when an
		/// object on the way is null or when any exception is thrown; the exception is swallowed
		/// here, so it never propagates into the native caller.
		/// </summary>
		private class XBridgeSinkMG : IBridgeSinkMG
		{
			private TListWin m_pOwner;
			public XBridgeSinkMG(TListWin pOwner)
			{
				this.m_pOwner = pOwner;
			}

			/// <summary>
			/// When the cell exists but its Value is null, the method returns 0 and leaves vData
			/// unchanged.
			/// </summary>
			public unsafe virtual int GetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					TListGridCell gridCellObject = m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
					if (gridCellObject != null)
					{
						TListValue value = gridCellObject.Value;
						if (value != null)
						{
							Module1.ksd(vData, value.Data);
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			/// <summary>
			/// The native variant is converted with Module1.ksc and replaces Value.Data. The
			/// TListValue object itself is kept.
			/// </summary>
			public unsafe virtual int SetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					TListGridCell gridCellObject = m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
					if (gridCellObject != null)
					{
						TListValue value = gridCellObject.Value;
						if (value != null)
						{
							value.Data = Module1.ksc(vData);
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			public unsafe virtual int GetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					TListGridCell gridCellObject = m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
					if (gridCellObject != null)
					{
						TListCellDef cellDef = gridCellObject.CellDef;
						if (cellDef != null)
						{
							Module1.ksd(vData, cellDef.GetCheckboxValue());
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			public unsafe virtual int SetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					TListGridCell gridCellObject = this.m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
					if (gridCellObject != null)
					{
						TListCellDef cellDef = gridCellObject.CellDef;
						if (cellDef != null)
						{
							cellDef.SetCheckboxValue(Module1.ksc(vData));
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			/// <summary>
			/// After the checkbox value is copied, if Module1.eqr returns nonzero for the variant,
			/// Module1.fha overwrites it with 0. The grid-cell version has no such step. The cell
			/// definition is looked up with the same argument 5 that the event sink uses.
			/// </summary>
			public unsafe virtual int GetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					if (pTreeItem != null)
					{
						TListCellDef cellDef_TreeItem = m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
						if (cellDef_TreeItem != null)
						{
							Module1.ksd(vData, cellDef_TreeItem.GetCheckboxValue());
							if (Module1.eqr(vData) != 0)
							{
								Module1.fha(vData, 0);
							}
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			public unsafe virtual int SetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData)
			{
				int result;
				try
				{
					int num = 0;
					if (pTreeItem != null)
					{
						TListCellDef cellDef_TreeItem = m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
						if (cellDef_TreeItem != null)
						{
							cellDef_TreeItem.SetCheckboxValue(Module1.ksc(vData));
							num = 1;
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
			/// <summary>
			/// Unlike the other bridge methods, the result is whatever the cell definition's
			/// GetCellDefData returns, not a fixed 1.
			/// </summary>
			public unsafe virtual int GetGCCellDefData(CTListGrid* pGrid, int lRow, int lCol, CAttribute* pAttribute, CVariant* varData)
			{
				int result;
				try
				{
					int num = 0;
					TListGridCell gridCellObject = m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
					if (gridCellObject != null)
					{
						TListCellDef cellDef = gridCellObject.CellDef;
						if (cellDef != null)
						{
							num = cellDef.GetCellDefData(pAttribute, varData);
						}
					}
					result = num;
				}
				catch (Exception)
				{
					result = 0;
					return result;
				}
				return result;
			}
		}
		/// <summary>
		/// Passes redraw requests on to the control's Redraw property.
		/// </summary>
		private class XRedrawMG : IRedrawMG
		{
			private TListWin m_pOwner;
			public XRedrawMG(TListWin pOwner)
			{
				m_pOwner = pOwner;
			}
			public virtual void SetRedraw(int bRedraw)
			{
				// Any nonzero value turns redraw on; for example, both 1 and -1 give true.
				m_pOwner.Redraw = bRedraw != 0;
			}
		}
	}
}
