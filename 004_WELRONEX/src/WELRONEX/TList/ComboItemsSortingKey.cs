using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control combobox cell item sorting key.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Combobox items sorting key")]
    public enum ComboItemsSortingKey
    {
        /// <summary>
        /// Zero sorts by the text shown rather than by the cell value.
        /// </summary>
        ByCellValue = 1,
        ByDisplayValue = 0,
    }
}
