/*
 * How row titles are filled automatically: none, numbers, characters or hierarchic, as 0 to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control autofillrowtitles.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridAutoFillRowTitles
    {
        None = 0,
        Hierarchic = 3,
        Characters = 2,
        Numbers = 1,
    }
}
