/*
 * Flags choosing which part of an item a coordinate lookup matches: the item, its picture, its
 * text or the whole item, in bits 0 to 3.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
    /// <summary>
    /// FindByXY options.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum FindByXYOptions
    {
        Whole = 0x0008,
        Text = 0x0004,
        Pic  = 0x0002,
        Item = 0x0001,
    }
}
