/*
 * Combobox styles: DropdownCombo is zero, SimpleCombo is one and DropdownList is two, with a
 * designer description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Combobox control style")]
	public enum ComboboxStyle
	{
		DropdownList = 2,
		SimpleCombo = 1,
		DropdownCombo = 0
	}
}
