using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The AutoDropRequest event informs you that the automatic drag and drop operation of tree items has tryed to auto drop the items to the destination tree item.
    /// </summary>
    public delegate void AutoDropRequestHandler(Object sender, AutoDropRequestArgs e);
}
