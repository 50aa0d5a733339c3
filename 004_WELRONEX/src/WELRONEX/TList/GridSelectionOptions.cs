/*
 * Flags choosing which captions take part in grid selection: row caption, column caption and grid
 * corner in bits 0 to 2; None is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control grid control selectionoptions.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum GridSelectionOptions
    {
        None = 0x0000,
        GridCorner = 0x0004,
        ColumnCaption = 0x0002,
        RowCaption = 0x0001,
    }
}
