/*
 * Defines the argument objects passed to the tree-list control's events for item and grid-cell
 * clicks, scrolling, title resizing, item and grid-cell editing, data queries and activation. Each
 * keeps its data in private fields behind mostly read-only properties; the writable ones (Cancel,
 * DataToEdit, Options, ConvertedData) let a handler hand an answer back. Where Row and Col come
 * from a TListGridCell, they fall back to 0 and -1 when no cell is set. The key and key-press
 * arguments extend the Windows Forms keyboard arguments with an item index or a grid cell.
 */
using System;
using System.Windows.Forms;
namespace WELRONEX.TList
{
	#region ExpandCollapseArgs
	public class ExpandCollapseArgs: EventArgs
	{
		#region ExpandCollapseArgs Properties
		public int ItemIndex
		{
			get{return m_iItemIndex;}
		}

		#endregion
		private int m_iItemIndex;
	}
	#endregion
	#region ItemClickArgs
	/// <summary>
	/// Item click: the item index plus the mouse button used.
	/// </summary>
	public class ItemClickArgs: EventArgs
	{
		#region ItemClickArgs Properties
		public int ItemIndex
		{
			get{return m_iItemIndex;}
		}

		public MouseButtons Button
		{
			get{return m_enumButton;}
		}

		#endregion
		private int m_iItemIndex;
		private MouseButtons m_enumButton;
	}
	#endregion
	#region GridCellClickArgs
	#region GridCellClickArgs Class
	/// <summary>
	/// Grid-cell click, identified by grid, row and column, with the mouse button.
	/// </summary>
	public class GridCellClickArgs: EventArgs
	{
		#region GridCellClickArgs Properties
		public TListGrid Grid
		{
			get{return m_pGridMG;}
		}

		public int Row
		{
			get{return m_Row;}
		}

		public int Col
		{
			get{return m_Col;}
		}

		public MouseButtons Button
		{
			get{return m_enumButton;}
		}

		#endregion
		private TListGrid m_pGridMG;
		private int m_Row;
		private int m_Col;
		private MouseButtons m_enumButton;
	}
	#endregion
	#endregion
	#region GridColTitleClickArgs
	#region GridColTitleClickArgs Class
	/// <summary>
	/// Column-title click: the column definition and, when a cell is attached, that cell, from
	/// which Grid, Row and Col are derived.
	/// </summary>
	public class GridColTitleClickArgs: EventArgs
	{
		#region GridColTitleClickArgs Properties
		public TListColDef GridCol
		{
			get{return m_objGridCol;}
		}

		public TListGridCell GridCell
		{
			get{return m_objGridCell;}
		}

		public MouseButtons Button
		{
			get{return m_enumButton;}
		}

		public TListGrid Grid
		{
			get{return (null != m_objGridCell) ? m_objGridCell.Grid
					: 	null;}
		}
		
		public int Row
		{
			get{return (null != m_objGridCell) ? m_objGridCell.Row
					: 	0;}
		}
		
		public int Col
		{
			// Col falls back to -1 but Row to 0, so test GridCell or Col rather than Row to tell
			// whether a cell is present; with no cell, Row reads 0 and Col reads -1.
			get{return (null != m_objGridCell) ? m_objGridCell.Col
					: 	-1;}
		}

		#endregion
		private TListColDef m_objGridCol;
		private TListGridCell m_objGridCell;
		private MouseButtons m_enumButton;
	}
	#endregion
	#endregion
	#region GridRowTitleClickArgs
	#region GridRowTitleClickArgs Class
	/// <summary>
	/// Row-title click; unlike the column arguments, Grid comes from the row definition, so it can
	/// be non-null while Row and Col still show the no-cell defaults 0 and -1.
	/// </summary>
	public class GridRowTitleClickArgs: EventArgs
	{
		#region GridRowTitleClickArgs Properties
		public TListRowDef GridRow
		{
			get{return m_objGridRow;}
		}

		public TListGridCell GridCell
		{
			get{return m_objGridCell;}
		}

		public MouseButtons Button
		{
			get{return m_enumButton;}
		}

		public TListGrid Grid
		{
			get{return (null != m_objGridRow) ? m_objGridRow.Grid
					: 	null;}
		}
		
		public int Row
		{
			get{return (null != m_objGridCell) ? m_objGridCell.Row
					: 	0;}
		}
		
		public int Col
		{
			get{return (null != m_objGridCell) ? m_objGridCell.Col
					: 	-1;}
		}

		#endregion
		private TListRowDef m_objGridRow;
		private TListGridCell m_objGridCell;
		private MouseButtons m_enumButton;
	}
	#endregion
	#endregion
	#region ScrollArgs
	public class ScrollArgs: EventArgs
	{
		#region ScrollArgs Properties
		/// <summary>
		/// Writable so that a handler can ask for the scroll to be cancelled.
		/// </summary>
		public bool Cancel
		{
			get{return m_bCancel;}
			set{m_bCancel = value;}
		}

		public ScrollEventType ScrollCode
		{
			get{return m_iScrollCode;}
		}

		public int ScrollPos
		{
			get{return m_iScrollPos;}
		}

		#endregion
		private bool m_bCancel;
		private ScrollEventType m_iScrollCode;
		private int m_iScrollPos;
	}
	#endregion
	#region TitlesResizeArgs
	#region TitlesResizeArgs Class
	/// <summary>
	/// Title resize: the grid, the kind of title, its index and a size value.
	/// </summary>
	public class TitlesResizeArgs: EventArgs
	{
		#region TitlesResizeArgs Properties
		public TListGrid Grid
		{
			get{return m_pGridMG;}
		}

		public TitlesResizeType TitleType
		{
			get{return m_titleType;}
		}

		public int TitleIndex
		{
			get{return m_titleIndex;}
		}

		public int TitleSize
		{
			get{return m_titleSize;}
		}

		#endregion
		
		private TListGrid m_pGridMG;
		private TitlesResizeType m_titleType;
		private int m_titleIndex;
		private int m_titleSize;

	}
	#endregion
	#endregion
	#region ItemEditing Events
	#region ItemEditingRequestArgs
	/// <summary>
	/// Item editing request: a handler can cancel, replace DataToEdit, or change the editing
	/// Options.
	/// </summary>
	public class ItemEditingRequestArgs: EventArgs
	{
		#region ItemEditingRequestArgs Properties
		public bool Cancel
		{
			get{return m_bCancel;}
			set{m_bCancel = value;}
		}

		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		public Object DataToEdit
		{
			get{return m_pDataToEditMG;}
			set{m_pDataToEditMG = value;}
		}

		public RequestEditingOptions Options
		{
			get{return m_lOptions;}
			set{m_lOptions = value;}
		}

		#endregion
	
		private bool m_bCancel;
		private int m_lItemIndex;
		private Object m_pDataToEditMG;
		private RequestEditingOptions	m_lOptions;
	}
	#endregion

	#region ItemEditingCompleteArgs
	/// <summary>
	/// End of item editing: EditedData is read-only, while a handler may set ConvertedData;
	/// CancelledBy reports who cancelled.
	/// </summary>
	public class ItemEditingCompleteArgs: EventArgs
	{
		#region ItemEditingCompleteArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}
		
		public Object EditedData
		{
			get{return m_editedData;}
		}

		public Object ConvertedData
		{
			get{return m_convertedData;}
			set{m_convertedData = value;}
		}

		public WhoCancelEditing CancelledBy
		{
			get{return m_iCancelledBy;}
		}

		#endregion
	
		private int m_lItemIndex;
		private Object m_editedData;
		private Object m_convertedData;
		private WhoCancelEditing m_iCancelledBy;

	}
	#endregion

	#region ItemEditingKeyArgs
	public class ItemEditingKeyArgs : KeyEventArgs
	{
		/// <summary>
		/// Internal, so only the library creates it; keyData goes to KeyEventArgs, which derives
		/// KeyCode and the modifier flags from it.
		/// </summary>
		internal ItemEditingKeyArgs(Keys keyData, int lItemIndex) : base(keyData)
		{
			m_lItemIndex = lItemIndex;
		}

		#region ItemEditingKeyArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		#endregion
	
		private int m_lItemIndex;
	}
	#endregion

	#region ItemEditingKeyPressArgs
	public class ItemEditingKeyPressArgs : KeyPressEventArgs
	{
		/// <summary>
		/// keyChar goes to KeyPressEventArgs; the item index is the only addition.
		/// </summary>
		internal ItemEditingKeyPressArgs(char keyChar, int lItemIndex) : base(keyChar)
		{
			m_lItemIndex = lItemIndex;
		}

		#region ItemEditingKeyPressArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		#endregion
	
		private int m_lItemIndex;
	}
	#endregion

	#region ItemEditingChangeArgs
	/// <summary>
	/// Change during item editing; EditInfo and EditingChangeInfo are stored objects returned as
	/// they are.
	/// </summary>
	public class ItemEditingChangeArgs: EventArgs
	{
		#region ItemEditingChangeArgs Class
		#region ItemEditingChangeArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		public TListEditInfo EditInfo
		{
			get{return m_pTLEditInfoMG;}
		}

		public TListEditingChangeInfo EditingChangeInfo
		{
			get{return m_pTLEdChangeInfo;}
		}

		#endregion
		
		private int m_lItemIndex;
		private TListEditInfo	m_pTLEditInfoMG;
		private TListEditingChangeInfo	m_pTLEdChangeInfo;
		#endregion
	}
	#endregion
	#endregion
	#region ItemQueryData Events
	#region ItemQueryDataArgs
	/// <summary>
	/// Item index plus sibling index for a data query.
	/// </summary>
	public class ItemQueryDataArgs : EventArgs
	{
		#region ItemQueryDataArgs Class
		#region ItemQueryDataArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		public int SiblingIndex
		{
			get{return m_lSiblingIndex;}
		}

		#endregion
		
		private int m_lItemIndex;
		private int m_lSiblingIndex;
		#endregion
	}
	#endregion
	#endregion
	#region GridCellEditing Events
	#region GCEditingRequestArgs
	/// <summary>
	/// Grid-cell counterpart of ItemEditingRequestArgs, addressed by grid, row and column instead
	/// of an item index.
	/// </summary>
	public class GCEditingRequestArgs: EventArgs
	{
		#region GCEditingRequestArgs Properties
		public bool Cancel
		{
			get{return m_bCancel;}
			set{m_bCancel = value;}
		}

		public TListGrid Grid
		{
			get{return m_pGridMG;}
		}

		public int Row
		{
			get{return m_Row;}
		}

		public int Col
		{
			get{return m_Col;}
		}

		public Object DataToEdit
		{
			get{return m_dataToEdit;}
			set{m_dataToEdit = value;}
		}

		public RequestEditingOptions Options
		{
			get{return m_requestOptions;}
			set{m_requestOptions = value;}
		}

		#endregion
		
		private bool m_bCancel;
		private TListGrid	m_pGridMG;
		private int m_Row;
		private int m_Col;
		private Object		m_dataToEdit;
		private RequestEditingOptions m_requestOptions;
	}
	#endregion

	#region GCEditingCompleteArgs
	/// <summary>
	/// Grid-cell counterpart of ItemEditingCompleteArgs, with the same read-only EditedData and
	/// writable ConvertedData.
	/// </summary>
	public class GCEditingCompleteArgs: EventArgs
	{
		#region GCEditingCompleteArgs Properties
		public TListGrid Grid
		{
			get{return m_pGridMG;}
		}

		public int Row
		{
			get{return m_Row;}
		}

		public int Col
		{
			get{return m_Col;}
		}
		
		public Object EditedData
		{
			get{return m_editedData;}
		}

		public Object ConvertedData
		{
			get{return m_convertedData;}
			set{m_convertedData = value;}
		}

		public WhoCancelEditing CancelledBy
		{
			get{return m_cancelledBy;}
		}

		#endregion
		
		private TListGrid m_pGridMG;
		private int m_Row;
		private int m_Col;
		private Object m_editedData;
		private Object m_convertedData;
		private WhoCancelEditing m_cancelledBy;
	}
	#endregion

	#region GCEditingKeyArgs
	/// <summary>
	/// Carries the grid cell object itself rather than separate grid, row and column values.
	/// </summary>
	public class GCEditingKeyArgs : KeyEventArgs
	{
		internal GCEditingKeyArgs(Keys keyData, TListGridCell pGridCellMG) : base(keyData)
		{
			m_pGridCellMG = pGridCellMG;
		}

		#region GCEditingKeyArgs Properties
		public TListGridCell GridCell
		{
			get{return m_pGridCellMG;}
		}

		#endregion
	
		private TListGridCell	m_pGridCellMG;
	}
	#endregion

	#region GCEditingKeyPressArgs
	public class GCEditingKeyPressArgs : KeyPressEventArgs
	{
		internal GCEditingKeyPressArgs(char keyChar, TListGridCell pGridCellMG) : base(keyChar)
		{
			m_pGridCellMG = pGridCellMG;
		}

		#region GCEditingKeyPressArgs Properties
		public TListGridCell GridCell
		{
			get{return m_pGridCellMG;}
		}

		#endregion
	
		private TListGridCell	m_pGridCellMG;
	}
	#endregion

	#region GCEditingChangeArgs
	public class GCEditingChangeArgs : EventArgs
	{
		#region GCEditingChangeArgs Class

		#region GCEditingChangeArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		public TListGridCell GridCell
		{
			get{return m_pGridCellMG;}
		}

		/// <summary>
		/// Looked up on each access through the cell's current CellDef; null when there is no cell
		/// or the cell has no cell definition.
		/// </summary>
		public TListEditInfo EditInfo
		{
			get
			{
				TListEditInfo pTListEditInfo = null;
				if(null != m_pGridCellMG)
				{
					TListCellDef pTListCellDef = m_pGridCellMG.CellDef;
					if(null != pTListCellDef)
					{
						pTListEditInfo = pTListCellDef.EditInfo;
					}
				}
				return pTListEditInfo;
			}
		}

		public TListEditingChangeInfo EditingChangeInfo
		{
			get{return m_pTLEdChangeInfo;}
		}

		/// <summary>
		/// Same no-cell defaults as the title-click arguments: null grid, row 0, column -1.
		/// </summary>
		public TListGrid Grid
		{
			get{return (null != m_pGridCellMG) ? m_pGridCellMG.Grid
					: 	null;}
		}
		
		public int Row
		{
			get{return (null != m_pGridCellMG) ? m_pGridCellMG.Row
					: 	0;}
		}
		
		public int Col
		{
			get{return (null != m_pGridCellMG) ? m_pGridCellMG.Col
					: 	-1;}
		}

		#endregion
	
		private int m_lItemIndex;
		private TListGridCell m_pGridCellMG;
		private TListEditingChangeInfo	m_pTLEdChangeInfo;
		#endregion
	}
	#endregion
	#endregion
	#region Node Activate/deActivate Events
	#region ItemActivateArgs
	/// <summary>
	/// Item activation carries only the item index; ItemDeactivateArgs has the same shape.
	/// </summary>
	public class ItemActivateArgs: EventArgs
	{
		#region ItemActivateArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		#endregion
		
		private int m_lItemIndex;
	}
	#endregion

	#region ItemDeactivateArgs
	public class ItemDeactivateArgs: EventArgs
	{
		#region ItemDeactivateArgs Properties
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		#endregion
		
		private int m_lItemIndex;
	}
	#endregion
	#endregion
	#region GridCell Activate/deActivate Events
	#region GCActivateArgs
	/// <summary>
	/// Grid-cell activation and deactivation each carry only the grid cell.
	/// </summary>
	public class GCActivateArgs : EventArgs
	{
		#region GCActivateArgs Class

		#region GCActivateArgs Properties
		public TListGridCell GridCell
		{
			get{return m_objGridCell;}
		}

		#endregion
		
		private TListGridCell m_objGridCell;
		#endregion
	}
	#endregion

	#region GCDeactivateArgs
	public class GCDeactivateArgs : EventArgs
	{
		#region GCDeactivateArgs Class

		#region GCDeactivateArgs Properties
		public TListGridCell GridCell
		{
			get{return m_objGridCell;}
		}

		#endregion
		
		private TListGridCell m_objGridCell;
		#endregion
	}
	#endregion
	#endregion
	#region GridRow Activate/deActivate Events
	#region GRActivateArgs
	/// <summary>
	/// Grid-row activation and deactivation each carry only the row definition.
	/// </summary>
	public class GRActivateArgs : EventArgs
	{
		#region GRActivateArgs Class

		#region GRActivateArgs Properties
		public TListRowDef GridRow
		{
			get{return m_objGridRow;}
		}

		#endregion
		
		private TListRowDef m_objGridRow;
		#endregion
	}
	#endregion

	#region GRDeactivateArgs
	public class GRDeactivateArgs : EventArgs
	{
		#region GRDeactivateArgs Class

		#region GRDeactivateArgs Properties
		public TListRowDef GridRow
		{
			get{return m_objGridRow;}
		}

		#endregion
		
		private TListRowDef m_objGridRow;
		#endregion
	}
	#endregion
	#endregion
}
