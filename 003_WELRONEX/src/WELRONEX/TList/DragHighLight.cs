/*
 * Drag highlight styles: None is zero, Invert is one and Rectangle is two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum DragHighLight
	{
		None = 0,
		Rectangle = 2,
		Invert = 1
	}
}
