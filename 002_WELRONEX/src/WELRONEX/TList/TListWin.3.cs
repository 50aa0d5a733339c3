/*
 * Continues the TListWin control with per-item sorting, value, virtual-item, height and visibility
 * accessors, control-wide properties, drag-and-drop handling, sink getters and event plumbing.
 * Most members get the native control pointer through GetControl or m_pControl. When that pointer
 * is null they return a fixed fallback or do nothing; otherwise they pass an address offset from
 * it to a Module routine. Most setters hand the routine's status to ThrowIfError, which sends any
 * nonzero code to Module.TList_ThrowException. Dropping runs from OnDragDrop through
 * CaclulateDropEffect and PerformDrop into an AutoDropMediator, while dragging out goes through
 * InitiateDrag into an AutoDragMediator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

/*! \file TListWin.cs a Managed C++ wrapper for TList CTListCtrl class
 */

namespace WELRONEX.TList
{
	public partial class TListWin : Control
    {
		#region VISUAL C++ ADDED METHODS

		/// <summary>
		/// Resolves the item at lIndex through Module.ghl and passes it, with the SortState as an
		/// int, to Module.gce; a nonzero status is reported through ThrowIfError. Without a native
		/// control the call does nothing.
		/// </summary>
		public unsafe void set_ItemSorted(int lIndex, SortState lItemSorted)
		{
			if (GetControl() != null) 
			{
				CTreeItem* pNextItem = Module.ghl((TTList*)((int)GetControl() + 8), lIndex);
				ThrowIfError(Module.gce((TTList*)((int)GetControl() + 8), pNextItem, (int)lItemSorted));
			}
		}
		
		/// <summary>
		/// The attribute named by pSortKeyMG is looked up before the item, so an unknown key
		/// reports error 20245 through ThrowIfError before Module.gcg is reached. A negative
		/// iSortOrder is clamped, so -3 becomes 0.
		/// </summary>
		public unsafe void set_ItemSortingKey(int lIndex, short iSortOrder, String pSortKeyMG)
		{
			if (GetControl() != null) 
			{
				CAttribute* pAttribute = Module.GetAttributeFromStringMG(pSortKeyMG);
				if (pAttribute == null) 
				{
					ThrowIfError(20245);
				}
				if (iSortOrder < 0) 
				{
					iSortOrder = 0;
				}
				CTreeItem* pNextItem = Module.ghl((TTList*)((int)GetControl() + 8), lIndex);
				ThrowIfError(Module.gcg((TTList*)((int)GetControl() + 8), pNextItem, pAttribute, iSortOrder));
			}
		}

		/// <summary>
		/// Clamps iSortOrder the same way and converts the native style with
		/// Convert_TLSortS_To_BasSortS. Without a control it returns the SortingStyle whose value
		/// is 0.
		/// </summary>
		public unsafe SortingStyle get_ItemSortingStyle(int lIndex, short iSortOrder)
		{
			int	lRet = 0;
			if (GetControl() != null) 
			{
				if (iSortOrder < 0) 
				{
					iSortOrder = 0;
				}
				CTreeItem* pNextItem = Module.ghl((TTList*)((int)GetControl() + 8), lIndex);
				lRet = Module.Convert_TLSortS_To_BasSortS(Module.ege(pNextItem, iSortOrder));
			}
			return (SortingStyle)lRet;
		}

		/// <summary>
		/// The style goes to Module.gch as its raw int, after the same clamping the getter applies.
		/// </summary>
		public unsafe void set_ItemSortingStyle(int lIndex, short iSortOrder, SortingStyle lSortStyle)
		{
			if (GetControl() != null) 
			{
				if (iSortOrder < 0) 
				{
					iSortOrder = 0;
				}
				CTreeItem* pNextItem = Module.ghl((TTList*)((int)GetControl() + 8), lIndex);
				ThrowIfError(Module.gch((TTList*)((int)GetControl() + 8), pNextItem, iSortOrder, (int)lSortStyle));
			}
		}

		/// <summary>
		/// Passes the item pointer straight to Module.dig with no list argument. Without a control
		/// it falls back to SortMethod.Ascending.
		/// </summary>
		public unsafe SortMethod get_ItemSortingMethod(int index, short iSortOrder)
		{
			if (GetControl() != null) 
			{
				if (iSortOrder < 0) 
				{
					iSortOrder = 0;
				}
				return (SortMethod)Module.dig(Module.ghl((TTList*)((int)GetControl() + 8), index), iSortOrder);
			}
			return SortMethod.Ascending;
		}

		public unsafe void set_ItemSortingMethod(int lIndex, short iSortOrder, SortMethod eSortMethod)
		{
			if (GetControl() != null) 
			{
				if (iSortOrder < 0) 
				{
					iSortOrder = 0;
				}
				CTreeItem* pNextItem = Module.ghl((TTList*)((int)GetControl() + 8), lIndex);
				ThrowIfError(Module.gci((TTList*)((int)GetControl() + 8), pNextItem, iSortOrder, (int)eSortMethod));
			}
		}

		/// <summary>
		/// Items here are resolved with Module.ghh rather than the ghl used by the sorting members.
		/// Without a control the result is -1, and the int result is truncated to short.
		/// </summary>
		public unsafe short get_ItemType(int lIndex)
		{
			int		lRet;
			if (GetControl() != null) 
			{
				CTreeItem* pNextItem = Module.ghh((TTList*)((int)GetControl() + 8), lIndex);
				lRet = Module.gbk((TTList*)((int)GetControl() + 8), pNextItem);
			} 
			else 
			{
				lRet = -1;
			}
			return (short)lRet;
		}

		/// <summary>
		/// Reads through Module.gbl with key 18766; get_ItemLngValue uses the same routine with
		/// 19534. The int is narrowed unchecked to short, so 40000 would come back as -25536.
		/// </summary>
		public unsafe short get_ItemIntValue(int lIndex)
		{
			short	iRet;
			if (GetControl() != null) 
			{
				CTreeItem* pTreeItem = Module.ghh((TTList*)((int)GetControl() + 8), lIndex);
				iRet = (short)Module.gbl((TTList*)((int)GetControl() + 8), pTreeItem, 18766);
			} 
			else 
			{
				iRet = -1;
			}
			return iRet;
		}

		/// <summary>
		/// The item pointer comes from Module.ghg, which takes the offset control address as a
		/// plain int.
		/// </summary>
		public unsafe void set_ItemIntValue(int lIndex, short iItemIntValue)
		{
			if (GetControl() != null) 
			{
				int	lItemIndex = lIndex;
				ThrowIfError(Module.gbm((TTList*)((int)GetControl() + 8), Module.ghg((int)GetControl() + 8, lItemIndex), iItemIntValue));
			}
		}

		/// <summary>
		/// -1 is also the no-control result, so a stored -1 looks the same as a missing control.
		/// </summary>
		public unsafe int get_ItemLngValue(int lIndex)
		{
			int lRet;
			if (GetControl() != null) 
			{
				CTreeItem* pTreeItem = Module.ghh((TTList*)((int)GetControl() + 8), lIndex);
				lRet = Module.gbl((TTList*)((int)GetControl() + 8), pTreeItem, 19534);
			} 
			else 
			{
				lRet = -1;
			}
			return lRet;
		}

		public unsafe void set_ItemLngValue(int lIndex, int lItemLngValue)
		{
			if (GetControl() != null) 
			{
				int	lItemIndex = lIndex;
				ThrowIfError(Module.gbn((TTList*)((int)GetControl() + 8), Module.ghg((int)GetControl() + 8, lItemIndex), lItemLngValue));
			}
		}

		/// <summary>
		/// The float goes unchanged to Module.gbo, and the item is resolved through ghg like the
		/// other value setters.
		/// </summary>
		public unsafe void set_ItemSngValue(int lIndex, float fpItemSngValue)
		{
			if (GetControl() != null) 
			{
				int	lItemIndex = lIndex;
				ThrowIfError(Module.gbo((TTList*)((int)GetControl() + 8), Module.ghg((int)GetControl() + 8, lItemIndex), fpItemSngValue));
			}
		}

		/// <summary>
		/// The virtual-item members resolve items with Module.ghi; the count getter returns -1
		/// without a control.
		/// </summary>
		public unsafe int get_ItemVirtualCount(int ItemIndex)
		{
			int	lRetVal;
			if (GetControl() != null) 
			{
				lRetVal = Module.gzo((TTList*)((int)GetControl() + 8), Module.ghi((TTList*)((int)GetControl() + 8), ItemIndex));
			} 
			else 
			{
				lRetVal = -1;
			}
			return lRetVal;
		}

		public unsafe void set_ItemVirtualCount(int ItemIndex, int newItemVirtCount)
		{
			if (GetControl() != null) 
			{
				ThrowIfError(Module.gzp((TTList*)((int)GetControl() + 8), Module.ghi((TTList*)((int)GetControl() + 8), ItemIndex), newItemVirtCount));
			}
		}

		/// <summary>
		/// Any nonzero native flag becomes true; a missing control reads as false.
		/// </summary>
		public unsafe bool get_ItemVirtual(int ItemIndex)
		{
			byte bRet; 
			if (GetControl() != null) 
			{
				bRet = (Module.gzm((TTList*)((int)GetControl() + 8), Module.ghi((TTList*)((int)GetControl() + 8), ItemIndex)) == 0 ? (byte)0 : (byte)1);
			} 
			else 
			{
				bRet = 0;
			}
			return bRet != 0;
		}

		public unsafe void set_ItemVirtual(int ItemIndex, bool bItemVirtual)
		{
			if (GetControl() != null) 
			{
				ThrowIfError(Module.gzn((TTList*)((int)GetControl() + 8), Module.ghi((TTList*)((int)GetControl() + 8), ItemIndex), (bItemVirtual ? 1 : 0)));
			}
		}

		/// <summary>
		/// Reads through Module.gck on the item found by ghh; no control gives false.
		/// </summary>
		public unsafe bool get_ItemAlwaysHidden(int ItemIndex)
		{
			byte bRet; 
			if (GetControl() != null) 
			{
				bRet = (Module.gck((TTList*)((int)GetControl() + 8), Module.ghh((TTList*)((int)GetControl() + 8), ItemIndex)) == 0 ? (byte)0 : (byte)1);
			} 
			else 
			{
				bRet = 0;
			}
			return bRet != 0;
		}

		/// <summary>
		/// Exposes per-item height as the class indexer, named ItemHeight through IndexerName. It
		/// reads m_pControl directly, passes lIndex to gcl and gcm with no item lookup, and returns
		/// -1 without a control.
		/// </summary>
		[DescriptionAttribute("Returns or sets the height of a given item"),
		CategoryAttribute("Virtual Items"),
		Browsable(false),
		IndexerName("ItemHeight"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]  
		public unsafe float this [int lIndex] 
		{
			get { return (m_pControl == null) ? -1 : Module.gcl((TTList*)((int)m_pControl + 8), lIndex); }
			set 
			{
				if (m_pControl != null) 
				{
					ThrowIfError(Module.gcm((TTList*)((int)m_pControl + 8), lIndex, value));
				}
			}
		}

		/// <summary>
		/// bItemVisible is sent as 1 or 0 to Module.gyk for the item found by ghh.
		/// </summary>
		public unsafe void set_ItemAlwaysHidden(int ItemIndex, bool bItemVisible)
		{
			if (GetControl() != null) 
			{
				Module.gyk((TTList*)((int)GetControl() + 8), 
					Module.ghh((TTList*)((int)GetControl() + 8), ItemIndex), (bItemVisible ? 1 : 0));
			}
		}

		/// <summary>
		/// Reads go straight to native memory at offset 106. Writes go through Module.edi on the
		/// subject at offset 12, and their status is checked.
		/// </summary>
		[DefaultValue(typeof(bool), "false"),
		GCSerializationEnabled,
		CategoryAttribute("Misc"),
		DescriptionAttribute("Determines whether all items in the control have the same height or not")
		]
		public unsafe bool FixedSize
		{
			get { return ((m_pControl == null) ? false : (*((int*)((int)m_pControl + 106)) == 0) ? false : true); }
			set { if (m_pControl != null) ThrowIfError(Module.edi((CTListSubject*)((int)m_pControl + 12), value ? 1 : 0)); }
		}

		/// <summary>
		/// Without a control the getter reports ExpandCollapse, matching the DefaultValue. The
		/// native short is cast straight to the enum, and the setter passes a trailing 0 to
		/// Module.edx.
		/// </summary>
		[DefaultValue(typeof(TriggerEvents), "ExpandCollapse"),
		GCSerializationEnabled,
		DescriptionAttribute("Determines whether collapse and expand events will be generated when an item and its children are collapsed or expanded"),
		CategoryAttribute("Misc")
		]
		public unsafe TriggerEvents TriggerEvents
		{
			get { return (m_pControl == null) ? TriggerEvents.ExpandCollapse : (TriggerEvents)(*((short*)((int)m_pControl + 222)));	}
			set { if (m_pControl != null) ThrowIfError(Module.edx((CTListSubject*)((int)m_pControl + 12), (short)value, 0));	}
		}

		/// <summary>
		/// The getter reads an int directly at offset 254. It gives -1 without a control, which
		/// differs from the designer default of 0.
		/// </summary>
		[DescriptionAttribute("Specifies the screen display height of mark pictures"),
		CategoryAttribute("Misc"),
		DefaultValue(typeof(int), "0"),
		GCSerializationEnabled
		]
		public unsafe int MarkHeight
		{
			get { return (m_pControl == null) ? -1 : (*((int*)((int)m_pControl + 254)));	}
			set { if (m_pControl != null) ThrowIfError(Module.eeg((CTListSubject*)((int)m_pControl + 12), value, 0));	}
		}

		/// <summary>
		/// Same pattern as MarkHeight, reading offset 250 and writing through Module.eef.
		/// </summary>
		[DescriptionAttribute("Specifies the screen display width of mark pictures"),
		CategoryAttribute("Misc"),
		DefaultValue(0),
		GCSerializationEnabled
		]
		public unsafe int MarkWidth
		{
			get { return (m_pControl == null) ? -1 : (*((int*)((int)m_pControl + 250)));	}
			set { if (m_pControl != null) ThrowIfError(Module.eef((CTListSubject*)((int)m_pControl + 12), value, 0));	}
		}

		/// <summary>
		/// A missing control reads as the out-of-range value (Environment)(-1).
		/// </summary>
		[GCSerializationEnabled,
		DefaultValue(typeof(Environment), "VBVCDelphi"),
		DescriptionAttribute("Specifies the environment where TList operates"),
		CategoryAttribute("Misc")
		]
		public unsafe Environment Environment
		{
			get { 
				if (m_pControl == null) 
				{
					return (Environment)(-1);
				}
				return (Environment)(*((short*)((int)m_pControl + 1325)));
			}
			set { 
				TListWin tWin = this; 
				// Here Module.gml returning 0 means failure and triggers error 20244, which is the
				// reverse of the ThrowIfError convention.
				if ((m_pControl != null) && (Module.gml((TTList*)((int)m_pControl + 8), (short)value) == 0))
				{
					tWin.ThrowError(20244);
				}
			}
		}

		[GCSerializationEnabled,
		CategoryAttribute("Misc"),
		DescriptionAttribute("Specifies a character, which will be used as a delimiter by the AddRow and AddItem methods to distinguish data for different cells entered as a System::Single string"),
		DefaultValue(typeof(short), "9")
		]
		public unsafe short ColDelimiter
		{
			// The delimiter is stored directly as a short at offset 282, with no native routine
			// involved; a missing control reads as 0.
			get { return (m_pControl == null) ? (short)0 : (*((short*)((int)m_pControl + 282))); }
			set { if (m_pControl != null) { *((short*)((int)m_pControl + 282)) = value;	ThrowIfError(0);	} }
		}

		[Browsable(false),
		DescriptionAttribute("Enables or disables recently added TList features to provide backwards compatibility with older editions"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		CategoryAttribute("Misc")
		]
		public unsafe Modifications Modifications
		{
			// Hidden from the designer and not serialized. The raw int is read directly, and
			// writes are status-checked through Module.fwr.
			get { return (m_pControl == null) ? Modifications.None : (Modifications)(*((int*)((int)m_pControl + 340))); }
			set { if (m_pControl != null) ThrowIfError(Module.fwr((CTListSubject*)((int)m_pControl + 12), (int)value)); }
		}

		[CategoryAttribute("Misc"),
		DefaultValue(typeof(WheelScrollStyle), "Item, PageWithShift, RootWithCtrl"),
		GCSerializationEnabled,
		DescriptionAttribute("Provides the developer with control over IntelliMouse functionality of TList control")
		]
		public unsafe WheelScrollStyle WheelScrolling
		{
			// Without a control the getter returns Item | PageWithShift | RootWithCtrl, the same
			// combination named in the DefaultValue string.
			get { return (m_pControl == null) ? (WheelScrollStyle.Item | WheelScrollStyle.PageWithShift | WheelScrollStyle.RootWithCtrl) : (WheelScrollStyle)(*((int*)((int)m_pControl + 348))); }
			set { if (m_pControl != null) ThrowIfError(Module.eer((CTListSubject*)((int)m_pControl + 12), (int)value));	}
		}

		[DescriptionAttribute("Determines whether the AddItem method automatically creates columns if there is a ColDelimiter character in an input string"),
		DefaultValue(true),
		GCSerializationEnabled,
		CategoryAttribute("Misc")
		]
		public unsafe bool ConvertTabsToCols
		{
			// Both directions touch native memory directly at offset 284, so no status is produced
			// and nothing is reported. A missing control reads as false even though the designer
			// default is true.
			get { return (m_pControl == null) ? false : ((*((int*)((int)m_pControl + 284)) == 0) ? false : true);	}
			set { if (m_pControl != null) *((int*)((int)m_pControl + 284)) = (value ? 1 : 0);	}
		}

		[DefaultValue(typeof(EditingMode), "None"),
		DescriptionAttribute("Provides control over automatic cell and item editing process"),
		GCSerializationEnabled,
		CategoryAttribute("Misc")
		]
		public unsafe EditingMode EditingMode
		{
			// Raw int read with a status-checked write through Module.ees; falls back to None.
			get { return (m_pControl == null) ? EditingMode.None : (EditingMode)(*((int*)((int)m_pControl + 352))); }
			set { if (m_pControl != null) ThrowIfError(Module.ees((CTListSubject*)((int)m_pControl + 12), (int)value));	}
		}

		[DefaultValue(typeof(KbdActivation), "None"),
		DescriptionAttribute("Detemines keyboard navigation styles within TList grids"),
		CategoryAttribute("Misc"),
		GCSerializationEnabled
		]
		public unsafe KbdActivation KeyboardActivation
		{
			// Same pattern as EditingMode, reading offset 356 and writing through Module.eet.
			get { return (m_pControl == null) ? KbdActivation.None : (KbdActivation)(*((int*)((int)m_pControl + 356))); }
			set { if (m_pControl != null) ThrowIfError(Module.eet((CTListSubject*)((int)m_pControl + 12), (int)value));	}
		}

		[GCSerializationEnabled,
		DescriptionAttribute("Specifies the focus rectangle style"),
		CategoryAttribute("Misc"),
		DefaultValue(typeof(DrawFocusStyle), "ItemCell")
		]
		public unsafe DrawFocusStyle DrawFocusStyle
		{
			// Write-only property; the value goes to Module.eee with a trailing 0.
			set { if (m_pControl != null)	{ ThrowIfError(Module.eee((CTListSubject*)((int)m_pControl + 12), (int)value, 0));	}	}
		}

		[DescriptionAttribute("Returns the current version for the control"),
		CategoryAttribute("Caption")]
		public int Version
		{
			// A constant that does not depend on the native control.
			get { return 1000010; }
		}

		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// Zero means success; any other code is passed to ThrowError.
		/// </summary>
		internal void ThrowIfError(ushort errCode)
		{
			if (errCode != 0)
			{
				ThrowError(errCode);
			}
		}

		/// <summary>
		/// Both ThrowIfError and the Environment setter reach Module.TList_ThrowException through
		/// here.
		/// </summary>
		internal void ThrowError(ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		/// <summary>
		/// Wraps the item in a TListValues bound to the values sink. Returns null when either the
		/// control or the item pointer is missing.
		/// </summary>
		internal unsafe TListValues GetItem_TListValues(CTreeItem* pTreeItem)
		{
			TListValues vbType = null;
			if (GetControl() != null && pTreeItem != null)
			{
				vbType = new TListValues(GetValuesSinkMG(), pTreeItem);
			}
			return vbType;
		
		}

		/// <summary>
		/// Checks neither pointer and always constructs the grid wrapper, passing 0 as its third
		/// argument.
		/// </summary>
		internal unsafe TListGrid GetItem_TListGrid(CTreeItem* pTreeItem)
		{
			return new TListGrid(GetGridSinkMG(), pTreeItem, 0);
		}

		/// <summary>
		/// Builds a TListNode around the item with the requested cell-def type, then a TListCellDef
		/// from that node's sink. Returns null for a null item.
		/// </summary>
		internal unsafe TListCellDef GetTreeItem_TListCellDef(CTreeItem* pTreeItem, int cdtType)
		{
			TListCellDef vbRet = null;
			if (pTreeItem != null) 
			{
				TListNode pNode = new TListNode(GetTLNodeSinkMG(), (CTLTreeItem*)pTreeItem, cdtType);
				if (pNode != null) 
				{
					vbRet = new TListCellDef(pNode.GetCellDefSinkMG(), 0, cdtType);
				}
			}
			return vbRet;
		}

		internal unsafe TListCellDef GetTreeItem_TListCellDef(int ItemIndex, int bGetInnerCellDef)
		{
			TListCellDef vbRet;
			if (GetControl() != null) 
			{
				TListWin trecMe = this;
				CTreeItem* pListItem = Module.ghh((TTList*)((int)GetControl() + 8), ItemIndex);
				// A zero bGetInnerCellDef selects type 4 and anything else selects 5; for example
				// 0 gives 4, and 1 or -1 give 5.
				int cdtType = (bGetInnerCellDef == 0) ? 4 : 5;

				vbRet = trecMe.GetTreeItem_TListCellDef(pListItem, cdtType);
			} 
			else 
			{
				vbRet = null;
			}
			return vbRet;
		}

		/// <summary>
		/// Applies the font to the type-4 cell def found by index; if no cell def comes back,
		/// nothing changes.
		/// </summary>
		internal unsafe void SetItemFontX(int lItemIndex, CFontX* pNewFont)
		{
			TListCellDef pCellDef = GetTreeItem_TListCellDef(lItemIndex, 0);
			if (pCellDef != null) 
			{
				pCellDef.SetFontX(pNewFont);
				return;
			}
		}

		/// <summary>
		/// Pointer overload of the same operation, passing type 4 directly.
		/// </summary>
		internal unsafe void SetItemFontX(CTreeItem* pItem, CFontX* pNewFont)
		{
			TListCellDef pCellDef = GetTreeItem_TListCellDef(pItem, 4);
			if (pCellDef != null) 
			{
				pCellDef.SetFontX(pNewFont);
				return;
			}
		}

		/// <summary>
		/// Lets code outside the class raise the base Control click event.
		/// </summary>
		public void Fire_OnClick (EventArgs e) 
		{ 
			base.OnClick(e); 
		} 

		/// <summary>
		/// Lets handlers edit AutoDragRequestArgs, then copies AllowedEffect back through the ref
		/// parameter. Returns true when the drag may go ahead.
		/// </summary>
		internal bool Fire_AutoDragRequest(AutoDragSourceInfo pDragSourceInfo, 
						ref DragDropEffects ddAllowedEffect, 
						Point ptDrag)
		{
			AutoDragRequestArgs e = new AutoDragRequestArgs(pDragSourceInfo, ddAllowedEffect, ptDrag);
			raise_AutoDragRequest(this, e);
			ddAllowedEffect = e.AllowedEffect;

			// A source of type None is always cancelled here, after the host handler has run and
			// after its AllowedEffect was copied back.
			if (pDragSourceInfo != null && pDragSourceInfo.SourceType == AutoDragSourceType.None)
			{
				e.Cancel = true;
			}
			return !e.Cancel;
		}

		/// <summary>
		/// Tells handlers the drag has finished and gives them the final effect.
		/// </summary>
		internal void Fire_AutoDragComplete( AutoDragSourceInfo pDragSourceInfo, 
						DragDropEffects ddEffect)
		{
			AutoDragCompleteArgs e = new AutoDragCompleteArgs(pDragSourceInfo, ddEffect);
			raise_AutoDragComplete(this, e);
		}

		/// <summary>
		/// Handlers may change Effect, which is copied back into ddEffect. The result is true only
		/// when the final effect is not None, so a handler setting Effect to None refuses the drop
		/// just as Cancel does.
		/// </summary>
		internal bool Fire_AutoDropRequest(AutoDropTargetInfo pDropTargetInfo, 
			DragDropEffects ddAllowedEffect, 
			ref DragDropEffects ddEffect, 
			Point ptDrop)
		{
			AutoDropRequestArgs e = new AutoDropRequestArgs(pDropTargetInfo, ddAllowedEffect, ddEffect, ptDrop);
			raise_AutoDropRequest(this, e);
			ddEffect = e.Effect;

			//If cancelled, assume no effect
			if (e.Cancel)
			{
				ddEffect = 0;
			}
			return (ddEffect != DragDropEffects.None);
		}

		/// <summary>
		/// The order matters. The effect is first recomputed from the current key state, then
		/// Module.fvd runs, and only then PerformDrop, which starts from drgEvent.Effect. Base
		/// handlers run last and see the effect PerformDrop left.
		/// </summary>
		protected override unsafe void OnDragDrop(DragEventArgs drgEvent)
		{
			if (m_pControl != null)
			{
				CaclulateDropEffect(drgEvent);
				Module.fvd((TTList*)((int)m_pControl + 8));
				PerformDrop(drgEvent);
			}
			base.OnDragDrop(drgEvent);
		}

		/// <summary>
		/// Sets the starting effect on entry so the drag source sees one based on the modifier
		/// keys; no drop logic runs here.
		/// </summary>
		protected override unsafe void OnDragEnter(DragEventArgs drgEvent)
		{
			if (m_pControl != null)
			{
				CaclulateDropEffect(drgEvent);
				Module.fvd((TTList*)((int)m_pControl + 8));
			}
			base.OnDragEnter(drgEvent);
		}

		protected override unsafe void OnDragLeave(EventArgs drgEvent)
		{
			if (m_pControl != null)
			{
				// Calls only Module.fvd and sets no effect.
				Module.fvd((TTList*)((int)m_pControl + 8));
			}
			base.OnDragLeave(drgEvent);
		}

		/// <summary>
		/// Acts only when AutoDragMode is not None. Copy and Move are offered, the mediator's
		/// RequestDrag may change them through the ref argument, and SmartDragDrop is set before
		/// PerformDrag runs with the resulting effects.
		/// </summary>
		private void InitiateDrag()
		{
			if (AutoDragMode != AutoDragMode.None)
			{
				AutoDragMediator pMediator = new AutoDragMediator(this);
				if (pMediator != null)
				{
					DragDropEffects ddAllowedEffect = (DragDropEffects.Copy | DragDropEffects.Move);
					if (pMediator.RequestDrag(ref ddAllowedEffect) == true)
					{
						this.SmartDragDrop = true;
						pMediator.PerformDrag(ddAllowedEffect);
					}
				}
			}
		}

		/// <summary>
		/// Does nothing when AutoDropMode is None. In Manual mode the starting effect is forced to
		/// None and the mediator's PerformDrop is skipped, so only the request stage runs. In other
		/// modes an accepted request performs the drop with the effect it returned, and that effect
		/// is written back to drgEvent.
		/// </summary>
		private void PerformDrop(DragEventArgs drgEvent)
		{
			// Verify pointer
			if (drgEvent != null && AutoDropMode != AutoDropMode.None)
			{
				DragDropEffects ddEffect;
				DragDropEffects ddEffectIn;
				IDataObject pIDataObject = drgEvent.Data;
				AutoDropMediator pMediator = new AutoDropMediator(this, pIDataObject);

				ddEffectIn = drgEvent.AllowedEffect;
				ddEffect = drgEvent.Effect;

				if (AutoDropMode == AutoDropMode.Manual)
					ddEffect = 0;

				if (pMediator != null)
				{
					Point ptDrop = new Point();
					ptDrop = new Point(drgEvent.X, drgEvent.Y);

					// Start the drop process		
					if (pMediator.RequestDrop(ddEffectIn, ref ddEffect, ptDrop) == true)
					{
						// We can drop, so do it
						if (AutoDropMode != AutoDropMode.Manual)
							pMediator.PerformDrop(ddEffect); 
					}
				}
				drgEvent.Effect = ddEffect;
			}
		}

		/// <summary>
		/// Stays None unless the short at offset 236 is nonzero and CurrentIndexMethod is not
		/// LevelItems. Otherwise KeyState picks the effect: Shift and Ctrl together (4 and 8) give
		/// Link, Ctrl alone (8) gives Copy, and Alt (32) or no modifier gives Move. Link is tested
		/// first because mask 12 includes 8; for example KeyState 13 masks to 12 and yields Link.
		/// </summary>
		private unsafe void CaclulateDropEffect(DragEventArgs drgEvent)
		{
			//Default to none
			DragDropEffects effect = DragDropEffects.None;
			if (*((short*)((int)m_pControl + 236)) != 0 &&
				CurrentIndexMethod != IndexMethod.LevelItems)
			{
				effect = DragDropEffects.Move;
				uint keyState = (uint)drgEvent.KeyState;
				if ((keyState & 12u) == 12u)
				{
					effect = DragDropEffects.Link;
				}
				else if ((keyState & 8u) == 8u)
				{
					effect = DragDropEffects.Copy;
				}
				else if ((keyState & 32u) == 32u)
				{
					effect = DragDropEffects.Move;
				}
			}
			drgEvent.Effect = effect;
		}

		internal Point GetDDStartPoint()
		{
			return m_ptDDStart;
		}

        internal AutoDragSourceInfo AutoDD_GetSourceInfo()
		{
			return m_pAutoDragSourceInfo;
		}

        internal void AutoDD_SetSourceInfo(AutoDragSourceInfo pAutoDragSourceInfo)
		{
			m_pAutoDragSourceInfo = pAutoDragSourceInfo;
		}

        /// <summary>
        /// Module.cah returning 0 means the move is allowed; without a control the answer is false.
        /// </summary>
        internal unsafe bool AutoDD_IsMoveOperationValid(int lSource, int lTarget)
		{
			bool fRet = false;
	
			//! If we have a control pointer
			if (m_pControl != null)
			{
				//! The control validates if the drop operation is valid
				fRet = (Module.cah((TTList*)((int)m_pControl + 8), lSource, lTarget) == 0);
			}
			return fRet;
		}

        /// <summary>
        /// A nonzero result from Module.caj marks the source item as virtual.
        /// </summary>
        internal unsafe bool AutoDD_IsItemVirtual(int lSource)
		{
			bool fRet = false;
	
			//! If we have a control pointer
			if (m_pControl != null)
			{
				fRet = (Module.caj((TTList*)((int)m_pControl + 8), lSource) != 0);
			}
			return fRet;
		}

        /// <summary>
        /// These getters return the sink objects stored in the m_TLW_ fields; wrappers such as
        /// TListValues, TListGrid and TListNode are built around them.
        /// </summary>
        internal IValuesSinkMG GetValuesSinkMG()
		{
			return m_TLW_pValuesSinkMG;
		}

        internal ILevelDefsSinkMG GetLevelDefsSinkMG()
		{
			return m_TLW_pLevelDefsSinkMG;
		}

        internal IGridSinkMG GetGridSinkMG()
		{
			return m_TLW_pGridSinkMG;
		}

        internal IGridSinkMG GetActiveGridSinkMG()
		{
			return m_TLW_pActiveGridSinkMG;
		}

        internal ITListNodeSinkMG GetTLNodeSinkMG()
		{
			return m_TLW_pTListNodeSinkMG;
		}

        internal ICellDefSinkMG GetDefItemCellDefSinkMG()
		{
			return m_TLW_pDefItemCellDefSinkMG;
		}

        internal CSinkHolderMG GetTListWin_CSinkHolderMG()
		{
			return m_TLW_pCSinkHolderMG;
		}
        
		/// <summary>
		/// Builds a TListGrid from the native grid, using Module.eby on it for the item argument,
		/// then asks it for the cell. Any exception is caught, so callers get null on failure as
		/// well as for a missing control or grid.
		/// </summary>
		private unsafe TListGridCell GetGridCellObject(CTListGrid* pGrid, int lRow, int lCol)
		{
			TListGridCell pRetTLiGridCell = null;
			try 
			{
				//! If control does not exist or grid pointer is not provided, then return null pointer
				if (GetControl() !=null && pGrid !=null) 
				{
					TListGrid pTListGrid = new TListGrid(GetGridSinkMG(), Module.eby(pGrid), pGrid);
					if (pTListGrid != null) 
					{
						//! The TListGrid object will provide a reference to a TListGridCell object
						pRetTLiGridCell = (TListGridCell)pTListGrid.get_Cells(lRow, lCol);
					}
				}
			} 
			catch (System.Exception) 
			{
			}
			return pRetTLiGridCell;
		}

        /// <summary>
        /// Returns m_pControl unchanged; callers treat null as the absence of a native control.
        /// </summary>
        internal unsafe CTListCtrl* GetControl()
		{
			return m_pControl;
		}
		#endregion

		#region EVENTS

		/// <summary>
		/// The handlers live in the private delegate field ihk. Add, remove and raise are
		/// Synchronized, so each locks this instance; the null test and the call in raise therefore
		/// cannot be split by a concurrent remove.
		/// </summary>
		public event ExpandCollapseHandler OnCollapse
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihk = (ExpandCollapseHandler)Delegate.Combine(ihk, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihk = (ExpandCollapseHandler)Delegate.Remove(ihk, value); }
		}
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_OnCollapse(object sender, ExpandCollapseArgs e)
        {
            if (ihk != null)
            {
                ihk(sender, e);
            }
        }

		/// <summary>
		/// Same locked pattern, backed by ihl.
		/// </summary>
		public event ExpandCollapseHandler OnExpand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihl = (ExpandCollapseHandler)Delegate.Combine(ihl, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihl = (ExpandCollapseHandler)Delegate.Remove(ihl, value); }
		}
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_OnExpand(object sender, ExpandCollapseArgs e)
        {
            if (ihl != null)
            {
                ihl(sender, e);
            }
        }
        
		/// <summary>
		/// Same locked pattern, backed by ihm.
		/// </summary>
		public event ItemClickHandler ItemClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihm = (ItemClickHandler)Delegate.Combine(ihm, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihm = (ItemClickHandler)Delegate.Remove(ihm, value); }
		}
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_ItemClick(object sender, ItemClickArgs e)
        {
            if (ihm != null)
            {
                ihm(sender, e);
            }
        }
        
		/// <summary>
		/// Same locked pattern, backed by ihn.
		/// </summary>
		public event ItemClickHandler ItemDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ihn = (ItemClickHandler)Delegate.Combine(ihn, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ihn = (ItemClickHandler)Delegate.Remove(ihn, value); }
		}
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_ItemDblClick(object sender, ItemClickArgs e)
        {
            if (ihn != null)
            {
                ihn(sender, e);
            }
        }

        #endregion
    }
}
