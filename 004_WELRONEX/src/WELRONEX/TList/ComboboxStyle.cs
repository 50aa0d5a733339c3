/*
 * Combobox cell style; DropdownCombo is the zero default, followed by SimpleCombo (1) and
 * DropdownList (2).
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control combobox cell style.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Combobox control style")]
    public enum ComboboxStyle
    {
        DropdownList = 2,
        SimpleCombo = 1,
        DropdownCombo = 0,
    }
}
