using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control selectionmode.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridSelectionMode
    {
        /// <summary>
        /// Minus one means the mode is inherited.
        /// </summary>
        Single = 0,
        Inherited = -1,
        Multiple = 1,
    }
}
