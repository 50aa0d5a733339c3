/*
 * Edit control kinds numbered zero to four: Textbox, Checkbox, Combobox, Spin and DateTime, with a
 * designer description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Edit control style")]
	public enum EditInfoStyle
	{
		DateTime = 4,
		Textbox = 0,
		Combobox = 2,
		Spin = 3,
		Checkbox = 1
	}
}
