using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List abort window modes.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum AbortWindowMode
    {
        /// <summary>
        /// Zero means no abort window.
        /// </summary>
        None = 0,
        Standard = 1,
    }
}
