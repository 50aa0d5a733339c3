/*
 * Tells which editor produced a change; values 0 to 4 line up with EditInfoStyle, and combobox
 * list-index changes get 5.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control value editchangetype.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum EditChangeType
    {
        DateTime = 4,
        CheckBox = 1,
        TextBox = 0,
        Spin = 3,
        ComboBoxListIndex = 5,
        ComboBoxEditArea = 2,
    }
}
