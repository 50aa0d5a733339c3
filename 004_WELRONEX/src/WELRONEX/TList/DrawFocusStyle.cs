using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List draw focus style (for the TListItems).
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum DrawFocusStyle
    {
        /// <summary>
        /// Zero draws the focus around the whole item.
        /// </summary>
        ItemCell = 1,
        WholeItem = 0,
    }
}         
