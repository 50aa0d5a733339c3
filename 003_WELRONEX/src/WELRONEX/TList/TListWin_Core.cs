namespace WELRONEX.TList
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class TListWin : Control
    {
        private unsafe void InitiateDrag()
        {
            // No drag starts when AutoDragMode is None. Copy and Move are offered first, and the
            // request may narrow them before the drag is performed.
            if (AutoDragMode != AutoDragMode.None)
            {
                var mediator = new AutoDragMediator(this);
                if (mediator != null)
                {
                    DragDropEffects ddAllowedEffect = DragDropEffects.Copy | DragDropEffects.Move;
                    if (mediator.RequestDrag(ref ddAllowedEffect))
                    {
                        // The flag is set before PerformDrag so that it is already set while the
                        // drag runs.
                        SmartDragDrop = true;
                        mediator.PerformDrag(ddAllowedEffect);
                    }
                }

            }
        }

        private unsafe void PerformDrop(DragEventArgs drgEvent)
        {
            if (drgEvent is null || AutoDropMode == AutoDropMode.None)
            {
                return;
            }

            var data = (IDataObject) drgEvent.Data;
            var mediator = new AutoDropMediator(this, data);
            var allowedEffect = drgEvent.AllowedEffect;
            var effect = drgEvent.Effect;
            
            // If the user selected manual dropping we cancel the drop effect in order
            // to pass notifications and then perform the actual drop depending on the return
            // value from OLE DnD Manager.
            if (AutoDropMode == AutoDropMode.Manual)
                effect = DragDropEffects.None;

            if (mediator != null) 
            {
                // Determine current mouse position
                Point pt = new Point(drgEvent.X, drgEvent.Y);
                // The custom drop runs only when a request handler leaves a non-None effect and
                // the mode is not manual. The effect passed to PerformDrop is the one the handlers
                // may have changed.
                if (mediator.RequestDrop(allowedEffect, ref effect, pt) &&
                        AutoDropMode != AutoDropMode.Manual) 
                {
                    // Perform custom dropping process
                    mediator.PerformDrop(effect);
                }
            }

            // Display drag feedback
            drgEvent.Effect = effect;
        }

        private unsafe void CaclulateDropEffect(DragEventArgs drgEvent)
        {
            const uint MK_SHIFT = 4;
            const uint MK_CONTROL = 8;
            const uint MK_ALT = 32;

            var ddEffect = DragDropEffects.None;

            // Drops are offered only when changing the hierarchy is allowed and the index method
            // is not LevelItems. In every other case the effect stays None and the cursor shows no
            // drop.
            if (m_pControl->m_bAllowChangeHierarchy != 0
                && CurrentIndexMethod != IndexMethod.LevelItems)
            {
                ddEffect = DragDropEffects.Move;
                // KeyState uses the MK_* mouse-key flag bits: 4 for Shift, 8 for Ctrl and 32 for
                // Alt. The order of the tests matters. Ctrl+Shift is tested before Ctrl alone, so
                // it gives Link rather than Copy. For example, a KeyState of 12 (8 | 4) gives
                // Link, 8 gives Copy, and 32 or no modifier gives Move.
                uint dwKeyState = (uint) drgEvent.KeyState;

                // Check the keyboard state to figure out the dragging mode
                if (((dwKeyState & MK_CONTROL) == MK_CONTROL)
                    && ((dwKeyState & MK_SHIFT) == MK_SHIFT))
                {
                    ddEffect = DragDropEffects.Link;
                }
                else if ((dwKeyState & MK_CONTROL) == MK_CONTROL)
                {
                    ddEffect = DragDropEffects.Copy;
                }
                else if ((dwKeyState & MK_ALT) == MK_ALT)
                {
                    ddEffect = DragDropEffects.Move;
                }
            }

            drgEvent.Effect = ddEffect;
        }

        /* ---------------------------------------- */
        /* extended properties (new - run-time only) */

        /// <summary>
        /// ExpandEx = [True/False]
        /// </summary>
        /// <param name="index">The item index.</param>
        /// <value><c>true</c> if the item is expanded; otherwise, <c>false</c>.</value>
        public unsafe bool get_ExpandEx(int index)
        {
            bool retVal = false;

            if (m_pControl is not null)
            {
                // The native flag is an int. Any non-zero value reads as expanded.
                retVal = m_pControl->m_pSelf->GetItemExpandEx(m_pControl->m_pTreeCtrl->GetTreeItem(index)) == 0 ? false : true;
            }

            return retVal;
        }
        public unsafe void set_ExpandEx(int index, bool bExpandEx)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(index);
                ThrowIfError(m_pControl->m_pSelf->SetItemExpandEx(treeItem, bExpandEx ? 1 : 0));
            }
        }

        /// <summary>
        /// ItemSorted = [True/False]
        /// When read, returns True if specified item is currently being sorted.  When
        /// written will start or stop the sorting for an item.
        /// </summary>
        /// <value>The item sorted.</value>
        public unsafe SortState get_ItemSorted(int lIndex)
        {
            short retVal = 0;
            if (m_pControl is not null) 
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                // Only the WINSORTING state bit is tested, so the result is always 0 or 1 cast to
                // SortState. Other state bits are ignored.
                retVal = (short)((m_pControl->m_pSelf->iGetItemState(treeItem) & TLIC_STATFLAG_WINSORTING) != 0 ? 1 : 0);
            }

            return (SortState)retVal;
        }
        public unsafe void set_ItemSorted(int lIndex, SortState lItemSorted)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemSorted(treeItem, (int)lItemSorted));
            }
        }

        /// <summary>
        /// ItemSortingKey = [Long]
        /// Specifies item attribute, identified by an input string, that will be used
        /// in the sorting process for a given combination of item and sort index.
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <param name="iSortOrder">The i sort order.</param>
        /// <param name="pSortKeyMG">The p sort key ma nag.</param>
        /// <value>The size of the item sorting key.</value>
        public unsafe void set_ItemSortingKey(int lIndex, short iSortOrder, string pSortKeyMG)
        {
            if (m_pControl is not null)
            {
                // The sort key string must name a known attribute. An unknown name raises error
                // 20245 before the item is touched.
                CAttribute* pAttribute = Module1.GetAttributeFromStringMG(pSortKeyMG);
                if (pAttribute is null)
                {
                    ThrowIfError(20245);
                }

                // A negative sort order is treated as sort index 0. The same clamp is applied by
                // every sorting accessor here.
                if (iSortOrder < 0)
                {
                    iSortOrder = 0;
                }

                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemSortInfo(treeItem, pAttribute, iSortOrder));
            }
        }

        /// <summary>
        /// ItemSortingStyle = [enumTList_SortStyleConstants]
        /// Specifies sorting style to be used for given combination of item and specified
        /// sort index.  Note that items at different levels can be sorted even if they
        /// have the same sorting index.
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <param name="iSortOrder">The i sort order.</param>
        /// <value>The size of the item sorting.</value>
        public unsafe SortingStyle get_ItemSortingStyle(int lIndex, short iSortOrder)
        {
            int retVal = 0;
            if (m_pControl is not null)
            {
                // The native sort style value is converted to the public SortingStyle values
                // before it is returned. The setter passes the enum value straight through.
                if (iSortOrder < 0)
                {
                    iSortOrder = 0;
                }

                retVal = Module1.Convert_TLSortS_To_BasSortS(m_pControl->m_pTreeCtrl->GetTreeItem(lIndex)->get_SortStyle(iSortOrder));
            }

            return (SortingStyle)retVal;
        }
        public unsafe void set_ItemSortingStyle(int lIndex, short iSortOrder, SortingStyle lSortStyle)
        {
            if (m_pControl is not null)
            {
                if (iSortOrder < 0)
                {
                    iSortOrder = 0;
                }

                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetTListItemSortStyle(treeItem, iSortOrder, (int)lSortStyle));
            }
        }

        /// <summary>
        /// ItemSortingMethod = [enumTList_SortMethodConstants]
        /// Specifies sorting method to be used for a given combination of item and sort index.
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <param name="iSortOrder">The i sort order.</param>
        /// <value>The size of the item sorting method.</value>
        public unsafe SortMethod get_ItemSortingMethod(int index, short iSortOrder)
        {
            if (m_pControl is not null) 
            {
                if (iSortOrder < 0)
                    iSortOrder = 0;
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(index);
                // With no native control, Ascending is returned as the default method.
                return (SortMethod)(int)treeItem->GetItemSortMethod(iSortOrder);
            }
            return SortMethod.Ascending;
        }
        public unsafe void set_ItemSortingMethod(int lIndex, short iSortOrder, SortMethod eSortMethod)
        {
            if (m_pControl is not null)
            {
            if (iSortOrder < 0)
            {
                iSortOrder = 0;
            }

                var treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetTListItemSortMethod(treeItem, iSortOrder, (int)eSortMethod));
            }
        }

        /// <summary>
        /// ItemType = [Integer]
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <value>The size of the item.</value>
        public unsafe short get_ItemType(int lIndex)
        {
            if (m_pControl is not null)
            {
                return (short)m_pControl->m_pSelf->GetTreeItemType(m_pControl->m_pTreeCtrl->GetTreeItem(lIndex));
            }

            // A value of -1 means there is no native control. The other getters below use the same
            // -1 value when no control exists.
            return -1;
        }

        /// <summary>
        /// ItemIntValue = [Integer]
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <value>The size of the item int.</value>
        public unsafe short get_ItemIntValue(int lIndex)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                return (short)m_pControl->m_pSelf->GetTreeItemInt(treeItem, 18766 /* ID_LEVELDATATYPE_INT */);
            }
            return -1;
        }
        public unsafe void set_ItemIntValue(int lIndex, short iItemIntValue)
        {
            if(m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemInt(treeItem, iItemIntValue));
            }
        }

        /// <summary>
        /// ItemLngValue = [Long]
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <value>The size of the item lng.</value>
        public unsafe int get_ItemLngValue(int lIndex)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                return (int)m_pControl->m_pSelf->GetTreeItemLong(treeItem, 19534 /* &H4C4E ' ID_LEVELDATATYPE_LONG */);
            }
            return -1;
        }
        public unsafe void set_ItemLngValue(int lIndex, int lItemLngValue)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemLong(treeItem, lItemLngValue));
            }
        }

        /// <summary>
        /// ItemSngValue = [Single]
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <value>The size of the item sng.</value>
        public unsafe void set_ItemSngValue(int lIndex, float fpItemSngValue)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(lIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemFloat(treeItem, fpItemSngValue));
            }
        }

        /// <summary>
        /// ItemVirtualCount = [Long]
        /// Specifies virtual children count for a given parent item.
        /// </summary>
        /// <param name="ItemIndex">Index of the item.</param>
        /// <value>The size of the item virtual count.</value>
        public unsafe int get_ItemVirtualCount(int ItemIndex)
        {
            // A value of -1 is returned when there is no native control, which keeps it apart from
            // a real count of zero.
            int retVal = -1;

            if (m_pControl is not null)
            {
                retVal = m_pControl->m_pSelf->GetItemVirtualCount(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex));
            }

            return retVal;
        }
        public unsafe void set_ItemVirtualCount(int ItemIndex, int newItemVirtCount)
        {
            if (m_pControl is not null)
            {
                CTreeItem* treeItem = m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex);
                ThrowIfError(m_pControl->m_pSelf->SetItemVirtualCount(treeItem, newItemVirtCount));
            }
        }

        /// <summary>
        /// ItemVirtual = [True/False]
        /// If an item is virtual all its children will initially be hidden and will not cause
        /// a plus box to be displayed next to the parent until virtual count is set to a non-zero value.
        /// </summary>
        /// <param name="ItemIndex">Index of the item.</param>
        /// <value>The size of the item virtual.</value>
        public unsafe bool get_ItemVirtual(int ItemIndex)
        {
            bool retVal =false;

            if (m_pControl is not null)
            {
                retVal = (m_pControl->m_pSelf->GetItemIsVirtual(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex)) == 0) ? false : true; 
            }

            return retVal;
        }
        public unsafe void set_ItemVirtual(int ItemIndex, bool bItemVirtual)
        {
            if (m_pControl is not null)
            {
                int bVirtual = bItemVirtual ? 1 : 0;
                ThrowIfError(m_pControl->m_pSelf->SetItemIsVirtual(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex), bVirtual));
            }
        }

        /// <summary>
        /// ItemAlwaysHidden = [True/False]
        /// </summary>
        /// <param name="ItemIndex">Index of the item.</param>
        /// <value>The size of the item always hidden.</value>
        public unsafe bool get_ItemAlwaysHidden(int ItemIndex)
        {
            bool retVal = false;

            if (m_pControl is not null)
            {
                int value = m_pControl->m_pSelf->GetItemAlwaysHidden(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex));
                retVal = value == 0 ? false : true;

            }

            return retVal;

        }

        /// <summary>
        /// The flag is passed straight to SetItemAlwaysHidden as 1 or 0. True stores 1.
        /// </summary>
        public unsafe void set_ItemAlwaysHidden(int ItemIndex, bool bItemVisible)
        {
            if (m_pControl is not null)
            {
                int bVisible = bItemVisible ? 1 : 0;
                m_pControl->m_pSelf->SetItemAlwaysHidden(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex), bVisible);

            }
        }
        /// <summary>
        /// ItemHeight = [Single]
        /// </summary>
        /// <param name="lIndex">Index of the l.</param>
        /// <value>The item height.</value>
        [IndexerName("ItemHeight")]
        [Browsable(false), Category("Virtual Items")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Returns or sets the height of a given item")]
        public unsafe float this[int lIndex]
        {
            get
            {
                if (m_pControl is not null)
                {
                    // The key here is the item index, and it is passed straight through to the
                    // virtual item height calls.
                    return m_pControl->m_pSelf->GetVirtItemHeight(lIndex);
                }

                return -1;
            }
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_pSelf->SetVirtItemHeight(lIndex, value));
                }
            }
        }

        /// <summary>
        /// FixedSize = [True/False]
        /// </summary>
        /// <value><c>true</c> if [fixed size]; otherwise, <c>false</c>.</value>
        [GCSerializationEnabled]
        [Category("Misc"), DefaultValue(typeof(bool), "false")]
        [Description("Determines whether all items in the control have the same height or not")]
        public unsafe bool FixedSize
        {
            get
            {
                bool retVal = false;

                if (m_pControl is not null )
                {
                    // Any non-zero tree type is reported as fixed-size mode.
                    retVal = m_pControl->m_pTree->m_lType == 0 ? false : true;
                }
                return retVal;
            }
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.EnableFixedSizeMode(value ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// TriggerEvents = [enumTriggerEventsConstants]
        /// </summary>
        /// <value>The trigger events.</value>
        [Category("Misc")]
        [GCSerializationEnabled]
        [DefaultValue(typeof(TriggerEvents), "ExpandCollapse")]
        [Description("Determines whether collapse and expand events will be generated when an item and its children are collapsed or expanded")]
        public unsafe TriggerEvents TriggerEvents
        {
            get => m_pControl is not null ? (TriggerEvents) m_pControl->m_TriggerEvents : TriggerEvents.ExpandCollapse;
            set
            {
                if (m_pControl is not null)
                {
                    // The value is passed as a short, and 0 is passed for bCommitEvent.
                    ThrowIfError(m_pControl->m_Subject.EnableExpandCollapseEvents((short)value, /*bCommitEvent*/ 0));
                }
            }
        }

        /// <summary>
        /// MarkHeight = [Long]
        /// </summary>
        /// <value>The height of the mark.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(int), "0")]
        [Description("Specifies the screen display height of mark pictures")]
        public unsafe int MarkHeight
        {
            get
            {
                int retVal = -1;
            
                if (m_pControl is not null)
                {
                    retVal = m_pControl->m_MarkSize.height;
                }

                return retVal;
            }
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.SetMarkHeight((int)value, /*bCommitEvent*/ 0));
                }
            }
        }

        /// <summary>
        /// MarkWidth = [Long]
        /// </summary>
        /// <value>The width of the mark.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(int), "0")]
        [Description("Specifies the screen display width of mark pictures")]
        public unsafe int MarkWidth
        {
            get
            {
                int retVal = -1;
            
                if (m_pControl is not null)
                {
                    retVal = m_pControl->m_MarkSize.width;
                }

                return retVal;
            }
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.SetMarkWidth(value, /*bCommitEvent*/ 0));
                }
            }
        }

        /// <summary>
        /// Environment = [enumEnvironmentConstants]
        /// </summary>
        /// <value>The environment.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(Environment), "VBVCDelphi")]
        [Description("Specifies the environment where TList operates")]
        public unsafe Environment Environment
        {
            get => m_pControl is not null ? (Environment) m_pControl->m_Environment : (Environment) TlcEnvironment.NotSpecified;
            set
            {
                if (m_pControl is not null)
                {
                    // A zero return means the environment was not registered, and this raises
                    // error 20244.
                    if (m_pControl->m_pSelf->RegisterControlEnvironment((short)value) == 0)
                    {
                        ThrowError(20244);
                    }
                }
            }
        }

        /// <summary>
        /// ColDelimiter = [Integer]
        /// </summary>
        /// <value>The size of the col delimiter.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(short), "9")]
        [Description("Specifies a character, which will be used as a delimiter by the AddRow and AddItem methods to distinguish data for different cells entered as a System::Single string")]
        public unsafe short ColDelimiter
        {
            get => m_pControl is not null ? m_pControl->m_defColDelimiter : (short)0;
            set
            {
                if (m_pControl is not null)
                {
                    // The delimiter is stored directly with no range check. The default of 9 is
                    // the tab character code.
                    m_pControl->m_defColDelimiter = value;
                    ThrowIfError(0);
                }
            }
        }

        /// <summary>
        /// Modifications = [enumTListModificationConstants]
        /// </summary>
        /// <value>The modifications.</value>
        [Browsable(false), Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Enables or disables recently added TList features to provide backwards compatibility with older editions")]
        public unsafe Modifications Modifications
        {
            get => m_pControl is not null ? m_pControl->m_Modifications : Modifications.None;
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.SetModifications((int) value));
                }
            }
        }
        
        /// <summary>
        /// WheelScrollStyle = [enumTListWheelStyleConstants]
        /// Scrolling is much slower if Root option is used.  Put this between square
        /// brackets to allow combination of wheel scrolling options.
        /// </summary>
        /// <value>The wheel scrolling.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(WheelScrollStyle), "Item, PageWithShift, RootWithCtrl")]
        [Description("Provides the developer with control over IntelliMouse functionality of TList control")]
        public unsafe WheelScrollStyle WheelScrolling
        {
            get => m_pControl is not null ? m_pControl->m_WheelScrollStyle : WheelScrollStyle.Item | WheelScrollStyle.PageWithShift | WheelScrollStyle.RootWithCtrl;
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.EnableWheelScrolling((int) value));
                }
            }
        }

        /// <summary>
        /// EditingMode = [enumTListControlEditingModeConstants]
        /// </summary>
        /// <value>The editing mode.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(EditingMode), "None")]
        [Description("Provides control over automatic cell and item editing process")]
        public unsafe EditingMode EditingMode
        {
            get => m_pControl is not null ? m_pControl->m_EditingMode : EditingMode.None;
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.EnableEditingMode((int) value));
                }
            }
        }

        /// <summary>
        /// KeyboardActivation = [enumTListKbdActivationModeConstants]
        /// </summary>
        /// <value>The keyboard activation.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(KbdActivation), "None")]
        [Description("Detemines keyboard navigation styles within TList grids")]
        public unsafe KbdActivation KeyboardActivation
        {
            get => m_pControl is not null ? m_pControl->m_KeyboardActivation : KbdActivation.None;
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.EnableKbdActivation((int) value));
                }
            }
        }

        /// <summary>
        /// DrawFocusStyle = [enumTListMarkPictureUsageConstants]
        /// </summary>
        /// <value>The draw focus style.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(DrawFocusStyle), "ItemCell")]
        [Description("Specifies the focus rectangle style")]
        public unsafe DrawFocusStyle DrawFocusStyle
        {
            set
            {
                if (m_pControl is not null)
                {
                    ThrowIfError(m_pControl->m_Subject.SetFocusRectStyle((int)value, /*bCommitEvent*/ 0));
                }
            }
        }

        /// <summary>
        /// ConvertTabsToCols = [True/False]
        /// </summary>
        /// <value><c>true</c> if [convert tabs to cols]; otherwise, <c>false</c>.</value>
        [GCSerializationEnabled]
        [Category("Misc")]
        [DefaultValue(typeof(bool), "true")]
        [Description("Determines whether the AddItem method automatically creates columns if there is a ColDelimiter character in an input string")]
        public unsafe bool ConvertTabsToCols
        {
            get => m_pControl is not null ? m_pControl->m_bConvertTabsToCols != 0 : false;
            set
            {
                if (m_pControl is not null)
                {
                    // The value is stored as 1 or 0 in the native int flag.
                    m_pControl->m_bConvertTabsToCols = value ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Version = [Single]
        /// </summary>
        /// <value>The version.</value>
        [Category("Caption")]
        [Description("Returns the current version for the control")]
        public int Version { get => 2000017; }
        
        /// <summary>
        /// An error code of 0 means success, so only non-zero codes raise.
        /// </summary>
        internal void ThrowIfError(ushort errCode)
        {
            if (errCode != 0)
                ThrowError(errCode);
        }

        /// <summary>
        /// Every error raised by this class passes through Module1.TList_ThrowException with the
        /// numeric code.
        /// </summary>
        internal void ThrowError(ushort errCode) => Module1.TList_ThrowException(errCode);

        /// <summary>
        /// Gets the item TListValues.
        /// </summary>
        /// <param name="pTreeItem">The p tree item.</param>
        internal unsafe TListValues GetItem_TListValues(CTreeItem* pTreeItem)
        {
            TListValues objItem = null;

            // Null is returned when there is no native control or no item, so callers must check
            // for null.
            if (m_pControl is not null && pTreeItem is not null)
            {
                objItem = new TListValues(GetValuesSinkMG(), pTreeItem);
            }

            return objItem;
        }

        /// <summary>
        /// Gets the item TListGrid.
        /// </summary>
        /// <param name="pTreeItem">The p tree item.</param>
        internal unsafe TListGrid GetItem_TListGrid(CTreeItem* pTreeItem) => new TListGrid(GetGridSinkMG(), pTreeItem, null);

        internal unsafe TListCellDef GetTreeItem_TListCellDef(CTreeItem* pTreeItem, int cdtType)
        {
            TListCellDef objItem = null;

            if (pTreeItem is not null)
            {
                // The cell definition uses the node's sink, so the node is created first with the
                // same cdtType.
                TListNode objNode = new TListNode(GetTLNodeSinkMG(), (CTLTreeItem*)pTreeItem, cdtType);
                if (objNode is not null)
                {
                    objItem = new TListCellDef(objNode.GetCellDefSinkMG(), 0, cdtType);
                }
            }
            else
            {
                objItem = null;
            }

            return objItem;
        }

        internal unsafe TListCellDef GetTreeItem_TListCellDef(int ItemIndex, int bGetInnerCellDef)
        {
            // A zero value selects the item cell definition, and any non-zero value selects the
            // inner cell definition.
            int cdtType = bGetInnerCellDef == 0 ? Module1.TLC_CDT_ITEM : Module1.TLC_CDT_ITEM_INNERCELL;
            if (m_pControl is not null)
            {
                return GetTreeItem_TListCellDef(m_pControl->m_pTreeCtrl->GetTreeItem(ItemIndex), cdtType);
            }
            return null;
        }

        internal unsafe void SetItemFontX(int lItemIndex, CFontX* pNewFont)
        {
            // The font is applied to the item cell definition, not the inner cell. Nothing happens
            // when the index gives no definition.
            TListCellDef objItemDef = GetTreeItem_TListCellDef(lItemIndex, 0);
            if (objItemDef is not null)
            {
                objItemDef.SetFontX(pNewFont);
            }
        }

        internal unsafe void SetItemFontX(CTreeItem* pItem, CFontX* pNewFont)
        {
            // This overload takes the item pointer directly and always uses the item cell
            // definition type.
            TListCellDef objItemDef = GetTreeItem_TListCellDef(pItem, Module1.TLC_CDT_ITEM);
            if (objItemDef is not null)
            {
                objItemDef.SetFontX(pNewFont);
            }
        }

        /* ---------------------------- */

        internal unsafe bool StartEditNextCell(int lEdKbdNavigation, int rnKeyCode, int nShift)
        {           
            int nEdKey = 0;
        
            // no keyboard navigation enabled
            if ((rnKeyCode >= 37 && rnKeyCode <= 40) || (rnKeyCode == 9))
            {
                // Left, Up, Right and Down navigate only when bit 0 of lEdKbdNavigation is set and
                // no Shift state is passed in nShift. For example, a value of 1 with nShift 0
                // enables the arrows, while a value of 1 with Shift held leaves nEdKey at 0 and
                // the method returns false.
                bool bLeftRightUpDownBit = 0 != (lEdKbdNavigation & 1) && 0 == nShift ? true : false;

                // Bit 1 of lEdKbdNavigation enables Tab. A value of 2 enables Tab only, and a
                // value of 3 enables both Tab and the arrows. Tab's Shift test reads the live
                // keyboard through Module1.IsShiftPressed rather than nShift, so Shift+Tab still
                // moves back even though it turns the arrows off.
                bool bApplyTabKeyBit = ((lEdKbdNavigation >> 1) & 1) != 0;

                switch (rnKeyCode)
                {
                    case 9: /* VK_TAB */
                    {
                        if (bApplyTabKeyBit)
                        {
                            // Shift+Tab maps to the same code as Left (1, previous cell), and a
                            // plain Tab maps to the same code as Right (2, next cell). Either
                            // value is non-zero, so the break below is always taken once the Tab
                            // bit is set.
                            nEdKey = (Module1.IsShiftPressed()) ? 1 : 2;
                            if (0 != nEdKey)
                            {
                                break;
                            }
                        }
                    }
                    // This is reached only when Tab navigation is off. It leaves nEdKey at 0, so
                    // the method returns false and the key is not handled here.
                    goto default; 

                    case 37: /* VK_LEFT */
                    {
                        if (!bLeftRightUpDownBit)
                            goto default;
                    }
                    nEdKey = 1;
                    break;

                    case 38: /* VK_UP */
                    {
                        if (!bLeftRightUpDownBit)
                            goto default;
                    }
                    nEdKey = 3;
                    break;
                
                    case 39: /* VK_RIGHT */
                    {
                        if (!bLeftRightUpDownBit)
                            goto default;
                    }
                    nEdKey = 2;
                    break;

                    case 40: /* VK_DOWN */
                    {
                        if (!bLeftRightUpDownBit)
                            goto default;
                    }
                    nEdKey = 4;
                    break;

                    default: 
                    break;
                }
            }

            // Any key other than Tab or the arrows, or a navigation key whose bit is off, ends
            // here without touching focus.
            if (nEdKey == 0)
            {
                return false;
            }
            
            // Focus is moved only when the tree agrees that cell navigation can start. Otherwise
            // the key is reported as unhandled.
            if (!m_pControl->m_pTreeCtrl->PrepareCellNavigation(0))
            {
                return false;
            }
            
            // If an edit is already running, the focus is not moved. This keeps an open editor
            // attached to the cell it started on.
            if (m_pControl->m_Subject.EditAnyAllCellsGetEditStatus(0) != 0)
            {
                return false;
            }

            // Codes 1 to 4 map to previous, next, above and below. These are the same values set
            // in the key switch above.
            switch (nEdKey)
            {
                case 1:
                m_pControl->m_pTreeCtrl->MoveFocusToPrevCell(0, true);
                break;

                case 2:
                m_pControl->m_pTreeCtrl->MoveFocusToNextCell(0, true);
                break;

                case 3:
                m_pControl->m_pTreeCtrl->MoveFocusToCellAbove(0, true);
                break;

                case 4:
                m_pControl->m_pTreeCtrl->MoveFocusToCellBelow(0, true);
                break;
            
                default:
                break;
            }

            // The status is checked again after the move, because moving focus can itself leave an
            // edit running. In that case no second edit is started.
            if (m_pControl->m_Subject.EditAnyAllCellsGetEditStatus(0) != 0)
            {
                return false;
            }
        
            // The result of starting the edit on the newly focused cell becomes the method's
            // result. True means the key was consumed.
            return StartEditFromPrevCell();
        }

        /// <summary>
        /// Fires the on click.
        /// </summary>
        /// <param name="e">The e.</param>
        public void Fire_OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Fire_s the automatic drag request.
        /// </summary>
        /// <param name="pDragSourceInfo">The p drag source info.</param>
        /// <param name="ddAllowedEffect">The dd allowed effect.</param>
        /// <param name="ptDrag">The PT drag.</param>
        internal bool Fire_AutoDragRequest(
            AutoDragSourceInfo pDragSourceInfo,
            ref DragDropEffects ddAllowedEffect,
            Point ptDrag)
        {
            var e = new AutoDragRequestArgs(pDragSourceInfo, ddAllowedEffect, ptDrag);
            raise_AutoDragRequest(this, e);
            // The handler may narrow or widen the allowed effects. The caller receives the changed
            // value through ref even when the drag is then cancelled.
            ddAllowedEffect = e.AllowedEffect;
            // A source of type None always cancels the drag, whatever the handler decided. A null
            // source info leaves the handler's Cancel as it is.
            if (pDragSourceInfo is not null && pDragSourceInfo.SourceType == AutoDragSourceType.None)
            {
                e.Cancel = true;
            }

            return !e.Cancel;
        }

        /// <summary>
        /// Fire_s the automatic drag complete.
        /// </summary>
        /// <param name="pDragSourceInfo">The p drag source info.</param>
        /// <param name="ddEffect">The dd effect.</param>
        internal void Fire_AutoDragComplete(
            AutoDragSourceInfo pDragSourceInfo,
            DragDropEffects ddEffect)
        {
            var e = new AutoDragCompleteArgs(pDragSourceInfo, ddEffect);
            raise_AutoDragComplete(this, e);
        }

        /// <summary>
        /// Fire_s the automatic drop request.
        /// </summary>
        /// <param name="pDropTargetInfo">The p target info.</param>
        /// <param name="ddAllowedEffect">The dd allowed effect.</param>
        /// <param name="ddEffect">The source feedback.</param>
        /// <param name="ptDrop">The PT drop.</param>
        internal bool Fire_AutoDropRequest(
            AutoDropTargetInfo pDropTargetInfo,
            DragDropEffects ddAllowedEffect,
            ref DragDropEffects ddEffect,
            Point ptDrop)
        {
            var e = new AutoDropRequestArgs(pDropTargetInfo, ddAllowedEffect, ddEffect, ptDrop);
            raise_AutoDropRequest(this, e);
            // The handler may replace the effect. Cancelling forces the effect to None, and a None
            // effect, whether cancelled or chosen, means the drop is refused.
            ddEffect = e.Effect;
            if (e.Cancel)
                ddEffect = DragDropEffects.None;
            return ddEffect == DragDropEffects.None ? false : true;
        }


        /// <summary>
        /// Raises the <see cref="E:DragDrop" /> event.
        /// </summary>
        /// <param name="drgEvent">The <see cref="DragEventArgs" /> instance containing the event data.</param>
        protected override unsafe void OnDragDrop(DragEventArgs drgEvent)
        {
            if (m_pControl is not null)
            {
                // Determine drag feedback
                CaclulateDropEffect(drgEvent);

                m_pControl->m_pTreeCtrl->ClearDropHighlight(0);

                // Perform operation
                PerformDrop(drgEvent);
            }

            // rase event
            base.OnDragDrop(drgEvent);
        }
        /// <summary>
        /// Raises the <see cref="E:DragEnter" /> event.
        /// </summary>
        /// <param name="drgEvent">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        protected override unsafe void OnDragEnter(DragEventArgs drgEvent)
        {
            if (m_pControl is not null)
            {
                // Determine drag feedback
                CaclulateDropEffect(drgEvent);
                
                m_pControl->m_pTreeCtrl->ClearDropHighlight(0);
            }

            // rase event
            base.OnDragEnter(drgEvent);
        }

        /// <summary>
        /// Raises the <see cref="E:DragLeave"/> event.
        /// </summary>
        /// <param name="event">An <see cref="EventArgs" /> that contains the event data.</param>
        protected override unsafe void OnDragLeave(EventArgs @event)
        {
            // The pointer is copied once, so the null check and the call use the same value.
            CTListCtrl* pControl = m_pControl;
            if (pControl is not null)
            {
                // Any drop highlight left from hovering is removed when the drag leaves the
                // control.
                pControl->m_pTreeCtrl->ClearDropHighlight(0);
            }
            // rase event
            base.OnDragLeave(@event);
        }
        /// <summary>
        /// This returns the point stored in m_ptDDStart.
        /// </summary>
        internal Point GetDDStartPoint() => m_ptDDStart;
        internal AutoDragSourceInfo AutoDD_GetSourceInfo() => m_pAutoDragSourceInfo;
        /// <summary>
        /// This replaces the stored source info. The value may be null.
        /// </summary>
        internal void AutoDD_SetSourceInfo(AutoDragSourceInfo  pAutoDragSourceInfo)
        {
            m_pAutoDragSourceInfo = pAutoDragSourceInfo;
        }

        /// <summary>
        /// AutoDD_s the is move operation valid.
        /// </summary>
        /// <param name="lSource">The l source.</param>
        /// <param name="lTarget">The l target.</param>
        /// <returns><c>true</c> if TTLIC_OPERATION_DOES_NOT_AFFECT_HIERARCHY; otherwise, <c>false</c>.</returns>
        internal unsafe bool AutoDD_IsMoveOperationValid(int lSource, int lTarget)
        {
            CTListCtrl* pControl;
            bool retVal = false;

            pControl = m_pControl;
            if (pControl is not null)
            {
                // A zero result from CheckMoveOperation counts as a valid move. Any non-zero code
                // means the move is not valid.
                retVal = pControl->m_pTreeCtrl->CheckMoveOperation(0, lSource, lTarget) == 0;
            }

            return retVal;
        }
        /// <summary>
        /// AutoDD_s the is item virtual.
        /// </summary>
        /// <param name="lSource">The l source.</param>
        /// <returns><c>true</c> if the item is virtual; otherwise, <c>false</c>.</returns>
        internal unsafe bool AutoDD_IsItemVirtual(int lSource)
        {
            CTListCtrl* pControl;
            bool retVal = false;
            
            pControl = m_pControl;
            if (pControl is not null)
            {
                // Any non-zero value from the tree counts as virtual.
                retVal = pControl->m_pTreeCtrl->IsVirtualItem(0, lSource) == 0 ? false : true;
            } 

            return retVal;
        }

        /* ---------------------------- */

        internal IValuesSinkMG GetValuesSinkMG() => m_TLW_pValuesSinkMG;
        /// <summary>
        /// These accessors return the sink objects that the wrapper objects built above are created
        /// with.
        /// </summary>
        internal ILevelDefsSinkMG GetLevelDefsSinkMG() => m_TLW_pLevelDefsSinkMG;
        internal IGridSinkMG GetGridSinkMG() => m_TLW_pGridSinkMG;
        internal IGridSinkMG GetActiveGridSinkMG() => m_TLW_pActiveGridSinkMG;
        internal ITListNodeSinkMG GetTLNodeSinkMG() => m_TLW_pTListNodeSinkMG;
        internal ICellDefSinkMG GetDefItemCellDefSinkMG() => m_TLW_pDefItemCellDefSinkMG;
        internal CSinkHolderMG GetTListWin_CSinkHolderMG() => m_TLW_pCSinkHolderMG;

    }
}
