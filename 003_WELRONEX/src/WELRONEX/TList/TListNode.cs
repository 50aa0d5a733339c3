/*
 * A managed handle on one native tree item of the list. Most members fetch the native list through
 * the base class checks and call a native function with the item pointer, reporting non-zero
 * status codes as exceptions. Per-row values such as back color, tag and checkbox value go through
 * the owning TListWin by the item's bookmark. Cell definitions are reached through a private sink
 * whose lookup kind is fixed by the node's cell-definition type. Navigation members wrap
 * neighbouring items in new nodes built by the base class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELRONEX.TList
{
	public partial class TListNode : TListNodeBase
	{
		
		#region Private Definitions
		private XCellDefSinkMG		m_pCellDefSinkMG;
		/// <summary>
		/// Set once at construction. It selects which of the item's cell definitions the sink
		/// resolves, with held, checkbox, image or item as the fallback.
		/// </summary>
		private int m_enumCellDefType;
		#endregion
		
		#region Construction

		internal unsafe TListNode(ITListNodeSinkMG pSink, CTLTreeItem* pTLTreeItem, int enumCellDefType): 
		base(pSink, pTLTreeItem)
		{
			m_enumCellDefType = enumCellDefType;
			// The sink keeps a back reference to this node, so it resolves against whatever item
			// the node holds.
			m_pCellDefSinkMG = new XCellDefSinkMG(this);
	
		}

		#endregion
		
		#region Internal Methods

		protected override object GetThisAsCObject()
		{
			return this;
		}
		
		internal ICellDefSinkMG GetCellDefSinkMG()
		{

			return m_pCellDefSinkMG;
		}
		
		internal int GetCellDefType()
		{
			return m_enumCellDefType;
		}
		#endregion

		
		#region Public Properties/Methods

		public unsafe int EnumIndex
		{
										
			get
			{ 

				CTLTreeItem* pThisItem = base.m_pTLTreeItem;
				// The bookmark is computed on every read. BackColor, Tag and CheckboxValue use it
				// to address this item through the control.
				return Module1.TList_ItemBM(GetValidTList(), (CTreeItem*)pThisItem); // convert to a bookmark
			}

		}


		public unsafe Image Image
		{ 
			get
			{ 
				Image m_CurrPic = null;

				// The third argument names the image type for TListCellDef. The sink itself still
				// resolves the definition using this node's own m_enumCellDefType.
				TListCellDef pDef =  new TListCellDef(m_pCellDefSinkMG, AffectsWhat.affectsItem, (int)NodeCellDefType.nodecelldeftypeImage);
				if(pDef != null)
				{
					m_CurrPic=pDef.Picture;
				}
				
				return m_CurrPic;
				
			}

			set
			{
				TListCellDef pDef =  new TListCellDef(m_pCellDefSinkMG, AffectsWhat.affectsItem, (int)NodeCellDefType.nodecelldeftypeImage);
				if(pDef != null)
				{
					pDef.Picture=value;
				}

			}
		}

		public unsafe Image SelectedImage
		{
			get
			{ 
			
				Image m_CurrPic = null;
				TListCellDef pDef =  new TListCellDef(m_pCellDefSinkMG, AffectsWhat.affectsItem,(int)NodeCellDefType.nodecelldeftypeImage);
				if(pDef != null)
				{
					// Same cell definition as Image, but the selected-state picture is read from
					// it.
					m_CurrPic=pDef.PictureSelected;
				}
				return m_CurrPic;
			}

			set
			{
				TListCellDef pDef =  new TListCellDef(m_pCellDefSinkMG, AffectsWhat.affectsItem, (int)NodeCellDefType.nodecelldeftypeImage);
				if(pDef != null)
				{
					pDef.PictureSelected=value;
				}

			}
		}


		public unsafe bool Selected
		{
			get
			{	
				bool rtnValue = false;

				TTList* pThisTList = GetValidTList();
				// When no list is available the getter returns false instead of querying the item.
				if (null != pThisTList)
				{
					CTLTreeItem* pThisItem = base.m_pTLTreeItem;
					 
					int bResult;
					if(!Module1.TList_ItemSelected(pThisTList, (CTreeItem*)pThisItem))
					{
						bResult=0;
					}
					else
					{
						bResult=1;
					}
					rtnValue = bResult != 0;
				}
				return rtnValue;
			}

			set
			{
				TTList* pThisTList = GetValidTList();
				if (null != pThisTList)
				{
					int iSelected;
					// The bool is mapped to 0 or 1 for the native call. A non-zero status from the
					// native call is raised through ThrowIfError.
					if(!value)
						iSelected=0;
					else
						iSelected=1;
					CTLTreeItem* pThisItem = base.m_pTLTreeItem;
					ThrowIfError(Module1.TList_SelectItem(pThisTList, (CTreeItem*)pThisItem, iSelected));
				}
			}
		}

		public unsafe bool Expanded
		{
			get
			{ 
		
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				int bResult;
				// Any non-zero native result counts as expanded.
				if(0 == Module1.TList_ItemExpanded(GetValidTList(), (CTreeItem*)pThisItem))
					bResult=0;
				else
					bResult=1;
				return bResult != 0;
			}

			set
			{
				int iExpanded;
				if(!value)
					iExpanded=0;
				else
					iExpanded=1;

				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				ThrowIfError(Module1.TList_ExpandItem(GetValidTList(), (CTreeItem*)pThisItem, iExpanded));
			}
		}

		// Get the TListItemValues associated with this TListItem
		public unsafe TListValues Values
		{
			get
			{
				// The pointer is checked first, so a node without an item reports
				// TLERR_INVALID_ITEM before the control is queried.
				IsValidTreeItem();
				
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;					
				return GetValidTListWin().GetItem_TListValues((CTreeItem*)pThisItem);
					
			}
		}

		public Color BackColor
		{
			get
			{
				return GetValidTListWin().get_ItemBackColor(EnumIndex);
			}
			set
			{
				GetValidTListWin().set_ItemBackColor(EnumIndex, value);
			}
		}

		public unsafe TListCellDef CellDef
		{
			get
			{
				IsValidTreeItem();
			
				// Uses the held cell-definition type for the TListCellDef. Each read returns a new
				// wrapper over this node's sink.
				return new TListCellDef(m_pCellDefSinkMG, 
										AffectsWhat.affectsItem, 
										(int)CellDefType.cdvtHeld);
			}
		
		}
		
		
		public unsafe TListGrid Grid
		{
			
			get
			{
				IsValidTreeItem();

				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;		
				return GetValidTListWin().GetItem_TListGrid((CTreeItem*)pThisItem);
			}
		}

		public unsafe TListNodes Children
		{

			get
			{
				IsValidTreeItem();
				
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				// Each read builds a new collection rooted at this item, sharing this node's
				// parent sink.
				return new TListNodes(GetParentSink(), pThisItem);

			}
		}

		public unsafe TListNode Parent 
		{ 

			get 
			{ 
				IsValidTreeItem();
				
				// At the top level the native parent is null, and CreateTListNode then returns
				// null rather than a node.
				CTLTreeItem* pParentItem = 
					(CTLTreeItem*)Module1.TreeItem_GetTreeParent((CTreeItem*)base.m_pTLTreeItem);
				

				return CreateTListNode(pParentItem) as TListNode;

			} 
			
		}

		public unsafe SortState Sorted
		{
			get
			{
				IsValidTreeItem();
				
				int bResult;
				if(!Module1.TreeItem_IsSorted((CTreeItem*)base.m_pTLTreeItem))
					bResult=0;
				else
					bResult=1;
				
				// The native bool becomes 0 or 1 and is cast to SortState. Only those two values
				// can come back from this getter.
				return (SortState)bResult;
			}
			
			set
			{
				TTList* pTList = GetValidTList();
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				ThrowIfError(Module1.TList_SetItemSorted(pTList, (CTreeItem*)pThisItem, (int)value));
			}
		}

		public unsafe void set_SortingKey(int iSortOrder, String pSortKeyMG)
		{
			// The sort key is named by a string that is resolved to a native attribute. An unknown
			// name is reported as TLERR_INVALID_ATTRIBUTE.
			CAttribute* pAttribute = Module1.GetAttributeFromStringMG(pSortKeyMG);

			if(null == pAttribute)
				ThrowIfError((ushort)TListStatus.TLERR_INVALID_ATTRIBUTE);

			// A negative sort order is treated as the first one. For example, -3 becomes 0.
			if(iSortOrder < 0)
				iSortOrder = 0;
			
			TTList* pTList = GetValidTList();
			CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
			
			ThrowIfError(Module1.TList_SetItemSortKey(pTList, (CTreeItem*)pThisItem, pAttribute, iSortOrder));

		}
		
		public unsafe SortMethod get_SortingMethod(int iSortOrder)
		{
			// As with the other sort members, a negative order is clamped to 0 before the item is
			// checked.
			if(iSortOrder < 0)
				iSortOrder = 0;

			IsValidTreeItem();
			
			return (SortMethod)Module1.Item_GetSortMethod((CTreeItem*)base.m_pTLTreeItem, iSortOrder);

		}

		public unsafe void set_SortingMethod(int iSortOrder, SortMethod lSortMethod)
		{
			if(iSortOrder < 0)
				iSortOrder = 0;

			TTList* pTList = GetValidTList();
			CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
			ThrowIfError(Module1.TList_SetItemSortMethod(pTList, (CTreeItem*)pThisItem, iSortOrder, (int)lSortMethod));		
		}


		/// <summary>
		/// IndexerName makes this indexer appear to COM and other languages as SortingStyle rather
		/// than Item.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("SortingStyle")]
		public unsafe SortingStyle this[int iSortOrder]
		{
			get
			{
				//thing is, if the user specifies no sort order ...
				if(iSortOrder < 0)
					iSortOrder = 0;
				
				IsValidTreeItem();
				
				// The native sort style is converted to the public SortingStyle numbering before
				// it is cast.
				return (SortingStyle)Module1.Convert_TLSortS_To_BasSortS(Module1.Item_GetSortStyle((CTreeItem*)base.m_pTLTreeItem, iSortOrder));
			}
			
			set
			{
				//thing is, if the user specifies no sort order ...
				if(iSortOrder < 0)
					iSortOrder = 0;
								
				TTList* pTList = GetValidTList();
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				ThrowIfError(Module1.TList_SetItemSortStyle(pTList, (CTreeItem*)pThisItem, iSortOrder, (int)value));				
			}
			
		} //end sub

		public unsafe TListNode Add(String pTextMG, NodeRelation eRelationship)
		{

			TTList* pTList = GetValidTList();
			
			int iItem;
			
			CTLTreeItem* pThisItem = base.m_pTLTreeItem;
			// This item's bookmark serves as the reference point for eRelationship.
			iItem = Module1.TList_ItemBM(pTList, (CTreeItem*)pThisItem);

			// The parent's bookmark, or -1 for a top-level item, is passed with the relation,
			// narrowed to short.
			return Add(pTextMG, (short)eRelationship, 
				GetParentIndex(pTList),
				iItem, pTList) as TListNode;
		}

		public unsafe int Indent 
		{ 
			get
			{ 
			
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				return Module1.TList_ItemIndent(GetValidTList(), (CTreeItem*)pThisItem);
				
			} 
		}

		public unsafe bool Visible
		{ 
			get 
			{ 
			
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				int bResult;
				// Any non-zero native result counts as visible.
				if(0 == Module1.TList_ItemVisible(GetValidTList(), (CTreeItem*)pThisItem))
					bResult=0;
				else
					bResult=1;
				return bResult != 0;
			} 
		}

		public unsafe TListNode Next()
		{
			// With no item, or at the first or last sibling, Next and Prev return null. Otherwise
			// each call wraps the neighbour in a new node.
			if(null == base.m_pTLTreeItem)
			{
				return null;
			}
			
			CTreeItem* pNext = (CTreeItem*)Module1.TreeItem_GetNext((CTreeItem*)base.m_pTLTreeItem);
			if(pNext == null)
			{
				return null;
			}			
				
			return CreateTListNode((CTLTreeItem*)pNext) as TListNode;
		}

		public unsafe TListNode Prev()
		{
			if(null == base.m_pTLTreeItem)
			{
				return null;
			}
			
			CTreeItem* pPrev = (CTreeItem*)Module1.TreeItem_GetPrev((CTreeItem*)base.m_pTLTreeItem);
			if(pPrev == null)
			{
				return null;
			}
			return CreateTListNode((CTLTreeItem*)pPrev) as TListNode;
		}
		
		public unsafe bool VirtualParent
		{ 
			get 
			{ 
			
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				int bResult;
				if(0 == Module1.TList_m_bVirtualParent(GetValidTList(), (CTreeItem*)pThisItem))
					bResult=0;
				else
					bResult=1;
				return bResult != 0;
			} 
			set
			{		
				
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				// The bool is passed as 1 or 0, and a failing status is raised.
				ThrowIfError(Module1.TList_SetVirtualParent(GetValidTList(), (CTreeItem*)pThisItem, value ? 1: 0));
			}
		}

		public unsafe int VirtualCount 
		{ 
			get 
			{ 
			
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				
				return Module1.TList_VirtualCount(GetValidTList(), (CTreeItem*)pThisItem);
			} 
			set
			{
				
				CTLTreeItem* pThisItem = (CTLTreeItem*)base.m_pTLTreeItem;
				// The count is passed unchanged to the native setter. Any range check is left to
				// the native status code.
				ThrowIfError(Module1.TList_SetVirtualCount(GetValidTList(), (CTreeItem*)pThisItem, value));
			}
		}

		public Object Tag
		{
			get
			{ 
				// Tag is stored by the control under this item's bookmark, not on the node, so
				// separate node objects for the same item see the same tag.
				return GetValidTListWin().get_ItemTag(EnumIndex);
			}

			set
			{ 
				GetValidTListWin().set_ItemTag(EnumIndex, value);
			}
		}

		public Object CheckboxValue
		{ 

			get 
			{ 
				return GetValidTListWin().get_ItemCheckboxValue(EnumIndex);
			} 

			set 
			{
				GetValidTListWin().set_ItemCheckboxValue(EnumIndex, value);
			}
		}
		#endregion

		#region Internal Sink definition

		/// <summary>
		/// The sink that gives the shared cell-definition helpers access to this node's native cell
		/// definition. Its cell-definition type comes from the owning node.
		/// </summary>
		private class XCellDefSinkMG : ICellDefSinkMG
		{
			private TListNode	m_pOwner;

			public XCellDefSinkMG(TListNode pOwner)
			{
				m_pOwner = pOwner;
			}
			
			public virtual void SetRedraw(int bRedraw)
			{
				if(m_pOwner.GetParentSink() != null)
				{
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}

			//Get all the cell definitions that are for a certain item
			public virtual unsafe CCellDef * GetCellDef()
			{
				// Null is returned when the node has no item or the item has no value yet. In that
				// case nothing is created.
				CCellDef* pCellDef = null;
				if( null != m_pOwner.GetTreeItem())
				{
					
					TTListItemValue* pTListItemValue =
						(TTListItemValue*)Module1.TreeItem_m_pValue((CTreeItem*)m_pOwner.GetTreeItem());
					if(0 != (uint)pTListItemValue)
					{
						// The node's type picks the native lookup kind. Any type not listed falls
						// back to the item's own cell definition.
						switch(m_pOwner.m_enumCellDefType)
						{
							case (int)CellDefType.cdvtHeld :
								pCellDef =	Module1.GetCellDefForItem(pTListItemValue, Module1.vkCellDefHeld);
								break;
							case (int)NodeCellDefType.nodecelldeftypeCheckbox :
								pCellDef =	Module1.GetCellDefForItem(pTListItemValue, Module1.vkCellDefCheckbox);
								break;
							case (int)NodeCellDefType.nodecelldeftypeImage :
								pCellDef =	Module1.GetCellDefForItem(pTListItemValue, Module1.vkCellDefImage);
								break;
							default :
								pCellDef =	Module1.GetCellDefForItem(pTListItemValue, Module1.vkCellDefItem);
								break;
						}//end switch

					}//end if pTListItemValue != 0
					
				}//end if item value is set...
				
				return pCellDef;
			}

			// Like GetCellDef, but the item's value and cell definition are made when missing.
			public virtual unsafe CCellDef * GetOrCreateCellDef()
			{
				CCellDef* pCellDef = null;
				if( null != m_pOwner.GetTreeItem())
				{
					int vkCellDef;
					// The mapping matches GetCellDef, so the definition that gets created is the
					// one a later GetCellDef will find.
					switch(m_pOwner.m_enumCellDefType)
					{
						case (int)CellDefType.cdvtHeld :
							vkCellDef = Module1.vkCellDefHeld;
							break;
						case (int)NodeCellDefType.nodecelldeftypeCheckbox :
							vkCellDef = Module1.vkCellDefCheckbox;
							break;
						case (int)NodeCellDefType.nodecelldeftypeImage :
							vkCellDef = Module1.vkCellDefImage;
							break;
						default :
							vkCellDef = Module1.vkCellDefItem;
							break;
					}
					// Unlike GetCellDef, this needs the list, so a node whose control has no
					// native part raises TLERR_INVALID_OBJECT_TYPE here.
					pCellDef = Module1.GetOrCreateCellDefForItem(m_pOwner.GetValidTList(), (CTreeItem*)m_pOwner.GetTreeItem(), vkCellDef);
				}
				return pCellDef;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}


		}//end private UDT XCellDefSinkMG
		#endregion

	}//end of the class


	
}//end of the namespace
