using System;

namespace WELRONEX.TList
{
    public partial class TListLevelDef
    {
        /// <summary>
        /// pLevelDef may be null; the level definition of lIndent is then looked up through the
        /// sink when first needed.
        /// </summary>
        internal unsafe TListLevelDef(ILevelDefSinkMG pParentSinkMG, CLevelDef* pLevelDef, int lIndent)
        {
            ConnectSink(pParentSinkMG);
            m_pLevelDef = pLevelDef;
            m_lIndent = lIndent;
            m_pCellDefSinkMG = new XDefaultCellDefSinkMG(this);
        }

        ~TListLevelDef()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            // The level definition belongs to the control; only this wrapper's references go.
            DisconnectSink();
            m_pLevelDef = null;
        }

        /// <summary>
        /// Never creates the level definition; null when the level has none yet.
        /// </summary>
        internal unsafe CLevelDef* GetLevelDef()
        {
            if (m_pLevelDef == null && GetParentSink() != null)
            {
                return GetParentSink().GetLevelDef(m_lIndent);
            }
            return m_pLevelDef;
        }

        private unsafe CLevelDef* CreateLevelDef()
        {
            if (m_pLevelDef == null && GetParentSink() != null)
            {
                m_pLevelDef = GetParentSink().GetOrCreateLevelDef(m_lIndent);
            }
            return m_pLevelDef;
        }
    }
}
