using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
/// <summary>
/// Add item options
/// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [EditorAttribute(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum AddItemOptions
    {
        /// <summary>
        /// Zero means no options; each other member is one bit and may be combined with |.
        /// </summary>
        None = 0x0000,
        /// <summary>
        /// Each paired option has its own bit, e.g. Bold is 0x0020 and NotBold is 0x0200, so both
        /// may be set together.
        /// </summary>
        NotExpanded = 0x2000,          // item not expand (additionally)
        Expanded = 0x1000,             // expanded item
        NotStriked = 0x0800,          // not striked font
        NotUnderlined = 0x0400,       // not underlined font
        NotBold = 0x0200,             // not bold font
        NotItalic = 0x0100,           // not italic font
        Striked = 0x0080,             // striked font
        Underlined = 0x0040,          // underlined font
        Bold = 0x0020,                // bold font
        Italic = 0x0010,              // italic font
        /// <summary>
        /// The four low bits, 0x000F, mark which per-cell font and color values are supplied.
        /// </summary>
        FontSize = 0x0008,            // cell specific font size
        FontName = 0x0004,            // cell specific font name
        ForeColor = 0x0002,           // cell specific fore color
        BackColor = 0x0001,           // cell specific back color
    }
}
