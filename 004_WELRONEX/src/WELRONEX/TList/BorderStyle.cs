using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List border style enum.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum BorderStyle
    {
        /// <summary>
        /// Zero is no border; values are exclusive.
        /// </summary>
        Fixed3D = 2,
        FixedSingle = 1,
        None = 0,
    }
}
