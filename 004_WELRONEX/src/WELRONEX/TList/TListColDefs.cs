namespace WELRONEX.TList
{
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	
	/// <summary>
	/// Collection of column definitions.
	/// </summary>
	[DefaultProperty("Item")]
	public partial class TListColDefs : CCollectionMG
	{
		/// <summary>
		/// Returns null when the connected sink is not a column-definitions parent. Callers check
		/// for that.
		/// </summary>
		private IColDefsSinkMG GetParentSink()
		{
			// returns CColDef's parent object, that is CColDefs
			// (CColDef uses IColDefSink interface, so the parent object should
			// implement this interface - CColDefs object implements this interface)
			return GetSinkMG() as IColDefsSinkMG;
		}

		private IColDefSinkMG GetColDefSinkMG()
		{
			return m_pColDefSink as IColDefSinkMG;
		}


		private partial class XColDefSinkMG : IColDefSinkMG
		{
			public XColDefSinkMG(TListColDefs pOwner)
			{
				m_pOwner = pOwner;
			}

			public void SetRedraw(int bRedraw)
			{
				if (m_pOwner.GetParentSink() != null)
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
			}

			public CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			/// <summary>
			/// Returns null when there is no parent sink.
			/// </summary>
			public TListGrid GetOleGrid()
			{
				if (m_pOwner.GetParentSink() != null)
					return m_pOwner.GetParentSink().GetOleGrid();
				else
					return null;
			}
		} // class XColDefSinkMG


		#region property: GetCount()

		/// <summary>
		/// Returns the number of ColDef objects in the collection.
		/// </summary>
		public override unsafe int Count
		{
			get
			{
				// With no native column definitions, Count is 0.
				CColDefs* pColDefs = GetColDefs();

				if (pColDefs != null)
					return pColDefs->m_lColDefsCount;
				else
					return 0;
			}
		}

		#endregion


		protected override object GetThisAsCObject()
		{
			return this;
		}



		#region property: get_ColDefItem

		/// <summary>
		/// Returns the ColDef object for the specified attribute. 
		/// </summary>
		/// <param name="pstrColAttr">
		/// Attribute name of the ColDef item.
		/// </param>
		/// <returns>
		/// The ColDef object.
		/// </returns>
		public unsafe TListColDef get_Item(string pstrColAttr)
		{
			int nAttributeID = 0;
			CColDefs* pColDefs;
			CColDef* pColDef;
			CAttribute *pAttr;

			pColDefs = GetColDefs();
			TListColDef colDef = null;

			// A null attribute name or missing native storage raises error 20245. An unknown name
			// returns null instead.
			if ((pColDefs != null) && (pstrColAttr != null))
			{
				pAttr = Function.GetAttributeFromStringMG(pstrColAttr);
				for (nAttributeID = 0; nAttributeID < pColDefs->m_lColDefsCount; nAttributeID++)
				{
					pColDef = (CColDef *)Function.CFlexCollection_GetAt((CFlexCollection *)pColDefs, nAttributeID);
					// Column definitions are matched by comparing attribute pointers, so the name
					// is first resolved to its native attribute.
					if (pColDef->m_pAttribute == pAttr)
					{
						// Create a new object

						IColDefSinkMG pParentSink = m_pColDefSink as IColDefSinkMG; 
						colDef = new TListColDef(nAttributeID, pParentSink, pColDef);
					}
				}
			}
			else
				Function.TList_ThrowException(20245);

			// This COM object will be released by the CLR

			return colDef;
		}
		#endregion

		#region property: get_ColDefItem_by_Index

		/// <summary>
		/// Returns ColDef object at the specified position. 
		/// </summary>
		/// <param name="iIndex">
		/// Index of the ColDef object.
		/// </param>
		/// <returns>
		/// The ColDef object.
		/// </returns>
		public unsafe TListColDef get_Item(int iIndex)
		{
			CColDefs* pColDefs;

			pColDefs = GetColDefs();
			TListColDef colDef = null;

			// The index must satisfy 0 <= iIndex < Count. Otherwise error 20245 is raised.
			if ((pColDefs != null) && (iIndex >= 0) && (iIndex < pColDefs->m_lColDefsCount))
			{
				CColDef* pColDef = (CColDef *)Function.CFlexCollection_GetAt((CFlexCollection *)pColDefs, iIndex);

				// Create a new object

				IColDefSinkMG pParentSink = m_pColDefSink as IColDefSinkMG;
				// A new wrapper is built on each call. It stores the position it was fetched from.
				colDef = new TListColDef(iIndex, pParentSink, pColDef);
			}
			else
				Function.TList_ThrowException(20245);

			// This COM object will be released by the CLR

			return colDef;
		}
		#endregion

		/// <summary>
		/// Returns the ColDef object for the specified attribute. 
		/// </summary>
		/// <param name="pstrColAttr">
		/// Attribute name of the ColDef item.
		/// </param>
		[IndexerName("ItemIndexer")]
		public TListColDef this[string pstrColAttr]
		{
			get
			{
				return get_Item(pstrColAttr);
			}
		}

		/// <summary>
		/// Returns ColDef object at the specified position. 
		/// </summary>
		/// <param name="iIndex">
		/// Index of the ColDef object.
		/// </param>
		[IndexerName("ItemIndexer")]
		public TListColDef this[int iIndex]
		{
			get
			{
				return get_Item(iIndex);
			}
		}


		internal override object GetItem_Coll(int lIndex)
		{
			return get_Item(lIndex);
		}
	}
}
