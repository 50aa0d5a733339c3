/*
 * Places the background picture: values 0 to 8 are the left, center and right columns, each split
 * into top, middle and bottom, followed by Stretch, Tile and NotVisible.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Tree List background picture alignment enum.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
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
        LeftTop = 0,
    }
}
