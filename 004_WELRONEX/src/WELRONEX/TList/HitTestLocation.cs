/*
 * Hit test result: Error is 0, 1 to 6 are parts of a tree item, 7 and 8 are grid lines, and 9 to
 * 11 are a grid cell and its text or picture.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// HitTestLocation.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum HitTestLocation
    {
        Item = 1,
        Error = 0,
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
    }
}
