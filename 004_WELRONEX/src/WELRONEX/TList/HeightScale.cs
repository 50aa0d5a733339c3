/*
 * Pixels is the zero default; Lines (1) measures the heights in lines instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace WELRONEX.TList
{
    /// <summary>
    /// Heightscale control property.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("Measurement units for the MaxHeight and MinHeight properties.")]
    public enum HeightScale
    {
        Lines = 1,
        Pixels = 0,
    }
}
