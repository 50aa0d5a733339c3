/*
 * Chooses when cell editing starts: Default 0, Never 1, click, double click or activation as 2 to
 * 4, and MultipleStarts 5.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control cell edit mode.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum EditableMode
    {
        Default = 0,
        MultipleStarts = 5,
        OnActivate = 4,
        OnDoubleClick = 3,
        OnClick = 2,
        Never = 1,
    }
}
