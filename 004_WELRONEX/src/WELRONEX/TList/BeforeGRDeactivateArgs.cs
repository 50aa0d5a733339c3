using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The BeforeGridRowDeactivate event occurs just before a grid control row becomes inactive.
    /// </summary>
    public delegate void BeforeGRDeactivateHandler(Object sender, BeforeGRDeactivateArgs e);
}
