/*
 * In-place edit states: Cancel is zero, End is one, Begin is two and Continue is three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum InPlaceEditState
	{
		End = 1,
		Continue = 3,
		Begin = 2,
		Cancel = 0
	}
}
