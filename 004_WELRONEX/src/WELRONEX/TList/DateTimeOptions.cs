/*
 * Flags for datetime cells: bit 5 right-aligns the calendar, and bits 8 to 11 cover drop-down on
 * start, completion on select, calendar display and today highlighting.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control datetime cell settings.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [Description("DateTime control options")]
    public enum DateTimeOptions
    {
        HighlightedToday = 1 << 11,
        ShowCalendar = 1 << 10,
        AutoCompletionOnSelect = 1 << 9,
        AutoDropdownOnStart = 1 << 8,
        RightAlignCalendar = 1 << 5
    }
}
