/*
 * Flags for checkbox cells saying which click area toggles the value, whether the picture is left
 * uninverted and whether the value is shown; they combine freely.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control checkbox settings.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [Description("Checkbox control options")]
    public enum CheckboxOptions
    {
        DoNotInvertPicture = 0x8000,
        ChangeOnCellClick = 0x4000,
        ChangeOnTextClick = 0x2000,
        ChangeOnPictureClick = 0x1000,
        ShowCheckboxValue = 0x0008,
    }
}
