using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The AutoDragComplete event informs you that the automatic drag and drop operation of tree items is finished.
    /// </summary>
    public delegate void AutoDragCompleteHandler(Object sender,AutoDragCompleteArgs e);
}
