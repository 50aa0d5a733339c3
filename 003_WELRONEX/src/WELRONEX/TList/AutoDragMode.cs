/*
 * Switch for automatic dragging: None is zero and Automatic is one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoDragMode
	{
		Automatic = 1,
		None = 0
	}
}
