using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The GridRowDeactivate event occurs just before a grid control row becomes inactive.
    /// </summary>
    public delegate void GRDeactivateHandler(Object sender, GRDeactivateArgs e);
}
