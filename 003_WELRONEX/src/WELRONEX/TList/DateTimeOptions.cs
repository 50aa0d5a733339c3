/*
 * A flag set of date-time control options using bits 32, 1024 and 2048, with no zero member.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Flags]
	[Description("DateTime control options")]
	public enum DateTimeOptions
	{
		HighlightedToday = 2048,
		ShowCalendar = 1024,
		RightAlignCalendar = 32
	}
}
