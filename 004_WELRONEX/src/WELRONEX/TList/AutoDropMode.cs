/*
 * Chooses where auto-dropped items go relative to the target: manually, as a child, before it or
 * after it, or nowhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Tree List auto drop mode enum.
    //
    public enum AutoDropMode
    {
        AfterItem = 4,
        BeforeItem = 3,
        AsChildItem = 2,
        Manual = 1,
        None = 0,
    }
}
