using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control checkbox cell state mode (two or three states).
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Checkbox control state mode")]
    public enum CheckboxStateMode
    {
        /// <summary>
        /// Zero is two states; ThreeStates adds an indeterminate state.
        /// </summary>
        ThreeStates = 1,
        TwoStates = 0,
    }
}
