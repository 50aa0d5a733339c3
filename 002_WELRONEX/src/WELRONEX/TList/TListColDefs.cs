/*
 * Presents the native CColDefs list as a managed collection of TListColDef wrappers, found by
 * position or by attribute name. Each lookup puts the native CColDef pointer in a new TListColDef,
 * together with the sink from GetColDefSinkMG. The nested XColDefSinkMG implements that sink
 * interface. It forwards redraw requests and grid queries to the parent sink from GetSinkMG, and
 * does nothing or returns null when no parent is set.
 */
namespace WELRONEX.TList
{
    /// <summary>
    ///    コレクション ColDefs を参照
    /// </summary>
    [System.ComponentModel.DefaultProperty("Item")]
    public partial class TListColDefs : CCollectionMG
    {
        // Set Interface
        private IColDefsSinkMG GetParentSink()
        {
            // Returns null when the sink from GetSinkMG is not an IColDefsSinkMG, and
            // XColDefSinkMG checks for that before each use.
            return GetSinkMG() as IColDefsSinkMG;
        }

        // Sink for CColDef
        private IColDefSinkMG GetColDefSinkMG()
        {
            return m_pColDefSink as IColDefSinkMG;
        }

        internal override object GetThisAsCObject()
        {
            return this;
        }

        override public int Count
        {
            get
            {
                unsafe
                {
                    int Count;
                    CColDefs * pColDefs;

                    pColDefs = GetColDefs();

                    // A missing native list counts as empty instead of failing.
                    if( pColDefs != null )
                    {
                        Count = pColDefs->Count;
                    }
                    else
                    {
                        Count = 0;
                    }

                    return Count;
                }
            }
        }

        /// <summary>
        ///    コレクション内の項目を参照
        /// </summary>
        public TListColDef this[string pstrColAttr]
        {
            get
            {
                unsafe
                {
                    int iIndex;
                    CColDefs * pColDefs;
                    CColDef * pColDef;
                    TListColDef ret = null;

                    pColDefs = GetColDefs();

                    // A null name or a missing native list goes to Module.TList_ThrowException
                    // with 20245, while a name that matches no column just returns null.
                    if( pColDefs != null && pstrColAttr != null )
                    {
                        // Columns are matched by pointer identity against the CAttribute that this
                        // name resolves to.
                        CAttribute * pAttribute = Module.GetAttributeFromStringMG( pstrColAttr );
                        // The loop keeps going after a match, so if several columns share the
                        // attribute, the last one is returned.
                        for( iIndex = 0; iIndex < pColDefs->Count; iIndex++ )
                        {
                            pColDef = ( CColDef * ) Module.dfc( ( CFlexCollection * ) pColDefs, iIndex );
                            if( pColDef->pAttr == pAttribute )
                            {
                                ret = new TListColDef( iIndex, GetColDefSinkMG(), pColDef );
                            }
                        }
                    } else {
                        Module.TList_ThrowException( 20245 );
                    }
                    return ret;
                }
            }
        }

        /// <summary>
        ///    コレクション内の項目を参照
        /// </summary>
        public TListColDef this[int iIndex]
        {
            get
            {
                unsafe
                {
                    CColDefs * pColDefs;
                    TListColDef ret = null;

                    pColDefs = GetColDefs();

                    // Valid indexes run from 0 to Count - 1: with 3 columns, index 2 passes, while
                    // 3 or -1 go to error 20245.
                    if( pColDefs != null && iIndex >= 0 && iIndex < pColDefs->Count )
                    {
                        CColDef * pColDef = ( CColDef * ) Module.dfc( ( CFlexCollection * ) pColDefs, iIndex );
                        // Each access builds a fresh wrapper, so two reads of one index give two
                        // distinct objects around the same native pointer.
                        ret = new TListColDef( iIndex, GetColDefSinkMG(), pColDef );
                    } else {
                        Module.TList_ThrowException( 20245 );
                    }
                    return ret;
                }
            }
        }

        internal override object GetItem_Coll( int lIndex )
        {
            return this[lIndex];
        }

        private class XColDefSinkMG : IColDefSinkMG
        {
            private TListColDefs m_pOwner;

            public XColDefSinkMG( TListColDefs pOwner )
            {
                m_pOwner = pOwner;
            }

            public void SetRedraw( int bRedraw )
            {
                // The parent sink is fetched again on every call, so the redraw always goes to the
                // collection's current parent.
                if( m_pOwner.GetParentSink() != null ) ( ( IRedrawMG ) m_pOwner.GetParentSink() ).SetRedraw( bRedraw );
            }

            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }

            public TListGrid GetOleGrid()
            {
                if( m_pOwner.GetParentSink() != null )
                {
                    return m_pOwner.GetParentSink().GetOleGrid();
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
