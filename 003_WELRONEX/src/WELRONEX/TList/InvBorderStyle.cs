/*
 * Border style values: NotChange is zero and Change is one, then None, Single, TwoPixel, Inset3D
 * and Outset3D at two to six.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum InvBorderStyle
	{
		Outset3D = 6,
		Inset3D = 5,
		TwoPixel = 4,
		None = 2,
		Change = 1,
		NotChange = 0,
		Single = 3
	}
}
