using System;

namespace WELRONEX.TList
{
    // The wrappers below only borrow their native object from the event or call that made them;
    // releasing drops the pointer, so a wrapper kept after that reads nothing.

    public partial class TListEditingChangeInfo
    {
        internal unsafe TListEditingChangeInfo(CEditChanges* pEditChanges)
        {
            m_pEditChanges = pEditChanges;
        }

        ~TListEditingChangeInfo()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            m_pEditChanges = null;
        }
    } // End of TListEditingChangeInfo

    public partial class TListRectangle
    {
        ~TListRectangle()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            m_pRcProxy = null;
        }
    } // End of TListRectangle

    public partial class TListTooltipWindow
    {
        internal unsafe TListTooltipWindow(CTLShowTooltip* pShowTooltip)
        {
            m_pShowTooltip = pShowTooltip;
        }

        ~TListTooltipWindow()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            m_pShowTooltip = null;
        }

        /// <summary>
        /// Throws error 20126 when no native tooltip is attached.
        /// </summary>
        private unsafe void Validate()
        {
            if (m_pShowTooltip == null)
            {
                GenerateException(20126);
            }
        }
    } // End of TListTooltipWindow

    public partial class TListPoint
    {
        ~TListPoint()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            m_pPtProxy = null;
        }
    } // End of TListPoint
}
