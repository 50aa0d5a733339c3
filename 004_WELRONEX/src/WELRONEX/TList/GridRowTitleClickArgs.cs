using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridRowTitleClick event occurs when grid control row title mouse click happened.
    /// </summary>
    public delegate void GridRowTitleClickHandler(Object sender, GridRowTitleClickArgs e);
}
