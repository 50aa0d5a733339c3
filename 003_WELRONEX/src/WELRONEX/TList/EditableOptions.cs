/*
 * Edit start triggers with the single-bit values 1, 2, 4 and 32, and no zero member.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum EditableOptions
	{
		ContinueFromPrevCell = 32,
		StartOnActivate = 4,
		StartOnDblClick = 2,
		StartOnClick = 1
	}
}
