/*
 * Presents the native CLevelDefs list as a managed collection whose items are TListLevelDef
 * wrappers built from a position. The nested XLevelDefSinkMG implements the level-def sink
 * interface. It forwards redraw requests and requests for the TTList pointer to the parent sink
 * from GetSinkMG. When no parent is set, it does nothing or returns a null pointer.
 */
namespace WELRONEX.TList
{
    /// <summary>
    ///    コレクション LevelDefs を参照
    /// </summary>
    [System.ComponentModel.DefaultProperty("Item")]
    public partial class TListLevelDefs : CCollectionMG
    {
        // Lower Objects convert 
        internal override object GetThisAsCObject()
        {
            return this;
        }
        
        // Set Interface
        private ILevelDefsSinkMG GetParentSink()
        {
            // Returns null when the holder's sink is not an ILevelDefsSinkMG.
            return GetSinkMG() as ILevelDefsSinkMG;
        }

        private ILevelDefSinkMG GetLevelDefSinkMG()
        {
            return m_pLevelDefSinkMG as ILevelDefSinkMG;
        }

        override public int Count
        {
            get
            {
                unsafe
                {
                    int Count;
                    CLevelDefs * pLevelDefs;
                    
                    pLevelDefs = GetLevelDefs();
                    
                    // Without a native list, the count is 0.
                    if( pLevelDefs != null )
                    {
                        Count = pLevelDefs->Count;
                    }
                    else
                    {
                        Count = 0;
                    }
                    
                    return Count;
                }
            }
        }

        public TListLevelDef this[int iIndex]
        {
            get
            {
                unsafe
                {
                    // The wrapper is built from the sink, a null second argument and the index
                    // exactly as passed, without consulting Count.
                    return new TListLevelDef( GetLevelDefSinkMG(), null, iIndex );
                }
            }
        }

        internal override object GetItem_Coll( int lIndex )
        {
            return this[lIndex];
        }

        private class XLevelDefSinkMG : ILevelDefSinkMG
        {
            private TListLevelDefs m_pOwner;

            public XLevelDefSinkMG( TListLevelDefs pOwner )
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

            public unsafe TTList * GetTList()
            {
                ILevelDefsSinkMG pSink = m_pOwner.GetParentSink();
                // With no parent sink, the result is a null TTList pointer, so callers must check
                // it before dereferencing it.
                if( pSink != null )
                {
                    return pSink.GetTList();
                }
                else
                {
                    return (TTList*)null;
                }
            }
        }
    }
}
