/*
 * Presents tree items tied to the native item m_pTLTreeItem as a managed collection of TListNode
 * wrappers. Remove resolves the TTList and the owning tree, and turns the collection index into a
 * list index through GetEnumIndex and Module.ghf. It then hands that index to the window's
 * RemoveItem. Private helpers report a numeric code through Module.TList_ThrowException when the
 * tree item, the parent sink or the window is missing.
 */
namespace WELRONEX.TList
{
    /// <summary>
    ///    コレクション ＴreeItems を参照
    /// </summary>
    [System.ComponentModel.DefaultProperty("Item")]
    public partial class TListNodes : CCollectionMG
    {
        // Set Interface
        private ITListNodeSinkMG GetParentSink()
        {
            return GetSinkMG() as ITListNodeSinkMG;
        }

        private unsafe CTLTreeItem * GetTreeItem()
        {
            return m_pTLTreeItem;
        }
        
        internal override object GetThisAsCObject()
        {
            return this;
        }

        private unsafe int GetEnumIndex( TTList *pTList, CTLTree * pTLTree, int iIndex )
        {
            // An index of -1 is refused with 20245 before any tree lookup.
            if( iIndex == -1 ) ThrowError( 20245 );
            CTreeItem * pItem = GetValidTreeItem( pTLTree, iIndex );
            // The tree item found for iIndex is converted, together with the TTList, into the
            // index later passed to TListWin.RemoveItem.
            return Module.ghf( pTList, pItem );
        }
        
        private void ThrowError( ushort errCode )
        {
            Module.TList_ThrowException( errCode );
        }
        
        private void ThrowIfError( ushort errCode )
        {
            // Zero means success, and any other code is passed on.
            if( errCode != ( ushort ) 0 )
            {
                Module.TList_ThrowException( errCode );
            }
        }

        private unsafe void IsValidTreeItem()
        {
            if( m_pTLTreeItem == null )
            {
                ThrowError( 20242 );
            }
        }
        
        private TListWin GetValidTListWin()
        {
            if( GetParentSink() == null )
            {
                ThrowError( 20126 );
            }
            
            TListWin pTListWin = GetParentSink().GetTListWin();
            if( pTListWin == null )
            {
                ThrowError( 20126 );
            }
            
            return pTListWin;
        }
        
        private unsafe int GetParentIndex( TTList *pTList )
        {
            CTLTreeItem * pCTLParent = ( CTLTreeItem * ) Module.hgq( ( CTreeItem * ) m_pTLTreeItem );
            // With no parent item the result is -1; otherwise the parent is indexed through
            // Module.ghf like any other item.
            if( pCTLParent == null )
            {
                return -1;
            } else {
                return Module.ghf( pTList, ( CTreeItem * ) pCTLParent );
            }
        }

        private unsafe object CreateTListNode( CTLTreeItem * pTLTreeItem )
        {
            // A null native item returns null instead of a wrapper around nothing.
            if( pTLTreeItem == null )
            {
                return null;
            }
            return new TListNode( GetParentSink(), pTLTreeItem, TListItemMode.LILMODE_LONGLIFE | TListItemMode.LILMODE_TREEITEM );
        }

        /// <summary>
        ///    コレクションから項目を削除
        /// </summary>
        public unsafe void Remove( int iIndex )
        {
            CTLTree * pCTLTree;
            // The TTList is fetched first so that it is ready for GetEnumIndex.
            TTList *pTList = GetValidTList();
            
            pCTLTree = ( CTLTree * ) Module.dhp( ( CTreeItem * ) m_pTLTreeItem );
            
            // A tree item with no tree is refused with 20245 before the index is resolved.
            if( pCTLTree == null )
            {
                ThrowError( 20245 );
            }
        
            GetValidTListWin().RemoveItem( GetEnumIndex( pTList, pCTLTree, iIndex ) );
        }

        internal override object GetItem_Coll( int lIndex )
        {
            return this[lIndex];
        }
    }
}
