/*
 * Grid activation units: Item is zero, Row is one, Cell is two and Mixed is three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridActivationMode
	{
		Cell = 2,
		Row = 1,
		Mixed = 3,
		Item = 0
	}
}
