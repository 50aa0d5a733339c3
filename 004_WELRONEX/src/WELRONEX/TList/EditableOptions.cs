using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control options while editing mode.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum EditableOptions
    {
        /// <summary>
        /// Values are bits 1, 2, 4 and 32; no zero member.
        /// </summary>
        ContinueFromPrevCell = 32,
        StartOnActivate = 4,
        StartOnDblClick = 2,
        StartOnClick = 1,
    }
}
