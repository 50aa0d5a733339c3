/*
 * File modes: Read is zero, Write is one and Close is two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum FileMode
	{
		Close = 2,
		Read = 0,
		Write = 1
	}
}
