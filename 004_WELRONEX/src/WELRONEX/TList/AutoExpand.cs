/*
 * Chooses which mouse actions expand or collapse a tree item: plus/minus clicks, item or
 * whole-item double clicks, combinations of these, or none.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List auto expand enum.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum AutoExpand
    {
        ClickPlusMinus_DblClickWholeItem = 4,
        DblClickItem = 3,
        ClickPlusMinus = 2,
        ClickPlusMinus_DblClickItem = 1,
        None = 0,
    }
}         
