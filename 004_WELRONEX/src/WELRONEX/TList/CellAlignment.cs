using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control Tree Grid cell image align.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum CellAlignment
    {
        /// <summary>
        /// Left and right are 0 and 1, above and below 2 and 3.
        /// </summary>
        Right = 1,
        Left = 0,
        Below = 3,
        Above = 2,
    }
}
