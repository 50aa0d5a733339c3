using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellEditingComplete event occurs when editing grid control cell and pressed the "enter" key (default button in dialog is OK).
    /// </summary>
    public delegate void GCEditingCompleteHandler(Object sender, GCEditingCompleteArgs e);
}
