/*
 * Two abort window modes: None is zero, and Standard takes the next value, one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AbortWindowMode
	{
		None,
		Standard
	}
}
