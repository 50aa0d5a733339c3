/*
 * Read-only record of a hit test on the TListWin control: location kind, item index and grid cell,
 * all set once by the internal constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;


namespace WELRONEX.TList
{
    /// <summary>
    /// TListHitTestResult
    /// Object that represents the result of a hit test on the TListWin control.
    /// </summary>
    public class TListHitTestResult
    {
        /*
         * Private members
         */
        Int32 m_lItemIndex;
        HitTestLocation m_eLocation;
        /// <summary>
        /// Stored exactly as passed; no null check is made.
        /// </summary>
        TListGridCell m_pGridCell;

        /*
         * Construction/Destruction
         */
        internal TListHitTestResult(HitTestLocation eLocation, Int32 lItemIndex, TListGridCell pGridCell)
        {
            m_lItemIndex = lItemIndex;
            m_eLocation = eLocation;
            m_pGridCell = pGridCell;
        }
        ~TListHitTestResult()
        {
        }

        /*
         * Public properties
         */
        public HitTestLocation Location
        {
            get
            {
                return m_eLocation;
            }
        }
        public Int32 ItemIndex
        {
            get
            {
                return m_lItemIndex;
            }
        }
        public TListGridCell GridCell
        {
            get
            {
                return m_pGridCell;
            }
        }

        /*
         * Protected operations
         */
        protected void Release()
        {
            // Suppresses the empty finalizer; being protected, it can be called only from this
            // class or a subclass.
            GC.SuppressFinalize(this);
        }
    }
}
