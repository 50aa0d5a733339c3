/*
 * Connects the native tree and grid layer to the managed TListWin control through nested sink
 * classes. XBridgeSinkMG serves reads and writes of cell and item values. XEventSinkMG turns
 * native notifications into the control's raise_ events, and XRedrawMG keeps an owner reference.
 * Native data arrives as raw pointers: each handler copies it into an event-args object, raises
 * the event, then writes the handler's answers (handled, cancel, options, converted data) back
 * through the same pointers so the native side sees them. Bridge methods report 1 or 0, while
 * every int-returning event method returns 1.
 */
namespace WELRONEX.TList
{
    using System;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class TListWin : Control
    {
        /// <summary>
        /// Native code calls these to read or write a cell's value or checkbox value. Each method
        /// looks up the managed object that owns the data, copies between it and the CVariant, and
        /// returns 1 on success. It returns 0 when a lookup yields null or anything throws, because
        /// exceptions are caught and not passed back to the native caller.
        /// </summary>
        private class XBridgeSinkMG : IBridgeSinkMG
        {
            private TListWin m_pOwner;

            public XBridgeSinkMG(TListWin pOwner)
            {
                this.m_pOwner = pOwner;
            }

            /// <summary>
            /// Looks up the cell through the owner by grid pointer, row and column; a missing cell,
            /// or a cell without a CellDef, yields 0 and leaves vData untouched.
            /// </summary>
            public unsafe int GetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
            {
                int result = 0;
                try
                {
                    TListGridCell gridCellObject = this.m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
                    if (gridCellObject != null)
                    {
                        TListCellDef cellDef = gridCellObject.CellDef;
                        if (cellDef != null)
                        {
                            Module.hki(vData, cellDef.GetCheckboxValue());
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from the lookup or the copy ends as a 0 result; nothing is
                    // rethrown.
                    result = 0;
                }
                return result;
            }

            public unsafe int GetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
            {
                int result = 0;
                try
                {
                    TListGridCell gridCellObject = this.m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
                    if (gridCellObject != null)
                    {
                        // Reads the cell's TListValue.Data rather than its checkbox, so this
                        // method and GetGridCellCheckboxValue read two different properties of the
                        // same cell.
                        TListValue value = gridCellObject.Value;
                        if (value != null)
                        {
                            Module.hki(vData, value.Data);
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }

            public unsafe int GetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData)
            {
                int result = 0;
                try
                {
                    if (pTreeItem != null)
                    {
                        // Tree items are looked up by passing the fixed argument 5 to
                        // GetTreeItem_TListCellDef, and the read and write variants pass the same
                        // argument, so both ask for the same definition.
                        TListCellDef cellDef = this.m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
                        if (cellDef != null)
                        {
                            Module.hki(vData, cellDef.GetCheckboxValue());
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }

            public unsafe int SetGridCellCheckboxValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
            {
                int result = 0;
                try
                {
                    TListGridCell gridCellObject = this.m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
                    if (gridCellObject != null)
                    {
                        TListCellDef cellDef = gridCellObject.CellDef;
                        if (cellDef != null)
                        {
                            // Converts vData with Module.hkh and hands the result to
                            // SetCheckboxValue; result becomes 1 only after that call returns, so
                            // a throwing setter reports 0.
                            cellDef.SetCheckboxValue(Module.hkh(vData));
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }

            public unsafe int SetGridCellValue(CTListGrid* pGrid, int lRow, int lCol, CVariant* vData)
            {
                int result = 0;
                try
                {
                    TListGridCell gridCellObject = this.m_pOwner.GetGridCellObject(pGrid, lRow, lCol);
                    if (gridCellObject != null)
                    {
                        TListValue value = gridCellObject.Value;
                        if (value != null)
                        {
                            // Replaces Data on the existing TListValue; if the cell has no Value
                            // object, nothing is created and 0 is returned.
                            value.Data = Module.hkh(vData);
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }

            public unsafe int SetItemCheckboxValue(CTreeItem* pTreeItem, CVariant* vData)
            {
                int result = 0;
                try
                {
                    // A null item pointer returns 0 before any lookup.
                    if (pTreeItem != null)
                    {
                        TListCellDef cellDef = this.m_pOwner.GetTreeItem_TListCellDef(pTreeItem, 5);
                        if (cellDef != null)
                        {
                            cellDef.SetCheckboxValue(Module.hkh(vData));
                            result = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }
        }

        private partial class XEventSinkMG : IEventSinkMG
        {
            public unsafe int Fire_EditingKeyDown(int nItemIndex, int* KeyCode, int nShift)
            {
                bool handled = true;
                // Module.fzz is called with true only when CBits215a is nonzero, no shift key is
                // down, the key code is 13 (Keys.Enter) and bit 0x200 of CBits54c is clear; &&
                // short-circuits, so fzz runs only after all earlier tests pass. If fzz returns
                // true, the method ends here and ItemEditingKeyDown is never raised.
                if ((this.m_pOwner.GetControl()->CBits215a != 0) && (nShift == 0) && (13 == *KeyCode) && ((this.m_pOwner.GetControl()->CBits54c & 0x200) == 0) && Module.fzz(&(this.m_pOwner.GetControl()->TTList), true))
                {
                    return 1;
                }
                ItemEditingKeyArgs args = new ItemEditingKeyArgs(nItemIndex, *KeyCode, nShift);
                this.m_pOwner.raise_ItemEditingKeyDown(this.m_pOwner, args);
                // A handler that sets Handled zeroes the native key code, which the caller sees
                // through the pointer.
                if (args.Handled == handled)
                {
                    *KeyCode = 0;
                }
                // Runs after the event and reads *KeyCode again, so an Enter that a handler marked
                // Handled is now 0 and skips this step. With bit 0x200 set, an unhandled Enter
                // calls Module.fzz with false instead.
                if ((this.m_pOwner.GetControl()->CBits215a != 0) && (nShift == 0) && (13 == *KeyCode) && ((this.m_pOwner.GetControl()->CBits54c & 0x200) != 0))
                {
                    Module.fzz(&(this.m_pOwner.GetControl()->TTList), false);
                }
                return 1;
            }

            public unsafe int Fire_EditingKeyPress(int nItemIndex, int* KeyCode)
            {
                bool handled = true;
                ItemEditingKeyPressArgs args = new ItemEditingKeyPressArgs(nItemIndex, (ushort) *KeyCode);
                this.m_pOwner.raise_ItemEditingKeyPress(this.m_pOwner, args);
                if (args.Handled == handled)
                {
                    *KeyCode = 0;
                }
                return 1;
            }

            public unsafe int Fire_EditingKeyUp(int nItemIndex, int* KeyCode, int nShift)
            {
                bool handled = true;
                ItemEditingKeyArgs args = new ItemEditingKeyArgs(nItemIndex, *KeyCode, nShift);
                this.m_pOwner.raise_ItemEditingKeyUp(this.m_pOwner, args);
                if (args.Handled == handled)
                {
                    *KeyCode = 0;
                }
                // Checked after the event, so only an Escape (0x1b, Keys.Escape) that no handler
                // marked Handled reaches Module.fzy.
                if ((this.m_pOwner.GetControl()->CBits215a != 0) && (0x1b == *KeyCode))
                {
                    Module.fzy(&(this.m_pOwner.GetControl()->TTList));
                }
                return 1;
            }

            /// <summary>
            /// The event is raised only while GetControl returns a non-null pointer.
            /// </summary>
            public unsafe void Fire_ItemActivate(int lIndex)
            {
                if (this.m_pOwner.GetControl() != null)
                {
                    ItemActivateArgs args = new ItemActivateArgs(lIndex);
                    this.m_pOwner.raise_ItemActivate(this.m_pOwner, args);
                }
            }

            public unsafe void Fire_ItemDeactivate(int lIndex)
            {
                if (this.m_pOwner.GetControl() != null)
                {
                    ItemDeactivateArgs args = new ItemDeactivateArgs(lIndex);
                    this.m_pOwner.raise_ItemDeactivate(this.m_pOwner, args);
                }
            }

            public unsafe int Fire_ItemEditingComplete(int nItemIndex, CVariant* vEditedData, CVariant* vConvertedData, short iCancelledBy)
            {
                // Both variant pointers must be non-null; otherwise no event is raised, and 1 is
                // still returned.
                if ((vEditedData != null) && (vConvertedData != null))
                {
                    ItemEditingCompleteArgs args = new ItemEditingCompleteArgs(nItemIndex, Module.hkh(vEditedData), Module.hkh(vConvertedData), (WhoCancelEditing) iCancelledBy);
                    this.m_pOwner.raise_ItemEditingComplete(this.m_pOwner, args);
                    // Writes args.ConvertedData back into vConvertedData, so a handler that
                    // changes ConvertedData changes the value the native side receives;
                    // vEditedData is not written back.
                    Module.hki(vConvertedData, args.ConvertedData);
                }
                return 1;
            }

            public unsafe int Fire_ItemEditingRequest(short* iCancel, int nItemIndex, CVariant* vTextToEdit, int* nOpts)
            {
                if (vTextToEdit != null)
                {
                    object pVariant = Module.hkh(vTextToEdit);
                    // The native option bits at *nOpts arrive as RequestEditingOptions and are
                    // written back after the event, so a handler can change them. nOpts and
                    // iCancel must point to valid storage, since both are read or written whenever
                    // vTextToEdit is non-null.
                    ItemEditingRequestArgs args = new ItemEditingRequestArgs(nItemIndex, pVariant, (RequestEditingOptions) (*nOpts));
                    this.m_pOwner.raise_ItemEditingRequest(this.m_pOwner, args);
                    *nOpts = (int) args.Options;
                    *iCancel = (short) (args.Cancel ? 1 : 0);
                    // args.DataToEdit is copied back into vTextToEdit, so a handler can change the
                    // data handed over for editing.
                    Module.hki(vTextToEdit, args.DataToEdit);
                    // When the request is not cancelled and the owner holds saved mouse-button
                    // args in m_pMouseBtnArgs, they are passed to OnLButtonUp after the event; a
                    // cancelled request skips this step.
                    if ((*iCancel == 0) && (this.m_pOwner.m_pMouseBtnArgs != null))
                    {
                        this.m_pOwner.OnLButtonUp(this.m_pOwner.m_pMouseBtnArgs);
                    }
                }
                return 1;
            }

            public void Fire_ItemQueryData(int ItemIndex, int SiblingIndex)
            {
                ItemQueryDataArgs args = new ItemQueryDataArgs(ItemIndex, SiblingIndex);
                this.m_pOwner.raise_ItemQueryData(this.m_pOwner, args);
            }

            public unsafe int Fire_GCEditingComplete(CSafeOleGridCell* soGridCell, CVariant* rvEditedData, CVariant* rvConvertedData, short sCancelledBy)
            {
                // Work is done only when Module.fic returns false for the cell; otherwise the
                // method returns 1 without raising GCEditingComplete.
                if (!Module.fic(soGridCell))
                {
                    object pVariant = Module.hkh(rvEditedData);
                    object convertedData = Module.hkh(rvConvertedData);
                    CTListGrid* pGrid = soGridCell->pGrid;
                    // Each call wraps the native grid in a new TListGrid built from the owner's
                    // grid sink, Module.eby(pGrid) and the grid pointer, so handlers get a fresh
                    // wrapper object for every event.
                    TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module.eby(pGrid), pGrid);
                    int lCol = soGridCell->lCol;
                    int lRow = soGridCell->lRow;
                    GCEditingCompleteArgs args = new GCEditingCompleteArgs(grid, lRow, lCol, pVariant, convertedData, (WhoCancelEditing) sCancelledBy);
                    this.m_pOwner.raise_GCEditingComplete(this.m_pOwner, args);
                    // As with item editing, the handler's ConvertedData is copied back into
                    // rvConvertedData.
                    Module.hki(rvConvertedData, args.ConvertedData);
                }
                return 1;
            }

            public unsafe int Fire_GCEditingKeyPress(CSafeOleGridCell* soGridCell, int* rnKeyCode)
            {
                bool handled = true;
                if ((this.m_pOwner.GetControl() != null) && !Module.fic(soGridCell))
                {
                    CTListGrid* pGrid = soGridCell->pGrid;
                    TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module.eby(pGrid), pGrid);
                    if (grid != null)
                    {
                        // Handlers receive the cell data from grid.GetCellData at the cell's row
                        // and column, rather than the grid itself.
                        GCEditingKeyPressArgs args = new GCEditingKeyPressArgs(grid.GetCellData(soGridCell->lRow, soGridCell->lCol), (ushort) *rnKeyCode);
                        this.m_pOwner.raise_GCEditingKeyPress(this.m_pOwner, args);
                        if (args.Handled == handled)
                        {
                            *rnKeyCode = 0;
                        }
                    }
                }
                return 1;
            }

            public unsafe int Fire_GCEditingKeyUp(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift)
            {
                bool handled = true;
                if ((this.m_pOwner.GetControl() != null) && !Module.fic(soGridCell))
                {
                    CTListGrid* pGrid = soGridCell->pGrid;
                    TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module.eby(pGrid), pGrid);
                    if (grid != null)
                    {
                        GCEditingKeyArgs args = new GCEditingKeyArgs(grid.GetCellData(soGridCell->lRow, soGridCell->lCol), *rnKeyCode, nShift);
                        this.m_pOwner.raise_GCEditingKeyUp(this.m_pOwner, args);
                        // The Escape test runs before the Handled test and returns early. When
                        // CBits215a is nonzero or bit 0x200 of CBits54c is set, an Escape
                        // therefore calls Module.fzx and keeps its key code, even if the handler
                        // set Handled.
                        if (((this.m_pOwner.GetControl()->CBits215a != 0) || ((this.m_pOwner.GetControl()->CBits54c & 0x200) != 0)) && (0x1b == *rnKeyCode))
                        {
                            Module.fzx(&(this.m_pOwner.GetControl()->TTList));
                            return 1;
                        }
                        if (args.Handled == handled)
                        {
                            *rnKeyCode = 0;
                        }
                    }
                }
                return 1;
            }

            public unsafe int Fire_GCEditingRequest(CSafeOleGridCell* soGridCell, CVariant* rvTextToEdit, CVariant* rvOptions, short* iCancel)
            {
                if (!Module.fic(soGridCell))
                {
                    object pVariant = Module.hkh(rvTextToEdit);
                    // Options arrive as a variant read through Module.hkp and go back out through
                    // Module.cvx, whereas item editing uses a plain int pointer.
                    RequestEditingOptions options = (RequestEditingOptions) Module.hkp(rvOptions);
                    CTListGrid* pGrid = soGridCell->pGrid;
                    TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), Module.eby(pGrid), pGrid);
                    int lCol = soGridCell->lCol;
                    int lRow = soGridCell->lRow;
                    GCEditingRequestArgs args = new GCEditingRequestArgs(grid, lRow, lCol, pVariant, options);
                    this.m_pOwner.raise_GCEditingRequest(this.m_pOwner, args);
                    *iCancel = (short) (args.Cancel ? 1 : 0);
                    Module.hki(rvTextToEdit, args.DataToEdit);
                    Module.cvx(rvOptions, (int) args.Options);
                    // Same rule as item editing: an uncancelled request with saved mouse args
                    // calls OnLButtonUp.
                    if ((*iCancel == 0) && (this.m_pOwner.m_pMouseBtnArgs != null))
                    {
                        this.m_pOwner.OnLButtonUp(this.m_pOwner.m_pMouseBtnArgs);
                    }
                }
                return 1;
            }

            public unsafe int Fire_HScroll(int* bCancelDefault, int iScrollCode, int lPos)
            {
                // The native scroll code is cast directly to ScrollEventType, so both sides must
                // use the same numbering; the handler's Cancel becomes 1 or 0 in *bCancelDefault.
                ScrollArgs args = new ScrollArgs((ScrollEventType) iScrollCode, lPos);
                this.m_pOwner.raise_HScroll(this.m_pOwner, args);
                if (args != null)
                {
                    *bCancelDefault = args.Cancel ? 1 : 0;
                }
                return 1;
            }

            public unsafe int Fire_VScroll(int* bCancelDefault, int iScrollCode, int lPos)
            {
                ScrollArgs args = new ScrollArgs((ScrollEventType) iScrollCode, lPos);
                this.m_pOwner.raise_VScroll(this.m_pOwner, args);
                if (args != null)
                {
                    *bCancelDefault = args.Cancel ? 1 : 0;
                }
                return 1;
            }

            public void Fire_Click()
            {
                // Click goes through the owner's Fire_OnClick rather than through a raise_ method
                // like the other events.
                this.m_pOwner.Fire_OnClick(new EventArgs());
            }

            public unsafe void Fire_DblClick()
            {
                this.m_pOwner.raise_DblClick(this.m_pOwner, new EventArgs());
            }

            public void Fire_ItemClick(int lIndex, short iButtonFlags)
            {
                // Button flags pass through Module.cst into the same argument that the mark and
                // plus/minus events fill with MouseButtons.Left.
                this.m_pOwner.raise_ItemClick(this.m_pOwner, new ItemClickArgs(lIndex, Module.cst(iButtonFlags)));
            }

            public unsafe void Fire_ItemDblClick(int lItemIndex, short iButtonFlags)
            {
                this.m_pOwner.raise_ItemDblClick(this.m_pOwner, new ItemClickArgs(lItemIndex, Module.cst(iButtonFlags)));
            }

            public unsafe void Fire_GridCellDblClick(CTListGrid* pGrid, int lRow, int lCol, short nShift)
            {
                if (pGrid != null)
                {
                    GridCellClickArgs args = new GridCellClickArgs(new TListGrid(this.m_pOwner.GetGridSinkMG(), Module.eby(pGrid), pGrid), lRow, lCol, Module.cst(nShift));
                    this.m_pOwner.raise_GridCellDblClick(this.m_pOwner, args);
                }
            }

            public unsafe void Fire_KeyDown(int* KeyCode, int nShift)
            {
                // Module.css supplies the Keys value for KeyEventArgs from the native key code and
                // shift state. The owner's OnKeyDown runs instead of an event raise, and the
                // owner's m_bKeyDownWasCancelled flag afterwards decides whether the native key
                // code is zeroed.
                KeyEventArgs args = new KeyEventArgs(Module.css(*KeyCode, nShift));
                if (args != null)
                {
                    this.m_pOwner.OnKeyDown(args);
                    if (this.m_pOwner.m_bKeyDownWasCancelled)
                    {
                        *KeyCode = 0;
                    }
                }
            }

            public unsafe void Fire_KeyUp(int* KeyCode, int nShift)
            {
                KeyEventArgs args = new KeyEventArgs(Module.css(*KeyCode, nShift));
                if (args != null)
                {
                    this.m_pOwner.OnKeyUp(args);
                    // Key up checks the same m_bKeyDownWasCancelled flag as key down, so the
                    // zeroing follows whatever that flag holds after OnKeyUp returns.
                    if (this.m_pOwner.m_bKeyDownWasCancelled)
                    {
                        *KeyCode = 0;
                    }
                }
            }

            /// <summary>
            /// Mark and plus/minus clicks always report the left button, since no button flags
            /// arrive from native code for them.
            /// </summary>
            public void Fire_MarkClick(int lIndex)
            {
                this.m_pOwner.raise_MarkClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
            }

            public void Fire_MarkDblClick(int lIndex)
            {
                this.m_pOwner.raise_MarkDblClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
            }

            public void Fire_PicClick()
            {
                this.m_pOwner.raise_PicClick(this.m_pOwner, new EventArgs());
            }

            public void Fire_PicDblClick()
            {
                this.m_pOwner.raise_PicDblClick(this.m_pOwner, new EventArgs());
            }

            public void Fire_PlusMinusClick(int lIndex)
            {
                this.m_pOwner.raise_PlusMinusClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
            }

            public void Fire_PlusMinusDblClick(int lIndex)
            {
                this.m_pOwner.raise_PlusMinusDblClick(this.m_pOwner, new ItemClickArgs(lIndex, MouseButtons.Left));
            }

            public unsafe void Fire_TitlesResize(CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize)
            {
                if ((this.m_pOwner.GetControl() != null) && (pGrid != null))
                {
                    // Unlike the other grid events, this TListGrid is built from the pGridItem
                    // pointer cast to CTreeItem* rather than from Module.eby(pGrid).
                    TListGrid grid = new TListGrid(this.m_pOwner.GetGridSinkMG(), (CTreeItem*) pGridItem, pGrid);
                    if (grid != null)
                    {
                        // The row-or-column flag is cast to TitlesResizeType and passed on with
                        // the index and the new size.
                        TitlesResizeArgs args = new TitlesResizeArgs(grid, (TitlesResizeType) eRowOrColFlag, lRowOrColIndex, lSize);
                        this.m_pOwner.raise_TitlesResize(this.m_pOwner, args);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the owning control for the IRedrawMG interface and has no members besides the
        /// constructor and the owner reference.
        /// </summary>
        private class XRedrawMG : IRedrawMG
        {
            private TListWin m_pOwner;

            public XRedrawMG(TListWin pOwner)
            {
                this.m_pOwner = pOwner;
            }
        }
    }
}
