/*
 * Flags for grid auto-sizing: separator double click and separator row double click use bits 0 and
 * 1, and bits 3 to 6 cover invisible cells, the title cell, visible cells only and unlimited
 * width.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control autosize options.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum GridAutoSizeOptions
    {
        None = 0x0000,
        UnlimitedWidth = 0x0040,
        CurrentlyVisibleCells = 0x0020,
        ExcludeTitleCell = 0x0010,
        IncludeInvisibleCells = 0x0008,
        SeparatorRowDoubleClick = 0x0002,
        SeparatorDoubleClick = 0x0001,
    }
}
