/*
 * Chooses the editor for a cell: textbox, checkbox, combobox, spin or datetime, numbered 0 to 4 in
 * that order.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control cell edit mode style.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Edit control style")]
    public enum EditInfoStyle
    {
        DateTime = 4,
        Checkbox = 1,
        Textbox = 0,
        Spin = 3,
        Combobox = 2,
    }
}
