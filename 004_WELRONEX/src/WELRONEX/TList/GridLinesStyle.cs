/*
 * Grid line style: 1 to 3 are horizontal, vertical and both, and 4 to 6 are the Internal variants
 * of the same three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control gridline style.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridLinesStyle
    {
        Both = 3,
        Vertical = 2,
        Horizontal = 1,
        None = 0,
        InternalBoth = 6,
        InternalVertical = 5,
        InternalHorizontal = 4,
    }
}
