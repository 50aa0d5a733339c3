using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellEditingChange event occurs when editing grid control cell and the cell value was changed.
    /// </summary>
    public delegate void GCEditingChangeHandler(Object sender, GCEditingChangeArgs e);
}
