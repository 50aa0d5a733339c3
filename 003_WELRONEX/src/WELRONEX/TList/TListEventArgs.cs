/*
 * Event argument types that the list control hands to event handlers for clicks, scrolling, expand
 * or collapse, item and grid-cell editing, and data queries. Constructors are internal, so only
 * this assembly creates them. Most fields are fixed at construction. Cancel, DataToEdit, Options
 * and ConvertedData have setters, so a handler can change them on the args object it receives. The
 * key-event types derive from the Windows Forms key args and turn a raw key code and shift state
 * into Keys through Module1.ToKeys. The title-click types work out Grid, Row and Col from the cell
 * or row they hold, with fallback values when that is null.
 */
using System;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    public class ExpandCollapseArgs : EventArgs
    {
        private int m_iItemIndex;

        /// <summary>
        /// Holds only the index of the item that expanded or collapsed.
        /// </summary>
        internal ExpandCollapseArgs(int iItemIndex)
        {
            m_iItemIndex = iItemIndex;
        }

        public int ItemIndex
        {
            get { return m_iItemIndex; }
        }

	} // End of ExpandCollapseArgs

    public class ItemClickArgs : EventArgs
    {
        private int m_iItemIndex;
        private MouseButtons m_enumButton;

        /// <summary>
        /// Combines the clicked item's index with the mouse button that triggered the click.
        /// </summary>
        internal ItemClickArgs(int iItemIndex, MouseButtons enumButton)
        {
            m_iItemIndex = iItemIndex;
            m_enumButton = enumButton;
        }

        public int ItemIndex
        {
            get { return m_iItemIndex; }
        }

        public MouseButtons Button
        {
            get { return m_enumButton; }
        }

	} // End of ItemClickArgs

    public class GridCellClickArgs : EventArgs
    {
        private TListGrid m_pGridMG;
        private int m_Row;
        private int m_Col;
        private MouseButtons m_enumButton;

        /// <summary>
        /// The grid reference and the row and column indices are stored as given, without any range
        /// check.
        /// </summary>
        internal GridCellClickArgs(TListGrid pGridMG, int Row, int Col, MouseButtons enumButton)
        {
            m_pGridMG = pGridMG;
            m_Row = Row;
            m_Col = Col;
            m_enumButton = enumButton;
        }

        public TListGrid Grid
        {
            get { return m_pGridMG; }
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Col
        {
            get { return m_Col; }
        }

        public MouseButtons Button
        {
            get { return m_enumButton; }
        }

	} // End of GridCellClickArgs

    public class GridColTitleClickArgs : EventArgs
    {
        private TListColDef m_objGridCol;
        private TListGridCell m_objGridCell;
        private MouseButtons m_enumButton;

        /// <summary>
        /// The column definition and the cell are separate arguments; Grid, Row and Col below are
        /// all taken from the cell, not from the column definition.
        /// </summary>
        internal GridColTitleClickArgs(TListColDef pGridCol, TListGridCell objGridCell, MouseButtons enumButton)
        {
            m_objGridCol = pGridCol;
            m_objGridCell = objGridCell;
            m_enumButton = enumButton;
        }

        public TListColDef GridCol
        {
            get { return m_objGridCol; }
        }

        public TListGridCell GridCell
        {
            get { return m_objGridCell; }
        }

        public MouseButtons Button
        {
            get { return m_enumButton; }
        }

        public TListGrid Grid
        {
            get
            {
                // Returns null when the event carries no cell, because the grid is reached only
                // through the cell.
                if (null != m_objGridCell)
                {
                    return m_objGridCell.Grid;
                }
                return null;
            }
        }

        public int Row
        {
            get
            {
                if (null != m_objGridCell)
                {
                    return m_objGridCell.Row;
                }
                // With no cell, Row falls back to 0.
                return 0;
            }
        }

        public int Col
        {
            get
            {
                if (null != m_objGridCell)
                {
                    return m_objGridCell.Col;
                }
                // With no cell, Col falls back to -1. So a click with a null cell reports Row 0
                // and Col -1.
                return -1;
            }
        }

	} // End of GridColTitleClickArgs

    public class GridRowTitleClickArgs : EventArgs
    {
        private TListRowDef m_objGridRow;
        private TListGridCell m_objGridCell;
        private MouseButtons m_enumButton;

        internal GridRowTitleClickArgs(TListRowDef pGridRow, TListGridCell objGridCell, MouseButtons enumButton)
        {
            m_objGridRow = pGridRow;
            m_objGridCell = objGridCell;
            m_enumButton = enumButton;
        }

        public TListRowDef GridRow
        {
            get { return m_objGridRow; }
        }

        public TListGridCell GridCell
        {
            get { return m_objGridCell; }
        }

        public MouseButtons Button
        {
            get { return m_enumButton; }
        }

        public TListGrid Grid
        {
            get
            {
                // Unlike the column-title args, Grid here comes from the row definition, while Row
                // and Col still come from the cell.
                if (null != m_objGridRow)
                {
                    return m_objGridRow.Grid;
                }
                return null;
            }
        }

        public int Row
        {
            get
            {
                if (null != m_objGridCell)
                {
                    return m_objGridCell.Row;
                }
                // Row falls back to 0 and Col to -1 when the cell is null, as in the column-title
                // args.
                return 0;
            }
        }

        public int Col
        {
            get
            {
                if (null != m_objGridCell)
                {
                    return m_objGridCell.Col;
                }
                return -1;
            }
        }

	} // End of GridRowTitleClickArgs

    public class ScrollArgs : EventArgs
    {
        private bool m_bCancel;
        private ScrollEventType m_iScrollCode;
        private int m_iScrollPos;

        internal ScrollArgs(ScrollEventType iScrollCode, int iScrollPos)
        {
            // Cancel starts false; a handler sets it to true on this instance to ask for the
            // scroll to be cancelled.
            m_bCancel = false;
            m_iScrollCode = iScrollCode;
            m_iScrollPos = iScrollPos;
        }

        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        public ScrollEventType ScrollCode
        {
            get { return m_iScrollCode; }
        }

        public int ScrollPos
        {
            get { return m_iScrollPos; }
        }

	} // End of ScrollArgs

    /// <summary>
    /// Settable fields let a handler veto the edit with Cancel, or replace the data and options
    /// that the edit starts with.
    /// </summary>
    public class ItemEditingRequestArgs : EventArgs
    {
        private bool m_bCancel;
        private int m_lItemIndex;
        private object m_pDataToEditMG;
        private RequestEditingOptions m_lOptions;

        internal ItemEditingRequestArgs(int lItemIndex, object pDataToEditMG, RequestEditingOptions lOptions)
        {
            // Cancel starts false, so the request goes ahead unless a handler sets it.
            m_bCancel = false;
            m_lItemIndex = lItemIndex;
            m_pDataToEditMG = pDataToEditMG;
            m_lOptions = lOptions;
        }

        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

        /// <summary>
        /// A handler may swap in a different object to edit, including null.
        /// </summary>
        public object DataToEdit
        {
            get { return m_pDataToEditMG; }
            set { m_pDataToEditMG = value; }
        }

        public RequestEditingOptions Options
        {
            get { return m_lOptions; }
            set { m_lOptions = value; }
        }

	} // End of ItemEditingRequestArgs

    public class ItemEditingCompleteArgs : EventArgs
    {
        private int m_lItemIndex;
        private object m_editedData;
        private object m_convertedData;
        private WhoCancelEditing m_iCancelledBy;

        internal ItemEditingCompleteArgs(int lItemIndex, object editedData, object convertedData, WhoCancelEditing iCancelledBy)
        {
            m_lItemIndex = lItemIndex;
            m_editedData = editedData;
            m_convertedData = convertedData;
            m_iCancelledBy = iCancelledBy;
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

        public object EditedData
        {
            get { return m_editedData; }
        }

        /// <summary>
        /// EditedData is fixed, but ConvertedData can be replaced by a handler, for example with a
        /// value parsed from the edited text.
        /// </summary>
        public object ConvertedData
        {
            get { return m_convertedData; }
            set { m_convertedData = value; }
        }

        public WhoCancelEditing CancelledBy
        {
            get { return m_iCancelledBy; }
        }

	} // End of ItemEditingCompleteArgs


    public class ItemEditingKeyArgs : System.Windows.Forms.KeyEventArgs
    {
        private int m_lItemIndex;

        /// <summary>
        /// The base class is built from a Keys value that ToKeys makes from the raw key code and
        /// shift state, so KeyCode and Modifiers are available as usual.
        /// </summary>
        internal ItemEditingKeyArgs(int lItemIndex, int iKeyCode, int iShift)
            : base(Module1.ToKeys(iKeyCode, iShift))
        {
            m_lItemIndex = lItemIndex;
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

	} // End of ItemEditingKeyArgs

    public class ItemEditingKeyPressArgs : System.Windows.Forms.KeyPressEventArgs
    {
        private int m_lItemIndex;

        /// <summary>
        /// The character goes straight to the base KeyPressEventArgs, which exposes it as KeyChar.
        /// </summary>
        internal ItemEditingKeyPressArgs(int lItemIndex, char chKey)
            : base(chKey)
        {
            m_lItemIndex = lItemIndex;
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

	} // End of ItemEditingKeyPressArgs

    public class ItemEditingChangeArgs : EventArgs
    {
        private int m_lItemIndex;
        private TListEditInfo m_pTLEditInfoMG;
        private TListEditingChangeInfo m_pTLEdChangeInfo;

        /// <summary>
        /// Both info objects are passed by reference, so a handler works on the same wrapper
        /// instances the caller holds.
        /// </summary>
        internal ItemEditingChangeArgs(int lItemIndex, TListEditInfo pTLEditInfoMG, TListEditingChangeInfo pTLEdChangeInfo)
        {
            m_lItemIndex = lItemIndex;
            m_pTLEditInfoMG = pTLEditInfoMG;
            m_pTLEdChangeInfo = pTLEdChangeInfo;
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

        public TListEditInfo EditInfo
        {
            get { return m_pTLEditInfoMG; }
        }

        public TListEditingChangeInfo EditingChangeInfo
        {
            get { return m_pTLEdChangeInfo; }
        }

	} // End of ItemEditingChangeArgs

    public class ItemQueryDataArgs : EventArgs
    {
        private int m_lItemIndex;
        private int m_lSiblingIndex;

        /// <summary>
        /// Carries the queried item's index together with a sibling index.
        /// </summary>
        internal ItemQueryDataArgs(int lItemIndex, int lSiblingIndex)
        {
            m_lItemIndex = lItemIndex;
            m_lSiblingIndex = lSiblingIndex;
        }

        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }

        public int SiblingIndex
        {
            get { return m_lSiblingIndex; }
        }

	} // End of ItemQueryDataArgs

    public class GCEditingRequestArgs : System.EventArgs
    {
        private bool m_bCancel;
        private TListGrid m_pGridMG;
        private int m_Row;
        private int m_Col;
        private object m_dataToEdit;
        private RequestEditingOptions m_requestOptions;

        internal GCEditingRequestArgs(TListGrid pGridMG, int rowIndex, int colIndex, object dataToEdit, RequestEditingOptions requestOptions)
        {
            // The grid-cell request mirrors the item request, with the grid and cell coordinates
            // in place of an item index; Cancel again starts false.
            m_bCancel = false;
            m_pGridMG = pGridMG;
            m_Row = rowIndex;
            m_Col = colIndex;
            m_dataToEdit = dataToEdit;
            m_requestOptions = requestOptions;
        }

        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        public TListGrid Grid
        {
            get { return m_pGridMG; }
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Col
        {
            get { return m_Col; }
        }

        /// <summary>
        /// A handler may replace the data to edit before the cell editor starts.
        /// </summary>
        public object DataToEdit
        {
            get { return m_dataToEdit; }
            set { m_dataToEdit = value; }
        }

        public RequestEditingOptions Options
        {
            get { return m_requestOptions; }
            set { m_requestOptions = value; }
        }

	} // End of GCEditingRequestArgs

    public class GCEditingCompleteArgs : System.EventArgs
    {
        private TListGrid m_pGridMG;
        private int m_Row;
        private int m_Col;
        private object m_editedData;
        private object m_convertedData;
        private WhoCancelEditing m_cancelledBy;

        /// <summary>
        /// All six values are stored as given; only ConvertedData can change later.
        /// </summary>
        internal GCEditingCompleteArgs(TListGrid pGridMG, int rowIndex, int colIndex, object editedData, object convertedData, WhoCancelEditing cancelledBy)
        {
            m_pGridMG = pGridMG;
            m_Row = rowIndex;
            m_Col = colIndex;
            m_editedData = editedData;
            m_convertedData = convertedData;
            m_cancelledBy = cancelledBy;
        }

        public TListGrid Grid
        {
            get { return m_pGridMG; }
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Col
        {
            get { return m_Col; }
        }

        public object EditedData
        {
            get { return m_editedData; }
        }

        /// <summary>
        /// Settable so a handler can supply a converted value for the cell.
        /// </summary>
        public object ConvertedData
        {
            get { return m_convertedData; }
            set { m_convertedData = value; }
        }

        public WhoCancelEditing CancelledBy
        {
            get { return m_cancelledBy; }
        }

	} // End of GCEditingCompleteArgs

    public class GCEditingKeyArgs : System.Windows.Forms.KeyEventArgs
    {
        private TListGridCell m_pGridCellMG;

        /// <summary>
        /// Identifies the key's target by a cell wrapper rather than by row and column indices; the
        /// key code goes through ToKeys as in the item key args.
        /// </summary>
        internal GCEditingKeyArgs(TListGridCell pGridCellMG, int iKeyCode, int iShift)
            : base(Module1.ToKeys(iKeyCode, iShift))
        {
            m_pGridCellMG = pGridCellMG;
        }

        public TListGridCell GridCell
        {
            get { return m_pGridCellMG; }
        }

	} // End of GCEditingKeyArgs

    public class GCEditingKeyPressArgs : System.Windows.Forms.KeyPressEventArgs
    {
        private TListGridCell m_pGridCellMG;

        /// <summary>
        /// The cell wrapper is stored alongside the character given to the base class.
        /// </summary>
        internal GCEditingKeyPressArgs(TListGridCell pGridCellMG, char chKey)
            : base(chKey)
        {
            m_pGridCellMG = pGridCellMG;
        }

        public TListGridCell GridCell
        {
            get { return m_pGridCellMG; }
        }

	} // End of GCEditingKeyPressArgs
}
