/*
 * Exposes one grid of a native tree list control as a managed object: the class holds native
 * pointers, and its properties and methods read or change the native grid through exported
 * functions. Most getters call GetGrid and fall back to a fixed default or -1 when it returns
 * null. Setters and the Ex helpers call CreateGrid, or report error 20122 through
 * GenerateException when no grid or TList exists. Row index 0 means the column title row and is
 * resolved through the column definition at that index, while rows above 0 go to per-cell storage.
 * The nested sink classes each keep a back reference to the owning grid and are handed to the
 * cell, cell-def, column-def and node wrappers, so those wrappers reach the native data through
 * this owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace WELRONEX.TList
{
    [TypeConverter(typeof(TListGridConverter))]
public partial class TListGrid : CSinkHolderMG
{
	/// <summary>
	/// Sink objects that the Get...SinkMG accessors return and that the TListGridCell,
	/// TListCellDef, TListColDefs and TListNode wrappers receive; each routes its calls back to
	/// this grid.
	/// </summary>
	private XGridCellSinkMG m_pGridCellSinkMG;
	private XDefaultCellSinkMG m_pDefaultCellSinkMG;
	private XDefaultColTitleCellSinkMG m_pDefColTitlesCellSinkMG;
	private XDefaultRowTitleCellSinkMG m_pDefRowTitlesCellSinkMG;
	private XColDefsSinkMG m_pColDefsSinkMG;
	private XTListNodeSinkMG m_pTListNodeSinkMG;
	unsafe private CTListGrid* m_pGrid;
	/// <summary>
	/// When this is null, IsTreeGrid reports 1. GetGridItem returns it unchanged.
	/// </summary>
	unsafe private CTreeItem* m_pGridItem;
	unsafe private int* m_pReleaseFlag;

	/// <summary>
	/// Returns the managed grid object itself as the sink holder's object.
	/// </summary>
	public override Object GetThisAsCObject()
	{
		return this;
	}
	
	/// <summary>
	/// Writes one variant into a cell and grows the column count first when needed. For example,
	/// with Cols at 3 and lColIndex 5, Cols becomes 6 before the cell is looked up. Nothing is
	/// stored when no cell value can be obtained.
	/// </summary>
	unsafe private void AddRowValueByIndexes(CVariant* varRowData, int lRowIndex, int lColIndex)
	{
		if(lColIndex >= Cols)
			Cols = lColIndex + 1;

		CValue* pGCellValue = FastGetOrCreateGCellValue(lRowIndex, lColIndex);
		if(pGCellValue == null)
			return;

		// The value is stored before the column's attribute is checked, so the store also happens
		// for columns that are not special.
		CValue__SetVariantValue(pGCellValue, varRowData);

		CTListGrid* pGrid = CreateGrid();

		if(pGrid != null)
		{
			CAttribute* pAttr = CTListGrid__GetColAttributeByInd(pGrid, lColIndex);
			// A data row (index above 0) in the id or timestamp column is flagged as changed. The
			// same column in the title row 0 is stored without the flag.
			if(pAttr == g_pIdAttribute || pAttr == g_pTimeStampAttribute)
			{
				if(lRowIndex > 0)
					CValue__SetChanged(pGCellValue);
			}
		}
	}

	/// <summary>
	/// Gets the value slot for a cell and creates it when it is absent. Returns null when no grid
	/// is available, or, for row 0, when no column definition exists at lColIndex.
	/// </summary>
	unsafe private CValue* FastGetOrCreateGCellValue(int lRowIndex, int lColIndex)
	{
			CTListGrid* pGrid;
			CValue* pRetVal = null;

			pGrid = CreateGrid();
			if(pGrid != null)
			{
				// Like the sink's GetOrCreateGCellValue, data rows create the cell value when it
				// does not exist yet.
				if(lRowIndex > 0)
				{
					pRetVal = CTListGrid__GetOrCreateGCellValue(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					// Row 0 is the column title row, so its value lives on the column definition
					// and not in the cell store.
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						pRetVal = CColDef__GetCellValue(pDef);
					}
				}
			}
			
			return pRetVal;
	}

	/// <summary>
	/// Same as GetGrid, except that a missing grid is reported as error 20122 instead of being
	/// returned silently.
	/// </summary>
	unsafe internal CTListGrid* GetGridEx()
	{
		CTListGrid* pGrid;
	
		pGrid = GetGrid();
	
		if(pGrid == null)
		{
			GenerateException(20122);
		}

		return pGrid;
	}
	
	/// <summary>
	/// Returns null when no grid exists. Callers such as Col, Row and ActiveCell rely on this to
	/// return -1 or null.
	/// </summary>
	unsafe internal TTList* GetTList()
	{
		CTListGrid* pGrid;
		TTList* pTList;
		
		pGrid = GetGrid();
		
		if(pGrid == null)
		{
			return null;
		}
		
		pTList = CTListGrid__GetTTList(pGrid);
		
		return pTList;
	}

	/// <summary>
	/// Needs both the grid and its TList and reports error 20122 if either one is missing. Sort
	/// setters use it before calling into native code.
	/// </summary>
	unsafe internal TTList* GetTListEx()
	{
			CTListGrid* pGrid;
			TTList* pTList;
	
			pGrid = GetGrid();
	
			if(pGrid == null)
			{
				GenerateException(20122);
			}

			pTList = CTListGrid__GetTTList(pGrid);
			if(pTList == null)
			{
				GenerateException(20122);
			}

			return pTList;
	}

	/// <summary>
	/// Reaches the window through the parent sink and returns null when that sink is absent.
	/// </summary>
	internal TListWin GetTListWin()
	{
		IGridSinkMG pGridSinkMG = GetParentSink();
		return pGridSinkMG != null ? pGridSinkMG.GetTListWin() : null;
	}
	
	 /// <summary>
	 /// The result is an int flag and not a bool: 1 when no grid item is attached, 0 otherwise.
	 /// GetRowTListCellDef and get_RowHeight branch on it.
	 /// </summary>
	 unsafe internal int IsTreeGrid()
	{
		return m_pGridItem == null ? 1 : 0;
	}
	
	unsafe internal CTreeItem* GetGridItem()
	{	 
		return m_pGridItem;
	}
	
	/// <summary>
	/// Reads the item through GetGridItem2 and not through the field accessor above, and reports
	/// error 20122 when that returns null.
	/// </summary>
	unsafe internal CTreeItem* GetGridItemEx()
	{
		CTreeItem* pTreeItem;
		
		pTreeItem = GetGridItem2();
	
		if( null == pTreeItem )
		{
			GenerateException(20122);
		}
	
		return pTreeItem;
	}
		
	/// <summary>
	/// Each of these accessors returns a stored sink typed as its interface. The three default
	/// cell-def sinks share ICellDefSinkMG but read different native cell definitions.
	/// </summary>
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
	
	/// <summary>
	/// Cast with as, so this returns null when the holder's sink does not implement IGridSinkMG.
	/// SetRedraw and GetTListWin check for that null.
	/// </summary>
	internal IGridSinkMG GetParentSink()
	{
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

	/// <summary>
	/// Only the row is range-checked here, against Rows. An unknown column attribute is reported as
	/// error 20245 by GetColIndex. For example, with Rows at 4, RowIndex 4 is rejected.
	/// </summary>
	public TListGridCell get_Cells(int RowIndex, String pstrColAttr)
	{
		TListGridCell cell = null;
		if(0 <= RowIndex && RowIndex < this.Rows)
		{
			cell = this.GetCellData(RowIndex, this.GetColIndex(pstrColAttr));
		}
		else
			this.GenerateException(20245);
		return cell;
	}
	
	/// <summary>
	/// Both indexes must lie in the ranges [0, Rows) and [0, Cols), or error 20245 is reported.
	/// </summary>
	public TListGridCell get_Cells(int RowIndex, int ColIndex)
	{
		TListGridCell cell = null;
		if(0 <= RowIndex && RowIndex < this.Rows && 0 <= ColIndex && ColIndex < this.Cols)
		{
			cell = this.GetCellData(RowIndex, ColIndex);
		}
		else
			this.GenerateException(20245);
		return cell;
	}
	
	/// <summary>
	/// Builds a new wrapper on each call from the cell sink and the two indexes. No native lookup
	/// happens until the wrapper uses the sink.
	/// </summary>
	internal TListGridCell GetCellData(int RowIndex, int ColIndex)
	{
		TListGridCell retCell = new TListGridCell(GetGridCellSinkMG(), RowIndex, ColIndex);
		return retCell;
	}
	
	/// <summary>
	/// Scans the column definitions in order and compares each column's attribute pointer with the
	/// one resolved from the string. It returns the first match, so a column holding that attribute
	/// at index 2 yields 2. GetGridEx reports error 20122 when there is no grid, and error 20245 is
	/// reported when no column matches.
	/// </summary>
	unsafe private int GetColIndex(String pstrColAttr)
    {
		int iRetIndex = -1;
		CColDefs* pColDefs;
		pColDefs = GetGridEx()->m_pCols;
		if(pColDefs != null)
		{
			CAttribute* pAttr = GetAttributeFromStringMG(pstrColAttr);
			for(int i = 0; i < pColDefs->iCount; ++i)
			{
				if(((CColDef*)CFlexCollection__GetItem((CFlexCollection*)pColDefs, i))->m_pAttr == pAttr)
				{
					iRetIndex = i;
					if(iRetIndex != -1)
						break;
				}
			}
		}
		if(iRetIndex == -1)
			GenerateException(20245);

		return iRetIndex;
    }
	
	/// <summary>
	/// Returns null when there is no grid or no item at RowIndex. Otherwise it wraps the item in a
	/// TListNode and takes a cell def from that node's sink.
	/// </summary>
	unsafe private TListCellDef GetRowTListCellDef(int RowIndex)
	{
        TListCellDef cell = null;
		CTreeItem* pTreeItem;
		if(GetGrid() != null)
	    	pTreeItem = CTListGrid__GetItemInGrid(GetGrid(), RowIndex);
		else
			pTreeItem = null;
		if(pTreeItem != null)
		{	
			TListNode pTListNode;
			int iItemOrGridFlg;
			// Flag 7 is used when a grid item is attached (IsTreeGrid returns 0) and flag 8
			// otherwise. The same flag goes to both the node and the cell def.
			iItemOrGridFlg = IsTreeGrid() == 0 ? 7 : 8;
			pTListNode = new TListNode(this.GetTListNodeSinkMG(), (CTLTreeItem*)pTreeItem, iItemOrGridFlg);
		    if(pTListNode != null)
			    cell = new TListCellDef(pTListNode.GetCellDefSinkMG(), 0, iItemOrGridFlg);
		}
		return cell;
	}

	/// <summary>
	/// Passes the redraw request to the parent sink and does nothing when there is no parent sink.
	/// </summary>
	void SetRedraw(int bRedraw)
	{
		if(GetParentSink() != null)
			GetParentSink().SetRedraw(bRedraw);
	}
    
	/// <summary>
	/// A negative sort order is clamped to 0. The native call returns a status, and
	/// GenerateException turns a nonzero status into an error while 0 passes through.
	/// </summary>
	unsafe private void Do_SetSortingKey(int iSortOrder, CAttribute* pSortKeyAttr)
	{
		if(iSortOrder < 0)
			iSortOrder = 0;
		
		TTList* pTList = GetTListEx();
		CTreeItem* pTreeItem = GetGridItemEx();

		GenerateException(TreeItem__SetSortingKey
					(pTList
					,pTreeItem
					,pSortKeyAttr
					,iSortOrder
					));
	}

	[Description("Returns or sets a value that determines whether the user should be allowed to resize rows and columns in the TList control")]
	[Category("TList Grid")]
	[DefaultValue(typeof(GridAllowResizing),"Columns")] 
unsafe public GridAllowResizing AllowResizing 
		{
			// Without a grid the getter reports Columns, which matches the declared default.
			get 
			{
				CTListGrid*  pGrid;
				int iEnumVal;
				pGrid = GetGrid();
				if(pGrid != null)
					iEnumVal = CTListGrid__GetAllowResizing(pGrid);
				else
					iEnumVal = (int)GridAllowResizing.Columns;

				return (GridAllowResizing)(iEnumVal);
			}
			set
			{
				// Accepts only values in the range from None up to, but not including, UpperLimit.
				// Anything else is error 20244.
				if((int)value < (int)GridAllowResizing.None || (int)value >= (int)GridAllowResizing.UpperLimit)
					GenerateException(20244);

				CTListGrid*  pGrid;
				// CreateGrid is used here, not GetGrid, so a setting can be stored even before the
				// grid exists.
				pGrid = CreateGrid();
				if(pGrid != null)
					CTListGrid__SetAllowResizing(pGrid, (int)value);
				
			}
		}

	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Return the coordinates of column of the current cell in a Grid")]
	unsafe public int Col
		{ 
		// Reads the current cell's column from the TList. Returns -1 when there is no grid or
		// TList.
		get
		{
			TTList* pList = GetTList();
			if(pList!=null)
				return CTList__GetGCell(pList,GetGrid());  
			else
				return -1; 
		}
		// Activates the cell in the current Row and the new column, so setting Col moves the
		// active cell.
		set {Activate( Row , value);}
		}


	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Return the coordinates of row of the current cell in a Grid")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	unsafe public int Row 
	{  
		 get
		{ 
			TTList* pList = GetTList();
			if(pList!=null)
				return CTList__GetGRow(pList,GetGrid());  
			else
				return -1; 
		}
		// Keeps the current Col and moves the active cell to the new row.
		set
		{
			Activate(value, Col);
		}
	}

	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Description("Returns a reference to the TListColDefs object that holds a series of TListColDef objects")]
	[Browsable(false)]
	unsafe public TListColDefs ColDefs {
			// Returns a new wrapper on each access. It reads the column definitions live through
			// the column-defs sink.
			get
			{		
				return new TListColDefs(GetColDefsSinkMG(), 0);
			}
        }
        
    [Description("Returns a reference to a TListCellDef object")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Browsable(false)]
	[Category("TList Grid")]

	unsafe public TListCellDef GridCellDef
		{ 
			// Flag 1 selects the grid's default cell definition. The column title and row title
			// properties below use flags 3 and 2.
			get
			{
				return new TListCellDef(GetDefaultCellSinkMG(),0, 1);
			}
			set
			{
				// Only null has an effect: it clears the stored values of the default definition.
				// Any non-null value that is assigned is ignored.
				if(value == null)
				{
					TListCellDef def = new TListCellDef(GetDefaultCellSinkMG(),0, 1);
					if(def != null)
						def.RemoveValues();;
				}
			}
		}

	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Returns a reference to a TListCellDef which determine the default formatting for grid column titles")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	unsafe public TListCellDef ColTitleCellDef
	{ 
		get
		{
			return new TListCellDef(GetDefaultColTitleCellSinkMG(),0, 3);
		}
		set
		{
			if(value == null)
			{
				TListCellDef def = new TListCellDef(GetDefaultColTitleCellSinkMG(),0, 3);
				if(def != null)
					def.RemoveValues();;
			}
		}
	}

	[Category("TList Grid")]
	[Description("Returns a reference to a TListCellDef which determine the default formatting for grid row titles")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Browsable(false)]
	unsafe public TListCellDef RowTitleCellDef
	 { 
	 	get
		{
			return new TListCellDef(GetDefaultRowTitleCellSinkMG(),0, 2);
		}
		set
		{
			if( value == null )
			{
				TListCellDef def = new TListCellDef(GetDefaultRowTitleCellSinkMG(),0, 2);
				if(def != null)
					def.RemoveValues();;
			}
		}
	}

	[Description("Determines whether column titles are displayed in a grid")]
	[DefaultValue(typeof(bool), "true")]
	[Category("TList Grid")]
	unsafe public bool ShowColTitles
	{
		// Converts the native flag to a bool, so any nonzero value reads as true. Returns false
		// when there is no grid.
		get
		{
			int iRetVal;
			CTListGrid*  pGrid;
			pGrid = GetGrid();
			if(pGrid != null)
				iRetVal = pGrid->m_iShowColTitles == 0 ? 0 : 1;
			else
				iRetVal = 0;
        
			return iRetVal != 0 ? true : false;
		}
	}
        
	[Category("TList Grid")]
	[DefaultValue(typeof(bool), "true")]
	[Description("Determines whether row titles are displayed in a grid")]
	unsafe public bool ShowRowTitles
	{
		get
		{
			int iRetVal;
			CTListGrid*  pGrid;
			pGrid = GetGrid();
			if(pGrid != null)
				iRetVal = pGrid->m_iShowRowTitles == 0 ? 0 : 1;
			else
				iRetVal = 0;

			return iRetVal != 0 ? true : false;
		}
	}

	[Description("returns or sets a value that determines what type of lines should be drawn between cells")]
	[DefaultValue(typeof(GridLinesStyle), "Both")]
	[Category("TList Grid")]
	unsafe public GridLinesStyle GridLinesStyle
        {
			// Returns the raw native value cast to the enum. The fallback comes from the
			// TListWinMG enum and is then cast to GridLinesStyle.
			get
			{
				int iEnumVal;
				CTListGrid*  pGrid;
				pGrid = GetGrid();
				if(pGrid != null)
					iEnumVal = pGrid->m_iGridLines;
				else
					iEnumVal = (int)TListWinMG.GridLinesStyle.Both;

				return (GridLinesStyle)(iEnumVal);
			}
        }

	[Description("Return the current mouse position, in column coordinate")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Browsable(false)]
	unsafe public int MouseCol
		{ 
			 // Argument 1 asks the native lookup for the column under the mouse; MouseRow passes 0
			 // for the row. Both return -1 when there is no grid.
			 get
			{
				CTListGrid* pGrid;
				int iRetVal;
				pGrid = GetGrid();
				iRetVal = pGrid != null ? CTListGrid__GetGIndexByCoord(pGrid, 1) : -1;
				return iRetVal;
			}
		}

	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Return the current mouse position, in row coordinate")]
	unsafe public int MouseRow
		{ 
			get
			{
				CTListGrid* pGrid;
				int iRetVal;
				pGrid = GetGrid();
				iRetVal = pGrid != null ? CTListGrid__GetGIndexByCoord(pGrid, 0) : -1;
				return iRetVal;
			}
		}

	[Description("Returns an index of the item, which owns the grid")]
	[Category("TList Grid")]
	[Browsable(false)]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	unsafe public int ParentItemIndex
		{ 
			// Index of the tree item that owns this grid, or -1 when there is no grid.
			get
			{
				CTListGrid* pGrid;
				int iRetVal;
				pGrid = GetGrid();
				iRetVal = pGrid!=null?CTListGrid__GetGIndex(pGrid):-1;
				return iRetVal;
			}
		}


	[DefaultValue(typeof(bool), "true")]
	[Description("Determines whether the grid is visible or hidden")]
	[Category("TList Grid")]
	unsafe public bool Visible
	{
		get
		{
			int iRetVal;
			CTListGrid*  pGrid;
			pGrid = GetGrid();
			if(pGrid != null)
				iRetVal = pGrid->m_bIsVisible == 0 ? 0 : 1;
			else
				iRetVal = 0;
        
			return iRetVal != 0 ? true : false;
		}
	}
	
	[Category("TList Grid")]
	[DefaultValue(typeof(GridAutoFillColTitles),"Characters")] 
	[Description("Determines what default text will be shown in Grid column titles")]
	public unsafe GridAutoFillColTitles AutoFillColTitles 
	{
			get 
			{
				CTListGrid*  pGrid;
				int iEnumVal;
				pGrid = GetGrid();
				if(pGrid != null)
					iEnumVal = pGrid->m_iColTitleAutoFill;
				else
					iEnumVal = (int)GridAutoFillColTitles.Characters;

				return (GridAutoFillColTitles)(iEnumVal);
			}
	}
	
	[DefaultValue(typeof(GridAutoFillRowTitles),"Numbers")] 
	[Description("Determines what default text will be shown in Grid rows titles")]
	[Category("TList Grid")]
	public unsafe GridAutoFillColTitles AutoFillRowTitles 
	{
			// Reads m_iRowTitleAutoFill. Without a grid, the fallback is the numeric value of
			// GridAutoFillRowTitles.Numbers, returned through the GridAutoFillColTitles type.
			get 
			{
				CTListGrid*  pGrid;
				int iEnumVal;
				pGrid = GetGrid();
				if(pGrid != null)
					iEnumVal = pGrid->m_iRowTitleAutoFill;
				else
					iEnumVal = (int)GridAutoFillRowTitles.Numbers;

				return (GridAutoFillColTitles)(iEnumVal);
			}
     }


	[Category("TList Grid")]
	[DefaultValue(typeof(float), "375")]
	[Description("returns or sets the width of the row titles area of a grid. Measured in pixels")]
	unsafe public float RowTitlesWidth
    {
      // The native width is an int and widens to float on return. Returns 0 when there is no grid.
      get 
      {
	    CTListGrid* pGrid;
	    int iRTW;
	    pGrid = GetGrid();
	    if( pGrid != null )
		    iRTW = CGrid__GetRowTitlesWidth((CGrid*)pGrid); 
	    else
		    iRTW = 0;
	    
	    return iRTW;
      }
    }

	/// <summary>
	/// Looks the value up through GetGCellValue, which never creates one, so asking about a cell
	/// does not allocate it. For row 0 the answer depends on whether the column definition holds a
	/// value.
	/// </summary>
	unsafe public bool get_HasCell(int RowIndex, int ColIndex)
	{
		bool bHasGCell = false;
		if(RowIndex >= 0 && RowIndex < this.Rows && ColIndex >= 0 && ColIndex < this.Cols)
		{
			CValue * pGCellValue = GetGridCellSinkMG().GetGCellValue(RowIndex,ColIndex);
			bHasGCell = pGCellValue != null ? true : false;
		}
		else
			GenerateException(20245);
		return bHasGCell;
	}
	
	[DefaultValue(typeof(Color),"80, 80, 80")] 
	[Description("Determines the background color of the control area not occupied with Tree Grid")]
	[Category("TList Grid")]
	 unsafe public Color BackColorBkg 
	{
			// Without a grid the raw colour 0x808080 is passed through RGBtoColor in the same way
			// as a native colour.
			get 
			{
				CTListGrid*  pGrid;
				int iColor;
				pGrid = GetGrid();
				iColor = pGrid!=null?pGrid->m_iBkColor : 0x808080;
				return RGBtoColor((uint)iColor);
			}
	}	
	
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Allows you to specify a sorting method for a grid")]
	 unsafe public SortState Sorted
	 {
		// Reports Off when no grid item exists. Otherwise the native sorted flag maps to 1 or 0
		// and is cast to SortState.
		get
		{
			CTreeItem* pTreeItem = GetGridItem2();
			return pTreeItem!=null?(SortState)(TreeItem__IsSorted(pTreeItem)?1:0):SortState.Off;
		}
		set
		{
			// The native status is passed to GenerateException, so a nonzero result surfaces as an
			// error.
			GenerateException(TListWin__SetSortState(GetTList()
													,GetGridItemEx()
													,(int)value
													));
		}
	 }
	
	/// <summary>
	/// Resolves the column attribute from its name, reports error 20245 when none is found, and
	/// then takes the shared clamping and status path in Do_SetSortingKey.
	/// </summary>
	unsafe public void set_SortingKey(int lSortOrder, String pstrColAttr)
	{
		CAttribute* pSortKeyAttr = GetAttributeFromStringMG(pstrColAttr);
		if( pSortKeyAttr == null )
			GenerateException(20245);
			
		Do_SetSortingKey(lSortOrder, pSortKeyAttr);
	}

	/// <summary>
	/// A negative sort order is clamped to 0, so -3 reads the same sort level as 0. The setters
	/// below clamp in the same way.
	/// </summary>
	unsafe public SortMethod get_SortingMethod(int lSortOrder)
	{
		if(lSortOrder < 0)
			lSortOrder = 0;

		return (SortMethod)TreeItem__GetSortingMethod(GetGridItemEx(), lSortOrder);
	}

	unsafe public void set_SortingMethod(int lSortOrder, SortMethod iSortMethod)
	{
		if(lSortOrder < 0)
			lSortOrder = 0;

		TTList* pTList = GetTListEx();
		CTreeItem* pTreeItem = GetGridItemEx();

		GenerateException(TreeItem__SetSortingMethod
					(pTList
					,pTreeItem
					,lSortOrder
					,(int)iSortMethod
					));
	}

	unsafe public SortingStyle get_SortingStyle(int lSortOrder)
	{
		if(lSortOrder < 0)
			lSortOrder = 0;

		// The native sorting style is converted with Convert_TLSortS_To_BasSortS before the cast.
		// The setter passes (int)SortingStyle to native code directly.
		return (SortingStyle)Convert_TLSortS_To_BasSortS(TreeItem__GetSortingStyle(GetGridItemEx(), lSortOrder));
	}

	unsafe public void set_SortingStyle(int lSortOrder, SortingStyle SortingStyle)
	{
		if(lSortOrder < 0)
			lSortOrder = 0;

		GenerateException(TreeItem__SetSortingStyle
					(GetTListEx()
					,GetGridItemEx()
					,lSortOrder
					,(int)SortingStyle
					));
	}
	
	[Category("TList Grid")]
	[Description("Specifies the selection mode for a grid")]
	[DefaultValue(typeof(GridSelectionMode), "Item")]
	 unsafe public GridSelectionMode SelectionMode { 
		 // Uses GetGridEx and has no fallback, so reading this without a grid reports error 20122.
		 get
		 {
			 return (GridSelectionMode)(GetGridEx()->m_iSelectMode);
		 }
		 set
		 {
			 if ((int)value < (int)GridSelectionMode.None || (int)value >= (int)GridSelectionMode.UpperLimit)
				GenerateException(20244);
			
			 // The range check matches the one in AllowResizing: values from None up to, but not
			 // including, UpperLimit are accepted.
			 GridEx__SetSelectMode(GetGridEx(), (int)value);
		 }
	}

	[DefaultValue(typeof(GridSelectionOptions), "RowCaption")]
	[Category("TList Grid")]
	[Description("Allow to specify additional options for the selection in a grid")]
	unsafe public GridSelectionOptions SelectionOptions
	{
		get
		{
			
			// The internal option bits are mapped to the public flags by
			// Convert_InerSelOpts_To_ExtSelOpts.
			return (GridSelectionOptions)(Convert_InerSelOpts_To_ExtSelOpts(GridEx__GetSelectOptions(GetGridEx())));
		}
		set
		{
			int iLoptSelect;
			// Only the low three bits are valid public flags. A value of 8, for example, is error
			// 20244.
			if( 0 != ((int)value & ~0x7))
			{
				GenerateException(20244);
			}
			
			CTListGrid* pGrid;
			pGrid = GetGridEx();
			// This is a read-modify-write. The bits under mask 0xB0000 are cleared, the converted
			// public flags are ORed in, and every other internal bit keeps its current value.
			iLoptSelect = GridEx__GetSelectOptions(pGrid);
			iLoptSelect &= ~0xB0000;
			iLoptSelect |= Convert_ExtSelOpts_To_InerSelOpts((int)(value));
			GridEx__SetSelectOptions(pGrid, iLoptSelect);
	     }
	}

	[Category("TList Grid")]
	[DefaultValue(typeof(bool), "false")]
	[Description("Determines that the drag of columns in the grid enabled or not")]
	unsafe public bool DragColumnsEnabled
    {
      get 
      {
	    CTListGrid* pGrid;
		pGrid = GetGridEx();
		// Only a stored byte of exactly 1 reads as true. The setter writes only 0 or 1.
		return (pGrid->m_iDragColEnabled == 1);
      }
      set 
      {
	    CTListGrid* pGrid;
		pGrid = GetGridEx();
	    pGrid->m_iDragColEnabled = (byte)(value ? 1 : 0);
	  }
    }

	[Category("TList Grid")]
	[DefaultValue(typeof(GridAutoSizeOptions), "SeparatorDoubleClick")]
	[Description("Provide additional options for the grid cells auto size")]
	unsafe public GridAutoSizeOptions AutoSizeOptions
	{
	  get 
	  {
	    CTListGrid* pGrid;
	    int iAO;
	    pGrid = GetGridEx();
	    // GetGridEx is used, so the DoubleClick fallback applies only when GetGridEx returns null.
	    iAO = pGrid != null ? pGrid->m_uAutoSizeOptions : (int)GridAutoSizeOptions.DoubleClick;
		return (GridAutoSizeOptions)iAO;
	  }
	  set
	  {
			CTListGrid* pGrid;
			// Any bit outside DoubleClick, VarTextWidthOnly, VarTextHeightOnly and
			// FirstColumnResize is rejected with error 20244. Accepted combinations are stored as
			// they are.
			if(((int)value & ~(int)(GridAutoSizeOptions.DoubleClick
								| GridAutoSizeOptions.VarTextWidthOnly
								| GridAutoSizeOptions.VarTextHeightOnly
								| GridAutoSizeOptions.FirstColumnResize ))!=0)
			{
				GenerateException(20244);
			}
	    pGrid = GetGridEx();
	    pGrid->m_uAutoSizeOptions = (int)value;
	  }
	}

	[Category("TList Grid")]
	[DefaultValue(1)]
	[Description("Return or set the number of column on the left of Tree Grid that are frozen ( can not be scrolled )")]
	unsafe public int NonScrollableColumns
	{
		get 
		{
			CTListGrid* pGrid;
			int iColsCount;
			pGrid = GetGrid();
			// Without a grid this reports 1, which matches the declared default.
			iColsCount = pGrid != null ? pGrid->m_iFrozenCols : 1;
			return iColsCount;
		}
	}
	
	[Category("TList Grid")]
	[Description("Return a delimited string containing the data from each column of a row concatenated using the ColDelimiter character to separate column values")]
	 public string FullRowString(int lRowIndex	
					)	
	{
		// Row -1 means the last row: with Rows at 5 it becomes 4. Other out-of-range rows are
		// error 20245. The check is skipped when Rows is negative.
		int iRowsCount = this.Rows;
		if(iRowsCount >= 0)
		{
			if(lRowIndex == -1)
				lRowIndex = iRowsCount - 1;

			if(lRowIndex < 0 || lRowIndex >= iRowsCount)
				GenerateException(20245);
		}
		return this._GetFullRowString(lRowIndex, 1, -1);
	}
	
	
	
	[Category("TList Grid")]
	[Description("Converts from a row number within a TList Grid object to an index value for TList")]
	unsafe public int RowToItemIndex(int lRow)
	{
		CTListGrid* pGrid = GetGrid();
		// Passes the conversion to native code and returns -1 when there is no grid.
		// ItemIndexToRow works the same way in the opposite direction.
		int iRetVal = pGrid!=null ? CGrid__ConvertRowToIndex(pGrid, lRow) : -1;
		return iRetVal;
	}

	[Category("TList Grid")]
	[Description("Converts the item index of an item into a corresponding Grid row index")]
	unsafe public int ItemIndexToRow(int lIndex	
									)	
	{
		CTListGrid* pGrid = GetGrid();
		int iRetVal = pGrid!=null ? CGrid__ConvertRowFromIndex(pGrid, lIndex) : -1;
		return iRetVal;
	}

	[Category("TList Grid")]
	[Description("Set automatically calculated width for specified column of grid")]
	public int AutoSizeColumn(String pstrColAttr, GridAutoSizeOptions lFlags)
	{
		// Resolves the column name to its index (error 20245 if unknown) and calls the index-based
		// overload.
		return this.AutoSizeColumn(this.GetColIndex(pstrColAttr), lFlags);
	}
	
	unsafe public float get_RowHeight(int lRowIndex)
	{
		// -1 stands for the default row height, so only values below -1 are invalid, and they
		// return -1.0 instead of reporting an error.
		if(lRowIndex < -1)
			return -1.0f;

		CTListGrid* pGrid;
		TTList* pList;

		pGrid = GetGrid();
		pList = GetTList();

		// GetTList returns null whenever GetGrid does, so after this check pGrid is known to be
		// non-null.
		if(pList == null)
			return -1.0f;

		if(lRowIndex != -1)
		{
			// In a grid with no grid item, row 0 is the column title row and returns the title
			// height instead of an item's height.
			if(lRowIndex == 0 && IsTreeGrid() != 0)
			{
				return CGrid__GetColTitlesHeight((CGrid*)pGrid);
			}
			CTreeItem* pItem = CTListGrid__GetItemInGrid(pGrid, lRowIndex);
			if(pItem != null)
				return CTList__GetCellHeight(pList, pItem);

			GenerateException(20245);
			return -1.0f;
		}
		else
		{
			// When a grid item is attached and the TList is in multiline mode, the default height
			// comes from the TList with index -1. Otherwise it is the grid's own m_fCellsHeight.
			if(IsTreeGrid() == 0 && pList->m_bMultilinedMode != 0)
				return CTList__GetCellHeight(pList, lRowIndex);
				
			return pGrid->m_fCellsHeight;
		}
	}

	unsafe public void set_RowHeight(int lRowIndex, float fHeight)
	{
		// The same row rule as the getter applies, and -1.0 is accepted as a height.
		if(lRowIndex < -1)
			GenerateException(20245);
		
		if(fHeight < -1.0f)
			GenerateException(20244);

		CTListGrid* pGrid;
		TTList* pList;

		pGrid = GetGrid();
		pList = GetTList();

		if(pList == null)
			GenerateException(20122);

		// Row 0 always goes to ColTitlesHeight here, whether or not a grid item is attached,
		// unlike the getter.
		if(lRowIndex == 0)
		{
			this.ColTitlesHeight = fHeight;
		}
		else if(lRowIndex != -1)
		{
			CTreeItem* pItem = CTListGrid__GetItemInGrid(pGrid, lRowIndex);

			if(pItem == null)
				GenerateException(20245);

			CTList__SetCellHeight(pList, pItem, fHeight);
		}
		else
		{
			// Row -1 sets the default height that get_RowHeight(-1) reads back from the grid.
			CGrid__SetCellsHeight((CGrid*)pGrid, fHeight);
		}
	}
	
	[Category("TList Grid")]
	[Description("Returns or sets the height of the grid row containing column titles expressed in pixels")]
	[DefaultValue(typeof(float), "525")]
	 unsafe public float ColTitlesHeight
    {
      get 
      {
	    // The native height is an int, widened to float. Returns 0 without a grid. The setter uses
	    // GetGridEx and so reports error 20122 in that case.
	    CTListGrid* pGrid;
	    int iRTW;
	    pGrid = GetGrid();
	    if( pGrid != null )
		    iRTW = CGrid__GetColTitlesHeight((CGrid*)pGrid); 
	    else
		    iRTW = 0;
	    
	    return iRTW;
	  }
      set
      {
	    CGrid__SetColTitlesHeight((CGrid*)GetGridEx(), value);
      }
    }

	[IndexerName("RowCellDef")]
	[Category("TList Grid")]
	[Browsable(false)]
	[Description("Returns a reference to a TListCellDef object, which collects all default settings for a specified row in a grid")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	public TListCellDef this[int ItemIndex]
	{
		// ItemIndex above 0 returns that row's definition, and error 20245 is reported when no
		// item exists at that index. ItemIndex 0 or below returns the column title definition.
		get 
		{	
	        TListCellDef cellDef;
	        
	        if(ItemIndex > 0)
	        {
				cellDef = GetRowTListCellDef(ItemIndex);
				if(cellDef == null)
					GenerateException(20245);
			}
			else
			{
				cellDef = ColTitleCellDef;
			}

			return cellDef;
		}
		set
		{
			// Assigning null clears the row's definition, or the column title definition for index
			// 0 or below. Non-null assignments are ignored.
			if(value == null)
			{
				if(ItemIndex > 0)
				{
					TListCellDef rowCellDef;
					rowCellDef = GetRowTListCellDef(ItemIndex);
 					if(rowCellDef != null)
 						rowCellDef.RemoveValues();
 					else
 						GenerateException(20245);
                }
                else
				{
					ColTitleCellDef = null;
				}
			}
		}
	}

	[Description("Allows to change the border style of grid objects")]
	[DefaultValue(typeof(GridBorderStyle), "None")]
	[Category("TList Grid")]
	unsafe public GridBorderStyle BorderStyle {
		get
		{
			// The getter calls CreateGrid and not GetGrid, and so does ActivationMode below.
			CTListGrid* pGrid;
			int iBorderStyle;
			pGrid = CreateGrid();
			if(pGrid != null)
				iBorderStyle = pGrid->m_wBorderStyle;
			else
				iBorderStyle = (int)TListWinMG.GridBorderStyle.None;

			return (GridBorderStyle)(iBorderStyle);
			
			}
	}

	[Description("Determines the mode of navigation between grid cells")]
	[DefaultValue(typeof(GridActivationMode), "Item")]
	[Category("TList Grid")]
	unsafe public GridActivationMode ActivationMode
	{
        get 
        {
			CTListGrid*  pGrid;
			int iEnumVal;
			pGrid = CreateGrid();
			if(pGrid != null)
				iEnumVal = CTListGrid__GetActivationMode(pGrid);
			else
				iEnumVal = (int)GridActivationMode.TListGridCellMode;
				
			return (GridActivationMode)(iEnumVal);
        }
	}
	
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Category("TList Grid")]
	[Description("Returns a reference to the TListRowDefs object that holds a series of TListColRow objects")]
	[Browsable(false)]
	public TListRowDefs RowDefs
	{
		// Returns a new wrapper on each access. SelectedCells, SelectedCols and SelectedRows below
		// do the same and only hold a reference to this grid.
		get
		{
			return new TListRowDefs(this);
		}
	}

	[Category("TList Grid")]
	[Browsable(false)]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Description("Returns a reference to the active TListGridCell object.") ]
	unsafe public TListGridCell ActiveCell
	{
	 	// Returns null when there is no TList or when the active column is negative. Otherwise it
	 	// builds a cell wrapper from the active row and column.
	 	get
		 {
			TListGridCell cell = null;
			TTList* pList = GetTList();
			if( null != pList )
			{
					int iCol;
					CTListGrid* pGrid;
					
					pGrid = GetGrid();	
					iCol = CTList__GetGCell(pList, pGrid);

					if(0 > iCol)
						return null;

					int iRow;

					iRow = CTList__GetGRow(pList, pGrid);

					cell = GetCellData(iRow, iCol);
			}
			return cell;
		 }
    }

	[Browsable(false)]
	[Category("TList Grid")]
	[Description("Returns a reference to the active TListGridRow object.")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	unsafe public TListRowDef ActiveRow		
	{
		// Returns null when there is no TList or the active row is negative. Otherwise it wraps
		// the tree item at that grid row.
		get
		 {
			CTListGrid* pGrid;
			int iRow;
			
			TTList* pList = GetTList();
			if( null != pList )
			{
				pGrid = GetGrid();
				iRow = CTList__GetGRow(pList, pGrid);//Row
				if(0 <= iRow)
				{
					return new TListRowDef((CTLTreeItem*)CTListGrid__GetItemInGrid(pGrid, iRow) ,this);
				}
			}
			return null;
		 }
    }

	[Category("TList Grid")]
	[Browsable(false)]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Description("This property returns a reference to a collection of TListGridCell objects that are currently selected.")]
	public TListSelectedGridCells SelectedCells
	{
		get
		{
			return new TListSelectedGridCells(this);
		}
	}

	[Description("Returns a reference to the TListSelectedGridColumns object that holds a series of selected columnss.")]
	[Category("TList Grid")]
	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Browsable(false)]
	public TListSelectedGridColumns SelectedCols
	{
		get
		{
			return new TListSelectedGridColumns(this);
		}
	}


	[DesignerSerializationVisibility(	DesignerSerializationVisibility.Hidden )]
	[Browsable(false)]
	[Category("TList Grid")]
	[Description("Returns a reference to the TListSelectedGridRows object that holds a series of selected rows.")]
	 public TListSelectedGridRows SelectedRows 
	{
		get
		{
			return new TListSelectedGridRows(this);
		}
	}

	/// <summary>
	/// Returns 1 whatever the arguments.
	/// </summary>
	private int CheckAndThrowVersionError(uint dwVersionPattern, int bThrowError)
	{
		return 1;
	}

	/// <summary>
	/// 0 is the success status and does nothing. Any other code goes to TList_ThrowException.
	/// Native calls that return a status are wrapped in this method, as are explicit codes such as
	/// 20122, 20244 and 20245.
	/// </summary>
	private void GenerateException(ushort errCode)
	{
		if(errCode != 0)
			TList_ThrowException(errCode);
	}

	/// <summary>
	/// Cell sink with two storage routes. Rows above 0 go to the grid's per-cell storage, and row 0
	/// goes to the column definition at lColIndex. The Get and Find methods use GetGrid and return
	/// null without a grid; the GetOrCreate methods call CreateGrid.
	/// </summary>
	private class XGridCellSinkMG : IGridCellSinkMG
	{
		private TListGrid m_pOwner;

		public XGridCellSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		/// <summary>
		/// Returns null when there is no grid or, for row 0, when there is no column definition at
		/// that index.
		/// </summary>
		unsafe public virtual CCellDef* GetGCellCellDef(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid;
			CCellDef* pRetVal = null;

			pGrid = m_pOwner.GetGrid();
			if(pGrid != null)
			{
				if(lRowIndex > 0)
				{
					pRetVal = CTListGrid__GetGCellCellDef(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						pRetVal = CColDef__GetCellDef(pDef);
					}
				}
			}

			return pRetVal;
		}

		unsafe public virtual CCellDef* GetOrCreateGCellCellDef(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid;
			CCellDef* pRetVal = null;

			pGrid = m_pOwner.CreateGrid();
			if(pGrid != null)
			{
				if(lRowIndex > 0)
				{
					pRetVal = CTListGrid__GetOrCreateGCellCellDef(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						pRetVal = CColDef__GetOrCreateCellDef(pDef);
					}
				}
			}

			return pRetVal;
		}

		/// <summary>
		/// Same routing as FastGetOrCreateGCellValue in the owner.
		/// </summary>
		unsafe public virtual CValue* GetOrCreateGCellValue(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid;
			CValue* pRetVal = null;

			pGrid = m_pOwner.CreateGrid();
			if(pGrid != null)
			{
				if(lRowIndex > 0)
				{
					pRetVal = CTListGrid__GetOrCreateGCellValue(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						pRetVal = CColDef__GetCellValue(pDef);
					}
				}
			}

			return pRetVal;
		}

		/// <summary>
		/// Lookup that does not create anything. For row 0 it reads the column definition's
		/// m_pValue field directly, which can be null.
		/// </summary>
		unsafe public virtual CValue* GetGCellValue(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid;
			CValue* pRetVal = null;

			pGrid = m_pOwner.GetGrid();
			if(pGrid != null)
			{
				if(lRowIndex > 0)
				{
					pRetVal = CTListGrid__FindGCellValue(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						pRetVal = pDef->m_pValue;
					}
				}
			}

			return pRetVal;
		}

		/// <summary>
		/// Does nothing when there is no grid, or, for row 0, when the column definition is
		/// missing.
		/// </summary>
		unsafe public virtual void DeleteGCellValue(int lRowIndex, int lColIndex)
		{
			CTListGrid* pGrid = m_pOwner.GetGrid();
			if(pGrid != null)
			{
				if(lRowIndex > 0)
				{
					CTListGrid__DeleteGCellValue(pGrid, lRowIndex, lColIndex);
				}
				else
				{
					CColDef* pDef = (CColDef*)CFlexCollection__GetItem((CFlexCollection*)pGrid->m_pCols, lColIndex);
					if(pDef != null)
					{
						CColDef__DeleteCellValue(pDef);
					}
				}
			}
		}

		public virtual TListGrid GetGCellTListGrid()
		{
			return m_pOwner;
		}

		/// <summary>
		/// Maps a grid row to a tree index through the owner. The result is -1 when there is no
		/// grid.
		/// </summary>
		public virtual int GetGCellIndexInTree(int lRowIndex)
		{
			return m_pOwner.RowToItemIndex(lRowIndex);
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}
	}

	/// <summary>
	/// Exposes the grid's default cell definition, or null when there is no grid.
	/// </summary>
	private class XDefaultCellSinkMG : ICellDefSinkMG
	{
		private TListGrid m_pOwner;

		public XDefaultCellSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		unsafe public virtual CCellDef* GetCellDef()
		{
			CTListGrid* pGrid = m_pOwner.GetGrid();
			return pGrid != null ? pGrid->m_pDefCellDef : null;
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}
	}

	/// <summary>
	/// Same shape as the default-cell sink, but returns the column title cell definition.
	/// </summary>
	private class XDefaultColTitleCellSinkMG : ICellDefSinkMG
	{
		private TListGrid m_pOwner;

		public XDefaultColTitleCellSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		unsafe public virtual CCellDef* GetCellDef()
		{
			CTListGrid* pGrid = m_pOwner.GetGrid();
			return pGrid != null ? pGrid->m_pColTitleCellDef : null;
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}
	}

	/// <summary>
	/// Same shape as the default-cell sink, but returns the row title cell definition.
	/// </summary>
	private class XDefaultRowTitleCellSinkMG : ICellDefSinkMG
	{
		private TListGrid m_pOwner;

		public XDefaultRowTitleCellSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		unsafe public virtual CCellDef* GetCellDef()
		{
			CTListGrid* pGrid = m_pOwner.GetGrid();
			return pGrid != null ? pGrid->m_pRowTitleCellDef : null;
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}
	}

	/// <summary>
	/// GetOrCreateColDefs goes through CreateGrid, and GetColDefs goes through GetGrid and returns
	/// null when there is no grid.
	/// </summary>
	private class XColDefsSinkMG : IColDefsSinkMG
	{
		private TListGrid m_pOwner;

		public XColDefsSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		unsafe public virtual CColDefs* GetOrCreateColDefs()
		{
			CColDefs* pColDefs = null;
			CTListGrid* pGrid = m_pOwner.CreateGrid();
			if(pGrid != null)
				pColDefs = pGrid->m_pCols;
			return pColDefs;
		}

		unsafe public virtual CColDefs* GetColDefs()
		{
			CColDefs* pColDefs = null;
			CTListGrid* pGrid = m_pOwner.GetGrid();
			if(pGrid != null)
				pColDefs = pGrid->m_pCols;
			return pColDefs;
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}

		public virtual TListGrid GetOleGrid()
		{
			return m_pOwner;
		}
	}

	/// <summary>
	/// Node sink whose redraw and window lookups all pass through the owning grid. GetTListWin
	/// returns null when the owner has no parent sink.
	/// </summary>
	private class XTListNodeSinkMG : ITListNodeSinkMG
	{
		private TListGrid m_pOwner;

		public XTListNodeSinkMG(TListGrid pOwner)
		{
			m_pOwner = pOwner;
		}

		public virtual void SetRedraw(int bRedraw)
		{
			m_pOwner.SetRedraw(bRedraw);
		}

		public virtual CSinkHolderMG GetSinkHolderMG()
		{
			return m_pOwner;
		}

		public virtual TListWin GetTListWin()
		{
			return m_pOwner.GetTListWin();
		}
	}
}
}
