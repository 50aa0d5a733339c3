/*
 * Managed collection wrappers find their native collections and members only on demand, and no
 * wrapper here caches a native pointer it did not receive at construction. TListColDefs and
 * TListLevelDefs keep an optional pointer and ask the parent sink each time it is null, while
 * TListComboItems and TListValues always ask the parent. Child wrappers reach their native objects
 * through a nested sink class owned by the collection, whose m_pOwner leads back to the
 * collection. Read paths (GetComboItemX, GetLevelDef) never create anything, whereas write paths
 * (CreateComboItemX, GetOrCreateValue, GetOrCreateLevelDef) first create the collection and then
 * the member.
 */
using System;
using System.Runtime.CompilerServices;

namespace WELRONEX.TList
{
    // The collection wrappers reach their native collection through the parent sink: Get looks up
    // what exists and may give null; GetOrCreate makes it when it is missing.

    public partial class TListComboItems
    {
        /// <summary>
        /// Handed to every TListComboItem made by get_Item, so all item wrappers resolve through
        /// this owner.
        /// </summary>
        private TListComboItems.XComboItemSinkMG m_pComboItemSinkMG;

        /// <summary>
        /// Nothing is cached, so every call asks the parent again; null when no parent sink is
        /// connected.
        /// </summary>
        private unsafe CEdObjComboItems* GetComboItems()
        {
            IComboItemsSinkMG pSink = this.GetParentSinkMG();
            return pSink != null ? pSink.GetComboItemsX() : (CEdObjComboItems*) null;
        }

        private unsafe CEdObjComboItems* CreateComboItems()
        {
            IComboItemsSinkMG pSink = this.GetParentSinkMG();
            return pSink != null ? pSink.CreateComboItemsX() : (CEdObjComboItems*) null;
        }

        /// <summary>
        /// No lookup is done here: the item wrapper finds (or, on a write, adds) the native item
        /// with this value through the item sink.
        /// </summary>
        [SpecialName]
        public TListComboItem get_Item(object cellValue)
        {
            // A wrapper is made even for a value the list lacks; whether the item exists shows
            // only when the sink is used.
            return new TListComboItem(this.m_pComboItemSinkMG as IComboItemSinkMG, cellValue);
        }

        /// <summary>
        /// Finds the native item whose value equals cellValue; null when there is none.
        /// </summary>
        private unsafe CEdObjComboItem* FindComboItem(CEdObjComboItems* pObject, object cellValue)
        {
            // A list without a native collection simply has no items, so the scan is skipped.
            if ((IntPtr) pObject == IntPtr.Zero)
                return (CEdObjComboItem*) null;
            // The collection is read at a fixed byte offset inside the native object, so this cast
            // depends on that object's layout.
            CFlexCollection* pColl = (CFlexCollection*) ((byte*) pObject + 72);
            // This is a linear scan in index order, so when values repeat, the item with the
            // lowest index is returned.
            for (int i = 0; i < pObject->acy; i++)
            {
                CEdObjComboItem* pItem = (CEdObjComboItem*) Module1.frt(pColl, i);
                // Null entries are skipped. object.Equals also compares types, so a stored int 1
                // does not match a long 1 passed in.
                if ((IntPtr) pItem != IntPtr.Zero && object.Equals(Module1.ksc(Module1.hdz(pItem)), cellValue))
                    return pItem;
            }
            return (CEdObjComboItem*) null;
        }

        private partial class XComboItemSinkMG
        {
            private TListComboItems m_pOwner;

            /// <summary>
            /// This is the read path: it never creates the collection, and it gives null when
            /// either the collection or the item is missing.
            /// </summary>
            public virtual unsafe CEdObjComboItem* GetComboItemX(object cellValue)
            {
                return this.m_pOwner.FindComboItem(this.m_pOwner.GetComboItems(), cellValue);
            }

            /// <summary>
            /// Adds an item with this value when the list has none yet.
            /// </summary>
            public virtual unsafe CEdObjComboItem* CreateComboItemX(object cellValue)
            {
                // This is the write path: the collection is created first, and null is returned
                // only if that fails.
                CEdObjComboItems* pObject = this.m_pOwner.CreateComboItems();
                if ((IntPtr) pObject == IntPtr.Zero)
                    return (CEdObjComboItem*) null;
                // Because an equal value is reused, calling twice with "A" adds a single item.
                CEdObjComboItem* pItem = this.m_pOwner.FindComboItem(pObject, cellValue);
                if ((IntPtr) pItem == IntPtr.Zero)
                {
                    // A zeroed 16-byte stack buffer serves as the variant; ksd fills it from
                    // cellValue, and ksb is called on it once ComboItems_Add has used it.
                    ulong* pvData = stackalloc ulong[2];
                    pvData[0] = pvData[1] = 0;
                    Module1.ksd((CVariant*) pvData, cellValue);
                    pItem = Module1.ComboItems_Add(pObject, (CVariant*) pvData);
                    Module1.ksb((CVariant*) pvData);
                }
                return pItem;
            }

            /// <summary>
            /// Uses the read path, so asking never adds an item.
            /// </summary>
            public virtual unsafe bool IsComboItemAlreadyExist(object cellValue)
            {
                return (IntPtr) this.GetComboItemX(cellValue) != IntPtr.Zero;
            }
        }
    }

    public partial class TListColDefs
    {
        private TListColDefs.XColDefSinkMG m_pColDefSink;
        /// <summary>
        /// May be null; GetColDefs then asks the parent on every call.
        /// </summary>
        private unsafe CColDefs* m_pColDefs;

        internal unsafe TListColDefs(IColDefsSinkMG pParentSinkMG, CColDefs* pColDefs)
        {
            this.ConnectSink(pParentSinkMG);
            this.m_pColDefs = pColDefs;
            this.m_pColDefSink = new TListColDefs.XColDefSinkMG(this);
        }

        /// <summary>
        /// A stored pointer wins; with no pointer and no sink the result is null.
        /// </summary>
        private unsafe CColDefs* GetColDefs()
        {
            if ((IntPtr) this.m_pColDefs == IntPtr.Zero && this.GetParentSink() != null)
                return this.GetParentSink().GetColDefs();
            return this.m_pColDefs;
        }

        private partial class XColDefSinkMG
        {
            private TListColDefs m_pOwner;
        }
    }

    public partial class TListValues
    {
        private TListValues.XValueSinkMG m_pValueSinkMG;
        private unsafe CTreeItem* m_pTreeItem;

        internal unsafe TListValues(IValuesSinkMG pParentSinkMG, CTreeItem* pTreeItem)
        {
            this.ConnectSink(pParentSinkMG);
            this.m_pTreeItem = pTreeItem;
            this.m_pValueSinkMG = new TListValues.XValueSinkMG(this);
        }

        /// <summary>
        /// The tree item is passed on, so the parent sink decides which item's values are meant;
        /// nothing is cached here.
        /// </summary>
        private unsafe CValues* GetValues()
        {
            IValuesSinkMG pSink = this.GetParentSink();
            return pSink != null ? pSink.GetValues(this.GetTreeItem()) : (CValues*) null;
        }

        private unsafe CValues* GetOrCreateValues()
        {
            IValuesSinkMG pSink = this.GetParentSink();
            return pSink != null ? pSink.GetOrCreateValues(this.GetTreeItem()) : (CValues*) null;
        }

        /// <summary>
        /// Assigning null removes the item's value for the attribute; any other value copies its
        /// data into the item.
        /// </summary>
        [SpecialName]
        public void set_Item(string pAttrMG, TListValue value)
        {
            // If the source value has no data, its Data is null, so assigning it removes the value
            // here as well; the Data setter does nothing when this value has no sink.
            TListValue pValue = this.get_Item(pAttrMG);
            pValue.Data = value != null ? value.Data : null;
        }

        private partial class XValueSinkMG
        {
            private TListValues m_pOwner;

            public virtual unsafe CValue* GetOrCreateValue(CAttribute* pAttribute)
            {
                // The two special attributes are kept by the tree item itself.
                if ((IntPtr) pAttribute == (IntPtr) Module1.cgk || (IntPtr) pAttribute == (IntPtr) Module1.cez)
                    return this.GetValue(pAttribute);
                // For any other attribute the item's value collection is created first, then the
                // value within it; 0 is returned if the collection cannot be made.
                CValues* pObject = this.m_pOwner.GetOrCreateValues();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return Module1.CValues_GetOrCreateValue(pObject, pAttribute);
                return (CValue*) 0;
            }
        }
    }

    public partial class TListRowDefs
    {
        private TListGrid m_pTLGridMG;

        /// <summary>
        /// One row definition per grid row, the title line included.
        /// </summary>
        public override int Count
        {
            get
            {
                // Without a grid there are no rows.
                return null != this.m_pTLGridMG ? this.m_pTLGridMG.Rows : 0;
            }
        }

        public unsafe TListRowDef Item(int lRow)
        {
            CTreeItem* pItem = EXT.ITEMROW(this.GetGridEx(), lRow);
            // A row index with no tree item raises 20245, the same status
            // TListSelectedGridRows.Item uses.
            if (null == pItem)
                Module1.TList_ThrowException((ushort) 20245);
            return new TListRowDef((CTLTreeItem*) pItem, this.m_pTLGridMG);
        }
    }

    public partial class TListLevelDefs
    {
        private TListLevelDefs.XLevelDefSinkMG m_pLevelDefSinkMG;
        /// <summary>
        /// May be null; each lookup then goes through the parent sink.
        /// </summary>
        private unsafe CLevelDefs* m_pLevelDefs;

        internal unsafe TListLevelDefs(ILevelDefsSinkMG pParentSinkMG, CLevelDefs* pLevelDefs)
        {
            this.ConnectSink(pParentSinkMG);
            this.m_pLevelDefs = pLevelDefs;
            this.m_pLevelDefSinkMG = new TListLevelDefs.XLevelDefSinkMG(this);
        }

        private unsafe CLevelDefs* GetLevelDefs()
        {
            if ((IntPtr) this.m_pLevelDefs == IntPtr.Zero && this.GetParentSink() != null)
                return this.GetParentSink().GetLevelDefs();
            return this.m_pLevelDefs;
        }

        private unsafe CLevelDefs* GetOrCreateLevelDefs()
        {
            if ((IntPtr) this.m_pLevelDefs == IntPtr.Zero && this.GetParentSink() != null)
                return this.GetParentSink().GetOrCreateLevelDefs();
            return this.m_pLevelDefs;
        }

        private partial class XLevelDefSinkMG
        {
            private TListLevelDefs m_pOwner;

            /// <summary>
            /// Reached from TListLevelDef.GetLevelDef; it never creates the collection, so an unset
            /// level gives null.
            /// </summary>
            public virtual unsafe CLevelDef* GetLevelDef(int lIndent)
            {
                CLevelDefs* pObject = this.m_pOwner.GetLevelDefs();
                return (IntPtr) pObject != IntPtr.Zero ? Module1.gnt(pObject, lIndent) : (CLevelDef*) 0;
            }

            /// <summary>
            /// Reached from TListLevelDef.CreateLevelDef; the collection and then the definition
            /// for lIndent are created as needed.
            /// </summary>
            public virtual unsafe CLevelDef* GetOrCreateLevelDef(int lIndent)
            {
                CLevelDefs* pObject = this.m_pOwner.GetOrCreateLevelDefs();
                return (IntPtr) pObject != IntPtr.Zero ? Module1.LevelDefs_GetOrCreateLevelDef(pObject, lIndent) : (CLevelDef*) 0;
            }
        }
    }
}
