using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control grid 3d line style.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridLines3DStyle
    {
        /// <summary>
        /// Zero is flat lines.
        /// </summary>
        None = 0,
        ThreeColor3DLines = 2,
        TwoColor3DLines = 1,
    }
}
