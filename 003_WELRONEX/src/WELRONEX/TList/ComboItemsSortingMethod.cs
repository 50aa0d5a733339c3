/*
 * Combobox item sort order: None is zero, Ascending is one and Descending is two, with a designer
 * description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Combobox items sorting method")]
	public enum ComboItemsSortingMethod
	{
		Descending = 2,
		Ascending = 1,
		None = 0
	}
}
