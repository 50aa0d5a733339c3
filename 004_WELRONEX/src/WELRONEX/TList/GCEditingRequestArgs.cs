using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellEditingRequest event occurs when editing grid control cell and requested change of cell value.
    /// </summary>
    public delegate void GCEditingRequestHandler(Object sender, GCEditingRequestArgs e);
}
