/*
 * Flags selecting what can be edited: tree items, grid cells, row captions and column captions in
 * the low four bits, with StartOnClick at bit 4; None is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
/// <summary>
/// Control editing mode.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum EditingMode
    {
        None = 0x0000,
        StartOnClick = 0x0010,
        ColumnCaptions = 0x0008,
        RowCaptions = 0x0004,
        GridCells = 0x0002,
        TreeItems = 0x0001,
    }
}
