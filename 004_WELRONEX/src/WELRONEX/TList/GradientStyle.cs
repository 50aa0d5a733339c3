/*
 * Gradient direction; None is zero, then left-to-right, top-to-bottom, horizontal and vertical as
 * 1 to 4.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control gradient mode.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GradientStyle
    {
        Vertical = 4,
        Horizontal = 3,
        None = 0,
        TopToBottom = 2,
        LeftToRight = 1,
    }
}
