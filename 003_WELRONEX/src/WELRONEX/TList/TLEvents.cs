/*
 * Event-argument classes that pass the state of a TList interaction to handlers: item, cell and
 * row activation and deactivation, title resizing, editing changes, tooltip display, and the
 * before-deactivate notifications. Internal constructors fill them, so only code in this assembly
 * can build one. Most are read-only snapshots. The three before-deactivate classes also carry a
 * writable CancelOptions that starts at CancelNone. TListShowTooltipArgs is the exception: it
 * keeps a pointer to a native tooltip record instead of copied values, so its Cancel and ItemIndex
 * read and write that record directly.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Besides the three stored values, EditInfo, Grid, Row and Col are read from the stored cell
    /// each time they are asked for, not captured at construction.
    /// </summary>
    public class GCEditingChangeArgs : EventArgs
    {
        /*
         * Private members
         */ 
        private int m_lItemIndex;
        /// <summary>
        /// May be null; every derived property below checks it and falls back to a default instead
        /// of throwing.
        /// </summary>
        private TListGridCell m_pGridCellMG;
        private TListEditingChangeInfo m_pTLEdChangeInfo;

        /*
         * Construction/Destruction
         */
        internal GCEditingChangeArgs(int lItemIndex, TListGridCell pGridCellMG, TListEditingChangeInfo pTLEdChangeInfo)
        {
            m_lItemIndex = lItemIndex;
            m_pGridCellMG = pGridCellMG;
            m_pTLEdChangeInfo = pTLEdChangeInfo;
        }

        /*
         * Public Properties
         */
        public int ItemIndex
        {
            get { return m_lItemIndex; }
        }
        public TListGridCell GridCell
        {
            get { return m_pGridCellMG; }
        }
        public TListEditInfo EditInfo
        {
            get
            {
                // Walks cell, then CellDef, then EditInfo, and returns null if either the cell or
                // its CellDef is null, so a null result is possible even when a cell is present.
                TListCellDef objCellDef;
                TListGridCell objGridCell = m_pGridCellMG;
                TListEditInfo objEditInfo = null;
                if (objGridCell != null)
                {
                    objCellDef = objGridCell.CellDef;
                    if (objCellDef != null)
                    {
                        objEditInfo = objCellDef.EditInfo;
                    }
                }
                return objEditInfo;
            }
        }
        public TListEditingChangeInfo EditingChangeInfo
        {
            get { return m_pTLEdChangeInfo; }
        }
        public TListGrid Grid
        {
            get
            {
                // A null cell gives a null grid rather than an exception.
                TListGridCell objGridCell = m_pGridCellMG;
                TListGrid objGrid;
                if (objGridCell != null)
                {
                    objGrid = objGridCell.Grid;
                }
                else
                {
                    objGrid = null;
                }
                return objGrid;
            }
            
        }
        public int Row
        {
            get
            {
                // Without a cell, Row falls back to 0 whereas Col falls back to -1; checking
                // GridCell for null is the direct way to detect the missing cell.
                TListGridCell objGridCell = m_pGridCellMG;
                int lRow;
                if (objGridCell != null)
                {
                    lRow = objGridCell.Row;
                }
                else
                {
                    lRow = 0;
                }
                return lRow;
            }
        }
        public int Col
        {
            get
            {
                TListGridCell objGridCell = m_pGridCellMG;
                int lCol;
                if (objGridCell != null)
                {
                    lCol = objGridCell.Col;
                }
                else
                {
                    // -1 marks the missing cell here, unlike Row's fallback of 0.
                    lCol = -1;
                }
                return lCol;
            }
        }

    }

    /// <summary>
    /// Holds a title kind, its index and the size value passed in, plus the grid they belong to,
    /// all fixed at construction.
    /// </summary>
    public class TitlesResizeArgs : EventArgs
    {
        private TListGrid m_pGridMG;
        private TitlesResizeType m_titleType;
        private int m_titleIndex;
        private int m_titleSize;

        internal TitlesResizeArgs(TListGrid pGridMG, TitlesResizeType titleType, int titleIndex, int titleSize)
        {
            m_pGridMG = pGridMG;
            m_titleType = titleType;
            m_titleIndex = titleIndex;
            m_titleSize = titleSize;
        }
        public TListGrid Grid
        {
            get { return m_pGridMG; }
        }
        public TitlesResizeType TitleType
        {
            get { return m_titleType; }
        }
        public int TitleIndex
        {
            get { return m_titleIndex; }
        }
        public int TitleSize
        {
            get { return m_titleSize; }
        }
    }

    /// <summary>
    /// Carries only an item index; ItemDeactivateArgs below has the same shape.
    /// </summary>
    public class ItemActivateArgs : EventArgs
    {
        private Int32 m_lItemIndex;

        internal ItemActivateArgs(Int32 lItemIndex)
        {
            m_lItemIndex = lItemIndex;
        }
        public Int32 ItemIndex
        {
            get
            {
                return m_lItemIndex;
            }
        }
    }

    public class ItemDeactivateArgs : EventArgs
    {
        private Int32 m_lItemIndex;

        internal ItemDeactivateArgs(Int32 lItemIndex)
        {
            m_lItemIndex = lItemIndex; 
        }
        public Int32 ItemIndex
        {
            get
            {
                return m_lItemIndex; 
            }
        }
    }

    /// <summary>
    /// Cell-level activation arguments; the cell reference is stored exactly as passed, with no
    /// null check.
    /// </summary>
    public class GCActivateArgs : EventArgs
    {
        private TListGridCell m_objGridCell;

        internal GCActivateArgs(TListGridCell pGridCell)
        {
            m_objGridCell = pGridCell;
        }
        public TListGridCell GridCell
        {
            get { return m_objGridCell; }
        }
    }
    public class GCDeactivateArgs : EventArgs
    {
        private TListGridCell m_objGridCell;

        internal GCDeactivateArgs(TListGridCell pGridCell)
        {
            m_objGridCell = pGridCell;
        }
        public TListGridCell GridCell
        {
            get { return m_objGridCell; }
        }
    }
    /// <summary>
    /// Row-level counterpart of the cell activation arguments: it holds a TListRowDef rather than a
    /// cell.
    /// </summary>
    public class GRActivateArgs : EventArgs
    {
        private TListRowDef m_objGridRow;

        internal GRActivateArgs(TListRowDef pGridRow)
        {
            m_objGridRow = pGridRow;
        }
        public TListRowDef GridRow
        {
            get { return m_objGridRow; }
        }
    }
    public class GRDeactivateArgs : EventArgs
    {
        private TListRowDef m_objGridRow;

        internal GRDeactivateArgs(TListRowDef pGridRow)
        {
            m_objGridRow = pGridRow;
        }
        public TListRowDef GridRow
        {
            get { return m_objGridRow; }
        }
    }

    public partial class TListShowTooltipArgs : EventArgs
    {
        /// <summary>
        /// Pointer into a native CTLShowTooltip record; nothing in this class allocates or frees
        /// it, so it is meaningful only while that record is alive.
        /// </summary>
        private unsafe CTLShowTooltip* m_pShowTooltip;
        private TListGridCell m_pGridCellMG;

        /*
         * Construction
         */
        internal unsafe TListShowTooltipArgs(CTLShowTooltip* pShowTooltip, TListGridCell pGridCellMG)
        {
            m_pShowTooltip = pShowTooltip;
            m_pGridCellMG = pGridCellMG;
        }

        /*
         * Destructor
         */
        ~TListShowTooltipArgs()
        { }

        /*
         * Public Properties
         */
        public unsafe bool Cancel
        {
            // U1 marshals the bool as a single byte across interop, matching the byte-sized
            // bCancel field it maps to.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Validate();
                // Any nonzero byte in the native record reads as true.
                return m_pShowTooltip->bCancel != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Validate();
                // Writes straight into the native record, so the change lands in the shared
                // structure itself, not in a copy.
                m_pShowTooltip->bCancel = value ? (byte)1 : (byte)0;
            }
        }
        public unsafe int ItemIndex
        {
            get
            {
                Validate();
                return m_pShowTooltip->lItemIndex;
            }
        }
        public TListTooltip Tooltip
        {
            get
            {
                unsafe
                {

                    CTLShowTooltip* pshtltp = m_pShowTooltip;
                    // Unlike Cancel and ItemIndex, this does not call Validate: with no record it
                    // passes null to TListTooltip instead of throwing, otherwise the address of
                    // the tooltip member embedded in the record.
                    CTltpData* ptltp = (pshtltp != null) ? &(pshtltp->tooltip) : null;

                    return new TListTooltip(ptltp);
                }
            }
        }
        public TListTooltipWindow Window
        {
            get
            {
                unsafe
                {
                    // Also skips Validate and hands the raw record pointer, null or not, to a new
                    // wrapper built on every read.
                    return new TListTooltipWindow(m_pShowTooltip);
                }
            }
        }
        public TListGridCell GridCell
        {
            get { return m_pGridCellMG; }
        }

        /*
         * Public operations
         */
        public void Release()
        {
            // Only suppresses finalization; the finalizer is empty and this does not touch
            // m_pShowTooltip.
            GC.SuppressFinalize(this);
        }

        /*
         * Private operations
         */
        // Throws error 20126 when no native tooltip record is attached.
        private unsafe void Validate()
        {
            if (m_pShowTooltip == null)
            {
                TListNative.TList_ThrowException(20126);
            }
        }
    }

    /// <summary>
    /// Holds the current and proposed item indexes and an input type, plus the handler-writable
    /// CancelOptions.
    /// </summary>
    public class BeforeItemDeactivateArgs : EventArgs
    {
        private Int32 m_lCurrentItemIndex;
        private Int32 m_lNewItemIndex;
        private BeforeDeactivateInputType m_eInputType;
        BeforeDeactivateCancelOptions m_eCancelOptions;

        internal BeforeItemDeactivateArgs(Int32 lCurrentItemIndex, Int32 lNewItemIndex, BeforeDeactivateInputType eInputType)
        {
            m_lCurrentItemIndex = lCurrentItemIndex;
            m_lNewItemIndex = lNewItemIndex;
            m_eInputType = eInputType;
            // Defaults to CancelNone, so a handler that leaves CancelOptions alone asks for no
            // cancellation.
            m_eCancelOptions = BeforeDeactivateCancelOptions.CancelNone;
        }
        public Int32 CurrentlyActiveItemIndex
        {
            get
            {
                return m_lCurrentItemIndex;
            }
        }
        public Int32 NewlyActiveItemIndex
        {
            get
            {
                return m_lNewItemIndex;
            }
        }
        public BeforeDeactivateInputType InputType
        {
            get
            {
                return m_eInputType;
            }
        }
        /// <summary>
        /// The only settable member of the class; any enum value is accepted without checks.
        /// </summary>
        public BeforeDeactivateCancelOptions CancelOptions
        {
            get
            {
                return m_eCancelOptions;
            }
            set
            {
                m_eCancelOptions = value;
            }
        }
    }

    /// <summary>
    /// Cell-level twin of BeforeItemDeactivateArgs with the same input type and cancel handling;
    /// both cells are stored as passed, without null checks.
    /// </summary>
    public class BeforeGCDeactivateArgs : EventArgs
    {
        private TListGridCell m_objCurrentGridCell;
        private TListGridCell m_objNewGridCell;
        private BeforeDeactivateInputType m_eInputType;
        BeforeDeactivateCancelOptions m_eCancelOptions;

        internal BeforeGCDeactivateArgs(TListGridCell pCurrentGridCell, TListGridCell pNewGridCell, BeforeDeactivateInputType eInputType)
        {
            m_objCurrentGridCell = pCurrentGridCell;
            m_objNewGridCell = pNewGridCell;
            m_eInputType = eInputType;
            m_eCancelOptions = BeforeDeactivateCancelOptions.CancelNone;
        }
        public TListGridCell CurrentlyActiveGridCell
        {
            get
            {
                return m_objCurrentGridCell;
            }
        }
        public TListGridCell NewlyActiveGridCell
        {
            get
            {
                return m_objNewGridCell;
            }
        }
        public BeforeDeactivateInputType InputType
        {
            get
            {
                return m_eInputType;
            }
        }
        public BeforeDeactivateCancelOptions CancelOptions
        {
            get
            {
                return m_eCancelOptions;
            }
            set
            {
                m_eCancelOptions = value;
            }
        }
    }
    /// <summary>
    /// Row-level twin of the same pattern, holding TListRowDef objects instead of cells.
    /// </summary>
    public class BeforeGRDeactivateArgs : EventArgs
    {
        private TListRowDef m_objCurrentGridRow;
        private TListRowDef m_objNewGridRow;
        private BeforeDeactivateInputType m_eInputType;
        BeforeDeactivateCancelOptions m_eCancelOptions;

        internal BeforeGRDeactivateArgs(TListRowDef pCurrentGridRow, TListRowDef pNewGridRow, BeforeDeactivateInputType eInputType)
        {
            m_objCurrentGridRow = pCurrentGridRow;
            m_objNewGridRow = pNewGridRow;
            m_eInputType = eInputType;
            m_eCancelOptions = BeforeDeactivateCancelOptions.CancelNone;
        }
        public TListRowDef CurrentlyActiveGridRow
        {
            get
            {
                return m_objCurrentGridRow;
            }
        }
        public TListRowDef NewlyActiveGridRow
        {
            get
            {
                return m_objNewGridRow;
            }
        }
        public BeforeDeactivateInputType InputType
        {
            get
            {
                return m_eInputType;
            }
        }
        public BeforeDeactivateCancelOptions CancelOptions
        {
            get
            {
                return m_eCancelOptions;
            }
            set
            {
                m_eCancelOptions = value;
            }
        }
    }
}
