/*
 * Date and time display formats: general, long, medium and short forms at 0 to 6, Custom at 7 and
 * CurrentCell at minus one.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("DateTime control format")]
	public enum DateTimeFormat
	{
		Custom = 7,
		ShortTime = 6,
		MediumTime = 5,
		LongTime = 4,
		ShortDate = 3,
		MediumDate = 2,
		LongDate = 1,
		GeneralDate = 0,
		CurrentCell = -1
	}
}
