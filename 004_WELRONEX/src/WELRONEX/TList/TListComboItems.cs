namespace WELRONEX.TList
{
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	
	/// <summary>
	/// Collection of combo items.
	/// </summary>
	[DefaultProperty("Item")]
	public partial class TListComboItems : CCollectionMG
	{
		/// <summary>
		/// The item sink is created after the parent sink is connected, because its SetRedraw call
		/// forwards to that parent.
		/// </summary>
		internal TListComboItems(IComboItemsSinkMG pParentSinkMG)
		{
			ConnectSink(pParentSinkMG);
			m_pComboItemSinkMG = new XComboItemSinkMG(this);
		}


		/// <summary>
		/// Raises a control error by numeric code through the native layer.
		/// </summary>
		private void GenerateException(ushort errCode)
		{
			unsafe
			{
				Function.TList_ThrowException(errCode);
			}
		}

		// returns the parented ComboItems object
		private IComboItemsSinkMG GetParentSinkMG()
		{
			return GetSinkMG() as IComboItemsSinkMG;
		}

		private IComboItemSinkMG GetComboItemSinkMG()
		{
			return m_pComboItemSinkMG as IComboItemSinkMG;
		}


		protected override object GetThisAsCObject()
		{
			return this;
		}

		#region Exported function: GetCount()

		/// <summary>
		/// Get the count of combo items
		/// </summary>
		/// <returns>
		/// The count of combo items
		/// </returns>
		public override unsafe int Count
		{
			get
			{
				// Read-only members use GetComboItems so that reading never allocates native
				// storage. With no storage, the collection reports empty values.
				CEdObjComboItems* pComboItems = GetComboItems();

				if (pComboItems != null)
					return pComboItems->m_lCount;
				else
					return 0;
			}
		}

		#endregion Exported function: GetCount()


		#region Exported function: get_Item()

		/// <summary>
		/// Get the ComboItem object at the specified index
		/// </summary>
		/// <param name="index">
		/// Combo item index
		/// </param>
		public unsafe TListComboItem get_Item(int index)
		{
			// Out-of-range indexes and missing native entries both raise error 20245, so a null
			// result is never returned for a bad index.
			CEdObjComboItems* pComboItems = GetComboItems();
			CEdObjComboItem* pEdObjCItem;
			TListComboItem comboItem = null;

			if ((pComboItems != null) &&
				(index >= 0) && (index < pComboItems->m_lCount))
			{
				pEdObjCItem = (CEdObjComboItem*)Function.CFlexCollection_GetAt((CFlexCollection*)&(pComboItems->m_Bobject.m_Collection), index);

				if (pEdObjCItem != null)
				{
					Object objComboItem = Function.GetObjectForIUnknown(Function.CEdObjComboItem_GetIUnknown(pEdObjCItem));

					// Every call builds a new wrapper around the same native item, so two calls
					// for one index return different managed objects.
					comboItem = new TListComboItem(m_pComboItemSinkMG as IComboItemSinkMG, objComboItem);
				}
				else
					Function.TList_ThrowException(20245);
			}
			else
				Function.TList_ThrowException(20245);

			// This COM object will be released by the CLR

			return comboItem;
		}
		#endregion Exported function: get_Item()

		#region Exported function: get_Item_by_Text()

		/// <summary>
		/// Get the combo item with the specified text
		/// </summary>
		/// <param name="cellValue">
		/// Combo item text
		/// </param>
		[IndexerName("ItemIndexer")]
		public TListComboItem this[Object cellValue]
		{
			get
			{
				return get_Item(cellValue);
			}
		}
		#endregion Exported function: get_Item_by_Text()

		/// <summary>
		/// Get the ComboItem object at the specified index
		/// </summary>
		/// <param name="index">
		/// Combo item index
		/// </param>
		[IndexerName("ItemIndexer")]
		public TListComboItem this[int index]
		{
			get
			{
				return get_Item(index);
			}
		}


		#region Exported function: ClearAll()


		/// <summary>
		/// Remove all ComboItems from the TListWin
		/// </summary>
		public unsafe void Clear()
		{   
			CEdObjComboItems* pComboItems;
			// Mutating members use CreateComboItems, so the native storage exists before it is
			// changed.
			pComboItems = CreateComboItems();

			if (pComboItems != null)
				Function.CEdObjComboItems_Clear(pComboItems);
		}
		#endregion Exported function: ClearAll()


		#region method RemoveItem()


		/// <summary>
		/// Remove specified combo item from the TListWin
		/// </summary>
		/// <param name="index">
		/// Index for the combo item to be removed
		/// </param>
		public unsafe void RemoveItem(int index)
		{
			CEdObjComboItems* pComboItems;
			pComboItems = CreateComboItems();

			// The index must satisfy 0 <= index < Count. Otherwise error 20244's sibling code
			// 20245 is raised and nothing is removed.
			if ((pComboItems != null) &&
				(index >= 0) && (index < pComboItems->m_lCount))
			{
				Function.CEdObjComboItems_RemoveItem(pComboItems, index);
			}
			else
				Function.TList_ThrowException(20245);
		}
		#endregion Exported function: RemoveItem()


		#region property: Sorting

		/// <summary>
		/// Method of comboitems sorting
		/// </summary>
		public unsafe ComboItemsSortingMethod Sorting
		{ 
			get
			{
				CEdObjComboItems* pComboItems = GetComboItems();

				if (pComboItems != null)
					return (ComboItemsSortingMethod)pComboItems->m_lSortingList;
				else
					return ComboItemsSortingMethod.None;
			}

			set
			{
				// Only the values 0 to 2 are accepted. Anything else raises error 20244 before any
				// native storage is created.
				if ((((int)(value) < 0) || ((int)(value) > 2)))
				{
					GenerateException(20244);
				}

				CEdObjComboItems* pComboItems;
				pComboItems = CreateComboItems();

				if (pComboItems != null)
					Function.CComboMirror_SetSortList(&pComboItems->m_ComboMirror, (int)(value));
			}
		}
		#endregion property: Sorting


		#region property: SortingKey

		/// <summary>
		/// String on which sorting is based
		/// </summary>
		public unsafe ComboItemsSortingKey SortingKey
		{ 
			get
			{
				CEdObjComboItems* pComboItems = GetComboItems();

				if (pComboItems != null)
					return (ComboItemsSortingKey)pComboItems->m_lSortingKey;
				else
					return ComboItemsSortingKey.ByDisplayValue;
			}

			set
			{
				// Only the values 0 and 1 are accepted. Anything else raises error 20244.
				if ((((int)(value) < 0) || ((int)(value) > 1)))
				{
					GenerateException(20244);
				}

				CEdObjComboItems* pComboItems;
				pComboItems = CreateComboItems();

				if (pComboItems != null)
					Function.CComboMirror_SetSortKey(&pComboItems->m_ComboMirror, (int)(value));
			}
		}
		#endregion property: SortingKey

		#region property: SortingStyle

		/// <summary>
		/// Sorting style
		/// </summary>
		public unsafe SortingStyle SortingStyle
		{ 
			get
			{
				CEdObjComboItems* pComboItems = GetComboItems();

				if (pComboItems != null)
					return ((SortingStyle)(pComboItems->m_lSortingStyle));
				else
					return (SortingStyle)0;
			}

			set
			{
				// Rejects any bit above 0x3FF, for example 1024.
				if ((((int)(value) & 0xfffffc00) != 0))
				{
					GenerateException(20244);
				}

				// not allowed combinations
				if (((value & (SortingStyle.IgnoreWidth | SortingStyle.IgnoreSymbols | SortingStyle.IgnoreNonspace | SortingStyle.IgnoreKanatype | SortingStyle.Sort)) != 0) && ((value & (SortingStyle.IgnoreCase)) == 0))
				{
					GenerateException(20244);
				}

				// Grouping is not accepted for combo items, even though it is a valid SortingStyle
				// member.
				if (((value & (SortingStyle.GroupAtTop)) != 0) ||
					((value & (SortingStyle.GroupAtBottom)) != 0))
				{
					GenerateException(20244);
				}

				CEdObjComboItems* pComboItems;
				pComboItems = CreateComboItems();

				// set sorting style

				if (pComboItems != null)
					Function.CComboMirror_SetSortingStyle(&pComboItems->m_ComboMirror, ((int)value));
			}
		}
		#endregion


		internal override object GetItem_Coll(int lIndex)
		{
			return get_Item(lIndex);
		}

		/// <summary>
		/// A stamp of 0 is reported when no native storage exists yet.
		/// </summary>
		internal override unsafe int GetModificationStamp()
		{
			CEdObjComboItems* pComboItems = GetComboItems();

			if (pComboItems == null)
				return 0;
			else
				return pComboItems->m_dwModificationStamp;
		}
		// sink through which the combo items reach their owner collection
		private partial class XComboItemSinkMG : IComboItemSinkMG
		{
			public XComboItemSinkMG(TListComboItems pOwner)
			{
				m_pOwner = pOwner;
			}

			/// <summary>
			/// Redraw requests are forwarded only when the collection still has a parent sink.
			/// </summary>
			public void SetRedraw(int bRedraw)
			{
				if (m_pOwner.GetParentSinkMG() != null)
					m_pOwner.GetParentSinkMG().SetRedraw(bRedraw);																		
			}

			public CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}
		}
	}
}
