/*
 * Exposes a native tree-list grid (CTListGrid) as a managed component, turning property and method
 * calls into native calls reached through GetGrid, CreateGrid and the EXT helpers. Six private
 * adapter classes implement the sink interfaces. Each keeps a back-reference to the owning
 * TListGrid and finds native pointers through it. Wrapper objects such as TListCellDef,
 * TListGridCell, TListColDefs and TListNode are built around these sinks on each access. Row 0 is
 * the column-title line, served from column definitions, while rows above 0 are data rows. Native
 * status codes go into GenerateException, which ignores zero, and every adapter's redraw request
 * goes through SetRedraw to the parent sink.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CompatibilityMG;
namespace WELRONEX.TList
{
	[TypeConverter(typeof(TListGridConverter))]
	public partial class TListGrid : CSinkHolderMG
	{
		#region class XGridCellSinkMG : IGridCellSinkMG

		/// <summary>
		/// Serves cell definitions and values for individual grid cells, given a row and column
		/// index. Rows above 0 are read from the grid's rows, and any other row index, including
		/// negative ones, falls back to the column definition for lColIndex, so the title line
		/// keeps its text and formatting there.
		/// </summary>
		private class XGridCellSinkMG : IGridCellSinkMG
		{
			/// <summary>
			/// Owning grid. All native lookups go through it, so the adapter holds no native
			/// pointer of its own.
			/// </summary>
			private TListGrid m_pOwner;

			#region Constructors & Destructors

			public XGridCellSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			/// <summary>
			/// Forwards to the owner, which passes the request on to its parent sink if one exists.
			/// </summary>
			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			/// <summary>
			/// Read-only lookup: the grid comes from GetGrid rather than CreateGrid, and null comes
			/// back when there is no grid or no column definition at lColIndex.
			/// </summary>
			public virtual unsafe CCellDef* GetGCellCellDef(int lRowIndex, int lColIndex)
			{
				CCellDef* retcc = null;
				CTListGrid* pGrid = m_pOwner.GetGrid();
				if (null != pGrid)
				{
					if (lRowIndex > 0)
					{
						// It's a typical grid cell, not in the title line.
						retcc = EXT.GR(pGrid, lRowIndex, lColIndex);
					}
					else
					{
						// It's in the title line.
						CColDef* pColDef = (CColDef*) EXT.COL(pGrid->mcols, lColIndex);
						if (null != pColDef)
						{
							retcc = EXT.C2CD(pColDef);
						}
					}
				}
				return retcc;
			}

			/// <summary>
			/// Same row split as GetGCellCellDef, but the grid comes from CreateGrid, and the title
			/// branch uses ColDef_GetOrCreateCellDef instead of EXT.C2CD.
			/// </summary>
			public virtual unsafe CCellDef* GetOrCreateGCellCellDef(int lRowIndex, int lColIndex)
			{
				CCellDef* retcc = null;
				// Uses CreateGrid where the plain getter uses GetGrid, so write paths and read
				// paths reach the grid by different routes.
				CTListGrid* pGrid = m_pOwner.CreateGrid();
				if (null != pGrid)
				{
					if (lRowIndex > 0)
					{
						retcc = EXT.GRCD(pGrid, lRowIndex, lColIndex);
					}
					else
					{
						CColDef* pColDef = (CColDef*) EXT.COL(pGrid->mcols, lColIndex);
						if (null != pColDef)
						{
							// For the title line, the cell definition is held by the column
							// definition, not by a row.
							retcc = Module1.ColDef_GetOrCreateCellDef(pColDef);
						}
					}
				}
				return retcc;
			}

			/// <summary>
			/// The attribute depends only on the column, so no row index is needed. Null comes back
			/// when there is no grid.
			/// </summary>
			public virtual unsafe CAttribute* GetGCellAttribute(int lColIndex)
			{
				CTListGrid* pGrid = m_pOwner.GetGrid();
				return null != pGrid ? EXT.TLGIC2A(pGrid, lColIndex) : null;
			}

			/// <summary>
			/// Write-side counterpart of GetGCellValue. Data rows use EXT.GRC and the title line
			/// uses EXT.C2CV on the column definition.
			/// </summary>
			public virtual unsafe CValue* GetOrCreateGCellValue(int lRowIndex, int lColIndex)
			{
				CTListGrid* pGrid;
				CValue* retcv = null;
				pGrid = m_pOwner.CreateGrid();
				if (pGrid != null)
				{
					if (lRowIndex > 0)
					{
						// It's a typical grid cell, not in the title line.
						retcv = EXT.GRC(pGrid, lRowIndex, lColIndex);
					}
					else
					{
						// It's in the title line.
						CColDef* pColDef = (CColDef*)EXT.COL(pGrid->mcols, lColIndex);
						if (null != pColDef)
						{
							// The title-line value is stored on the column definition, so every
							// row at or below 0 shares this one value per column.
							retcv = EXT.C2CV(pColDef);
						}
					}
				}
				return retcv;
			}

			/// <summary>
			/// Read-only value lookup. Null means the grid, the column definition or the cell value
			/// is absent, and get_HasCell relies on that to report whether a cell exists.
			/// </summary>
			public virtual unsafe CValue* GetGCellValue(int lRowIndex, int lColIndex)
			{
				CTListGrid* pGrid;
				CValue* retcv = null;
				pGrid = m_pOwner.GetGrid();
				if (pGrid != null)
				{
					if (lRowIndex > 0)
					{
						// It's a typical grid cell, not in the title line.
						retcv = EXT.GRV(pGrid, lRowIndex, lColIndex);
					}
					else
					{
						// It's in the title line.
						CColDef* pColDef = (CColDef*)EXT.COL(pGrid->mcols, lColIndex);
						if (null != pColDef)
						{
							// Reads the column definition's value field directly, with no helper
							// call.
							retcv = pColDef->cv;
						}
					}
				}
				return retcv;
			}

			/// <summary>
			/// Removes a value by the same row split: data rows go through EXT.EGRV and the title
			/// line through DeleteColDefValue. Without a grid or column definition, nothing
			/// happens.
			/// </summary>
			public virtual unsafe void DeleteGCellValue(int lRowIndex, int lColIndex)
			{
				CTListGrid* pGrid;
				pGrid = m_pOwner.GetGrid();
				if (pGrid != null)
				{
					if (lRowIndex > 0)
					{
						// It's a typical grid cell, not in the title line.
						EXT.EGRV(pGrid, lRowIndex, lColIndex);
					}
					else
					{
						// It's in the title line.
						CColDef* pColDef = (CColDef*)EXT.COL(pGrid->mcols, lColIndex);
						if (null != pColDef)
						{
							EXT.DeleteColDefValue(pColDef);
						}
					}
				}
			}

			public virtual TListGrid GetGCellTListGrid()
			{
				return m_pOwner;
			}

			/// <summary>
			/// Row 0 maps to -1 because the title line has no tree item. Every other index,
			/// negative ones included, goes to RowToItemIndex.
			/// </summary>
			public virtual int GetGCellIndexInTree(int lRowIndex)
			{
				//  The first row is a title line, so it can't be converted.
				return (0 != lRowIndex) ? m_pOwner.RowToItemIndex(lRowIndex) : -1;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}
			#endregion
		}

		#endregion

		#region class XDefaultCellSinkMG : ICellDefSinkMG

		/// <summary>
		/// Serves the grid-wide default cell definition, read from the native grid's mdefGridCell
		/// field.
		/// </summary>
		private class XDefaultCellSinkMG : ICellDefSinkMG
		{
			private TListGrid m_pOwner;

			#region Constructors and Destructors

			public XDefaultCellSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			/// <summary>
			/// Null when there is no grid. Otherwise the field is read as it stands.
			/// </summary>
			public virtual unsafe CCellDef* GetCellDef()
			{
				CTListGrid* pGrid = m_pOwner.GetGrid();
				return pGrid != null ? pGrid->mdefGridCell : null;
			}

			/// <summary>
			/// Differs from GetCellDef only in reaching the grid through CreateGrid.
			/// </summary>
			public virtual unsafe CCellDef* GetOrCreateCellDef()
			{
				CTListGrid* pGrid = m_pOwner.CreateGrid();
				return pGrid != null ? pGrid->mdefGridCell : null;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}
		
			#endregion
		}
		
		#endregion

		#region class XDefaultColTitleCellSinkMG : ICellDefSinkMG

		/// <summary>
		/// Serves the default cell definition for column titles, read from mdefColTitlesCell.
		/// </summary>
		private class XDefaultColTitleCellSinkMG : ICellDefSinkMG
		{
			private TListGrid m_pOwner;

			#region Constructors and Destructors

			public XDefaultColTitleCellSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			/// <summary>
			/// Null when no grid is available.
			/// </summary>
			public virtual unsafe CCellDef* GetCellDef()
			{
				CTListGrid* pGrid = m_pOwner.GetGrid();
				return pGrid != null ? pGrid->mdefColTitlesCell : null;
			}

			public virtual unsafe CCellDef* GetOrCreateCellDef()
			{
				CTListGrid* pGrid = m_pOwner.CreateGrid();
				return pGrid != null ? pGrid->mdefColTitlesCell : null;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			#endregion
		}
	
		#endregion

		#region class XDefaultRowTitleCellSinkMG : ICellDefSinkMG

		/// <summary>
		/// Serves the default cell definition for row titles, fetched with
		/// TListNative.Grid_GetDefaultCellDef instead of a direct field read.
		/// </summary>
		private class XDefaultRowTitleCellSinkMG : ICellDefSinkMG
		{
			private TListGrid m_pOwner;

			#region Constructors and Destructors

			public XDefaultRowTitleCellSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			public virtual unsafe CCellDef* GetCellDef()
			{
				CTListGrid* pGrid = m_pOwner.GetGrid();
				// Both getters call the same native function and differ only in GetGrid versus
				// CreateGrid.
				return pGrid != null ? TListNative.Grid_GetDefaultCellDef(pGrid) : null;
			}

			public virtual unsafe CCellDef* GetOrCreateCellDef()
			{
				CTListGrid* pGrid = m_pOwner.CreateGrid();
				return pGrid != null ? TListNative.Grid_GetDefaultCellDef(pGrid) : null;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			#endregion
		}
		
		#endregion

		#region class XColDefsSinkMG : IColDefsSinkMG

		/// <summary>
		/// Gives TListColDefs access to the native column-definition collection (mcols) of the
		/// owning grid.
		/// </summary>
		private class XColDefsSinkMG : IColDefsSinkMG
		{
			private TListGrid m_pOwner;

			#region Constructors and Destructors

			public XColDefsSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			/// <summary>
			/// Reaches the grid through CreateGrid and returns its mcols pointer, or null when no
			/// grid comes back.
			/// </summary>
			public virtual unsafe CColDefs* GetOrCreateColDefs()
			{
				CColDefs* retcc = null;
				CTListGrid* pGrid = m_pOwner.CreateGrid();
				if (pGrid != null)
				{
					retcc = pGrid->mcols;
				}
				return retcc;
			}

			/// <summary>
			/// Read-only variant, so null means either no grid or no mcols set.
			/// </summary>
			public virtual unsafe CColDefs* GetColDefs()
			{
				CColDefs* retcc = null;
				CTListGrid* pGrid = m_pOwner.GetGrid();
				if (pGrid != null)
				{
					retcc = pGrid->mcols;
				}
				return retcc;
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			/// <summary>
			/// Returns the managed owner, not a native object, so collection wrappers can call back
			/// into TListGrid.
			/// </summary>
			public virtual TListGrid GetOleGrid()
			{
				return m_pOwner;
			}

			#endregion
		}
		
		#endregion

		#region class XTListNodeSinkMG : ITListNodeSinkMG

		/// <summary>
		/// Gives TListNode objects for grid rows (built in GetRowTListCellDef) a way back to the
		/// owner and its TListWin.
		/// </summary>
		private class XTListNodeSinkMG : ITListNodeSinkMG
		{
			private TListGrid m_pOwner;

			#region Constructors and Destructors

			public XTListNodeSinkMG(TListGrid pOwner)
			{
				m_pOwner = pOwner;
			}

			#endregion

			#region Public Methods

			public virtual void SetRedraw(int bRedraw)
			{
				m_pOwner.SetRedraw(bRedraw);
			}

			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return m_pOwner;
			}

			/// <summary>
			/// Delegates to the owner, which returns null when no parent sink is set.
			/// </summary>
			public virtual TListWin GetTListWin()
			{
				return m_pOwner.GetTListWin();
			}
		
			#endregion
		}
		
		#endregion

		#region Public Properties
		[Description("Returns or sets a value that determines whether the user should be allowed to resize rows and columns in the TList control")]
		[Category("TList Grid"), DefaultValue(typeof(GridAllowResizing), "Columns")]
		public unsafe GridAllowResizing AllowResizing
		{
			get
			{
				// With no grid, the getter reports Columns, which matches the declared default.
				CTListGrid* pGrid = GetGrid();
				return (null != pGrid) ? (GridAllowResizing)(pGrid->miAllowResizing) : GridAllowResizing.Columns;
			}
			set
			{
				// Only the low four bits are allowed. For example, 16 & ~15 = 16, which is
				// non-zero, so 16 is passed to GenerateException with 20244, while 5 & ~15 = 0
				// passes.
				if (0 != ((int) value & ~15))
					GenerateException(20244);
				CTListGrid* pGrid = CreateGrid();
				TTList* pTList = GetTList();
				if (null != pGrid)
				{
					// The enum value is stored as a plain int, so the getter's cast back gives the
					// same value.
					pGrid->miAllowResizing = (int) value;
				}
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Return the coordinates of column of the current cell in a Grid")]
		public unsafe int Col
		{
			get
			{
				TTList* pTList = GetTList();
				// Returns -1 when no TList is reachable. Otherwise the native helper works out the
				// current column from the TList and grid.
				return 0 != (int) pTList ? EXT.TLGCX(pTList, GetGrid()) : -1;
			}
			set
			{
				// Keeps the current row and passes only the new column to Activate. Row's setter
				// mirrors this the other way round.
				Activate(Row, value);
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Return the coordinates of row of the current cell in a Grid")]
		public unsafe int Row
		{
			get
			{
				TTList* pTList = GetTList();
				return 0 != (int) pTList ? EXT.TLGCY(pTList, GetGrid()) : -1;
			}
			set
			{
				Activate(value, Col);
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the TListColDefs object that holds a series of TListColDef objects")]
		public unsafe TListColDefs ColDefs
		{
			// A new wrapper is built on every access, all sharing the one column-definitions
			// adapter.
			get { return new TListColDefs(m_pColDefsSinkMG, null); }
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to a TListCellDef object")]
		public unsafe TListCellDef GridCellDef
		{
			// Each get builds a new wrapper over the default-cell sink. The trailing arguments 0
			// and 1 are passed as they stand.
			get { return new TListCellDef(m_pDefaultCellSinkMG, 0, 1); }
			// Only null has an effect: it clears the stored default values. Any non-null value is
			// ignored.
			set	{ if (null == value) ((TListCellDef) new TListCellDef(m_pDefaultCellSinkMG, 0, 1))
						.RemoveValues(); }
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to a TListCellDef which determine the default formatting for grid column titles")]
		public unsafe TListCellDef ColTitleCellDef
		{
			// Same pattern as GridCellDef, using the column-title sink and the arguments 0 and 3.
			get { return new TListCellDef(m_pDefColTitlesCellSinkMG, 0, 3); }
			set
			{
				// Assigning null clears the column-title defaults. Other values are ignored.
				if (null == value)
				{
					TListCellDef pCellDef = new TListCellDef(m_pDefColTitlesCellSinkMG, 0, 3);
					if (null != pCellDef)
						pCellDef.RemoveValues();
				}
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to a TListCellDef which determine the default formatting for grid row titles")]
		public unsafe TListCellDef RowTitleCellDef
		{
			// Same pattern, using the row-title sink and the arguments 0 and 2.
			get { return new TListCellDef(m_pDefRowTitlesCellSinkMG, 0, 2); }
			set
			{
				if (null == value)
				{
					TListCellDef pCellDef = new TListCellDef(m_pDefRowTitlesCellSinkMG, 0, 2);
					if (null != pCellDef)
						pCellDef.RemoveValues();
				}
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(bool), "true")]
		[Description("Determines whether column titles are displayed in a grid")]
		public unsafe bool ShowColTitles
		{
			[return: MarshalAs(UnmanagedType.U1)] 
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Returns false when no grid exists, even though the declared default is true.
				return (null != pGrid) ? pGrid->mhasTitleLine != 0 : false;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(bool), "true")]
		[Description("Determines whether row titles are displayed in a grid")]
		public unsafe bool ShowRowTitles
		{
			[return: MarshalAs(UnmanagedType.U1)] 
			get
			{
				CTListGrid* pGrid = GetGrid();
				return null != pGrid ? pGrid->mhasTitleColumn != 0 : false;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(GridLinesStyle), "Both")]
		[Description("returns or sets a value that determines what type of lines should be drawn between cells")]
		public unsafe GridLinesStyle GridLinesStyle
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				return (null != pGrid) ? (GridLinesStyle)(pGrid->mGridLinesStyle) : GridLinesStyle.Both;
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Return the current mouse position, in column coordinate")]
		public unsafe int MouseCol
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// The second argument picks the axis: 1 here for columns, 0 in MouseRow. Returns
				// -1 when there is no grid.
				return null != pGrid ? EXT.MSCOREXY(pGrid, 1) : -1;
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Return the current mouse position, in row coordinate")]
		public unsafe int MouseRow
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				return null != pGrid ? EXT.MSCOREXY(pGrid, 0) : -1;
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns an index of the item, which owns the grid")]
		public unsafe int ParentItemIndex
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Returns -1 when there is no grid to ask.
				return null != pGrid ? EXT.TLGOITEM(pGrid) : -1;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(bool), "true")]
		[Description("Determines whether the grid is visible or hidden")]
		public unsafe bool Visible
		{
			[return: MarshalAs(UnmanagedType.U1)] 
			get
			{
				CTListGrid* pGrid = GetGrid();
				return null != pGrid ? pGrid->mIsVisible != 0 : false;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(GridAutoFillColTitles), "Characters")]
		[Description("Determines what default text will be shown in Grid column titles")]
		public unsafe GridAutoFillColTitles AutoFillColTitles
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Casts the native int straight to the enum with no range check. The fallback
				// applies only when no grid exists.
				return (null != pGrid) ? (GridAutoFillColTitles)(pGrid->miAutoFillColTitles) : 
										 GridAutoFillColTitles.Characters;
			}
		}

		[Category("TList Grid"), DefaultValue( typeof(GridAutoFillRowTitles), "Numbers")]
		[Description("Determines what default text will be shown in Grid rows titles")]
		public unsafe GridAutoFillColTitles AutoFillRowTitles
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// The return type is GridAutoFillColTitles although the attribute names
				// GridAutoFillRowTitles. The fallback when there is no grid is Numbers.
				return (null != pGrid) ? (GridAutoFillColTitles)(pGrid->miAutoFillRowTitles) : 
										 GridAutoFillColTitles.Numbers;
			}

		}
		#endregion

		#region Public Properties: Indexers

		/// <summary>
		/// Checks only the row range here. The column name is resolved by GetColIndex, which passes
		/// 20245 to GenerateException when no column has that attribute.
		/// </summary>
		public TListGridCell get_Cells(int RowIndex, string pstrColAttr)
		{
			TListGridCell pcellRet = null;
			// Valid rows run from 0 to Rows - 1. For example, with Rows = 4, a RowIndex of 4 is
			// passed to GenerateException with 20245.
			if (RowIndex >= 0 && RowIndex < Rows)
			{
				pcellRet = GetCellData(RowIndex, GetColIndex(pstrColAttr));
			}
			else
			{
				GenerateException(20245);
			}
			return pcellRet;
		}

		/// <summary>
		/// Both indexes must fall inside the current Rows by Cols range, or 20245 is passed to
		/// GenerateException.
		/// </summary>
		public TListGridCell get_Cells(int RowIndex, int ColIndex)
		{
			TListGridCell pcellRet = null;
			if (RowIndex >= 0 && RowIndex < Rows && ColIndex >= 0 && ColIndex < Cols)
			{
				pcellRet = GetCellData(RowIndex, ColIndex);
			}
			else
			{
				GenerateException(20245);
			}
			return pcellRet;
		}

		public TListGridCell get_CellsIndexer(int RowIndex, string pstrColAttr)
		{
			return get_Cells(RowIndex, pstrColAttr);
		}

		public TListGridCell get_CellsIndexer(int RowIndex, int ColIndex)
		{
			return get_Cells(RowIndex, ColIndex);
		}
		#endregion

		#region Public Properties: Connotation
		[Category("TList Grid"), DefaultValue(typeof(float), "525")]
		[Description("Returns or sets the height of the grid row containing column titles expressed in pixels")]
		public unsafe float ColTitlesHeight
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Returns 0 instead of raising when no grid exists. The setter goes through
				// GetGridEx.
				return (0 != (int) pGrid) ? EXT.TLGGETH((CGrid*)pGrid) : 0;
			}
			set
			{
				// The CTListGrid pointer is cast to CGrid* for the shared height helper.
				EXT.TLGSETTH((CGrid*)GetGridEx(), value);
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(float), "375")]
		[Description("returns or sets the width of the row titles area of a grid. Measured in pixels")]
		public unsafe float RowTitlesWidth
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				return (0 != (int) pGrid) ? EXT.TLGGETTW((CGrid*)pGrid) : 0;
			}
		}

		/// <summary>
		/// Reports whether a stored value exists, not whether the cell is in range. Out-of-range
		/// indexes go to GenerateException, and otherwise the result is whether GetGCellValue
		/// returned non-null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool get_HasCell(int RowIndex, int ColIndex)
		{
			bool Retval = false;
			if (RowIndex >= 0 && RowIndex < Rows && ColIndex >= 0 && ColIndex < Cols)
			{
				Retval = ((m_pGridCellSinkMG.GetGCellValue(RowIndex, ColIndex)) != null);
			}
			else
			{
				GenerateException(20245);
			}
			return Retval;
		}
		#endregion
		#region Public Properties: Appearance
		[Category("TList Grid"), DefaultValue(typeof(Color), "80, 80, 80")]
		[Description("Determines the background color of the control area not occupied with Tree Grid")]
		public unsafe Color BackColorBkg
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Without a grid, the fixed fallback colour constant is converted instead of the
				// grid's stored colour.
				uint lColor = (null != pGrid) ? pGrid->mclrBackColor_Bkg : 0x808080;
				return EXT.GetColorEx(lColor);
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Allows you to specify a sorting method for a grid")]
		public unsafe SortState Sorted
		{
			get
			{
				CTreeItem* pThis = GetGridItem2();
				if (null == pThis)
				{
					return SortState.Off;
				}
				else
				{
					// Maps the native sorted flag to 1 or 0 and casts it, so only SortState.Off
					// (0) and the value 1 can come back.
					SortState siRet = (SortState) (!pThis->IsSorted() ? 0 : 1);
					return siRet;
				}
			}
			set
			{
				// The native helper's status is forwarded, so a zero status does nothing and any
				// non-zero one goes to GenerateException.
				GenerateException(EXT.TLSSTOT(GetTList(), GetGridItemEx(), (int)value));
			}
		}

		/// <summary>
		/// Turns the column attribute name into an attribute pointer first. An unknown name passes
		/// 20245 to GenerateException before the key is set.
		/// </summary>
		unsafe public void set_SortingKey(int lSortOrder, string pstrColAttr)
		{
			CAttribute* pAttr = EXT.GetAttributeFromStringMG(pstrColAttr);
			if (null == pAttr)
			{
				GenerateException(20245);
			}
			Do_SetSortingKey(lSortOrder, pAttr);
		}

		unsafe public SortMethod get_SortingMethod(int lSortOrder)
		{
			// A negative sort order is clamped to 0. For example, -3 is treated as the first sort
			// level. The three getter/setter pairs below do the same.
			if (lSortOrder < 0)
			{
				lSortOrder = 0;
			}
			// GetGridItemEx passes 20122 to GenerateException when the grid has no tree item.
			int ltemp = EXT.TLSSGMT(GetGridItemEx(), lSortOrder);
			SortMethod soRet = (SortMethod) ltemp;
			return soRet;
		}

		unsafe public void set_SortingMethod(int lSortOrder, SortMethod iSortMethod)
		{
			if (lSortOrder < 0)
			{
				lSortOrder = 0;
			}
			GenerateException(EXT.TLISGRID(GetTListEx(), GetGridItemEx(), lSortOrder, (int)iSortMethod));
		}

		unsafe public SortingStyle get_SortingStyle(int lSortOrder)
		{
			if (lSortOrder < 0)
			{
				lSortOrder = 0;
			}
			int itemp = EXT.TLSGRIDSO(GetGridItemEx(), lSortOrder);
			// The native sorting style is converted before being cast to the managed enum. The
			// setter passes its value unconverted.
			return (SortingStyle)EXT.Convert_TLSortS_To_BasSortS(itemp);
		}

		unsafe public void set_SortingStyle(int lSortOrder, SortingStyle SortingStyle)
		{
			if (lSortOrder < 0)
			{
				lSortOrder = 0;
			}
			GenerateException(EXT.TLSGRIDSS(GetTListEx(), GetGridItemEx(), lSortOrder, (int) SortingStyle));
		}

		/// <summary>
		/// Row index rules: below -1 returns -1.0, -1 means the whole grid, 0 is the title line for
		/// a tree grid, and any positive row is looked up as a tree item.
		/// </summary>
		unsafe public float get_RowHeight(int lRowIndex)
		{
			CTreeItem* pTreeItem;

			if (lRowIndex < -1)
			{
				return (float) -1.0;
			}

			CTListGrid* pGrid = GetGrid();
			TTList* pTList = GetTList();
			// GetTList returns null whenever there is no grid, so this check also protects the
			// pGrid dereferences further down.
			if (null == pTList)
			{
				return (float) -1.0 ;
			}
			if (lRowIndex > -1)
			{
				// It's typical row in a grid
				if( lRowIndex == 0 && null == m_pGridItem )
				{
					// It's a row with column titles.
					return EXT.TLGGETH((CGrid*)pGrid);
				}
				// Maps the grid row to its tree item. A null result means the row does not exist,
				// and 20245 is passed to GenerateException.
				pTreeItem = EXT.ITEMROW(pGrid, lRowIndex);
				if (null != pTreeItem)
				{
					return EXT.TLNGETH(pTList, pTreeItem);
				}
				else
				{
					GenerateException(20245);
					return (float) -1.0;
				}
			}
			else
			{
				// It's whole grid.
				if (null != m_pGridItem)
				{
					// A non-zero item height on the TList takes precedence over the grid's default
					// row height.
					if (0 != pTList->miGridItemHt)
					{
						return EXT.TLNGETH(pTList, (CTreeItem*)lRowIndex);
					}
				}
				// Falls back to the grid's stored default row height for the whole-grid case.
				float fVal = pGrid->mdefaultRowHt;
				return fVal;
			}
		}

		unsafe public void set_RowHeight(int lRowIndex, float fHeight)
		{
			if (lRowIndex < -1)
			{
				GenerateException(20245);
			}

			// Heights below -1 are rejected, while -1 itself is accepted and passed on to the
			// native setters.
			if (fHeight < -1)
			{
				GenerateException(20244);
			}

			CTreeItem* pTreeItem;

			// Obtain pointers to components of the object.
			CTListGrid* pGrid = GetGrid();
			TTList* pTList = GetTList();
			if (null == pTList)
			{
				GenerateException(20122);
			}
			// Row 0 always writes the column-title height through ColTitlesHeight, unlike the
			// getter, which takes this route only for a tree grid.
			if (lRowIndex == 0)
			{
				ColTitlesHeight = fHeight;
			}
			else if (lRowIndex > -1)
			{
				pTreeItem = EXT.ITEMROW(pGrid, lRowIndex);
				if( null == pTreeItem )
				{
					GenerateException(20245);
				}
				// Sets the height of one row through its tree item, after confirming EXT.ITEMROW
				// found it.
				EXT.TLNSETH(pTList, pTreeItem, fHeight);
			}
			else
			{
				// It's whole grid.
				// Alter the size of all rows in one call.
				EXT.TLGSETH((CGrid*)pGrid, fHeight);
			}
		}

		#endregion

		#region Public Properties: Accessibility

		/// <summary>
		/// Builds a fresh cell wrapper over the shared cell sink. It does no range checking of its
		/// own, so callers such as get_Cells and ActiveCell supply the indexes.
		/// </summary>
		internal TListGridCell GetCellData(int RowIndex, int ColIndex)
		{
			return new TListGridCell(m_pGridCellSinkMG, RowIndex, ColIndex);
		}

		#endregion

		#region Public Properties: \\
		[IndexerName("RowCellDef")]
		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to a TListCellDef object, which collects all default settings for a specified row in a grid")]
		public TListCellDef this[int ItemIndex]
		{

			get
			{
				TListCellDef RetObj;
				//Check if requested item is not a Title Column
				if (ItemIndex > 0)
				{
					RetObj = GetRowTListCellDef(ItemIndex);
					if (null == RetObj)
					{
						// GetRowTListCellDef returns null when the grid or the row item is
						// missing, and that becomes a 20245 passed to GenerateException.
						GenerateException(20245);
					}
				}
				else
				{
					RetObj = ColTitleCellDef;
				}
				return RetObj;
			}

			set
			{
				// Only null is handled: for a row it clears that row's stored defaults, and for an
				// index of 0 or below it clears the column-title defaults through ColTitleCellDef.
				if (value == null)
				{
					if (ItemIndex > 0)
					{
						//Check if requested item is not a Title Column
						TListCellDef tlistCellDef = GetRowTListCellDef(ItemIndex);
						if (tlistCellDef != null)
						{
							tlistCellDef.RemoveValues();
						}
						else
						{
							GenerateException(20245);
						}
					}
					else
					{
						ColTitleCellDef = null;
					}
				}
			}
		}

		#endregion
		#region Public Properties: Behavior
		[Category("TList Grid"), DefaultValue(typeof(GridBorderStyle), "None")]
		[Description("Allows to change the border style of grid objects")]
		public unsafe GridBorderStyle BorderStyle
		{
			get
			{
				// Goes through CreateGrid even for a read, unlike most getters here, which use
				// GetGrid.
				CTListGrid* pGrid = CreateGrid();
				GridBorderStyle biRet;
				if (null != pGrid)
				{
					biRet = (GridBorderStyle)(pGrid->miBorderStyle);
				}
				else
				{
					biRet = GridBorderStyle.None;
				}
				return biRet;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(GridActivationMode), "Item")]
		[Description("Determines the mode of navigation between grid cells")]
		public unsafe GridActivationMode ActivationMode
		{
			get
			{
				CTListGrid* pGrid = CreateGrid();
				GridActivationMode gamRet;
				if (null != pGrid)
				{
					gamRet = (GridActivationMode)(pGrid->miActivationMode);
				}
				else
				{
					gamRet = GridActivationMode.Item;
				}
				return gamRet;
			}
		}

		#endregion
		#region Public Properties: Data Access
		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the TListRowDefs object that holds a series of TListColRow objects")]
		public TListRowDefs RowDefs
		{
			get { return new TListRowDefs(this); }
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the active TListGridCell object.")]
		public unsafe TListGridCell ActiveCell
		{
			get
			{
				TTList* pTList = GetTList();
				if (0 != (int) pTList)
				{
					CTListGrid* pGrid = GetGrid();
					int ghCToe;
					// The column is checked first. A negative column means no active cell, and
					// null is returned without reading the row.
					ghCToe = EXT.TLGCX(pTList, pGrid);
					if (0 > ghCToe)
					{
						return null;
					}
					int ghRToe;
					ghRToe = EXT.TLGCY(pTList, pGrid);
					// The row value is passed on as it stands, without its own range check.
					return GetCellData(ghRToe, ghCToe);
				}
				else
				{
					return null;
				}
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the active TListGridRow object.")]
		public unsafe TListRowDef ActiveRow
		{
			get
			{
				TTList* pTList = GetTList();
				if (0 != (int) pTList)
				{
					CTListGrid* pGrid = GetGrid();
					int iActRow = EXT.TLGCY(pTList, pGrid);
					// A negative active row means none is active. Otherwise the row's tree item is
					// wrapped together with this grid.
					if (0 <= iActRow)
					{
						return new TListRowDef((CTLTreeItem*)EXT.ITEMROW(pGrid, iActRow), this);
					}
				}
				return null;
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("This property returns a reference to a collection of TListGridCell objects that are currently selected.")]
		public TListSelectedGridCells SelectedCells
		{
			get { return new TListSelectedGridCells(this); }
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the TListSelectedGridColumns object that holds a series of selected columnss.")]
		public TListSelectedGridColumns SelectedCols
		{
			get
			{
				return new TListSelectedGridColumns(this);
			}
		}

		[Category("TList Grid"), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns a reference to the TListSelectedGridRows object that holds a series of selected rows.")]
		public TListSelectedGridRows SelectedRows
		{
			get { return new TListSelectedGridRows(this); }
		}
		#endregion

		#region Public Properties: Conditions

		[Category("TList Grid"), DefaultValue(typeof(GridSelectionMode), "Item")]
		[Description("Specifies the selection mode for a grid")]
		public unsafe GridSelectionMode SelectionMode
		{
			// Dereferences through GetGridEx, so a missing grid passes 20122 to GenerateException.
			get { return (GridSelectionMode)(GetGridEx()->miSelectionMode); }
			set
			{
				// The accepted range is -1 to 1. For example, 2 fails the 2 <= value test and -2
				// fails the -1 > value test, and both pass 20244 to GenerateException.
				if (-1 > (int)value || 2 <= (int)value)
				{
					GenerateException(20244);
				}
				EXT.GMINTRL(GetGridEx(), (int)value);
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(GridSelectionOptions), "RowCaption")]
		[Description("Allow to specify additional options for the selection in a grid")]
		public unsafe GridSelectionOptions SelectionOptions
		{
			get
			{
				// The native selection word is converted to the managed option bits before the
				// cast.
				return (GridSelectionOptions) EXT.Convert_InerSelOpts_To_ExtSelOpts(
					EXT.GMINSEO(GetGridEx()));
			}
			set
			{
				// Only the low three bits are allowed. For example, 9 & ~7 = 8, which is non-zero,
				// so 9 is passed to GenerateException with 20244.
				if (((int)value & ~7) != 0)
				{
					GenerateException(20244);
				}
				CTListGrid* pGrid = GetGridEx();
				int lSelSetting = EXT.GMINSEO(pGrid);
				int lValue = EXT.Convert_ExtSelOpts_To_InerSelOpts((int)value);
				// Blank out the selection-behaviors portion-of-MIN...
				// and or in the new selection-behaviors ..
				EXT.GMSEO(pGrid, (lSelSetting & ~0xb0000) | lValue);
			}
		}

		[Category("TList Grid")]
		[DefaultValue(typeof(bool), "false")]
		[Description("Determines that the drag of columns in the grid enabled or not")]
		public unsafe bool DragColumnsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetGridEx()->mDragColsAllow; }
			[param:MarshalAs(UnmanagedType.U1)]
			set { GetGridEx()->mDragColsAllow = value; }
		}

		#endregion

		#region Public Properties: Configuration

		[Category("TList Grid"), DefaultValue(typeof(GridAutoSizeOptions), "SeparatorDoubleClick")]
		[Description("Provide additional options for the grid cells auto size")]
		public unsafe GridAutoSizeOptions AutoSizeOptions
		{
			get
			{
				CTListGrid* pGrid = GetGridEx();
				return (null != pGrid) ? (GridAutoSizeOptions)(pGrid->miCellAutoSizeFlags) : 
						GridAutoSizeOptions.SeparatorRowDoubleClick | GridAutoSizeOptions.SeparatorDoubleClick;
			}
			set
			{
				// Allowed bits are those in 0x7b, which leaves out 0x04 and everything above 0x40.
				// For example, 4 & ~0x7b = 4, so 4 is passed to GenerateException with 20244.
				if (((int)value & ~0x7b) != 0)
				{
					GenerateException(20244);
				}
				// When row double-click sizing is requested, GetTListEx is called only for its
				// check: without a TList it passes 20122 to GenerateException, and the flags are
				// stored afterwards.
				if ((value & GridAutoSizeOptions.SeparatorRowDoubleClick) != 0)
				{
					GetTListEx();
				}
				GetGridEx()->miCellAutoSizeFlags = (int)value;
			}
		}

		[Category("TList Grid"), DefaultValue((int) 1)]
		[Description("Return or set the number of column on the left of Tree Grid that are frozen ( can not be scrolled )")]
		public unsafe int NonScrollableColumns
		{
			get
			{
				CTListGrid* pGrid = GetGrid();
				// Returns 1, the declared default, when no grid exists.
				return (null != pGrid) ? pGrid->miNumIndentCols : 1;
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(GridLines3DStyle), "None")]
		[Description("Returns or sets a value that determines what type of 3D lines should be drawn between cells")]
		public unsafe GridLines3DStyle GridLines3DStyle
		{
			get
			{
				CTListGrid* pTListGrid = GetGrid();
				// With no grid, 0 is cast to the enum, which matches the declared default of None.
				return (GridLines3DStyle)((null != pTListGrid) ? pTListGrid->mGridLines3DStyle : 0);
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(Color), "White")]
		[Description("Returns or sets a value that determines what color should be used to draw light part of 3D grid lines")]
		public unsafe Color GridLines3DLightColor
		{
			get
			{
				CTListGrid* pTListGrid = GetGrid();
				// The fallback colour constant is used when there is no grid, and GetColorEx
				// converts the stored uint to a Color.
				uint lColor = (null != pTListGrid) ? 
					pTListGrid->mGridLines3DLightColor : 0x00ffffff;
				return EXT.GetColorEx(lColor);
			}
		}

		[Category("TList Grid"), DefaultValue(typeof(Color), "Grey")]
		[Description("Returns or sets a value that determines what color should be used to draw shadow part of 3D grid lines")]
		public unsafe Color GridLines3DShadowColor
		{
			get
			{
				CTListGrid* pTListGrid = GetGrid();
				uint lColor = (null != pTListGrid) ? 
					pTListGrid->mGridLines3DShadowColor : 0x00808080;
				return EXT.GetColorEx(lColor);
			}
		}

		[Category("TList Grid")]
		[Description("Returns TListTooltip object for the grid")]
		public unsafe TListTooltip ToolTip
		{
			set
			{
				// Only null is accepted, and it calls ExtCreateTipWindow on the grid. Any other
				// value passes 20244 to GenerateException.
				if (null == value)
				{
					EXT.ExtCreateTipWindow((CGrid*)GetGridEx());
				}
				else
				{
					GenerateException(20244);
				}
			}
		}

		#endregion

		#region Public Methods

		[Category("TList Grid")]
		[Description("Return a delimited string containing the data from each column of a row concatenated using the ColDelimiter character to separate column values")]
		public string FullRowString(int lRowIndex)
		{
			// -1 selects the last row. For example, with Rows = 5, -1 becomes 4, and 5 or -2 pass
			// 20245 to GenerateException. If Rows is negative, the index is passed through
			// unchecked.
			int cCount = Rows;
			if (cCount >= 0)
			{
				if (lRowIndex == -1)
					lRowIndex = cCount - 1;
				if (lRowIndex < 0 || lRowIndex >= cCount)
					GenerateException(20245);
			}
			//On the next line, the Visibility check must be switched off.
			return _GetFullRowString(lRowIndex, 1, -1);
		}

		[Category("TList Grid")]
		[Description("Converts from a row number within a TList Grid object to an index value for TList")]
		public unsafe int RowToItemIndex(int lRow)
		{
			CTListGrid* pGrid = GetGrid();
			// Converts a grid row to a tree item index through the native helper, or returns -1
			// with no grid. GetGCellIndexInTree relies on this.
			return null != pGrid ? EXT.TLGYTOI(pGrid, lRow) : -1;
		}

		[Category("TList Grid")]
		[Description("Converts the item index of an item into a corresponding Grid row index")]
		public unsafe int ItemIndexToRow(int lIndex)
		{
			CTListGrid* pGrid = GetGrid();
			// Inverse of RowToItemIndex. Returns -1 when there is no grid.
			return null != pGrid ? EXT.TLGITOY(pGrid, lIndex) : -1;
		}

		[Category("TList Grid")]
		[Description("Set automatically calculated width for specified column of grid")]
		public int AutoSizeColumn(string pstrColAttr, GridAutoSizeOptions lFlags)
		{
			// Resolves the column name with GetColIndex, which passes 20245 to GenerateException
			// for unknown names, then calls the index-based overload.
			return AutoSizeColumn(GetColIndex(pstrColAttr), lFlags);
		}

		#endregion

		#region Private Methods

		private int CheckAndThrowVersionError(uint dwVersionPattern, int bThrowError)
		{
			return 1;
		}

		/// <summary>
		/// Stores one value from a row's data into a cell, first growing the column count so
		/// lColIndex exists.
		/// </summary>
		private unsafe void AddRowValueByIndexes(CVariant* varRowData, int lRowIndex, int lColIndex)
		{
			// Grows the grid only as far as needed. For example, with Cols = 3 and lColIndex = 5,
			// Cols becomes 6.
			if (lColIndex >= Cols)
			{
				Cols = lColIndex + 1;
			}

			CValue* pCV = FastGetOrCreateGCellValue(lRowIndex, lColIndex);
			if (null != pCV)
			{
				// The variant is written into the cell value before any attribute-specific
				// handling.
				EXT.CSETN(pCV, varRowData);

				CAttribute* pAttr;
				CTListGrid* pGrid = CreateGrid();
				if (pGrid != null)
				{
					pAttr = EXT.TLGIC2A(pGrid, lColIndex);
					// Columns bound to the checked or grayed attribute get an extra native call on
					// the value, but only for data rows, never the title line.
					if (pAttr == EXT.A_GChecked || pAttr == EXT.A_GGrayed)
					{
						if (lRowIndex > 0)
						{
							EXT.CCHNN(pCV);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same row split as the cell sink's GetOrCreateGCellValue, called directly on this object
		/// without going through the adapter.
		/// </summary>
		private unsafe CValue* FastGetOrCreateGCellValue(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid;
			CValue* retpcv = null;
			pGrid = CreateGrid();
			if (pGrid != null)
			{
				if (lRowIndex > 0)
				{
					retpcv = EXT.GRC(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pColDef = (CColDef*) EXT.COL(pGrid->mcols, lColIndex);
					if (null != pColDef)
					{
						retpcv = EXT.C2CV(pColDef);
					}
				}
			}
			return retpcv;
		}

		/// <summary>
		/// Use this in place of GetGrid where a grid is required. A missing grid passes 20122 to
		/// GenerateException.
		/// </summary>
		unsafe internal CTListGrid* GetGridEx()
		{
			CTListGrid* pGrid = GetGrid();
			if (null == pGrid)
			{
				GenerateException(20122);
			}
			return pGrid;
		}

		unsafe internal TTList* GetTList()
		{
			CTListGrid* pThis = GetGrid();
			// The TList is found from the grid, so no grid also means no TList.
			return null != pThis ? EXT.gDisp(pThis) : null;
		}

		/// <summary>
		/// Checks both steps: a missing grid and a missing TList each pass 20122 to
		/// GenerateException.
		/// </summary>
		unsafe internal TTList* GetTListEx()
		{
			CTListGrid* pGrid = GetGrid();
			if (null == pGrid)
			{
				GenerateException(20122);
			}
			TTList* pTList = EXT.gDisp(pGrid);
			if (null == pTList)
			{
				GenerateException(20122);
			}
			return pTList;
		}

		internal TListWin GetTListWin()
		{
			// Returns null when there is no parent sink of type IGridSinkMG.
			IGridSinkMG pGridSinkMG = GetParentSink();
			return null != pGridSinkMG ? pGridSinkMG.GetTListWin() : null;
		}

		unsafe internal int IsTreeGrid()
		{
			// Returns 1 when there is no owning tree item. get_RowHeight and GetRowTListCellDef
			// use this same null test on m_pGridItem.
			return null == m_pGridItem ? 1 : 0;
		}

		unsafe internal CTreeItem* GetGridItem()
		{
			return this.m_pGridItem;
		}

		unsafe internal CTreeItem* GetGridItemEx()
		{
			// Uses GetGridItem2 instead of the m_pGridItem field that GetGridItem returns, and
			// passes 20122 to GenerateException when that result is null.
			CTreeItem* pThis = GetGridItem2();
			if (0 == (int) pThis)
			{
				GenerateException(20122);
			}
			return pThis;
		}

		internal IGridCellSinkMG GetGridCellSinkMG()
		{
			return m_pGridCellSinkMG;
		}

		internal ICellDefSinkMG GetDefaultCellSinkMG()
		{
			return m_pDefaultCellSinkMG;
		}

		internal ICellDefSinkMG GetDefaultColTitleCellSinkMG()
		{
			return m_pDefColTitlesCellSinkMG;
		}

		internal ICellDefSinkMG GetDefaultRowTitleCellSinkMG()
		{
			return m_pDefRowTitlesCellSinkMG;
		}

		internal IGridSinkMG GetParentSink()
		{
			// The base class's sink is cast to IGridSinkMG, and any other type yields null.
			return GetSinkMG() as IGridSinkMG;
		}

		internal IColDefsSinkMG GetColDefsSinkMG()
		{
			return m_pColDefsSinkMG;
		}

		internal ITListNodeSinkMG GetTListNodeSinkMG()
		{
			return m_pTListNodeSinkMG;
		}

		protected override object GetThisAsCObject()
		{
			return this;
		}

		/// <summary>
		/// Finds the first column whose definition has the same attribute pointer as the named
		/// attribute. For example, if the match is at index 2 of 4, the loop stops after three
		/// comparisons and returns 2.
		/// </summary>
		private unsafe int GetColIndex(string pstrColAttr)
		{
			int i;
			int iRetVal = -1;
			
			CColDefs* pColDefs = (CColDefs*)GetGridEx()->mcols;
			if (null != pColDefs)
			{
				CAttribute* pAttr = EXT.GetAttributeFromStringMG(pstrColAttr);
				for (i = 0; i < pColDefs->mcount; i++)
				{
					if (pAttr == ((CColDef*)EXT.COL(pColDefs, i))->mattr)
					{
						iRetVal = i;
						break;
					}
				}
			}
			// No match, or no column definitions at all, passes 20245 to GenerateException.
			if (-1 == iRetVal)
			{
				GenerateException(20245);
			}
			return iRetVal;
		}

		unsafe private TListCellDef GetRowTListCellDef(int RowIndex)
		{
			CTListGrid* pGrid = GetGrid();
			// Row-to-item lookup returns null when there is no grid or no such row, and the caller
			// then handles the missing row.
			CTreeItem* pItem = null != pGrid ? EXT.ITEMROW(pGrid, RowIndex) : null;
			if (pItem != null)
			{
				TListNode pTListNode;
				int tListNodeKind;
				// The node kind passed to TListNode and TListCellDef is 8 when m_pGridItem is null
				// and 7 otherwise.
				tListNodeKind = null == m_pGridItem ? 8 : 7;
				pTListNode = new TListNode(m_pTListNodeSinkMG, (CTLTreeItem*)pItem, tListNodeKind);
				if (pTListNode != null)
				{
					// The row's cell definition is reached through the node's own cell-definition
					// sink, not through any of this grid's sinks.
					return new TListCellDef(pTListNode.GetCellDefSinkMG(), 0, tListNodeKind);
				}
			}

			return null;
		}

		private void SetRedraw(int bRedraw)
		{
			// Does nothing when there is no parent sink. Every adapter's SetRedraw goes through
			// here.
			if (GetParentSink() != null)
			{
				GetParentSink().SetRedraw(bRedraw);
			}
		}

		unsafe private void Do_SetSortingKey(int iSortOrder, CAttribute* pSortKeyAttr)
		{
			// Clamps a negative sort order to 0, matching the public sorting accessors.
			if (iSortOrder < 0)
			{
				iSortOrder = 0;
			}

			TTList* pTList = GetTListEx();
			CTreeItem* pThisItem = GetGridItemEx();
			// The grid's tree item and TList must both exist before the native key call, and its
			// status goes to GenerateException.
			GenerateException(EXT.TLGRIDSK(pTList, pThisItem, pSortKeyAttr, iSortOrder));
		}

		void GenerateException(ushort errCode)
		{
			//Raise an exception to the client at the point where we were called from.
			if (0 != errCode)
			{
				EXT.TList_ThrowException(errCode);
			}
		}
		#endregion

		#region Private Fields
		/// <summary>
		/// Adapter behind every TListGridCell, shared by all cell wrappers this grid creates.
		/// </summary>
		private XGridCellSinkMG m_pGridCellSinkMG;
		private XDefaultCellSinkMG m_pDefaultCellSinkMG;
		private XDefaultColTitleCellSinkMG m_pDefColTitlesCellSinkMG;
		private XDefaultRowTitleCellSinkMG m_pDefRowTitlesCellSinkMG;
		private XColDefsSinkMG m_pColDefsSinkMG;
		private XTListNodeSinkMG m_pTListNodeSinkMG;
		unsafe private CTListGrid* m_pGrid;
		/// <summary>
		/// Null marks the grid as a tree grid, and row 0 height, row node kind and IsTreeGrid all
		/// depend on it.
		/// </summary>
		unsafe private CTreeItem* m_pGridItem;
		unsafe private int* m_pReleaseFlag;
		#endregion

		private void SuppressAndFinalize()
		{
			// Finalization is suppressed before the native resources are released, so the
			// finalizer does not run for this object afterwards.
			GC.SuppressFinalize(this);
			ReleaseNative();
		}

	}
}
