/*
 * Whether a cell can be selected: NonSelectable is zero and Selectable is one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum CellSelection
	{
		Selectable = 1,
		NonSelectable = 0
	}
}
