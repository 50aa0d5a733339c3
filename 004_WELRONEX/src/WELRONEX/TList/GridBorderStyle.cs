/*
 * Flags choosing which grid borders apply: the outer border, column titles and row titles in bits
 * 0 to 2, which can be combined; None is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
/// <summary>
/// GridBorderStyle.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum GridBorderStyle
    {
        None = 0x0000,
        RowTitles = 0x0004,
        ColTitles = 0x0002,
        Border = 0x0001,
    }
}
