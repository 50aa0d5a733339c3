/*
 * Focus drawing scope: WholeItem is zero and ItemCell is one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum DrawFocusStyle
	{
		ItemCell = 1,
		WholeItem = 0
	}
}
