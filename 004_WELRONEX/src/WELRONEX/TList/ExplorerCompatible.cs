/*
 * Explorer compatibility mode; KeystrokesAppearance (3) is Keystrokes (1) plus Appearance (2).
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control compatibility with RE.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum ExplorerCompatible
    {
        KeystrokesAppearance = 3,
        Appearance = 2,
        Keystrokes = 1,
        None = 0,
    }
}
