/*
 * Cell alignment sides Left, Right, Above and Below, numbered zero to three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum CellAlignment
	{
		Below = 3,
		Above = 2,
		Right = 1,
		Left = 0
	}
}
