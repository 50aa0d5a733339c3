using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellDeactivate event occurs just before a grid control cell becomes inactive.
    /// </summary>
    public delegate void GCDeactivateHandler(Object sender, GCDeactivateArgs e);
}
