/*
 * Flags choosing which part of an item's rectangle is wanted: item, plus/minus, mark, image or
 * text in bits 0 to 4, with OriginalSize at bit 5.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
    /// <summary>
    /// GetItemRect options.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum GetItemRectOptions
    {
        Text            = 0x0010,
        PlusMinus       = 0x0002,
        Image           = 0x0008,
        Item            = 0x0001,
        OriginalSize    = 0x0020,
        Mark            = 0x0004
    }
}
