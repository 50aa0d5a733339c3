using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List drag highlight style.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum DragHighLight
    {
        /// <summary>
        /// Zero means no highlight while dragging.
        /// </summary>
        None = 0,
        Invert = 1,
        Rectangle = 2,
    }
}
