/*
 * Exposes a tree list's level definitions as a collection whose size comes from the native level
 * list and whose items are wrappers built on demand by index. A nested sink owned by the
 * collection is handed to each TListLevelDef so the item can reach back. That sink forwards redraw
 * requests and TList lookups through the collection's parent sink, and it does nothing or returns
 * null when no parent is attached. The indexer and GetItem_Coll both go through get_Item, so no
 * item is cached.
 */
using System;
using System.Runtime;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Drawing.Imaging;

using System.Security.Principal;

namespace WELRONEX.TList
{
    [DefaultProperty("Item")] 
    public partial class TListLevelDefs : CCollectionMG
    {
        private partial class XLevelDefSinkMG : ILevelDefSinkMG
        {
            /// <summary>
            /// Keeps only a back-reference to the owner; each method reads the owner's parent sink
            /// at call time, so a parent attached after construction is still seen.
            /// </summary>
            public XLevelDefSinkMG(TListLevelDefs pOwner)
            {
                this.m_pOwner = pOwner;
            }

            public virtual void SetRedraw(int bRedraw)
            {
                // Redraw requests are dropped when the collection has no parent sink.
                if (this.m_pOwner.GetParentSink() != null)
                {
                    this.m_pOwner.GetParentSink().SetRedraw(bRedraw);
                }
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                // The 'as' cast yields null instead of throwing when the owner is not a
                // CSinkHolderMG.
                return (WELRONEX.TList.CSinkHolderMG) (this.m_pOwner as WELRONEX.TList.CSinkHolderMG);
            }

            /// <summary>
            /// Returns null when no parent sink is attached, so callers must check before
            /// dereferencing the pointer.
            /// </summary>
            public virtual unsafe TTList* GetTList()
            {
                ILevelDefsSinkMG pSinkMG;

                pSinkMG = this.m_pOwner.GetParentSink();
                if( pSinkMG != null)
                {
                    return( pSinkMG.GetTList() );
                    }
                else
                {
                    return( null ) ;
                    }
            }
        }



        protected override Object GetThisAsCObject()
        {
            return((Object) this);
        }

        /// <summary>
        /// Null both when no sink is set and when the sink is not an ILevelDefsSinkMG.
        /// </summary>
        private ILevelDefsSinkMG GetParentSink()
        {
            return this.GetSinkMG() as ILevelDefsSinkMG;
        }

        private ILevelDefSinkMG GetLevelDefSinkMG()
        {
            return this.m_pLevelDefSinkMG;
        }

        public override unsafe int Count
        {
            get
            {
                CLevelDefs* pLevelDefs;
                int lRetVal;

                // With no native level list the count is 0, so the collection simply looks empty.
                pLevelDefs = this.GetLevelDefs();
                if (pLevelDefs != null)
                {
                    lRetVal = pLevelDefs->mRefCountLevels;
                }
                else
                {
                    lRetVal = 0;
                }

                return lRetVal;
            }
        }

        /// <summary>
        /// Each call creates a new TListLevelDef bound to the shared level-def sink, so two reads
        /// of the same index return distinct objects.
        /// </summary>
        public unsafe TListLevelDef get_Item(int iIndex)
        {
            // Dont validate.

            return new TListLevelDef(this.m_pLevelDefSinkMG, null, iIndex);

        }

        [IndexerName( "ItemIndexer" )]
         public TListLevelDef this[ int  iIndex ]  
         {
             get
             {
                    return get_Item( iIndex );
             }
         }
            
        /// <summary>
        /// Lets the CCollectionMG base reach items by index through the same path as the public
        /// indexer.
        /// </summary>
        internal override Object GetItem_Coll(int lIndex)
        {
            return get_Item(lIndex);
        }
    }
}
