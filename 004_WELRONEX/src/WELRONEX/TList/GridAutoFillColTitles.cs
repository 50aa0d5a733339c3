using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control autofillcoltitles.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridAutoFillColTitles
    {
        /// <summary>
        /// Zero leaves column titles empty.
        /// </summary>
        None = 0,
        Characters = 2,
        Numbers = 1,
    }
}
