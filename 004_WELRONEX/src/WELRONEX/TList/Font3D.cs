/*
 * Three-dimensional font effect: Normal 0, Inset 1, Raised 2.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// TList Font3D.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum Font3D
    {
        Raised = 2,
        Inset = 1,
        Normal = 0,
    }
}
