using System;


namespace WELRONEX.TList
{
    public class TListTooltipStyle
    {
        /// <summary>
        /// Holds a native tooltip data pointer; it is set only by code outside this class.
        /// </summary>
        unsafe private CTltpData* m_pTltpData;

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
