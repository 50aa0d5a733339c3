using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellEditingKeyPress event occurs when editing grid control cell and keypressed.
    /// </summary>
    public delegate void GCEditingKeyPressHandler(Object sender, GCEditingKeyPressArgs e);
}
