/*
 * Grid line styles: None, Horizontal, Vertical and Both at 0 to 3, and internal-only variants of
 * the last three at 4 to 6.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridLinesStyle
	{
		InternalBoth = 6,
		InternalVertical = 5,
		InternalHorizontal = 4,
		Both = 3,
		Vertical = 2,
		Horizontal = 1,
		None = 0
	}
}
