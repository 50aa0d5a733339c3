using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCornerTitleClick event occurs when grid control corner title mouse click happened.
    /// </summary>
    public delegate void GridCornerTitleClickHandler(Object sender, GridCellClickArgs e);
}
