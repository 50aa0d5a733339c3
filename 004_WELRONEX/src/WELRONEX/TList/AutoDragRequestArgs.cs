using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The AutoDragRequest event informs you that the automatic drag and drop operation of tree items has detected a change in the mouse coordinates that may start the drag and drop operation.
    /// </summary>
    public delegate void AutoDragRequestHandler(Object sender, AutoDragRequestArgs e);
}
