/*
 * Height measurement unit: Pixels is zero and Lines is one, with a designer description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Measurement units for the MaxHeight and MinHeight properties.")]
	public enum HeightScale
	{
		Lines = 1,
		Pixels = 0
	}
}
