/*
 * Directions of automatic scrolling during drag and drop; Both's value 3 is Horizontal 1 plus
 * Vertical 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Tree List AutoScreenDuringDragDrop enum.
    //
    public enum AutoScrDuringDragDrop
    {
        Both = 3,
        Vertical = 2,
        Horizontal = 1,
        None = 0,
    }
}
