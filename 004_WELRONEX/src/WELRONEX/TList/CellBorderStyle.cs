using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control Grid cell border style.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum CellBorderStyle
    {
        /// <summary>
        /// Zero is no border; values increase with border weight.
        /// </summary>
        Outset3D = 4,
        Inset3D = 3,
        TwoPixel = 2,
        Single = 1,
        None = 0,
    }
}
