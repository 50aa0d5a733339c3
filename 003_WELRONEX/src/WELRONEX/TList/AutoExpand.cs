/*
 * Mouse gestures that expand items: None at zero, then four click and double-click combinations
 * numbered one to four.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoExpand
	{
		ClickPlusMinus_DblClickWholeItem = 4,
		DblClickItem = 3,
		ClickPlusMinus = 2,
		ClickPlusMinus_DblClickItem = 1,
		None = 0
	}
}
