/*
 * Wraps a grid row and the grid's selected rows, columns and cells as managed objects over a
 * linked TListGrid. Members that reach the native grid first check that a grid is linked and raise
 * MGnotLinkedToGridMG through Module.TList_ThrowException otherwise. Native calls return ushort
 * error codes, and a nonzero code is handed to the same thrower, so zero means success. The
 * selection classes are built internally from a grid and forward counts, adds, removes and clears
 * to its native selection.
 */
namespace WELRONEX.TList
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Summary description for TListRowDef.
	/// </summary>
	[
		DefaultProperty("RowIndex")
	]
	public class TListRowDef
	{
		//PROPERTIES
		unsafe int*				m_pReleaseFlag;	//points to flag of object executing the release
		/// <summary>
		/// Native item this row stands for; every row call passes it with the grid.
		/// </summary>
		unsafe CTLTreeItem*		m_pItem;
		TListGrid				m_pTLGridMG;

		//METHODS
		//instead of VB function RaiseError
		void GenerateException( ushort errCode )
		{
			Module.TList_ThrowException( errCode );
		}

		/// <summary>
		/// Raises MGnotLinkedToGridMG before dereferencing the grid, so all row members share this
		/// link check.
		/// </summary>
		unsafe CTListGrid *GetGridEx()
		{
			if (m_pTLGridMG == null)
			{ 
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
			return m_pTLGridMG.GetGridEx();
		}
			
		unsafe TTList * GetTList()
		{
			// A grid with no native list raises TList_NoList instead of returning null.
			TTList *pListMG = Module.cfs( GetGridEx() );
			if (null == pListMG)
			{
				GenerateException((ushort)Errors.TList_NoList);
			}
			return pListMG;
		}
		//PROPERTIES
		//'attribute: RowDefEx.GetRowIndex
		public unsafe int RowIndex 
		{
			get
			{
				return Module.ger( GetGridEx(), m_pItem );
			}
		}
		//'TLRowDefEx.GetCellDef
		public unsafe TListCellDef CellDef
		{
			get
			{       
					// The row index from ger is used as the key into the grid's cell-definition
					// indexer, so get and set address the same entry.
					int cellIndex = Module.ger( GetGridEx(), m_pItem );
					return m_pTLGridMG[cellIndex];	
				
			}
			set
			{
				int cellIndex = Module.ger( GetGridEx(), m_pItem );
				m_pTLGridMG[cellIndex]=value;	
			}
		}
		//'attribute: OtherTLGEx.GetValues
		public unsafe TListValues Values  //get only
		{
			get
			{ 
				if (m_pTLGridMG == null)
				{
					GenerateException((ushort)Errors.MGnotLinkedToGridMG);
				}
				// A linked grid without a TListWin yields null instead of raising an error.
				TListWin vbTLG = m_pTLGridMG.GetTListWin();
				if (vbTLG!=null)
				{
					return vbTLG.GetItem_TListValues( (CTreeItem*)m_pItem );
				}
				else
				{
					return null;
				}
			}
		}
		public TListGrid Grid /*Get only*/ //'attribute: OtherTLGEx.GetGrid
		{
			   get { return m_pTLGridMG; }
		}
		//'attribute: RowDefEx.GetItemIndex
		public unsafe int ItemIndex	/*get only*/
		{
			get
			{		       
				CTLTreeItem *pItemMG=m_pItem;
				// Unlike RowIndex, which asks the grid, this asks the native list for the item's
				// index, so the two can differ.
				return (int)Module.ghf( GetTList(), (CTreeItem*)pItemMG );
			}
		}
		//TLRowDefEx.IsSelected
		public unsafe bool Selected	
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                return Module.frl( GetGridEx(), m_pItem );
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ushort errCode;

				// True selects and false deselects the row; either call's nonzero code is raised.
				if (value) //value=true
                    errCode = Module.frm( GetGridEx(), m_pItem );//TLRowDefEx::VBSelect
				else
					errCode = Module.frn( GetGridEx(), m_pItem );//TLRowDefEx::VBDeselect
				if (0 != errCode)
				{
					GenerateException( errCode );
				}
			}
		}
	}	

	/// <summary>
	/// Summary description for TListSelectedRows.
	/// VBsrrTLG.SelectedRows.Item? attribute TLRowSel.GetSelRow? only called for items in collection based on value from Count
	/// </summary>
	[
		DefaultProperty("Item")
	]
	public class TListSelectedGridRows
	{
		//attribute ItemCollEx.GetItemCount
		//TLRowSelEx.GetSelCount
		//attribute TLRowSelEx.AddSelRow
		//TLRowSelEx.RemoveSelRow
		//attribute GetSelRow , SelectedItem only gets the RowDef 

		private TListGrid m_pTLGrid;
		//erro handling
		void GenerateException(ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}
		void ThrowIfError( ushort errCode )
		{
			if (0 != errCode)
			{
				GenerateException(errCode);
			}
		}
		internal TListSelectedGridRows(TListGrid pTLGrid)
		{
			// The grid is stored as given; a null grid is caught only when a member is used.
			m_pTLGrid = pTLGrid;	
		}
		//PROPERTIES
		//'TLCRTplateClass.TLSelectedGridRows.Count
		public unsafe int Count { 
			get
			{
				if (null == m_pTLGrid)
				{  
				   GenerateException((ushort)Errors.MGnotLinkedToGridMG);
				}

				// Count comes from the native grid selection each time, so it reflects changes
				// made elsewhere.
				return Module.fro( m_pTLGrid.GetGridEx() ); 
			}
		}
		//TLCRTplateClass.TLSelectedGridRows.Add
		public unsafe void Add( int lRow )  
		{
			if (null == m_pTLGrid)
			{  
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
            // The row number goes straight to the native selection call; its error code is raised
            // if nonzero.
            ThrowIfError( Module.frm( m_pTLGrid.GetGridEx(), lRow ) );
		}
		//TLCRTplateClass.TLSelectedGridRows.Remove
		public unsafe void Remove( int lIndex ) 
		{ 
			if (null == m_pTLGrid)
			{  
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
            // Removes by selection index, not by row number.
            ThrowIfError( Module.frq( m_pTLGrid.GetGridEx(), lIndex ) );
		}
		//TLCRTplateClass.TLSelectedGridRows.Clear
		public unsafe void Clear(  )  
		{ 
			if (null == m_pTLGrid)
			{  
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
            ThrowIfError( Module.frr( m_pTLGrid.GetGridEx()) );
		}
		//'extender: TListBox.SelectedGridRows.Grid
		public TListGrid Grid { get { return m_pTLGrid; } }
	}

	/// <summary>
	//VBsrrTLG.SelectedColumns.
	/// </summary>
	[
		DefaultProperty("Item")
	]	
	public class TListSelectedGridColumns
	{
	   //psrCol = attribute TLColSel.GetSelCol  

	   //pSCol =psrTLG->psrTLSelCols->GetSelCol(failed for Nil psrOb,Index out of range)
	   /*' TLColSelEx.AddSelCol 
		'TLColSelEx.GetSelCount = 1
		'TLColSelEx.GetSelCol

		'TLColSelEx.RemoveSelCol
		'TLColSelEx.GetSelCount = 0
		'TLColSelEx.ClearSelCols
		*/

		private TListGrid m_pTLGridMG;
		//erro handling
		void GenerateException(ushort errCode)
		{
			Module.TList_ThrowException( errCode);
		}
		void ThrowIfError( ushort errCode )
		{
			if (0 != errCode)
			{
				GenerateException(errCode );
			}
		}
	
		unsafe CTListGrid * GetGridEx()
		{
 			if (m_pTLGridMG == null)
			{ 
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
			return m_pTLGridMG.GetGridEx();
		}
		
		internal TListSelectedGridColumns( TListGrid pTLGridMG )
		{
			m_pTLGridMG = pTLGridMG;
		}
		//PROPERTIES
		public unsafe int Count	//TLColSelEx.GetSelCount
		{
			get	{return Module.frg( GetGridEx()); }
		}
		/// <summary>
		/// A selection index maps to a column index: for example, if frh maps selection 0 to column
		/// 3, ColDefs[3] is returned. A negative argument or a negative native result raises
		/// InvalidArgument, and a grid without ColDefs yields null.
		/// </summary>
		public unsafe TListColDef Item( int lIndex ) //'attribute: TLColSelEx.GetSelCol
		{
			TListColDefs pColDefsMG;
			if (lIndex < 0)
            {
                GenerateException((ushort)Errors.InvalidArgument);
            }

			int tempV=Module.frh( GetGridEx(),lIndex );
			if(tempV < 0)
			{
				GenerateException((ushort)Errors.InvalidArgument);
			}                                                                  
			pColDefsMG = m_pTLGridMG.ColDefs;
			if (null != pColDefsMG)
			{
				return pColDefsMG[tempV];
			}
			else
			{
				return null;
			}
		}
		//METHODS		
		//TLColSelEx.AddSelCol
		public unsafe void Add( string pstrColAttr ) 
		{
		  // The column is named by attribute string and resolved to a native attribute before
		  // being added.
		  ThrowIfError(Module.eso( GetGridEx(), Module.GetAttributeFromStringMG( pstrColAttr ) ) );
		}
		//TLColSelEx.RemoveSelCol
		public unsafe void Remove( int lIndex ) 
		{ 
             ThrowIfError(Module.frj( GetGridEx(), lIndex ) );
		}		
		//TLColSelEx.ClearSelCols
		public unsafe void Clear(  )  
		{ 
		  ThrowIfError(Module.frk( GetGridEx() ) );
		}
		//'extender: TListBox.SelectedGridColumns.Grid
		public TListGrid Grid { get { return m_pTLGridMG; }}	
	}


	/// <summary>
	//VBsrrTLG.SelectedCells.
	/// </summary>
	public class TListSelectedGridCells
	{
		/*TLCellSelEx.AddSelCell
		'TLCellSelEx.GetSelCount
		 
		'TLCellSelEx.GetSelCell
		'TLCellSelEx.RemoveSelCell
		'TLCellSelEx.ClearSelCells
		'TLCellSelEx.GetSelCount

		TLCellSelEx.IsSelCell

		*/
		private TListGrid m_pTLGridMG;
		//erro handling
		void GenerateException(ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}
		void ThrowIfError( ushort errCode )
		{
			if (0 != errCode)
			{
				GenerateException(errCode);
			}
		}
	
		unsafe CTListGrid * GetGridEx()
		{
 			if (m_pTLGridMG == null)
			{ 
				GenerateException((ushort)Errors.MGnotLinkedToGridMG);
			}
			return m_pTLGridMG.GetGridEx();
		}
		
		internal TListSelectedGridCells( TListGrid pTLGridMG )
		{
			m_pTLGridMG = pTLGridMG;
		}
		//PROPERTIES
		public unsafe int Count	//TLCellSelEx.GetSelCount
		{
			get
			{
				return Module.fqz( GetGridEx()); 
			}	
		}
		//METHODS		
		//TLCellSelEx.AddSelCell 
		public unsafe void Add( int lRow, string pstrColAttr ) 
		{
			// The column can be given by attribute name here or by column index in the overload
			// below; both go to the same native call, fre.
			ThrowIfError(Module.fre( GetGridEx(), lRow, Module.GetAttributeFromStringMG(pstrColAttr)));
		}
		//overloaded Add( long lngRowIndex, long lngColumnIndex )
		public unsafe void Add( int lRow, int lColumnIndex ) 
		{
			ThrowIfError(Module.fre( GetGridEx(), lRow, lColumnIndex));
		}
		//TLCellSelEx.RemoveSelCell 
		public unsafe void Remove( int lIndex ) 
		{ 
			// Removes by selection index; a nonzero code is raised.
			ThrowIfError(Module.fqx( GetGridEx(), lIndex) ); 
		}		
		//TLCellSelEx.ClearSelCells
		public unsafe void Clear(  )  
		{ 
			ThrowIfError(Module.fqy( GetGridEx()) );
		}		
		//'extender: TListBox.SelectedGridCells.Grid
		public TListGrid Grid { get { return m_pTLGridMG; }}
	}	
}
