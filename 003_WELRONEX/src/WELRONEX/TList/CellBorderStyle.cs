/*
 * Cell border styles, from None at zero up to Outset3D at four.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum CellBorderStyle
	{
		Outset3D = 4,
		Inset3D = 3,
		TwoPixel = 2,
		None = 0,
		Single = 1
	}
}
