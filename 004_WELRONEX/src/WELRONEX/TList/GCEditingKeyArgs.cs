using System;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridCellEditingKey event occurs when editing grid control cell and pressed any key.
    /// </summary>
    public delegate void GCEditingKeyHandler(Object sender, GCEditingKeyArgs e);
}
