/*
 * Host environment kind, with VBVCDelphi as zero; inside this namespace the name shadows
 * System.Environment.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control environment types.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum Environment
    {
        IExplorer = 2,
        FoxPro = 1,
        VBVCDelphi = 0,
    }
}
