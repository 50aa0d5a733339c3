/*
 * Flags for searching tree items: ignore case, substring, starts-with and by-value matching in the
 * low bits, with backward and selected-only at bits 8 and 9.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    //
    // Tree List find options.
    //
    public enum FindOptions
    {
        None = 0x0000,
        SelectedOnly = 0x0200,
        Backward = 0x0100,
        ByValue = 0x0008,
        StartWith = 0x0004,
        Substring = 0x0002,
        IgnoreCase = 0x0001,
    }
}
