/*
 * A flag set of editable areas, using bits 1 to 16 with None as zero, edited at design time
 * through EnumFlagsEditor. For example, GridCells | TreeItems is 3.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
	[ComVisible(true)]
	[Serializable]
	[Flags]
	public enum EditingMode
	{
		StartOnClick = 16,
		ColumnCaptions = 8,
		RowCaptions = 4,
		GridCells = 2,
		TreeItems = 1,
		None = 0
	}
}
