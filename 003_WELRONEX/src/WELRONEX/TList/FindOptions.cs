/*
 * A flag set of search options: bits 1 to 8 plus Backward at 256 and SelectedOnly at 512. For
 * example, IgnoreCase | Substring gives 3.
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
	public enum FindOptions
	{
		SelectedOnly = 512,
		Backward = 256,
		ByValue = 8,
		StartWith = 4,
		Substring = 2,
		IgnoreCase = 1,
		None = 0
	}
}
