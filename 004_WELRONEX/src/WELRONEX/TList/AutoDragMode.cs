/*
 * Turns the tree list's automatic item drag on (Automatic, 1) or off (None, 0).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Tree List auto drag mode.
    //
    public enum AutoDragMode
    {
        Automatic = 1,
        None = 0,
    }
}
