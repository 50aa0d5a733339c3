/*
 * Grid selection mode: Single is zero, Multiple is one and Inherited is minus one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridSelectionMode
	{
		Multiple = 1,
		Single = 0,
		Inherited = -1
	}
}
