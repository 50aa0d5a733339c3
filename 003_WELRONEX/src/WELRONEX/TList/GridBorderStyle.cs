/*
 * A flag set of grid borders: Border is 1, ColTitles is 2, RowTitles is 4 and None is zero. All
 * three together make 7.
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
	public enum GridBorderStyle
	{
		RowTitles = 4,
		ColTitles = 2,
		None = 0,
		Border = 1
	}
}
