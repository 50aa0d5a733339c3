/*
 * When editing may start: Default is zero, Never is one, and the values run up to MultipleStarts
 * at five.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum EditableMode
	{
		MultipleStarts = 5,
		OnActivate = 4,
		OnDoubleClick = 3,
		OnClick = 2,
		Never = 1,
		Default = 0
	}
}
