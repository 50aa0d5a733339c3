/*
 * Resizing permissions written as bit sums of Columns 1, TreeGridCaption 2, Rows 4 and
 * ItemGridCaption 8; for example, ColumnsAndRowsAndItemGridCaption is 1 + 4 + 8 = 13.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Control grid control allow column/row resize.
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    public enum GridAllowResizing
    {
        None = 0,
        ColumnsAndRowsAndTreeGridCaption = 7,
        ColumnsAndRowsAndItemGridCaption = 13,
        RowsAndItemGridCaption = 12,
        ColumnsAndItemGridCaption = 9,
        ItemGridCaption = 8,
        Rows = 4,
        ColumnsAndTreeGridCaption = 3,
        TreeGridCaption = 2,
        Columns = 1,
    }
}
