/*
 * A flag set of item parts using bits 1 to 32 with no zero member, edited through EnumFlagsEditor.
 * For example, Image | Text is 24.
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
	public enum GetItemRectOptions
	{
		Text = 16,
		OriginalSize = 32,
		Image = 8,
		PlusMinus = 2,
		Mark = 4,
		Item = 1
	}
}
