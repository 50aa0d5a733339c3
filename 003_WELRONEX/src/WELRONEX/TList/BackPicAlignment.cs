/*
 * Background picture placement: nine anchor positions numbered 0 to 8, one column at a time from
 * left to right, then Stretch at 9, Tile at 10 and NotVisible at 11.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum BackPicAlignment
	{
		NotVisible = 11,
		Tile = 10,
		Stretch = 9,
		RightBottom = 8,
		RightMiddle = 7,
		RightTop = 6,
		CenterBottom = 5,
		CenterMiddle = 4,
		CenterTop = 3,
		LeftBottom = 2,
		LeftMiddle = 1,
		LeftTop = 0
	}
}
