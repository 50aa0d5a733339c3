using System;

namespace WELRONEX.TList
{
    /// <summary>
    /// The BeforeItemDeactivate event occurs just before a tree item control becomes inactive.
    /// </summary>
    public delegate void BeforeItemDeactivateHandler(Object sender, BeforeItemDeactivateArgs e);
}
