/*
 * A flag set with Item 1, Pic 2, Text 4 and Whole 8, no zero member, edited through
 * EnumFlagsEditor.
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
	public enum FindByXYOptions
	{
		Text = 4,
		Whole = 8,
		Pic = 2,
		Item = 1
	}
}
