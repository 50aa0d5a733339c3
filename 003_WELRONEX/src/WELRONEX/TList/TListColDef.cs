/*
 * A managed wrapper over one native column definition of the list. It holds the native pointer and
 * the column index. Two private sinks hand that native data to shared helpers: one for the
 * column's default cell definition and one for its caption value. Both sinks forward redraw
 * requests to the parent sink that was connected at construction. The public properties read
 * native fields directly. Width writes go through native setters, with -1 meaning auto-size and
 * column 0 routed through the grid.
 */
using System;
using System.Windows.Forms;


namespace WELRONEX.TList
{
	public class TListColDef  : CSinkHolderMG
	{
		//-------------------------------------------------------------------
		#region Internal Sink Definitions
		private class XDefaultCellDefSinkMG : ICellDefSinkMG
		{
			private TListColDef	m_pOwner;

			public XDefaultCellDefSinkMG(TListColDef pOwner)
			{
				m_pOwner = pOwner;
			}

			/// <summary>
			/// The column has no redraw control of its own, so the request is passed up to the
			/// parent sink when one is connected.
			/// </summary>
			public virtual void SetRedraw(int bRedraw)
			{
				if(m_pOwner.GetParentSink() != null)
				{
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}

			//Get all the cells that are default for a given column - 
			//no item is specified - all items in the column are set to this
			//unless otherwise specified by a cell at the item level.
			public virtual unsafe CCellDef * GetOrCreateCellDef() 
			{
				CColDef* pColDef = m_pOwner.GetColDef();
				// The native helper makes the column's default cell definition if it is missing.
				// GetCellDef below only reads the existing pointer, which may be null.
				return Module1.ColDef_GetOrCreateCellDef(pColDef);
			}
			
			public virtual unsafe CCellDef * GetCellDef()
			{
				CColDef* pColDef = m_pOwner.GetColDef();
				return pColDef->m_pCellDef;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}
		}

		private class XCaptionSinkMG : IValueSinkMG
		{
			private TListColDef m_pOwner;

			public XCaptionSinkMG(TListColDef pOwner)
			{
				m_pOwner = pOwner;
			}

			public virtual void SetRedraw(int bRedraw)
			{
				if(m_pOwner.GetParentSink() != null)
				{
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			/// <summary>
			/// pAttribute is ignored. The caption always maps to the column's single value, created
			/// on demand here.
			/// </summary>
			public virtual unsafe CValue* GetOrCreateValue(CAttribute* pAttribute)
			{		
				return Module1.ColDef_GetOrCreateValue(m_pOwner.GetColDef());
			}

			public virtual unsafe CValue* GetValue(CAttribute* pAttribute)
			{		
				// This returns the raw field, which may be null when no caption value has been
				// created yet.
				return m_pOwner.GetColDef()->m_pValue;
			}

			public virtual unsafe void DeleteValueAfterSet(CAttribute* pAttribute)
			{
			}

			public virtual unsafe int GetItemIndex()
			{
				return Module1.ColDef_GetItemIndex(m_pOwner.GetColDef());
			}
		}

		#endregion

		//-------------------------------------------------------------------
		#region Private members
		
		private XDefaultCellDefSinkMG m_pDefaultCellDefSink;
	
		private XCaptionSinkMG		 m_pCaptionSink;
		
		private unsafe CColDef* m_pColDef;
		private int	m_lColIndex;

		#endregion

		//-------------------------------------------------------------------
		#region Internal methods

		internal unsafe TListColDef(int lColIndex, IColDefSinkMG pParentSinkMG, CColDef* pColDef)
		{
			// The parent sink is connected first, so that GetParentSink already works when the
			// nested sinks are created.
			ConnectSink(pParentSinkMG);
			m_lColIndex = lColIndex;
			m_pColDef = pColDef;
			m_pDefaultCellDefSink = new XDefaultCellDefSinkMG(this);
			m_pCaptionSink = new XCaptionSinkMG(this);
		}
		
		internal unsafe CColDef* GetColDef()
		{
			return m_pColDef;
		}
		
		protected override object GetThisAsCObject()
		{
			return this;
		}
		
		private ICellDefSinkMG GetDefaultCellSinkMG()
		{ 
			return m_pDefaultCellDefSink as ICellDefSinkMG;
		}
				
		private IValueSinkMG GetCaptionSinkMG()
		{ 
			return m_pCaptionSink as IValueSinkMG;
		}

		private IColDefSinkMG GetParentSink()
		{
			return GetSinkMG() as IColDefSinkMG;
		}

		#endregion

		//-------------------------------------------------------------------
		#region Public Properties / Methods

		public unsafe TListCellDef CellDef
		{
			get
			{
				// Each read builds a new TListCellDef over the column's default-cell sink. It
				// holds no state of its own beyond what the sink resolves.
				return new TListCellDef(m_pDefaultCellDefSink,
							AffectsWhat.affectsColDef, 
							(int)CellDefType.cdvtColDef);

			}

			set
			{
				// Only assigning null has an effect: it removes the column's default cell values.
				// Any other assigned value is not used.
				if (value == null)
				{
					TListCellDef pDef = new TListCellDef(m_pDefaultCellDefSink,
						AffectsWhat.affectsColDef, 
						(int)CellDefType.cdvtColDef);
					if (pDef != null)
					{
						pDef.RemoveValues();
					}
				}
				
			}
		}
	
		public unsafe bool Visible 
		{ 
			get 
			{
				if(0 == (int)m_pColDef)
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_ITEM);

				int bResult;
				// The native flag is an int. Any non-zero value counts as visible.
				if(0 == m_pColDef->m_bVisible)
					bResult=0;
				else
					bResult=1;

				return bResult!=0;
			} 
		}

		
		public TListGrid Grid
		{
			get 
			{
				TListGrid pGridMG = null;
				// Without a connected parent sink there is no grid to ask, so null is returned.
				if(GetParentSink() != null)
				{
					pGridMG = GetParentSink().GetOleGrid();
				}
				return pGridMG;
			}
		}

		public int Index
		{
			get
			{ 
				return m_lColIndex;
			}
		}

		public unsafe float Width 
		{ 
			get 
			{ 
				if(0 == (int)m_pColDef)
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_ITEM);

				return m_pColDef->m_lWidth;
			} 

			set 
			{ 
				if(0 == (int)m_pColDef)
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_ITEM);
				
				// Values below -1 are rejected. For example, -2 is reported as
				// TLERR_INVALID_PARAM_VALUE.
				if((-1.0f) > value)
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_PARAM_VALUE);
				
				// A width of exactly -1 asks the grid to auto-size this column and returns at
				// once. It is an error only when no grid can be reached through the parent sink.
				if((-1.0f) == value)
				{
					TListGrid pTListGridMG;
					
					IColDefSinkMG pSinkMG = GetParentSink();
					if(null != pSinkMG)
					{
						pTListGridMG = pSinkMG.GetOleGrid();
						if(null != pTListGridMG)
						{
							pTListGridMG.AutoSizeColumn(m_lColIndex, GridAutoSizeOptions.None);
							return;
						}
					}
					Module1.TList_ThrowException((int)TListStatus.TLERR_TLGRID_INVALID);
				}
				// This catches values strictly between -1 and 0. For example, -0.5 passes both -1
				// checks but is rejected here.
				if((0) > value)
					Module1.TList_ThrowException((int)TListStatus.TLERR_INVALID_PARAM_VALUE);


				// Column 0's width is stored on the grid, not on the column definition, so it is
				// set through the grid.
				if(0 == m_lColIndex)
				{
					CGrid* pGrid= Module1.ColDef_GetGrid(m_pColDef);

					if(0 == (int)pGrid)
						Module1.TList_ThrowException((int)TListStatus.TLERR_TLGRID_INVALID);
					else
						Module1.Grid_SetColZeroWidth(pGrid, (int)value);
				}
				else
				{
					// The float is truncated to an int. For example, 80.9 is stored as 80.
					Module1.ColDef_SetWidth(m_pColDef, (int)value);
				}
			} 

		}

		#endregion

	}
}
