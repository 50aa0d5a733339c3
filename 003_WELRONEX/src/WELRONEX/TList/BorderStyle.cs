/*
 * Border styles None, FixedSingle and Fixed3D, numbered zero to two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum BorderStyle
	{
		Fixed3D = 2,
		FixedSingle = 1,
		None = 0
	}
}
