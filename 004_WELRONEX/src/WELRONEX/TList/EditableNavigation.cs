using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Grid control cursor navigation while editing mode.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum EditableNavigation
    {
        /// <summary>
        /// Minus one resets navigation; zero disables it.
        /// </summary>
        Reset = -1,
        Disabled = 0,
        OnTabKey = 2,
        OnArrowKeys = 1,
    }
}
