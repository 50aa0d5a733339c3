/*
 * Connects the native TList engine to the .NET control. TListWin declares row-activation, tooltip
 * and before-deactivate events, each with locked add/remove accessors and a protected raise_
 * method. XEventSinkMG receives native Fire_ callbacks, wraps indices, grid pointers and variants
 * in managed argument objects, and raises the matching TListWin event. It then writes what
 * handlers changed (cancel flags, key codes, edit options, converted data) back through the
 * pointers it was given. XBridgeSinkMG answers engine requests to read or write cell values,
 * checkbox values and cell-definition data, returning 1 on success and 0 otherwise. The sinks
 * share owner state such as m_bKeyDownWasCancelled, m_pMouseBtnArgs and the native control's
 * m_lEditOpMode.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace WELRONEX.TList
{
    /// <summary>
    /// The TList.Win class extends from a .NET control and allows using TList as a standard .NET control
    /// in VB, C# and any other .NET language.
    /// </summary>
    public partial class TListWin : Control
    {
        //Raise event delegates
        #region Events declaration

        /// <summary>
        /// .NET version of the existing TList &lt;GRActivate&gt; event
        /// </summary>
        public event GRActivateHandler GRActivate
        {
            // Synchronized locks on this instance while the accessor runs, so concurrent add and
            // remove calls cannot lose a handler while the combined delegate stored in the field
            // is rebuilt.
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { grActivateHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { grActivateHandler -= value; }
        }

        /// <summary>
        /// Raises the &lt;GRActivate&gt; event.
        /// </summary>
        protected void raise_GRActivate( object sender, GRActivateArgs e )
        {
            // The field is copied to a local before the null test. A handler removed on another
            // thread between the test and the call therefore cannot leave a null delegate to
            // invoke, because delegates are immutable and the copy keeps the list as it was read.
            GRActivateHandler handler = grActivateHandler;
            // With no subscribers the event is dropped without error, and the caller sees the args
            // unchanged.
            if ( handler != null ) handler( sender, e );
        }
        
        /// <summary>
        /// .NET version of the existing TList &lt;GRDeactivate&gt; event
        /// </summary>
        public event GRDeactivateHandler GRDeactivate
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { grDeactivateHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { grDeactivateHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="GRDeactivate"/> event.
        /// </summary>
        protected void raise_GRDeactivate( object sender, GRDeactivateArgs e )
        {
            // Uses the same snapshot-then-invoke pattern as raise_GRActivate.
            GRDeactivateHandler handler = grDeactivateHandler;
            if ( handler != null ) handler( sender, e );
        }
        
        /// <summary>
        /// .NET version of the existing TList &lt;ShowTooltip&gt; event
        /// </summary>
        public event ShowTooltipHandler ShowTooltip
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { showTooltipHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { showTooltipHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="ShowTooltip"/> event.
        /// </summary>
        protected void raise_ShowTooltip( object sender, TListShowTooltipArgs e )
        {
            // Uses the same snapshot-then-invoke pattern. Any values a handler sets on the args
            // are visible to the caller once this returns, because invocation is synchronous.
            ShowTooltipHandler handler = showTooltipHandler;
            if ( handler != null ) handler( sender, e );
        }
        
        /// <summary>
        /// .NET version of the existing TList &lt;BeforeItemDeactivate&gt; event
        /// </summary>
        public event BeforeItemDeactivateHandler BeforeItemDeactivate
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { beforeItemDeactivateHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { beforeItemDeactivateHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="BeforeItemDeactivate"/> event.
        /// </summary>
        protected void raise_BeforeItemDeactivate( object sender, BeforeItemDeactivateArgs e )
        {
            // Fire_BeforeItemDeactivate reads CancelOptions from these args right after this
            // returns, so handlers must set it before returning.
            BeforeItemDeactivateHandler handler = beforeItemDeactivateHandler;
            if ( handler != null ) handler( sender, e );
        }
        
        /// <summary>
        /// .NET version of the existing TList &lt;BeforeGCDeactivate&gt; event
        /// </summary>
        public event BeforeGCDeactivateHandler BeforeGCDeactivate
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { beforeGCDeactivateHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { beforeGCDeactivateHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="BeforeGCDeactivate"/> event.
        /// </summary>
        protected void raise_BeforeGCDeactivate( object sender, BeforeGCDeactivateArgs e )
        {
            // Fire_BeforeGridCellDeactivate copies CancelOptions from these args back to the
            // native cancel pointer after this call.
            BeforeGCDeactivateHandler handler = beforeGCDeactivateHandler;
            if ( handler != null ) handler( sender, e );
        }
        
        /// <summary>
        /// .NET version of the existing TList &lt;BeforeGRDeactivate&gt; event
        /// </summary>
        public event BeforeGRDeactivateHandler BeforeGRDeactivate
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { beforeGRDeactivateHandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { beforeGRDeactivateHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="BeforeGRDeactivate"/> event.
        /// </summary>
        protected void raise_BeforeGRDeactivate( object sender, BeforeGRDeactivateArgs e )
        {
            // Fire_BeforeGridRowDeactivate copies CancelOptions from these args back to the native
            // cancel pointer after this call.
            BeforeGRDeactivateHandler handler = beforeGRDeactivateHandler;
            if ( handler != null ) handler( sender, e );
        }

        #endregion

        /// <summary>
        /// Receives native engine notifications on behalf of one TListWin. Each method converts raw
        /// arguments to a managed args object, raises the owner's event synchronously, and copies
        /// handler results back through the pointers. Every int-returning method returns 1 whatever
        /// the handler did.
        /// </summary>
        private class XEventSinkMG : IEventSinkMG
        {
            #region Member variables declaration

            // Pointer to the owning control
            private TListWin m_pOwner;
            #endregion

            /// <summary>
            /// Shared by Fire_Expand and Fire_Collapse. While either event's handlers run, a nested
            /// expand or collapse notification, of either kind, is swallowed rather than raised.
            /// </summary>
            public Boolean m_bExpandCollapseStarted = false;

            // constructor
            public XEventSinkMG( TListWin pOwner )
            {
                m_pOwner = pOwner;
            }

            #region IEventSinkMG Members
            
            #region Common Events

            /// <summary>
            /// Raises OnExpand only when no expand or collapse is already in progress. If a handler
            /// expands another item and the engine calls back in, that inner call returns 1 without
            /// raising anything.
            /// </summary>
            public virtual int Fire_Expand( int lIndex )
            {
                // we need to avoid recursive calls to Fire_Expand and thus to the event method
                if ( !m_bExpandCollapseStarted )
                {
                    // The flag is set before raising, so re-entrant calls made from inside the
                    // handler see it as true.
                    m_bExpandCollapseStarted = true;
                    ExpandCollapseArgs e = new ExpandCollapseArgs( lIndex );
                    m_pOwner.raise_OnExpand( m_pOwner, e );
                    // The reset is not in a finally block, so an exception thrown by a handler
                    // leaves the flag set and suppresses later expand and collapse events.
                    m_bExpandCollapseStarted = false;
                }
                // Returns 1 both when the event was raised and when it was skipped as re-entrant.
                return 1;
            }

            /// <summary>
            /// Mirrors Fire_Expand and uses the same shared flag, so a collapse triggered from an
            /// OnExpand handler is not reported, and the reverse also holds.
            /// </summary>
            public virtual int Fire_Collapse( int lIndex )
            {
                // we need to avoid recursive calls to Fire_Collapse and thus to the event method
                if ( !m_bExpandCollapseStarted )
                {
                    m_bExpandCollapseStarted = true;
                    ExpandCollapseArgs e = new ExpandCollapseArgs( lIndex );
                    m_pOwner.raise_OnCollapse( m_pOwner, e );
                    m_bExpandCollapseStarted = false;
                }
                return 1;
            }

            public virtual void Fire_Click()
            {
                // Goes through the owner's Fire_OnClick rather than a raise_ method, so the click
                // follows whatever path that method takes.
                m_pOwner.Fire_OnClick( new EventArgs() );
            }

            public virtual void Fire_ItemClick( int lIndex, short iButtonFlags )
            {
                // IntToMouseButtons turns the native button flags into a MouseButtons value for
                // the handler.
                m_pOwner.raise_ItemClick( m_pOwner, new ItemClickArgs( lIndex, IntToMouseButtons( iButtonFlags ) ) );
            }

            public virtual void Fire_ItemDblClick( int lItemIndex, short iButtonFlags )
            {
                m_pOwner.raise_ItemDblClick( m_pOwner, new ItemClickArgs( lItemIndex, IntToMouseButtons( iButtonFlags ) ) );
            }

            /// <summary>
            /// Only raises the event for a non-null grid pointer. A null grid drops the
            /// double-click silently.
            /// </summary>
            public unsafe virtual void Fire_GridCellDblClick( CTListGrid* pGrid, int lRow, int lCol, short nShift )
            {
                if ( pGrid != null )
                {
                    // Each call builds a fresh TListGrid around the native pointer and its grid
                    // item, using the owner's grid sink. Handlers therefore get a new wrapper
                    // object every time, not a cached one.
                    GridCellClickArgs e = new GridCellClickArgs( new TListGrid( m_pOwner.GetGridSinkMG(), modtlist.CTListGrid_GetGridItemFromGridIB( pGrid ), pGrid ), lRow, lCol, IntToMouseButtons( nShift ) );
                    m_pOwner.raise_GridCellDblClick( m_pOwner, e );
                }
            }

            public virtual void Fire_PicClick()
            {
                m_pOwner.raise_PicClick( m_pOwner, new EventArgs() );
            }

            public virtual void Fire_DblClick()
            {
                m_pOwner.raise_DblClick( m_pOwner, new EventArgs() );
            }

            public virtual void Fire_PicDblClick()
            {
                m_pOwner.raise_PicDblClick( m_pOwner, new EventArgs() );
            }

            public virtual void Fire_PlusMinusClick( int lIndex )
            {
                // The native plus/minus and mark callbacks carry no button information, so these
                // four methods always report MouseButtons.Left.
                m_pOwner.raise_PlusMinusClick( m_pOwner, new ItemClickArgs( lIndex, MouseButtons.Left ) );
            }

            public virtual void Fire_MarkClick( int lIndex )
            {
                m_pOwner.raise_MarkClick( m_pOwner, new ItemClickArgs( lIndex, MouseButtons.Left ) );
            }

            public virtual void Fire_PlusMinusDblClick( int lIndex )
            {
                m_pOwner.raise_PlusMinusDblClick( m_pOwner, new ItemClickArgs( lIndex, MouseButtons.Left ) );
            }

            public virtual void Fire_MarkDblClick( int lIndex )
            {
                m_pOwner.raise_MarkDblClick( m_pOwner, new ItemClickArgs( lIndex, MouseButtons.Left ) );
            }

            /// <summary>
            /// Lets handlers veto the engine's default horizontal scroll handling by setting
            /// Cancel. The result goes back as 1 for cancel and 0 otherwise.
            /// </summary>
            public unsafe virtual int Fire_HScroll( int* bCancelDefault, int iScrollCode, int lPos )
            {
                // The native scroll code is cast straight to ScrollEventType, so the two must
                // agree numerically.
                ScrollArgs e = new ScrollArgs( (ScrollEventType)iScrollCode, lPos );
                m_pOwner.raise_HScroll( m_pOwner, e );
                // The cancel flag is always written, so a handler that leaves Cancel false
                // explicitly clears any value the engine placed in *bCancelDefault.
                if ( null != e ) *bCancelDefault = ( e.Cancel ) ? 1 : 0;
                return 1;
            }

            public unsafe virtual int Fire_VScroll( int* bCancelDefault, int iScrollCode, int lPos )
            {
                ScrollArgs e = new ScrollArgs( (ScrollEventType)iScrollCode, lPos );
                m_pOwner.raise_VScroll( m_pOwner, e );
                if ( null != e ) *bCancelDefault = ( e.Cancel ) ? 1 : 0;
                return 1;
            }

            /// <summary>
            /// Raises ItemEditingRequest so handlers can cancel editing, change the text to edit or
            /// adjust the options. If vTextToEdit is null nothing is raised and *iCancel and *nOpts
            /// stay as the engine set them.
            /// </summary>
            public unsafe virtual int Fire_ItemEditingRequest( short* iCancel, int nItemIndex, CVariant* vTextToEdit, int* nOpts )
            {
                if ( vTextToEdit != null )
                {
                    object vData = VariantToObject( vTextToEdit );
                    // The int options pointer is reinterpreted as RequestEditingOptions. It is
                    // read here and overwritten in place after the handler runs, so that enum must
                    // share int's size and values.
                    ItemEditingRequestArgs e = new ItemEditingRequestArgs( nItemIndex, vData, *( (RequestEditingOptions*)nOpts ) );
                    m_pOwner.raise_ItemEditingRequest( m_pOwner, e );
                    *( (RequestEditingOptions*)nOpts ) = e.Options;
                    *iCancel = ( e.Cancel ) ? (short)1 : (short)0;
                    // Whatever the handler left in DataToEdit replaces the native variant, and the
                    // engine edits that value.
                    ObjectToVariant( vTextToEdit, e.DataToEdit );

                    // If the event was not cancelled then replay the pending LButtonUp
                    if ( 0 == *iCancel && m_pOwner.m_pMouseBtnArgs != null )
                    {
                        m_pOwner.OnLButtonUp( m_pOwner.m_pMouseBtnArgs );
                    }
                }
                return 1;
            }

            /// <summary>
            /// Raises ItemEditingComplete only when both variants are present. Only ConvertedData
            /// is written back, so changes a handler makes to the edited data are not returned to
            /// the engine.
            /// </summary>
            public unsafe virtual int Fire_ItemEditingComplete( int nItemIndex, CVariant* vEditedData, CVariant* vConvertedData, short iCancelledBy )
            {
                if ( vEditedData != null && vConvertedData != null )
                {
                    object vEditedObj = VariantToObject( vEditedData );
                    object vConvertedObj = VariantToObject( vConvertedData );
                    ItemEditingCompleteArgs e = new ItemEditingCompleteArgs( nItemIndex, vEditedObj, vConvertedObj, ( WhoCancelEditing )iCancelledBy );

                    m_pOwner.raise_ItemEditingComplete( m_pOwner, e );
                    // A handler can substitute the value the engine stores by changing
                    // ConvertedData.
                    ObjectToVariant( vConvertedData, e.ConvertedData );
                }
                return 1;
            }

            /// <summary>
            /// Pre-filters key code 13 during editing before and after raising ItemEditingKeyDown.
            /// A key that is neither handled nor cancelled is passed to StartEditNextCell. Setting
            /// m_bKeyDownWasCancelled here makes Fire_KeyDown and Fire_KeyUp zero their key code
            /// while that flag is set.
            /// </summary>
            public unsafe virtual int Fire_EditingKeyDown( int nItemIndex, int* KeyCode, int nShift )
            {
                bool handled = true;

                // First gate: editing is active, no shift state, key 13, bit 512 of
                // m_nAdvEditFlags clear, and keyboard navigation query 1 returns true. For
                // example, key 13 with flags 0 passes when the query is true, and the handler
                // never sees the key.
                if ( m_pOwner.GetControl()->m_lEditOpMode != 0 
                    && nShift == 0 && *KeyCode == 13 
                    && ( m_pOwner.GetControl()->m_nAdvEditFlags & 512 ) == 0 
                    && modtlist.CTList_GetBoolKeyboardNavigation( m_pOwner.GetControl(), 1 ) )
                {
                    m_pOwner.m_bKeyDownWasCancelled = true;
                    return 1;
                }

                ItemEditingKeyArgs e = new ItemEditingKeyArgs( nItemIndex, *KeyCode, nShift );
                m_pOwner.raise_ItemEditingKeyDown( m_pOwner, e );
                
                // A handler that sets Handled zeroes the key. The later check for 13 then fails,
                // and the StartEditNextCell branch is skipped.
                if (e.Handled == handled) *KeyCode = 0;

                // Second gate: the same test with bit 512 set and navigation query 0. It is
                // reached only after the handler has run and left key 13 intact.
                if ( m_pOwner.GetControl()->m_lEditOpMode != 0 
                    && nShift == 0 && *KeyCode == 13 
                    && ( m_pOwner.GetControl()->m_nAdvEditFlags & 512 ) != 0 
                    && modtlist.CTList_GetBoolKeyboardNavigation( m_pOwner.GetControl(), 0 ) )
                {
                    m_pOwner.m_bKeyDownWasCancelled = true;
                    return 1;
                }

                // Any key still non-zero is offered to the row's cell definition for keyboard
                // navigation between cells.
                if ( *KeyCode != 0 )
                {
                    CTreeItem* pRow = modtlist.CTList_GetTreeItem( m_pOwner.GetControl(), nItemIndex );
                    // The cell definition is looked up for the item at nItemIndex. Without one, or
                    // without edit info, no navigation happens.
                    TListCellDef pCellDef = m_pOwner.GetTreeItem_TListCellDef( pRow, CellDefType.CELL_DEF_TREEITEM_OR_TITLE_DEFAULT_OBJ );

                    if ( null != pCellDef && null != pCellDef.EditInfo )
                    {
                        // The edit info's KeyboardNavigationWhileEditing setting is passed as an
                        // int with the key and shift state, so StartEditNextCell decides the
                        // target cell.
                        m_pOwner.StartEditNextCell( (int)pCellDef.EditInfo.KeyboardNavigationWhileEditing, *KeyCode, nShift );
                    }
                }
                return 1;
            }

            /// <summary>
            /// The native key code is narrowed to char for the handler. Setting Handled zeroes it
            /// so the engine ignores the keystroke.
            /// </summary>
            public unsafe virtual int Fire_EditingKeyPress( int nItemIndex, int* KeyCode )
            {
                bool handled = true;
                ItemEditingKeyPressArgs e = new ItemEditingKeyPressArgs( nItemIndex, (char)*KeyCode );
                m_pOwner.raise_ItemEditingKeyPress( m_pOwner, e );
                if ( e.Handled == handled ) *KeyCode = 0;

                return 1;
            }

            /// <summary>
            /// After raising ItemEditingKeyUp, key 27 during active editing stops editing. A
            /// handler that marks the key handled zeroes it first and so prevents the stop.
            /// </summary>
            public unsafe virtual int Fire_EditingKeyUp( int nItemIndex, int* KeyCode, int nShift )
            {
                bool handled = true;
                ItemEditingKeyArgs e = new ItemEditingKeyArgs( nItemIndex, *KeyCode, nShift );
                m_pOwner.raise_ItemEditingKeyUp( m_pOwner, e );
                if ( e.Handled == handled ) *KeyCode = 0;

                // m_lEditOpMode non-zero means an edit is in progress; with no edit active the key
                // is left to the engine.
                if ( m_pOwner.GetControl()->m_lEditOpMode != 0 && *KeyCode == 27 )
                {
                    modtlist.TList_StopEditing( m_pOwner.GetControl() );
                }

                return 1;
            }

            /// <summary>
            /// Raises ItemQueryData with the item and sibling index. Nothing is written back to the
            /// engine here, so handlers must act through the control itself.
            /// </summary>
            public virtual void Fire_ItemQueryData( int ItemIndex, int SiblingIndex )
            {
                ItemQueryDataArgs e = new ItemQueryDataArgs( ItemIndex, SiblingIndex );
                m_pOwner.raise_ItemQueryData( m_pOwner, e );
            }

            /// <summary>
            /// Grid-cell counterpart of Fire_ItemEditingRequest. The cell comes in a
            /// CSafeOleGridCell and the options travel in a variant. An empty cell wrapper raises
            /// nothing and returns 1.
            /// </summary>
            public unsafe virtual int Fire_GCEditingRequest( CSafeOleGridCell* soGridCell, CVariant* rvTextToEdit, CVariant* rvOptions, short* iCancel )
            {
                if ( !modsoleg.IsEmpty( soGridCell ) )
                {
                    object vData = VariantToObject( rvTextToEdit );
                    // Options arrive as a variant and are converted to int before the enum cast.
                    // They are returned the same way through IntToVariant after the handler runs.
                    RequestEditingOptions nOpts = ( RequestEditingOptions )VariantToInt( rvOptions );
                    CSafeOleGridCell* pSOGC = soGridCell;
                    CTListGrid* pGridIB = pSOGC->pGrid;
                    CTListGrid* pGrid = pGridIB;
                    // Wraps the native grid in a new TListGrid so the handler can address the cell
                    // by grid, row and column.
                    TListGrid grid = new TListGrid( m_pOwner.GetGridSinkMG(), modtlist.CTListGrid_GetGridItemFromGridIB( pGrid ), pGrid );
                    int lCol = pSOGC->lCol;
                    int lRow = pSOGC->lRow;
                    GCEditingRequestArgs e = new GCEditingRequestArgs( grid, lRow, lCol, vData, ( RequestEditingOptions )nOpts );
                    m_pOwner.raise_GCEditingRequest( m_pOwner, e );
                    *iCancel = ( e.Cancel ) ? ( short )1 : ( short )0;
                    ObjectToVariant( rvTextToEdit, e.DataToEdit );
                    // Writes the possibly changed options back into the same variant the engine
                    // supplied.
                    IntToVariant( rvOptions, ( int )e.Options );

                    // As with item editing, an uncancelled request replays the stored mouse-up
                    // args through OnLButtonUp when the owner holds them.
                    if ( 0 == *iCancel && m_pOwner.m_pMouseBtnArgs != null )
                    {
                        m_pOwner.OnLButtonUp( m_pOwner.m_pMouseBtnArgs );
                    }
                }
                return 1;
            }

            /// <summary>
            /// Raises GCEditingComplete for a non-empty cell. Only ConvertedData is written back
            /// into the native variant afterwards.
            /// </summary>
            public unsafe virtual int Fire_GCEditingComplete( CSafeOleGridCell* soGridCell, CVariant* rvEditedData, CVariant* rvConvertedData, short sCancelledBy )
            {
                if ( !modsoleg.IsEmpty( soGridCell ) )
                {
                    object vOrigData = VariantToObject( rvEditedData );
                    object vConvertData = VariantToObject( rvConvertedData );
                    CSafeOleGridCell* pSOGC = soGridCell;
                    CTListGrid* pGridIB = pSOGC->pGrid;
                    CTListGrid* pGrid = pGridIB;
                    TListGrid grid = new TListGrid( m_pOwner.GetGridSinkMG(), modtlist.CTListGrid_GetGridItemFromGridIB( pGrid ), pGrid );
                    int lCol = pSOGC->lCol;
                    int lRow = pSOGC->lRow;
                    GCEditingCompleteArgs e = new GCEditingCompleteArgs( grid, lRow, lCol, vOrigData, vConvertData, ( WhoCancelEditing )sCancelledBy );
                    m_pOwner.raise_GCEditingComplete( m_pOwner, e );

                    // A handler's replacement ConvertedData becomes the value the engine receives
                    // for the cell.
                    ObjectToVariant( rvConvertedData, e.ConvertedData );
                }
                return 1;
            }

            /// <summary>
            /// Raises GCEditingKeyPress only when the control exists and the cell wrapper is
            /// non-empty. The handler receives the cell via GetCellData and the key narrowed to
            /// char.
            /// </summary>
            public unsafe virtual int Fire_GCEditingKeyPress( CSafeOleGridCell* soGridCell, int* rnKeyCode )
            {
                bool handled = true;
                if ( m_pOwner.GetControl() != null && !modsoleg.IsEmpty( soGridCell ) )
                {
                    CTListGrid* pGridIB = soGridCell->pGrid;
                    CTListGrid* pGrid = pGridIB;
                    TListGrid grid = new TListGrid( m_pOwner.GetGridSinkMG(), modtlist.CTListGrid_GetGridItemFromGridIB( pGrid ), pGrid );
                    if ( null != grid )
                    {
                        int lCol = soGridCell->lCol;
                        int lRow = soGridCell->lRow;
                        // GetCellData resolves the row and column to the cell object the args
                        // expose.
                        GCEditingKeyPressArgs e = new GCEditingKeyPressArgs( grid.GetCellData( lRow, lCol ), ( char )*rnKeyCode );
                        m_pOwner.raise_GCEditingKeyPress( m_pOwner, e );
                        if ( e.Handled == handled ) *rnKeyCode = 0;
                    }
                }
                return 1;
            }

            /// <summary>
            /// Raises GCEditingKeyUp, then applies the key 27 rule for grid-cell editing. Here the
            /// stop check comes before the Handled check, so marking key 27 handled does not
            /// prevent the stop.
            /// </summary>
            public unsafe virtual int Fire_GCEditingKeyUp( CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift )
            {
                bool bHandled = true;
                if ( m_pOwner.GetControl() != null && !modsoleg.IsEmpty( soGridCell ) )
                {
                    CTListGrid* pGridIB = soGridCell->pGrid;
                    CTListGrid* pGrid = pGridIB;
                    TListGrid grid = new TListGrid( m_pOwner.GetGridSinkMG(), modtlist.CTListGrid_GetGridItemFromGridIB( pGrid ), pGrid );
                    if ( null != grid )
                    {
                        int nCol = soGridCell->lCol;
                        int nRow = soGridCell->lRow;
                        GCEditingKeyArgs e = new GCEditingKeyArgs( grid.GetCellData( nRow, nCol ), *rnKeyCode, nShift );
                        m_pOwner.raise_GCEditingKeyUp( m_pOwner, e );

                        // Unlike the item-edit key-up test, this accepts either an active edit
                        // mode or bit 512 of m_nAdvEditFlags.
                        if ( ( m_pOwner.GetControl()->m_lEditOpMode != 0 ) || ( ( m_pOwner.GetControl()->m_nAdvEditFlags & 512 ) != 0 ) )
                        {
                            // Returns before the Handled check, so *rnKeyCode is left unchanged
                            // when editing stops.
                            if ( *rnKeyCode == 27 ) { modtlist.TList_StopGCEditing( m_pOwner.GetControl() ); return 1; }
                        }

                        // Reached only when the stop branch did not return. A handled key is
                        // zeroed so the engine ignores it.
                        if ( e.Handled == bHandled ) *rnKeyCode = 0;
                    }
                }
                return 1;
            }

            /// <summary>
            /// Raises ItemActivate. If the item is still the active one after the handlers run, it
            /// may put the control into edit mode automatically according to the item's edit info.
            /// </summary>
            public unsafe virtual void Fire_ItemActivate( CTreeItem* pTreeItem )
            {
                if ( m_pOwner.GetControl() != null )
                {
                    // The native item is converted to its index before raising. The edit-start
                    // check below still uses the pointer.
                    int lIndex = modtlist.CTList_GetItemIndex( m_pOwner.GetControl(), pTreeItem );
                    ItemActivateArgs e = new ItemActivateArgs( lIndex );
                    m_pOwner.raise_ItemActivate( m_pOwner, e );

                    // Check that the ItemActivated == the ActiveItem
                    if ( pTreeItem != null && ( modtlist.CTList_GetActiveTreeItem( m_pOwner.GetControl() ) == pTreeItem ) )
                    {
                        // Get the CellDef for the activated cell, so we can get Editing information for it
                        TListCellDef cd = m_pOwner.GetTreeItem_TListCellDef( pTreeItem, CellDefType.CELL_DEF_TREEITEM_OR_TITLE_DEFAULT_OBJ );
                        // Items without a cell definition never start editing on activation.
                        if ( cd != null )
                        {
                            // Get the editinfo for the cell
                            TListEditInfo ei = cd.EditInfo;
                            if ( ei != null )
                            {
                                // The Editable setting is compared as a raw integer.
                                int iAct = (int) ei.Editable;
                                // Editing starts on activation when Editable is 4, or when it is 5
                                // and EditableStartOptions includes StartOnActivate. For example 5
                                // without that option does nothing here.
                                if ( 4 == iAct ||
                                    ( 5 == iAct
                                    && ( ( ei.EditableStartOptions & EditableOptions.StartOnActivate ) ==
                                    EditableOptions.StartOnActivate ) ) )
                                {
                                    // m_lEditOpMode is set only when the lock call returns 0. Any
                                    // other result leaves the mode as it was.
                                    if ( modtlist.CTList_LockEditOpMode( m_pOwner.GetControl(), pTreeItem, 2 ) == 0 )
                                    {
                                        m_pOwner.GetControl()->m_lEditOpMode = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Raises ItemDeactivate with the index only, and only while the native control exists.
            /// </summary>
            public unsafe virtual void Fire_ItemDeactivate( int lIndex )
            {
                if ( m_pOwner.GetControl() != null )
                {
                    ItemDeactivateArgs e = new ItemDeactivateArgs( lIndex );
                    m_pOwner.raise_ItemDeactivate( m_pOwner, e );
                }
            }

            public unsafe virtual void Fire_TitlesResize( CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize )
            {
                // Does nothing when the control or grid pointer is null. Otherwise it reports a
                // title row or column resize, with its index and new size, to TitlesResize
                // handlers.
                if ( m_pOwner.GetControl() != null && pGrid != null )
                {
                    //Retrieve TListGrid Object from pGrid and pGridItem
                    TListGrid grid = new TListGrid( m_pOwner.GetGridSinkMG(), ( CTreeItem* ) pGridItem, pGrid );
                    if ( null != grid )
                    {
                        //Construct TListTitlesResizeArgs obj with nRowOrColFlag, lRowOrColIndex, lSize
                        TitlesResizeArgs e = new TitlesResizeArgs( grid, ( TitlesResizeType ) eRowOrColFlag, lRowOrColIndex, lSize );
                        //Call raise_TitlesResize
                        m_pOwner.raise_TitlesResize( m_pOwner, e );
                    }
                }
            }

            /// <summary>
            /// Forwards a native key-down to the owner's OnKeyDown after IntToKeys combines the key
            /// code and shift state into a Keys value.
            /// </summary>
            public unsafe virtual void Fire_KeyDown( int* KeyCode, int nShift )
            {
                KeyEventArgs e = new KeyEventArgs( IntToKeys( *KeyCode, nShift ) );
                if ( e != null )
                {
                    m_pOwner.OnKeyDown( e );

                    // Zeroes the native key when m_bKeyDownWasCancelled is set, for example after
                    // Fire_EditingKeyDown intercepted key 13.
                    if ( m_pOwner.m_bKeyDownWasCancelled ) *KeyCode = 0;
                }
            }

            /// <summary>
            /// Forwards key-up to OnKeyUp. It checks the same key-down flag, so a cancelled key
            /// press is suppressed on release as well.
            /// </summary>
            public unsafe virtual void Fire_KeyUp( int* KeyCode, int nShift )
            {
                KeyEventArgs e = new KeyEventArgs( IntToKeys( *KeyCode, nShift ) );
                if ( e != null )
                {
                    m_pOwner.OnKeyUp( e );

                    // The flag is only read here and in Fire_KeyDown, and neither method resets
                    // it.
                    if ( m_pOwner.m_bKeyDownWasCancelled ) *KeyCode = 0;
                }
            }

            /// <summary>
            /// Converts the current and new native items to indices and raises
            /// BeforeItemDeactivate. The handler's CancelOptions goes back to *lCancel as an int.
            /// With no control, *lCancel is left untouched.
            /// </summary>
            public unsafe virtual void Fire_BeforeItemDeactivate( CTreeItem* pCurrentTreeItem, CTreeItem* pNewTreeItem, int eInputType, int* lCancel )
            {
                if ( m_pOwner.GetControl() != null )
                {
                    int iCurrentTreeItemIndex = modtlist.CTList_GetItemIndex( m_pOwner.GetControl(), pCurrentTreeItem );
                    int iNewTreeItemIndex = modtlist.CTList_GetItemIndex( m_pOwner.GetControl(), pNewTreeItem );
                    // The native input type is cast directly to BeforeDeactivateInputType, so the
                    // numeric values must match.
                    BeforeItemDeactivateArgs e = new BeforeItemDeactivateArgs( iCurrentTreeItemIndex, iNewTreeItemIndex, ( BeforeDeactivateInputType )eInputType );
                    if ( e != null )
                    {
                        m_pOwner.raise_BeforeItemDeactivate( m_pOwner, e );
                        *lCancel = ( int )e.CancelOptions;
                    }
                }
            }

            /// <summary>
            /// Resolves each cell id to a TListGridCell, passing null for an id whose iType is 0.
            /// It then raises BeforeGCDeactivate and writes the handler's CancelOptions to
            /// *lCancel.
            /// </summary>
            public unsafe virtual void Fire_BeforeGridCellDeactivate( CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel )
            {
                TListGridCell cell = null;

                // An iType of 0 is treated as no cell, so moving onto or off the grid reaches
                // handlers as a null cell on that side.
                if ( 0 != objCurrentCellID->iType )
                {
                    cell = m_pOwner.BeforeDeactivate_GetGridCell( objCurrentCellID );
                }

                TListGridCell newCell = null;
                if ( 0 != objNewCellID->iType )
                {
                    newCell = m_pOwner.BeforeDeactivate_GetGridCell( objNewCellID );
                }

                // CancelOptions is written back whatever the handler set, including its initial
                // value when no handler is attached.
                BeforeGCDeactivateArgs e = new BeforeGCDeactivateArgs( cell, newCell, ( BeforeDeactivateInputType )eInputType );
                if ( e != null )
                {
                    m_pOwner.raise_BeforeGCDeactivate( m_pOwner, e );
                    *lCancel = ( int )e.CancelOptions;
                }
            }

            /// <summary>
            /// Row-level twin of Fire_BeforeGridCellDeactivate. It resolves each cell id to its
            /// TListRowDef, or null when iType is 0, and returns CancelOptions through *lCancel.
            /// </summary>
            public unsafe virtual void Fire_BeforeGridRowDeactivate( CCellID* objCurrentCellID, CCellID* objNewCellID, int eInputType, int* lCancel )
            {
                TListRowDef currentRow = null;

                if ( 0 != objCurrentCellID->iType )
                {
                    currentRow = m_pOwner.BeforeDeactivate_GetGridRow( objCurrentCellID );
                }

                TListRowDef newRow = null;
                if ( 0 != objNewCellID->iType )
                {
                    newRow = m_pOwner.BeforeDeactivate_GetGridRow( objNewCellID );
                }

                // Handlers see the row being left and the row being entered.
                BeforeGRDeactivateArgs e = new BeforeGRDeactivateArgs( currentRow, newRow, ( BeforeDeactivateInputType )eInputType );
                if ( e != null )
                {
                    m_pOwner.raise_BeforeGRDeactivate( m_pOwner, e );
                    *lCancel = ( int )e.CancelOptions;
                }
            }
            

            #endregion      

            #endregion
        }
        
        /// <summary>
        /// Serves native engine requests for values held on managed cell objects. Every method
        /// returns 1 on success and 0 when the cell, value or definition is missing or any
        /// exception is thrown. Exceptions never propagate back into native code.
        /// </summary>
        private class XBridgeSinkMG : IBridgeSinkMG
        {

            #region Member variables declarations

            // Pointer to the owning control
            private TListWin m_pOwner;

            #endregion

            public XBridgeSinkMG( TListWin pOwner )
            {
                m_pOwner = pOwner;
            }

            #region BridgeSinkMG Members

            /// <summary>
            /// Copies the managed cell's Value.Data into the native variant. A missing cell or null
            /// Value returns 0 and leaves vData unchanged.
            /// </summary>
            public unsafe virtual int GetGridCellValue( CTListGrid* pGrid, int lRow, int lCol, CVariant* vData )
            {
                int i = 0;
                // The catch turns every exception from lookup or conversion into a 0 result
                // instead of letting it cross into native code.
                try
                {
                    TListGridCell gridcell = m_pOwner.GetGridCellObject( pGrid, lRow, lCol );

                    if ( gridcell != null )
                    {
                        TListValue val = gridcell.Value;
                        if ( val != null )
                        {
                            ObjectToVariant( vData, val.Data );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    // vData may already be partly written if ObjectToVariant threw midway.
                    i = 0;
                }
                return i;
            }

            /// <summary>
            /// Stores the native variant, converted to an object, into the cell's existing Value.
            /// It does not create a Value, so a cell without one returns 0.
            /// </summary>
            public unsafe virtual int SetGridCellValue( CTListGrid* pGrid, int lRow, int lCol, CVariant* vData )
            {
                int i = 0;
                try
                {
                    TListGridCell gridcell = m_pOwner.GetGridCellObject( pGrid, lRow, lCol );

                    if ( gridcell != null )
                    {
                        TListValue val = gridcell.Value;
                        if ( val != null )
                        {
                            // Replaces Data on the existing TListValue object instead of assigning
                            // a new Value to the cell.
                            val.Data = VariantToObject( vData );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }

            /// <summary>
            /// Reads the checkbox state through the cell's CellDef. Cells without a definition
            /// return 0.
            /// </summary>
            public unsafe virtual int GetGridCellCheckboxValue( CTListGrid* pGrid, int lRow, int lCol, CVariant* vData )
            {
                int i = 0;
                try
                {
                    TListGridCell gridcell = m_pOwner.GetGridCellObject( pGrid, lRow, lCol );

                    if ( gridcell != null )
                    {
                        TListCellDef cellDef = gridcell.CellDef;
                        if ( cellDef != null )
                        {
                            // GetCheckboxValue returns an object that ObjectToVariant converts for
                            // the engine.
                            ObjectToVariant( vData, cellDef.GetCheckboxValue() );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }

            /// <summary>
            /// Writes the checkbox state through the cell's CellDef. Cells without a definition
            /// return 0.
            /// </summary>
            public unsafe virtual int SetGridCellCheckboxValue( CTListGrid* pGrid, int lRow, int lCol, CVariant* vData )
            {
                int i = 0;
                try
                {
                    TListGridCell gridcell = m_pOwner.GetGridCellObject( pGrid, lRow, lCol );

                    if ( gridcell != null )
                    {
                        TListCellDef cellDef = gridcell.CellDef;
                        if ( cellDef != null )
                        {
                            cellDef.SetCheckboxValue( VariantToObject( vData ) );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }
            
            /// <summary>
            /// Checkbox read for a tree item rather than a grid cell. It looks up the item's
            /// default cell definition and returns 0 for a null item pointer.
            /// </summary>
            public unsafe virtual int GetItemCheckboxValue( CTreeItem* pTreeItem, CVariant* vData )
            {
                int i = 0;
                try
                {
                    if ( pTreeItem != null )
                    {
                        TListCellDef cellDef = m_pOwner.GetTreeItem_TListCellDef( pTreeItem, CellDefType.CELL_DEF_TREEITEM_OR_TITLE_DEFAULT_OBJ );
                        if ( cellDef != null )
                        {
                            ObjectToVariant( vData, cellDef.GetCheckboxValue() );
                            if ( VariantToBool( vData ) != 0 ) IntToVariant( vData, 0 );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }

            /// <summary>
            /// Checkbox write for a tree item, using the same cell-definition lookup as
            /// GetItemCheckboxValue.
            /// </summary>
            public unsafe virtual int SetItemCheckboxValue( CTreeItem* pTreeItem, CVariant* vData )
            {
                int i = 0;
                try
                {
                    if ( pTreeItem != null )
                    {
                        TListCellDef cellDef = m_pOwner.GetTreeItem_TListCellDef( pTreeItem, CellDefType.CELL_DEF_TREEITEM_OR_TITLE_DEFAULT_OBJ );
                        if ( cellDef != null )
                        {
                            cellDef.SetCheckboxValue( VariantToObject( vData ) );
                            i = 1;
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }

            /// <summary>
            /// Delegates to the cell definition's GetCellDefData. The return value passes through
            /// unchanged, so this method can return values other than 0 and 1.
            /// </summary>
            public unsafe virtual int GetGCCellDefData( CTListGrid* pGrid, int lRow, int lCol, CAttribute* pAttribute, CVariant* varData )
            {
                int i = 0;
                try
                {
                    TListGridCell gridcell = m_pOwner.GetGridCellObject( pGrid, lRow, lCol );

                    if ( gridcell != null )
                    {
                        TListCellDef cellDef = gridcell.CellDef;
                        if ( cellDef != null )
                        {
                            // pAttribute selects which definition property GetCellDefData reads
                            // into varData.
                            i = cellDef.GetCellDefData( pAttribute, varData );
                        }
                    }
                }
                catch ( Exception )
                {
                    i = 0;
                }
                return i;
            }
            
            #endregion
        }


        /// <summary>
        /// Stores the owning control, like the other two sinks.
        /// </summary>
        private class XRedrawMG : IRedrawMG
        {
            // Pointer to the owning control
            private TListWin m_pOwner;

            public XRedrawMG( TListWin pOwner )
            {
                m_pOwner = pOwner;
            }
        }
    }
}
