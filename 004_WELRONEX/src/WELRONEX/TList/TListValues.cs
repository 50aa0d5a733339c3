/*
 * Exposes the attribute values of one native tree item as a collection keyed by attribute name.
 * Lookups turn the name into a native attribute and give each TListValue a nested sink. That sink
 * resolves the CValue, forwards redraw and item-index requests to the collection's parent sink,
 * and deletes values on request. Two attributes held in Module1 are answered from the tree item's
 * own value instead of the value list, both when a value is fetched and in HasItemValue. Count,
 * positional access and the modification stamp read the native value list and fall back to 0 or
 * null without one.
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
    public partial class TListValues : CCollectionMG
    {
        private partial class XValueSinkMG : WELRONEX.TList.IValueSinkMG
        {
            public XValueSinkMG(TListValues pOwner)
            {
                this.m_pOwner = pOwner;
            }
       
            public virtual void SetRedraw(int bRedraw)
            {
                if (this.m_pOwner.GetParentSink() != null)
                {
                   this.m_pOwner.GetParentSink().SetRedraw(bRedraw);
                }
            }

            public virtual WELRONEX.TList.CSinkHolderMG GetSinkHolderMG()
            {
                return ((WELRONEX.TList.CSinkHolderMG)(this.m_pOwner as WELRONEX.TList.CSinkHolderMG));
            }

            /// <summary>
            /// For the two special attributes, when the owner has a tree item, a new CValue is
            /// allocated and filled by Module1.lle from the item's mValue. In every other case the
            /// attribute is looked up in the owner's value list, and the result is null when there
            /// is no list or the lookup returns nothing.
            /// </summary>
            public virtual unsafe CValue* GetValue(CAttribute* pAttribute)
            {
                CValue* pValue;
                CValue* pRetVal = null;
                CValues* pValues;

                if ((pAttribute == WELRONEX.TList.Module1.cog) || (pAttribute == WELRONEX.TList.Module1.cmv))
                {
                    if (this.m_pOwner.GetTreeItem() != null)
                    {
                        pValue = (CValue*)(WELRONEX.TList.Module1.@new((uint)sizeof(CValue)));
                        // bCompleted becomes true only after the fill step returns, so the finally
                        // block frees the allocation only when something before it throws. A null
                        // allocation skips the fill and also leaves nothing to free.
                        bool bCompleted = false;
                        try
                        {
                            if (pValue != null)
                            {
                                CTreeItem* pTreeItem = this.m_pOwner.GetTreeItem();
                                pRetVal = WELRONEX.TList.Module1.lle(pValue, &pTreeItem->mValue, pAttribute, default(uint), default(uint));
                            }
                            else
                            {
                                pRetVal = null;
                            }
                            bCompleted = true;
                        }
                        finally
                        {
                            if (!bCompleted)
                            WELRONEX.TList.Module1.delete((void*)pValue);
                        }

                        return pRetVal;
                    }
                }

                pValues = this.m_pOwner.GetValues();
                if (pValues != null)
                {
                    pRetVal = WELRONEX.TList.Module1.lmu(pValues, pAttribute);
                }

                return pRetVal;
            }

            public virtual unsafe int  GetItemIndex()
            {
                // Returns -1 without a parent sink; otherwise the parent maps the owner's tree
                // item to its index.
                int  lRetVal = -1 ;

                if( this.m_pOwner.GetParentSink() != null )
                {
                    TListValues ValuesMG = this.m_pOwner;

                       lRetVal = ValuesMG.GetParentSink().GetItemIndex(ValuesMG.GetTreeItem());
                }

                return lRetVal;
            }


            /// <summary>
            /// Removes the attribute's entry from the owner's native list; nothing happens when the
            /// owner has no list.
            /// </summary>
            public virtual unsafe void DeleteValueAfterSet(CAttribute* pAttribute)
            {
                this.m_pOwner.DeleteValue(pAttribute);
            }
        }


        public override unsafe int Count
        {
            get
            {
                int lRetVal;

                CValues* pValues = this.GetValues();

                if (pValues != null)
                {
                    lRetVal = pValues->mCount;
                }
                else
                {
                    lRetVal = 0;
                }

                return lRetVal;
            }
        }

        /// <summary>
        /// No value is looked up here, unlike GetItem_Coll. The wrapper gets the attribute and a
        /// null CValue, so a name with no stored value still yields an object.
        /// </summary>
        public unsafe TListValue get_Item(String pAttrMG)
        {
            CAttribute* pAttribute;

            pAttribute = WELRONEX.TList.Module1.GetAttributeFromStringMG(pAttrMG);

            return new TListValue(this.m_pValueSinkMG, pAttribute, null);
        }

        [IndexerName( "ItemIndexer" )]
         public TListValue this[ string  pAttrMG ]
         {
             get
             {
                    return get_Item(pAttrMG);
             }
             set
             {
                 set_Item(pAttrMG, value);
             }
         }


        internal override unsafe object GetItem_Coll(int lIndex)
        {
            object pRetVal = null;

            CValues* pValues;
            CValue* pValue;

            pValues = this.GetValues();
            // An index at or past mCount gives null instead of an exception; for example, with
            // mCount 3, index 3 returns null. Otherwise the value at that position is wrapped
            // together with its own attribute.
            if (pValues != null && lIndex < pValues->mCount)
            {
                pValue = ((CValue*)WELRONEX.TList.Module1.gev((CFlexCollection*)pValues, lIndex));

                CAttribute* pAttribute = pValue->mpAttribute;
                pRetVal = new TListValue(this.m_pValueSinkMG, pAttribute, pValue);
            }

            return pRetVal;
        }


        /// <summary>
        /// 0 when there is no value list, otherwise the list's mModified_Stamp.
        /// </summary>
        internal override unsafe int  GetModificationStamp()
        {
             int lRetVal;

             CValues* pValues = this.GetValues();

            if (pValues == null)
            {
                lRetVal = 0;
            }
            else
            {
                lRetVal = pValues->mModified_Stamp;
            }

            return lRetVal;
        }

        private IValuesSinkMG GetParentSink()
        {
            return this.GetSinkMG() as IValuesSinkMG;
        }

        private IValueSinkMG GetValueSinkMG()
        {
            return this.m_pValueSinkMG;
        }

        protected override Object GetThisAsCObject()
        {
            return((Object) this);
        }

        private unsafe void DeleteValue(CAttribute* pAttribute)
        {
            CValues* pValues;

            pValues = this.GetValues();
            if (pValues != null)
            {
                WELRONEX.TList.Module1.lmh(pValues, pAttribute);
            }
        }

        private unsafe CTreeItem* GetTreeItem()
        {
            return this.m_pTreeItem;
        }

        internal unsafe bool HasItemValue(String pAttrMG)
        {
            CAttribute* pAttribute;
            bool RetVal;

            RetVal = false;
            // A null attribute or a missing list skips the list lookup, leaving RetVal false.
            pAttribute = WELRONEX.TList.Module1.GetAttributeFromStringMG(pAttrMG);

            CValues* pValues = this.GetValues();
            if (pAttribute != null && pValues != null)
            {
                RetVal = ((WELRONEX.TList.Module1.lmu(pValues, pAttribute) == null) ? false : true );
            }

            // For the two special attributes, an attached tree item is enough to report a value
            // even when the list holds none.
            if (!RetVal && ((pAttribute == WELRONEX.TList.Module1.cmv) || (pAttribute == WELRONEX.TList.Module1.cog)))
            {
                // backward compatabile
                if (this.m_pTreeItem != null)
                {
                    RetVal = true;
                }
            }

            return RetVal;
        }
    }
}
