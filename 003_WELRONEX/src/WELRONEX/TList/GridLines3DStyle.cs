/*
 * 3D grid line styles: None is zero, two-colour lines are one and three-colour lines are two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridLines3DStyle
	{
		ThreeColor3DLines = 2,
		TwoColor3DLines = 1,
		None = 0
	}
}
