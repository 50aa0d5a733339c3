/*
 * Presents the native CValues list, together with the tree item m_pTreeItem, as a managed
 * collection of TListValue wrappers, found by attribute name or by position. Name lookups wrap
 * only the attribute, while positional lookups also carry the stored CValue. The nested
 * XValueSinkMG implements the value sink interface: it resolves a CValue for an attribute, reports
 * the item index through the parent sink, forwards redraws and deletes values. Module.aua and
 * Module.avl count as present whenever a tree item is set.
 */
namespace WELRONEX.TList
{
    /// <summary>
    ///    コレクション Values を参照
    /// </summary>
    [System.ComponentModel.DefaultProperty("Item")]
    public partial class TListValues : CCollectionMG
    {
        // Set Interface
        private IValuesSinkMG GetParentSink()
        {
            return GetSinkMG() as IValuesSinkMG;
        }

        // Sink for CValue
        private IValueSinkMG GetValueSinkMG()
        {
            return m_pValueSinkMG as IValueSinkMG;
        }

        override public int Count
        {
            get
            {
                unsafe
                {
                    int Count;
                    CValues * pValues;
                
                    pValues = GetValues();
                
                    if( pValues != null )
                    {
                        Count = pValues->Count;
                    }
                    else
                    {
                        Count = 0;
                    }
                    
                    return Count;
                }
            }
        }

        internal override object GetThisAsCObject()
        {
            return this;
        }

        public TListValue this[string pAttrMG]
        {
            get
            {
                unsafe
                {
                    CAttribute * pAttribute;
                
                    // The wrapper receives the resolved attribute and a null value pointer, and no
                    // lookup in CValues happens here, so a name with no stored value still returns
                    // a wrapper.
                    pAttribute = Module.GetAttributeFromStringMG( pAttrMG );
                    return new TListValue( GetValueSinkMG(), pAttribute, null );
                }
            }
        }

        internal override object GetItem_Coll( int lIndex )
        {
            unsafe
            {
                object ret = null;
                CValues * pValues;
                CValue * pValue;
                CAttribute * pAttribute;
                
                pValues = GetValues();
                // An index at or past Count, or a missing list, returns null instead of an error
                // code.
                if( pValues != null && lIndex < pValues->Count )
                {
                        pValue = ( CValue * )Module.dfc( ( CFlexCollection * ) pValues, lIndex );
                        // The attribute is read from the stored CValue itself, so the wrapper gets
                        // both the attribute and its value.
                        pAttribute = pValue->pAttr;
                        ret = new TListValue( GetValueSinkMG(), pAttribute, pValue );
                }
                
                return ret;
            }
        }

        private unsafe void DeleteValue( CAttribute * pAttribute )
        {
            unsafe
            {
                CValues * pValues;

                pValues = GetValues();
                // Does nothing when there is no native list.
                if( pValues != null )
                {
                    Module.hjj( pValues, pAttribute );
                }
            }
        }
        
        private unsafe CTreeItem * GetTreeItem()
        {
            return m_pTreeItem;
        }

        internal bool HasItemValue( string pAttrMG )
        {
            unsafe
            {
                CAttribute * pAttribute;
                bool ret = false;
                
                pAttribute = Module.GetAttributeFromStringMG( pAttrMG );
                
                CValues * pValues = GetValues();
                // A stored value found through Module.hjw settles the answer at once.
                if( pAttribute != null && pValues != null )
                {
                    ret = ( 0 != ( Module.hjw( pValues, pAttribute ) != null ? 1:0 ) );
                    if( ret ) return ret;
                }
                
                // If no stored value was found, Module.aua and Module.avl still count as present
                // whenever a tree item is set, even with no stored CValue.
                if( pAttribute == Module.aua ||
                    pAttribute == Module.avl )
                {
                    if( m_pTreeItem != null )
                    {
                        ret = true;
                    }
                }
                return ret;
            }
        }
    

        private class XValueSinkMG : IValueSinkMG
        {
            private TListValues m_pOwner;

            public XValueSinkMG( TListValues pOwner )
            {
                m_pOwner = pOwner;
            }
            
            public void SetRedraw( int bRedraw )
            {
                if( m_pOwner.GetParentSink() != null ) ( ( IRedrawMG ) m_pOwner.GetParentSink() ).SetRedraw( bRedraw );
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner as CSinkHolderMG;
            }

            public unsafe CValue * GetValue( CAttribute * pAttribute )
            {
                CValue * pValue = null;
                CValues * pValues;
                
                // For Module.avl and Module.aua with a tree item, the CValue is built on demand by
                // Module.hig instead of being looked up.
                if( pAttribute == Module.avl ||
                    pAttribute == Module.aua )
                {
                    if( m_pOwner.GetTreeItem() != null )
                    {
                        // The block from Module.@new(40) is passed to Module.hig; if the block is
                        // zero, construction is skipped and null is returned.
                        int pSetValues = Module.@new( 40 );
                        bool bConstructed = false;
                        try
                        {
                            if( pSetValues != 0 )
                            {
                                // The CVariant pointer is taken at a fixed byte offset of 20 into
                                // the tree item.
                                pValue = Module.hig( pSetValues, ( CVariant * )( ( ( byte * )m_pOwner.GetTreeItem() ) + 20 ), pAttribute, 0, 0 );
                            } else {
                                pValue = null;
                            }
                            bConstructed = true;
                        }
                        finally
                        {
                            // bConstructed is set only after Module.hig returns, so the block is
                            // deleted only when construction throws; on success it is not freed
                            // here.
                            if( !bConstructed )
                            {
                                Module.delete( pSetValues );
                            }
                        }
                        return pValue;
                    }
                }
                
                // Other attributes, or these two without a tree item, are looked up in CValues;
                // the result is null if the value is absent or there is no list.
                pValues = m_pOwner.GetValues();
                if( pValues != null )
                {
                    pValue = Module.hjw( pValues, pAttribute );
                }

                return pValue;
            }

            public unsafe int GetItemIndex()
            {
                int lItemIndex = -1;

                if( m_pOwner.GetParentSink() != null )
                {
                    lItemIndex = m_pOwner.GetParentSink().GetItemIndex( m_pOwner.GetTreeItem() );
                }
                
                return lItemIndex;
            }
            
            public unsafe void DeleteValueAfterSet( CAttribute * pAttribute )
            {
                // Deletion is routed to the owner, which ignores it when no native list exists.
                m_pOwner.DeleteValue( pAttribute );
            }
        } // end Of XValueSinkMG
    } // End of class Values
}
