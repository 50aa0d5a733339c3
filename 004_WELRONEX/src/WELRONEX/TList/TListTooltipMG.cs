using System;


namespace WELRONEX.TList
{
    public class TListTooltipStyle
    {
        /// <summary>
        /// Holds the native tooltip data pointer that the tooltip's Style getter passes in.
        /// </summary>
        unsafe private CTltpData* m_pTltpData;

        internal unsafe TListTooltipStyle(CTltpData* pTltpData)
        {
            m_pTltpData = pTltpData;
        }

        //generates an Exception if we have anuy error
        private void GenerateException(UInt16 errCode)
        {
            // A zero error code means success and is ignored, so results can be passed in without
            // checking them first.
            if (0 != errCode)
            {
                Module1.TList_ThrowException(errCode);
            }
        }
    };

    public class TListTooltip
    {
        unsafe private CTltpData* m_pTltpData;

        //generates an Exception if we have anuy error
        private void GenerateException(UInt16 errCode )
        {
            if ( 0 != errCode )
            {
                Module1.TList_ThrowException( errCode );
            }
        }

//Property Handlers
        unsafe public TListTooltipStyle Style
        {
            get
            {
                // The style wraps the same native tooltip data pointer, so the two objects share
                // state.
                return new TListTooltipStyle(m_pTltpData);
            }
        }
    };//class TListTooltip
}
