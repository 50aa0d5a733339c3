/*
 * Presents the native CEdObjComboItems object as a managed collection of TListComboItem wrappers,
 * together with its sorting settings. Count and the property getters go through GetComboItems and
 * fall back to 0 or a NOTASSIGNED value when it returns null. Clear, RemoveItem and the setters go
 * through CreateComboItems. Each setter validates its value first and reports error 20244 through
 * GenerateException when the value is out of range. XComboItemSinkMG forwards redraws to the
 * parent sink. The file also declares the WheelScrollStyle flags enum.
 */
namespace WELRONEX.TList
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    コレクション ComboItems を参照
    /// </summary>
    [System.ComponentModel.DefaultProperty("Item")]
    public partial class TListComboItems : CCollectionMG
    {
        /// <summary>
        /// A thin wrapper, so the setters share one error path.
        /// </summary>
        private void GenerateException( ushort errCode )
        {
            Module.TList_ThrowException( errCode );
        }
        
        // Set Interface
        private IComboItemsSinkMG GetParentSinkMG()
        {
            return GetSinkMG() as IComboItemsSinkMG;
        }

        // Sink for CComboItems
        private IComboItemSinkMG GetComboItemSinkMG()
        {
            return m_pComboItemSinkMG as IComboItemSinkMG;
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
                    CEdObjComboItems * pComboItems;
                    
                    pComboItems = GetComboItems();
                    
                    // The count comes from GetCount, and a missing object counts as empty.
                    if( pComboItems != null )
                    {
                        Count = pComboItems->GetCount();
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
        public TListComboItem this[int index]
        {
            get
            {
                unsafe
                {
                    CEdObjComboItems * pComboItems;
                    CEdObjComboItem * pEdComboItem;
                    TListComboItem ret = null;
                
                    pComboItems = GetComboItems();
                
                    // Indexes outside 0 to GetCount() - 1, a missing object, or a null entry all
                    // go to error 20245.
                    if( pComboItems != null && index >= 0 && index < pComboItems->GetCount() )
                    {
                        // Indexing with Module.dfc starts from a fixed byte offset of 67 past the
                        // combo-items pointer, not from the pointer itself.
                        pEdComboItem = ( CEdObjComboItem * ) Module.dfc( ( CFlexCollection * ) ( ( byte * ) pComboItems + 67 /* Against Alignment */), index );
                        if( pEdComboItem != null )
                        {
                            // The entry is passed through Module.ekz and then Module.hkh, and the
                            // resulting managed object is what the TListComboItem wraps.
                            object obj = Module.hkh( Module.ekz( pEdComboItem ) );
                            ret = new TListComboItem( GetComboItemSinkMG(), obj );
                        } else {
                            Module.TList_ThrowException( 20245 );
                        }
                    } else {
                        Module.TList_ThrowException( 20245 );
                    }
                    return ret;
                }
            }
        }
        
        /// <summary>
        ///    コレクションからすべての項目を削除
        /// </summary>
        public unsafe void Clear()
        {
            CEdObjComboItems * pComboItems = CreateComboItems();
            // When no object is available, Clear does nothing, unlike RemoveItem, which reports an
            // error.
            if( pComboItems != null )
            {
                Module.eaw( pComboItems );
            }
        }
    
        /// <summary>
        ///    コレクションから項目を削除
        /// </summary>
        public unsafe void RemoveItem( int index )
        {
            CEdObjComboItems * pComboItems = CreateComboItems();
            // Uses the same 0 to GetCount() - 1 range as the indexer; any other index reports
            // 20245.
            if( pComboItems != null && index >= 0 && index < pComboItems->GetCount() )
            {
                Module.ent( pComboItems, index );
            } else {
                Module.TList_ThrowException( 20245 );
            }
        }

        /// <summary>
        ///    ソートの方式を設定
        /// </summary>
        public unsafe ComboItemsSortingMethod Sorting
        {
            get
            {
                CEdObjComboItems * pComboItems = GetComboItems();
                if( pComboItems != null )
                {
                    // The native integer is cast straight to the enum, without checking that it
                    // names a member.
                    return ( ComboItemsSortingMethod )pComboItems->GetSorting();
                } else {
                    return ComboItemsSortingMethod.SORTING_NOTASSIGNED;
                }
            }

            set
            {
                // The check relies on the enum's numeric order: any value below
                // SORTING_NOTASSIGNED or above SORTING_ALPHA is refused with 20244.
                if( value < ComboItemsSortingMethod.SORTING_NOTASSIGNED || value > ComboItemsSortingMethod.SORTING_ALPHA )
                {
                    GenerateException( 20244 );
                }
                
                // The native object is obtained only after validation, and through
                // CreateComboItems, not GetComboItems.
                CEdObjComboItems * pComboItems = CreateComboItems();
                if( pComboItems != null )
                {
                    pComboItems->SetSorting( ( int ) value );
                }
            }
        }

        /// <summary>
        ///    ソートキーの方式を設定
        /// </summary>
        public unsafe ComboItemsSortingKey SortingKey
        {
            get
            {
                CEdObjComboItems * pComboItems = GetComboItems();
                if( pComboItems != null )
                {
                    return ( ComboItemsSortingKey )pComboItems->GetSortingKey();
                } else {
                    return ComboItemsSortingKey.SORTINGKEY_NOTASSIGNED;
                }
            }

            set
            {
                // Uses the same ordered-range test as Sorting, bounded by SORTINGKEY_NOTASSIGNED
                // and SORTINGKEY_FILTERNAME.
                if( value < ComboItemsSortingKey.SORTINGKEY_NOTASSIGNED || value > ComboItemsSortingKey.SORTINGKEY_FILTERNAME )
                {
                    GenerateException( 20244 );
                }
                
                CEdObjComboItems * pComboItems = CreateComboItems();
                if( pComboItems != null )
                {
                    pComboItems->SetSortingKey( ( int ) value );
                }
            }
        }

        /// <summary>
        ///    ソートのスタイルを設定
        /// </summary>
        public unsafe SortingStyle SortingStyle
        {
            get
            {
                CEdObjComboItems * pComboItems = GetComboItems();
                if( pComboItems != null )
                {
                    return ( SortingStyle )pComboItems->GetSortingStyle();
                } else {
                    // With no native object, the style reads as 0.
                    return 0;
                }
            }

            set
            {
                // Only the low ten bits may be set: for example, 0x400 & ~0x3FF is 0x400, so that
                // value is refused with 20244.
                if( ( ( int ) value & ~0x3FF ) != 0 )
                {
                    GenerateException( 20244 );
                }
                // Sort, or any of IgnoreWidth, IgnoreSymbols, IgnoreNonspace and IgnoreKanatype,
                // is accepted only together with IgnoreCase, so Sort alone fails while Sort |
                // IgnoreCase passes this test.
                if( ( value & ( SortingStyle.Sort | SortingStyle.IgnoreWidth | SortingStyle.IgnoreSymbols | SortingStyle.IgnoreNonspace | SortingStyle.IgnoreKanatype ) ) != SortingStyle.None &&
                    ( value & SortingStyle.IgnoreCase ) == SortingStyle.None )
                {
                    GenerateException( 20244 );
                }
                // This setter always refuses GroupAtTop and GroupAtBottom.
                if( ( value & SortingStyle.GroupAtTop ) != SortingStyle.None || ( value & SortingStyle.GroupAtBottom ) != SortingStyle.None )
                {
                    GenerateException( 20244 );
                }
                
                CEdObjComboItems * pComboItems = CreateComboItems();
                if( pComboItems != null )
                {
                    pComboItems->SetSortingStyle( ( int ) value );
                }
            }
        }

        internal override object GetItem_Coll( int lIndex )
        {
            return this[lIndex];
        }

        /// <summary>
        /// A sink that holds its owning collection; each redraw looks up the parent sink again and
        /// does nothing if there is none.
        /// </summary>
        private class XComboItemSinkMG : IComboItemSinkMG
        {
            private TListComboItems m_pOwner;

            public XComboItemSinkMG( TListComboItems pOwner )
            {
                m_pOwner = pOwner;
            }

            public void SetRedraw( int bRedraw )
            {
                // The parent sink must also implement IRedrawMG for this cast to succeed.
                if( m_pOwner.GetParentSinkMG() != null ) ( ( IRedrawMG ) m_pOwner.GetParentSinkMG() ).SetRedraw( bRedraw );
            }
            
            public CSinkHolderMG GetSinkHolderMG()
            {
                return m_pOwner;
            }
        }
    }

    /// <summary>
    ///    WheelScrollStyle を提供する
    /// </summary>
    [System.Flags]
    [System.Serializable]
    [System.ComponentModel.Editor(typeof( EnumFlagsEditor ), typeof (System.Drawing.Design.UITypeEditor))]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum WheelScrollStyle
    {
        /// <summary>
        /// Each member other than None is a separate bit, so members combine: Item | PageWithShift
        /// is 0x03, and SystemSettings at 0x10 is the highest bit.
        /// </summary>
        None                    = 0x00,
        SystemSettings          = 0x10,
        UpdateListIndex         = 0x08,
        RootWithCtrl            = 0x04,
        PageWithShift           = 0x02,
        Item                    = 0x01,
    };
}
