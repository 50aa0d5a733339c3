/*
 * Error codes for the tree list's automatic drag and drop; None is zero and each failure has a
 * fixed code between 20128 and 20131.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Tree List AutoDragDrop error codes.
    //
    public enum AutoDDError
    {
        None = 0,
        CannotTransferData = 20131,
        CannotMoveData = 20130,
        CannotInitiateDrag = 20128,
    }
}
