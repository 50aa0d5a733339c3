/*
 * Bit values selecting which mouse or keyboard navigation and selection get cancelled before
 * deactivation; CancelAll sets all sixteen low bits and so covers every option.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// TreeList before deactivate cancel options.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum BeforeDeactivateCancelOptions
    {
        CancelNone = 0x0000,
        CancelKeyboardNavigation = 0x0008,
        CancelKeyboardSelection = 0x0004,
        CancelMouseNavigation = 0x0002,
        CancelMouseSelection = 0x0001,
        CancelAll = 0xFFFF,
    }
}
