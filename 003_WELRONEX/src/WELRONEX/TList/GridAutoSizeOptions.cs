/*
 * A flag set of grid auto-size options using bits 1 to 64, with the value 4 unassigned and None as
 * zero. For example, SeparatorDoubleClick | SeparatorRowDoubleClick gives 3.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[Flags]
	[ComVisible(true)]
	[Serializable]
	public enum GridAutoSizeOptions
	{
		UnlimitedWidth = 64,
		CurrentlyVisibleCells = 32,
		ExcludeTitleCell = 16,
		IncludeInvisibleCells = 8,
		SeparatorRowDoubleClick = 2,
		SeparatorDoubleClick = 1,
		None = 0
	}
}
