/*
 * Error codes for automatic drag and drop: three codes between 20128 and 20131, with None as zero.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum AutoDDError
	{
		CannotTransferData = 20131,
		CannotMoveData = 20130,
		CannotInitiateDrag = 20128,
		None = 0
	}
}
