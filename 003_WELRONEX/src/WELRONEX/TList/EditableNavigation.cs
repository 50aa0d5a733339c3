/*
 * Edit navigation keys: Disabled is zero, arrow keys are one, Tab is two and Reset is minus one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum EditableNavigation
	{
		OnTabKey = 2,
		OnArrowKeys = 1,
		Disabled = 0,
		Reset = -1
	}
}
