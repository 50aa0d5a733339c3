/*
 * Which editor reported a change: TextBox, CheckBox, combobox edit area, Spin, DateTime or
 * combobox list index, numbered zero to five.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum EditChangeType
	{
		ComboBoxListIndex = 5,
		DateTime = 4,
		ComboBoxEditArea = 2,
		TextBox = 0,
		CheckBox = 1,
		Spin = 3
	}
}
