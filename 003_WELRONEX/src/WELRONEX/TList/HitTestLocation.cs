/*
 * Hit test results: Error is zero, item parts are one to six, and grid lines and grid cell parts
 * are seven to eleven.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum HitTestLocation
	{
		GridCellText = 10,
		GridCellPicture = 11,
		GridCell = 9,
		HGridLine = 8,
		VGridLine = 7,
		ItemMark = 6,
		ItemPMPicture = 5,
		ItemImage = 4,
		ItemCellPicture = 3,
		ItemText = 2,
		Item = 1,
		Error = 0
	}
}
