/*
 * Cell activation values: Accessible is one, Inaccessible is zero and Inherited is minus one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum CellActivation
	{
		Accessible = 1,
		Inaccessible = 0,
		Inherited = -1
	}
}
