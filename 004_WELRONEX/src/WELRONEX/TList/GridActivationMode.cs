using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control activation mode.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridActivationMode
    {
        /// <summary>
        /// Zero is item activation; Mixed is 3.
        /// </summary>
        Item = 0,
        Mixed = 3,
        Cell = 2,
        Row = 1,
    }
}
