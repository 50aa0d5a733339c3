using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Object before deactivate input type.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum BeforeDeactivateInputType
    {
        /// <summary>
        /// Zero is mouse input, the other value keyboard input.
        /// </summary>
        KeyboardInput = 1,
        MouseInput = 0,
    }
}
