using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control Grid cell selection mode.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum CellSelection
    {
        /// <summary>
        /// Zero is non-selectable.
        /// </summary>
        Selectable = 1,
        NonSelectable = 0,
    }
}
