/*
 * Bases for counting indexes: all items, visible items or level items, numbered zero to two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum IndexMethod
	{
		LevelItems = 2,
		VisibleItems = 1,
		AllItems = 0
	}
}
