/*
 * Chooses where automatic drag takes its source items from: none, user defined, by index or from
 * the current selection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Tree List AutoDragSourceType.
    //
    public enum AutoDragSourceType
    {
        None = 0,
        Auto_Selection = 3,
        Auto_Index = 2,
        UserDefined = 1,
    }
}
