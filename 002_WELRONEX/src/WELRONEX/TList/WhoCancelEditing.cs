/*
 * Declares a COM-visible, serializable enum whose two members, ByUser = 0 and ByProperty = 1, are
 * plain values, not flags.
 */
namespace WELRONEX.TList
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    WhoCancelEditing を提供する
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum WhoCancelEditing
    {
        ByUser                  = 0x00000000,
        ByProperty              = 0x00000001,
    };
}
