/*
 * A flag set of options for adding items. Each member is a distinct bit from 1 to 8192 and None is
 * zero, so members combine by OR; for example Bold | Italic gives 48. At design time the set is
 * edited through EnumFlagsEditor.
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
	public enum AddItemOptions
	{
		NotExpanded = 8192,
		Expanded = 4096,
		NotStriked = 2048,
		NotUnderlined = 1024,
		NotBold = 512,
		NotItalic = 256,
		Striked = 128,
		Underlined = 64,
		Bold = 32,
		Italic = 16,
		FontSize = 8,
		FontName = 4,
		ForeColor = 2,
		BackColor = 1,
		None = 0
	}
}
