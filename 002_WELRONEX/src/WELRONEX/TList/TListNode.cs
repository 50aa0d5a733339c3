/*
 * Represents one item of a native tree list as a managed node, so callers can read and change its
 * selection, expansion, sort settings, images, values and neighbours. Most members pass the native
 * list from GetValidTList and the node's tree item to a Module function, and setters hand the
 * returned code to ThrowIfError. Back colour, tag, checkbox value, values and grid are reached
 * instead through the TListWin, the first three by the item's EnumIndex. Picture and cell
 * definitions go through TListCellDef objects built over the node's cell-definition sink. Parent,
 * Next and Prev wrap the related native item with CreateTListNode.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Summary description for TListNode.
	/// </summary>
	public class TListNode : TListNodeBase
	{
		/// <summary>
		/// Implements ICellDefSinkMG for one owning node, reading the owner's tree item,
		/// cell-definition type and parent sink at each call rather than caching them.
		/// </summary>
		private class XCellDefSinkMG : ICellDefSinkMG
		{
			private TListNode m_pOwner;
			public XCellDefSinkMG( TListNode pOwner )
			{
				m_pOwner = pOwner;
			}
			/// <summary>
			/// Redraw is forwarded only when the owner has a parent sink; with none the call is
			/// dropped. The cast requires the parent sink to implement IRedrawMG.
			/// </summary>
			virtual public void SetRedraw( int bRedraw )
			{               
				if ( m_pOwner.GetParentSink() != null )
					((IRedrawMG)m_pOwner.GetParentSink()).SetRedraw(bRedraw);
			}
			/// <summary>
			/// Yields the default (null) pointer when the node has no tree item or the item has no
			/// value; otherwise the owner's m_enumCellDefType picks which cell of the item value
			/// Module.gxc returns.
			/// </summary>
			unsafe virtual public CCellDef* GetCellDef()
			{
				CCellDef* tempCell=default(CCellDef*);

				if ( m_pOwner.GetTreeItem() != null)
				{
					TTListItemValue* itemValueMG = (TTListItemValue*)Module.hgp( (CTreeItem*)m_pOwner.GetTreeItem() );
					if(itemValueMG != null)
					{
						// The place of the default label inside the switch does not matter:
						// LRowDefVal is still matched, and only values not listed fall to the
						// default case.
						switch(m_pOwner.m_enumCellDefType)
						{
							case (int)Types.LTit: tempCell = Module.gxc( itemValueMG, Module.aub ); break;
							case (int)Types.LFirstColVal: tempCell = Module.gxc( itemValueMG, Module.atl ); break;
							default: tempCell = Module.gxc( itemValueMG, Module.avl ); break;
							case (int)Types.LRowDefVal: tempCell = Module.gxc( itemValueMG, Module.atm ); break;
						}
					}
				}
				return tempCell;
			}
			virtual public CSinkHolderMG GetSinkHolderMG() //in VB this SH is psrTL
			{
				return m_pOwner;
			}
		}

		/// <summary>
		/// Cell-definition type handed to TListCellDef by both Image and SelectedImage, so both
		/// reach the same picture cell.
		/// </summary>
		private const int PictureCellDefType = 4;

		private XCellDefSinkMG m_pCellDefSinkMG;
		private int m_enumCellDefType;

		override protected Object GetThisAsCObject()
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

		//PROPERTIES
		public unsafe int EnumIndex /*'psrTLItem.EnumIndex*/
		{
			get
			{
				CTLTreeItem* pItemMG = GetTreeItem();	

				// EnumIndex is the index the native list assigns to this item; BackColor, Tag and
				// CheckboxValue use it as the key for the row in TListWin.
				return (int)Module.ghf(GetValidTList(), (CTreeItem*)pItemMG);
			}
		}
		
		public unsafe Image Image
		{
			get
			{
				Image image=null;
				
				// Each get and set builds a fresh TListCellDef over the node's sink, so the node
				// keeps no picture state of its own.
				TListCellDef cell=new TListCellDef(GetCellDefSinkMG(),0,PictureCellDefType);

				if(cell!=null)
				{
					image = (Image)cell.Picture ;
				}
				return image ;
			}
			set
			{
				TListCellDef cell=new TListCellDef(GetCellDefSinkMG(),0,PictureCellDefType);
				
				if(cell!=null)
				{
					cell.Picture = (Image)value ;
				}
			}
		}

		public unsafe Image SelectedImage
		{
			get
			{
				Image image=null;  
				
				// Same cell as Image; only the PictureSelected member differs.
				TListCellDef cell=new TListCellDef(GetCellDefSinkMG(),0,PictureCellDefType);

				if(cell!=null)
				{
					image = (Image)cell.PictureSelected ;
				}
				return image ;
			}
			set
			{
				TListCellDef cell=new TListCellDef(GetCellDefSinkMG(),0,PictureCellDefType);
				
				if(cell!=null)
				{
					cell.PictureSelected = (Image)value ;
				}
			}
		}
		
		//ITEMSTYLE
		public unsafe bool Selected //attribute ItemStyleEx.SetSelected/ItemStyleEx.IsSelected
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				TTList* pListMG = GetValidTList();
				// With no valid list the getter reports false instead of calling native code.
				return  pListMG!=null ? 
										Module.fhi( pListMG, (CTreeItem*)GetTreeItem())
										: false ;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				TTList* pListMG = GetValidTList();
				// With no valid list the setter does nothing and raises no error.
				if ( pListMG != null )
					ThrowIfError( Module.fhk( pListMG, (CTreeItem*)GetTreeItem(), value ? 1 : 0) );
			}
		}

		//ITEMSTYLE
		public unsafe bool Expanded	//attribute ItemStyleEx.SetExpanded/ItemStyleEx.IsExpanded
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero native result counts as expanded; the setter passes true as 1 and
				// false as 0.
				return Module.gca( GetValidTList(), (CTreeItem*)GetTreeItem() ) != 0;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				ThrowIfError(Module.gxw( GetValidTList(), (CTreeItem*)GetTreeItem(), value ? 1 : 0));
			}
		}
		//END ITEMSTYLE
			
		//ITEM VALUES
		public unsafe TListValues Values	
		{
			get
			{
				// The item is validated before its pointer is handed to the TListWin.
				IsValidTreeItem();
			
				return GetValidTListWin().GetItem_TListValues( (CTreeItem*)GetTreeItem() );
			}
		}
		public Color BackColor	//'psrTL_eBackColor no attribute
		{
			get
			{	 
				Color varResult = GetValidTListWin().get_ItemBackColor( EnumIndex );

				return varResult;
			}
			set
			{
				Color value1 = value;

				GetValidTListWin().set_ItemBackColor(EnumIndex, value1);
			}
		}

		//GRID SERVICE
		//TListGridEx.SetCellDef/GetCellDef
		public unsafe TListCellDef CellDef
		{
			get
			{
				IsValidTreeItem();
				 
				// Always the item's LTit cell definition at index 0, built over the same sink as
				// the picture cells.
				return new TListCellDef(GetCellDefSinkMG(),0,(int)Types.LTit);
			}
		}

		//HEADER STYLE
		public unsafe TListGrid Grid //attribute HeaderEx.Grid
		{
			get
			{
				IsValidTreeItem();
			
				return GetValidTListWin().GetItem_TListGrid( (CTreeItem*)GetTreeItem() );
			}
		}
		//END HEADER STYLE

		//HIERARCHY
		public unsafe TListNodes Children //attribute ItemHieEx.Children
		{
			get
			{
				IsValidTreeItem();
				// The collection shares this node's parent sink and is rooted at its tree item.
				return new TListNodes(GetParentSink(), GetTreeItem());
			}
		}
		//END HIERARCHY

		//ITEM HIERARCHY SERVICE
		//TLNode.GetParent
		public unsafe TListNode Parent
		{
			get
			{
				IsValidTreeItem();
									
				// The parent item is looked up natively; CreateTListNode decides what an item with
				// no node (for a root) yields.
				CTreeItem* item=Module.hgq( (CTreeItem*)GetTreeItem() );
			
				return CreateTListNode( (CTLTreeItem*)item ) as TListNode;
			}
		}

		//SORT STYLE
		public unsafe SortState Sorted //attribute SortStyleEx.SetSortState/GetSortState
		{
			get
			{
				IsValidTreeItem();
				// The native boolean becomes 0 or 1 before the cast, so only the SortState values
				// 0 and 1 can come back; true yields 1.
				int tempSortState=Module.die( (CTreeItem*)GetTreeItem() ) ?1:0;
				return (SortState)tempSortState;
			}
			set
			{
				TTList* pListMG = GetValidTList();
				ThrowIfError(Module.gce( pListMG, (CTreeItem*)GetTreeItem(), (int)value));
			}
		}
		/// <summary>
		/// The key is resolved before the list is touched: a name with no matching attribute
		/// reports MGnoValidAttribute, and a negative sort order is clamped, so -2 acts as 0.
		/// </summary>
		public unsafe void set_SortingKey( int iSortOrder, String pSortKeyMG ) //attribute SortStyleEx.SetSort2Key TxBSTR
		{
			CAttribute* pAttr = Module.GetAttributeFromStringMG( pSortKeyMG );
			if ( pAttr == null )
				ThrowIfError( (int)Errors.MGnoValidAttribute );

			if (iSortOrder < 0)
				iSortOrder = 0;

			TTList* pListMG = GetValidTList();
			ThrowIfError(Module.gcg( pListMG, (CTreeItem*)GetTreeItem(), pAttr, iSortOrder ));
		}

		public unsafe SortMethod get_SortingMethod( int iSortOrder )//attribute SortStyleEx.GetSort2Method
		{
			// Same clamp as the other sort accessors: any negative order reads order 0.
			if (iSortOrder < 0)
				iSortOrder = 0;

			IsValidTreeItem();

			return (SortMethod)Module.dig( (CTreeItem*)GetTreeItem(), iSortOrder );
		}
		public unsafe void set_SortingMethod( int iSortOrder, SortMethod lSortMethod )//attribute SortStyleEx.SetSort2Method
		{
			if (iSortOrder < 0)
				iSortOrder = 0;
        
			TTList* pListMG = GetValidTList();
			ThrowIfError(Module.gci( pListMG, (CTreeItem*)GetTreeItem(), iSortOrder, (int)lSortMethod ));
		}
		/// <summary>
		/// Exposed under the name SortingStyle. The getter converts the native style with
		/// Convert_TLSortS_To_BasSortS, while the setter passes the enum value to the native call
		/// as an int without converting it.
		/// </summary>
		[IndexerName("SortingStyle")]
		public unsafe SortingStyle this[ int  iSortOrder ]//attribute SortStyleEx.GetSort2Style
		{
			get
			{
				if (iSortOrder < 0)
					iSortOrder = 0;

				IsValidTreeItem();

				return (SortingStyle)Module.Convert_TLSortS_To_BasSortS(
					Module.ege( (CTreeItem*)GetTreeItem(), iSortOrder));
			}
			set
			{
				if (iSortOrder < 0)
					iSortOrder = 0;

				TTList* pListMG = GetValidTList();
				ThrowIfError(Module.gch( pListMG, (CTreeItem*)GetTreeItem(), iSortOrder, (int)value ));
			}
		}
		//END SORT STYLE
		
		//ITEM HIERARCHY DISP STYLE
		//attribute: OtherTLNEx.Add OtherTLNEx.InsertBefore(index=EnumIndex of Item relationship=eRelationship) || OtherTLNEx.InsertAfter (index+1) || OtherTLNEx.AddChild (relationship = lastChild index = Index of parent's item)
		public unsafe TListNode Add( string pTextMG, NodeRelation eRelationship )
		{	

			TTList* pListMG = GetValidTList();
			// The new node is placed relative to this item by its list index and its parent's
			// index; eRelationship travels as a short, and the base Add's result is cast with as,
			// so a non-TListNode result yields null.
			int itemIndex=(int)Module.ghf( pListMG, (CTreeItem*)GetTreeItem() );
		
			return Add( pTextMG,
				(short)eRelationship, 
				GetParentIndex( pListMG  ), 
				itemIndex, 
				pListMG)
			as TListNode;
		}
		//compare to TLNodeEx.GetIndentationLevel
		public unsafe int Indent {
			get
			{
				return Module.egh( GetValidTList(), (CTreeItem*)GetTreeItem());
			}
		}
		//attribute: ItemDispEx.IsVisible
		//compare to TLNodeEx.HitTestUI
		public unsafe bool Visible {
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{ 
				return Module.gmb( GetValidTList(), (CTreeItem*)GetTreeItem() ) != 0;
			}
		}
		//END ITEM HIERARCHY DISP STYLE

		//ITEM HIERARCHY SERVICE

		//TLNode.GetNextSibling
		//attribute GetNextSibling
		public unsafe TListNode Next()
		{
			// Returns null, not an exception, when the node has no tree item or the item has no
			// next sibling.
			if( GetTreeItem() == null )
				return null;

			CTreeItem* item = Module.hgt( (CTreeItem*)GetTreeItem() );
			if( item == null )
				return null;

			return CreateTListNode( (CTLTreeItem*)item ) as TListNode;
		}
			
		//TLNode.GetPrevSibling
		//attribute GetPrevSibling
		public unsafe TListNode Prev()
		{
			// Mirrors Next: null when there is no tree item or no previous sibling.
			if( GetTreeItem() == null )
				return null;

			CTreeItem* item = Module.hgu( (CTreeItem*)GetTreeItem() );
			if( item == null )
				return null;

			return CreateTListNode( (CTLTreeItem*)item ) as TListNode;
		}
			
		//END ITEM HIERARCHY SERVICE

		//HIERARCHIAL LIST SERVICE
		//GetVirtualParent IsVirtualParent, VirtualChildCount SetVirtualChildCount
		public unsafe bool VirtualParent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{ 
			   // Any nonzero native result counts as a virtual parent; the setter sends 1 or 0.
			   return Module.gzm( GetValidTList(), (CTreeItem*)GetTreeItem()) != 0; 
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{ 
				ThrowIfError( Module.gzn( GetValidTList(), (CTreeItem*)GetTreeItem(), value ? 1 : 0 )); 
			}
		}
		//TLVTBLEx.SetVirtualChildCount
		//TLVTBLEx.GetVirtualChildCount returns long
		public unsafe int VirtualCount				
		{
			// The native count is cast to int on read; the setter passes the value unchanged and
			// raises any error code.
			get { return (int)Module.gzo( GetValidTList(), (CTreeItem*)GetTreeItem()); }
			set { ThrowIfError( Module.gzp( GetValidTList(), (CTreeItem*)GetTreeItem(), value)); }
		}
		//END HIERARCHIAL LIST SERVICE

		//TList Properties
		public Object Tag				//attribute ItemMiscEx.m_varTag
		{		
			// EnumIndex is computed again on each access, so the tag is always addressed by the
			// item's current index.
			get { return GetValidTListWin().get_ItemTag( EnumIndex ); }
			set { GetValidTListWin().set_ItemTag( EnumIndex, value ); }
		}
		
		//attribute ItemMiscEx.m_varCheckboxValue
		public Object CheckboxValue
		{
			get { return GetValidTListWin().get_ItemCheckboxValue( EnumIndex ); }
			set { GetValidTListWin().set_ItemCheckboxValue( EnumIndex, value ); }
		}
	}	
}
