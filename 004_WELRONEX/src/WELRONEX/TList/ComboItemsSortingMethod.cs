using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control combobox cell item sorting method.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Combobox items sorting method")]
    public enum ComboItemsSortingMethod
    {
        /// <summary>
        /// Zero leaves items unsorted.
        /// </summary>
        None = 0,
        Descending = 2,
        Ascending = 1,
    }
}
