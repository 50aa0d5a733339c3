/*
 * Which input kinds cancel a deactivation, as the single bits 1, 2, 4 and 8. CancelAll, 65535,
 * sets those four bits and every other low bit.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum BeforeDeactivateCancelOptions
	{
		CancelNone = 0,
		CancelKeyboardNavigation = 8,
		CancelKeyboardSelection = 4,
		CancelMouseNavigation = 2,
		CancelMouseSelection = 1,
		CancelAll = 65535
	}
}
