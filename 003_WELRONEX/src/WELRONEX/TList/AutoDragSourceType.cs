/*
 * Source kinds for automatic dragging, from None at zero to Auto_Selection at three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoDragSourceType
	{
		Auto_Selection = 3,
		Auto_Index = 2,
		UserDefined = 1,
		None = 0
	}
}
