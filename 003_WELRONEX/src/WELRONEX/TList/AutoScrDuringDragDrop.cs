/*
 * Scroll directions during drag and drop; Both, three, equals Horizontal one plus Vertical two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoScrDuringDragDrop
	{
		Both = 3,
		Vertical = 2,
		Horizontal = 1,
		None = 0
	}
}
