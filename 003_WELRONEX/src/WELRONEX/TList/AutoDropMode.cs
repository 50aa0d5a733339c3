/*
 * Drop placement modes: None, Manual, or placing as a child, before an item or after an item.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoDropMode
	{
		AfterItem = 4,
		BeforeItem = 3,
		AsChildItem = 2,
		Manual = 1,
		None = 0
	}
}
