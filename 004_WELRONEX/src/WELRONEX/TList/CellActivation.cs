using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control Grid cell activation.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum CellActivation
    {
        /// <summary>
        /// Minus one means the setting is taken from the enclosing level.
        /// </summary>
        Inherited = -1,
        Accessible = 1,
        Inaccessible = 0,
    }
}
