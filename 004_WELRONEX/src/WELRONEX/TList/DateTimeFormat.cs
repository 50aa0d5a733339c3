/*
 * Datetime cell format: 0 is general date, 1 to 3 go from long to short dates, 4 to 6 from long to
 * short times, 7 is custom, and -1 is CurrentCell.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control datetime cell format.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [Description("DateTime control format")]
    public enum DateTimeFormat
    {
        Custom      = 7,
        ShortTime   = 6,
        MediumTime  = 5,
        LongTime    = 4,
        ShortDate   = 3,
        MediumDate  = 2,
        LongDate    = 1,
        GeneralDate = 0,
        CurrentCell = -1,
    }
}
