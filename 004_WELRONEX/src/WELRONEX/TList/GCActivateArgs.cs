using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellActivate event occurs after a grid control cell becomes activated or inactive and before a grid control cell become selected/selected.
    /// </summary>
    public delegate void GCActivateHandler(Object sender, GCActivateArgs e);
}
