/*
 * Base for tree list nodes that wrap a native CTLTreeItem pointer. It reaches the owning TListWin
 * through the parent sink, raises TList errors by code, and builds TListNode wrappers that share
 * this node's parent sink.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace WELRONEX.TList
{
    public abstract class TListNodeBase : CSinkHolderMG
    {
        #region Internal

        internal ITListNodeSinkMG GetParentSink()
        {
            return GetSinkMG() as ITListNodeSinkMG;
        }

        /// <summary>
        /// Raises NULL_ITEMS when either the parent sink or its TListWin is missing.
        /// </summary>
        private protected TListWin GetValidTListWin()
        {
            ITListNodeSinkMG sink = GetParentSink();
            if (null == sink)
                ThrowError((UInt16)TListError.NULL_ITEMS);

            TListWin pTList = sink.GetTListWin();
            if (null == pTList)
                ThrowError((UInt16)TListError.NULL_ITEMS);

            return pTList;
        }

        unsafe private protected void ThrowError(UInt16 errCode)
        {
            Module.TList_ThrowException(errCode);
        }

        /// <summary>
        /// Only a code other than OK is raised, so OK passes silently.
        /// </summary>
        unsafe private protected void ThrowIfError(UInt16 errCode)
        {
            if (((UInt16)TListError.OK) != errCode)
                Module.TList_ThrowException(errCode);
        }

        unsafe private protected void IsValidTreeItem()
        {
            if (null == m_pTLTreeItem)
                ThrowError((UInt16)TListError.W32_ILLEGAL_METHOD_CALL);
        }

        unsafe private protected Int32 GetParentIndex(TTList* pTList)
        {
            CTLTreeItem* pParent = (CTLTreeItem*)Module.hgq((CTreeItem*)m_pTLTreeItem);
            // Gives -1 when the item has no parent; otherwise the parent's index in pTList.
            return (pParent != null) ? Module.ghf(pTList, (CTreeItem*)pParent) : -1;
        }

        unsafe private protected object CreateTListNode(CTLTreeItem* pTLTreeItem)
        {
            // A null native item yields null instead of a wrapper.
            if (null == pTLTreeItem)
                return null;

            return new TListNode(GetParentSink(), pTLTreeItem, 5);
        }

        unsafe private protected CTLTreeItem* m_pTLTreeItem;

        unsafe internal CTLTreeItem* GetTreeItem()
        {
            return m_pTLTreeItem;
        }

        #endregion

    }
}
