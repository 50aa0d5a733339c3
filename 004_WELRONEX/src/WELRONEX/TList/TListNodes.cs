/*
 * Wraps the children of one native tree item as a collection of TListNode objects. Removal
 * converts a child index into the TList's enumeration index and then acts through the TListWin
 * that the parent sink supplies. A missing parent, window, tree or item raises a numbered error
 * through Module1.TList_ThrowException instead of returning a status. GetModificationStamp reports
 * the stamp of the tree that contains the item, or 0 when there is no item or tree.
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
    public partial class TListNodes : CCollectionMG
    {
        private ITListNodeSinkMG GetParentSink()
        {
            return this.GetSinkMG() as ITListNodeSinkMG;
        }

        private unsafe CTLTreeItem* GetTreeItem()
        {
            return this.m_pTLTreeItem;
        }


        protected override Object GetThisAsCObject()
        {
            return (Object)this;
        }

        /// <summary>
        /// Developer Notes: THis class is a wrapper for a heriarchy (child) of treeitems.  Most of the methods in the class
        /// will require the Parent TList or TLTree, and the Child Index of the desired treeitem.  For GUI purpose, the Child
        /// treeitems index needs to be translated to the TList enumeration since Hidden treeitems are not visible to
        /// the GUI/application.
        /// </summary>
        private unsafe int GetEnumIndex(TTList* pTList, CTLTree* pTLTree, int iIndex)
        {
            // -1 is rejected up front with error 20245, the same code Remove raises when the item
            // belongs to no tree.
            if (iIndex == -1)
            {
                ThrowError(20245);
            }

            CTreeItem* pTreeItem = this.GetValidTreeItem(pTLTree, iIndex);

            return( WELRONEX.TList.Module1.jqz(pTList, pTreeItem) );
        }

        private void ThrowError(ushort errCode)
        {
            WELRONEX.TList.Module1.TList_ThrowException(errCode);
        }

        /// <summary>
        /// Treats 0 as success and raises only for a nonzero code, unlike ThrowError, which always
        /// raises.
        /// </summary>
        private void ThrowIfError(ushort errCode)
        {
            if (errCode != 0)
            {
                WELRONEX.TList.Module1.TList_ThrowException(errCode);
            }
        }

        private unsafe void IsValidTreeItem()
        {
            // Error 20242 means this collection is not bound to a tree item.
            if (this.m_pTLTreeItem == null)
            {
                ThrowError(20242);
            }
        }

        /// <summary>
        /// A missing parent sink and a parent without a window raise the same error 20126, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        private TListWin GetValidTListWin()
        {
            if (this.GetParentSink() == null)
            {
                ThrowError(20126);
            }

            TListWin pTLWinMG = this.GetParentSink().GetTListWin();
            if (pTLWinMG == null)
            {
                ThrowError(20126);
            }

            return pTLWinMG;
        }

        private unsafe int GetParentIndex(TTList* pTList)
        {
            CTLTreeItem* pParentTreeItem;
            int lRetVal;

            // An item with no parent gives -1; otherwise the parent is mapped into the TList's
            // numbering with the same call that GetEnumIndex uses.
            pParentTreeItem = ((CTLTreeItem*)WELRONEX.TList.Module1.ldu((CTreeItem*)this.m_pTLTreeItem));
            if (pParentTreeItem == null)
            {
                lRetVal = -1;
            }
            else
            {
                lRetVal = WELRONEX.TList.Module1.jqz(pTList, (CTreeItem*)pParentTreeItem);
            }

            return lRetVal;
        }

        /// <summary>
        /// A null native item gives a null result instead of an exception; the constant 5 is passed
        /// to TListNode unchanged.
        /// </summary>
        private unsafe object CreateTListNode(CTLTreeItem* pTLTreeItem)
        {
            if (pTLTreeItem == null)
            {
                return null;
            }

            return new TListNode(this.GetParentSink(), pTLTreeItem, 5);
        }


        [IndexerName("ItemIndexer")]  
        public TListNode this [ int  iIndex ]
         {
             get
             {
                    return  get_Item(iIndex );
             }
        }



        /// <summary>
        /// The window removes the item, not the native tree, so the child index must be converted
        /// first. The TList and the tree are resolved before that because GetEnumIndex needs both.
        /// </summary>
        public unsafe void Remove(int iIndex)
        {
            TTList* pTList;
            CTLTree* pTLTree;

            pTList = this.GetValidTList();

            // The tree that holds this collection's item is needed to resolve the child index.
            pTLTree = ((CTLTree*)WELRONEX.TList.Module1.ghm((CTreeItem*)this.m_pTLTreeItem));
            if (pTLTree == null)
            {
                ThrowError(20245);
            }

            TListWin pTLWinMG = this.GetValidTListWin();
            pTLWinMG.RemoveItem(this.GetEnumIndex(pTList, pTLTree, iIndex));
        }


        internal override Object GetItem_Coll(int lIndex)
        { return get_Item(lIndex); } 


        internal override unsafe int GetModificationStamp()
        {

             int lRetVal;

                CTLTree* pTLTree;
                CTLTreeItem* pTLTreeItem;

            // Returns 0 when no item is bound or the item is in no tree. Otherwise it returns the
            // tree's mRefModificationStamp, which is shared by the whole tree and not kept per
            // child list.
            pTLTreeItem = this.m_pTLTreeItem;

            if (pTLTreeItem == null)
            {
                return 0;
            }

            pTLTree = (CTLTree*)WELRONEX.TList.Module1.ghm((CTreeItem*)pTLTreeItem);
            if (pTLTree == null)
            {
                lRetVal = 0;
            }
            else
            {
                lRetVal = pTLTree->mRefModificationStamp;
            }

            return lRetVal;

        }
    }
}
