using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellClick event occurs when tree item mouse click happened at the grid cell.
    /// </summary>
    public delegate void GridCellClickHandler(Object sender, GridCellClickArgs e);
}
