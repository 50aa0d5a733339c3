/*
 * Presents the row definitions of one grid as an indexed collection. It keeps the TListGrid it was
 * built for, reaches the native grid through it, and raises error 20242 when there is none. The
 * indexer and the base-class GetItem_Coll both delegate to Item.
 */
using System;
using System.Runtime;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Drawing.Imaging;

using System.Security.Principal;

namespace WELRONEX.TList
{
    public partial class TListRowDefs : WELRONEX.TList.CCollectionMG
    {
        /// <summary>
        /// The grid reference is the collection's only link to native data. Passing null delays the
        /// failure until the first GetGridEx call.
        /// </summary>
        internal TListRowDefs(TListGrid pTLGridMG)
        {
            m_pTLGridMG = pTLGridMG;
        }

        void GenerateException(ushort errCode)
        {
            WELRONEX.TList.Module1.TList_ThrowException(errCode);
        }

        unsafe CTListGrid* GetGridEx()
        {
            if (null == m_pTLGridMG)
            {
                WELRONEX.TList.Module1.TList_ThrowException(20242);
            }

            return m_pTLGridMG.GetGridEx();
        }


        protected override Object GetThisAsCObject()
        {
            return (Object)this;
        }


        internal override Object GetItem_Coll(int lIndex)
        {
            return Item(lIndex);
        }

        [IndexerName("ItemIndexer")]
        public TListRowDef this[int lRow]
        {
            get
            {
                return Item(lRow);
            }
        }
    }
}
