using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridColumnTitleClick event occurs when grid control column title mouse click happened.
    /// </summary>
    public delegate void GridColumnTitleClickHandler(Object sender, GridColTitleClickArgs e);
}
