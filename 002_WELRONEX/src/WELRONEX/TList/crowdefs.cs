/*
 * Declares the row-definitions collection's grid accessor and positional access, plus two
 * COM-visible view enums. GetGridEx hides the inherited member. It reports error 20242 when
 * m_pTLGridMG is null, then delegates to that object's own GetGridEx.
 */
namespace WELRONEX.TList
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    コレクション RowDefs を参照
    /// </summary>
    public partial class TListRowDefs : CCollectionMG
    {
        private void GenerateException( ushort errCode )
        {
            Module.TList_ThrowException( errCode );
        }
        
        private unsafe new CTListGrid * GetGridEx()
        {
            if( null == m_pTLGridMG )
            {
                GenerateException( 20242 );
            }
            // The grid pointer comes from the managed grid object; this collection does not store
            // it.
            return m_pTLGridMG.GetGridEx();
        }

        internal override object GetThisAsCObject()
        {
            return this;
        }

        internal override object GetItem_Coll( int lIndex )
        {
            return this[lIndex];
        }
    }

    /// <summary>
    ///    ViewStyle を提供する
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ViewStyle
    {
        /// <summary>
        /// Values run from PicTextLines = 0 up to Text = 5, in reverse declaration order, and are
        /// plain values, not flags.
        /// </summary>
        Text                = 5,
        TextLines           = 4,
        Pic                 = 3,
        PicLines            = 2,
        PicText             = 1,
        PicTextLines        = 0,
    }

    /// <summary>
    ///    ViewStyleEx を提供する
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ViewStyleEx
    {
        /// <summary>
        /// Mark = 3 equals MarkPlusMinus = 2 | PlusMinus = 1 numerically, but the enum carries no
        /// Flags attribute.
        /// </summary>
        MarkPlusMinus       = 2,
        PlusMinus           = 1,
        None                = 0,
        Mark                = 3,
    }
}
