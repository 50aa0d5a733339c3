using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridRowActivate event occurs after a grid control active row became active or inactive.
    /// </summary>
    public delegate void GRActivateHandler(Object sender, GRActivateArgs e);
}
