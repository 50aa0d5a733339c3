/*
 * Combobox item sort key: ByDisplayValue is zero and ByCellValue is one, with a designer
 * description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Combobox items sorting key")]
	public enum ComboItemsSortingKey
	{
		ByCellValue = 1,
		ByDisplayValue = 0
	}
}
