/*
 * A flag set of selectable grid captions: RowCaption 1, ColumnCaption 2 and GridCorner 4, with
 * None as zero, edited through EnumFlagsEditor.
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
	public enum GridSelectionOptions
	{
		GridCorner = 4,
		ColumnCaption = 2,
		RowCaption = 1,
		None = 0
	}
}
