/*
 * Gradient fill styles: None at zero, then four directions numbered one to four.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GradientStyle
	{
		Vertical = 4,
		Horizontal = 3,
		TopToBottom = 2,
		LeftToRight = 1,
		None = 0
	}
}
