/*
 * Chooses how a checkbox cell is drawn: StandardFlat is the zero default, then three-dimensional
 * standard and custom.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control checkbox cell appearance.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Checkbox control appearance")]
    public enum CheckboxAppearance
    {
        Custom = 2,
        Standard3D = 1,
        StandardFlat = 0,
    }
}
