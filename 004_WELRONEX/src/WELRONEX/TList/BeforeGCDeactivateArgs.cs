using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The BeforeGridCellDeactivate event occurs just before a grid control cell becomes inactive.
    /// </summary>
    public delegate void BeforeGCDeactivateHandler(Object sender, BeforeGCDeactivateArgs e);
}
