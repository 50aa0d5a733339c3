/*
 * Resizable parts expressed as sums of Columns 1, TreeGridCaption 2, Rows 4 and ItemGridCaption 8.
 * For example, ColumnsAndRowsAndItemGridCaption is 1 + 4 + 8 = 13.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridAllowResizing
	{
		ColumnsAndRowsAndTreeGridCaption = 7,
		ColumnsAndRowsAndItemGridCaption = 13,
		RowsAndItemGridCaption = 12,
		ColumnsAndItemGridCaption = 9,
		ItemGridCaption = 8,
		Rows = 4,
		ColumnsAndTreeGridCaption = 3,
		TreeGridCaption = 2,
		Columns = 1,
		None = 0
	}
}
