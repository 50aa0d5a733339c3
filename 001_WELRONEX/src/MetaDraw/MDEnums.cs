using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.MetaDraw
{
	#region Compiled code

	[Serializable]
	[Flags]
	[ComVisible (true)]
	[Description("Constants for LineStyle attribute")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum LineStyle
	{
		/// <summary>
		/// Values 0 to 6 pick one style and the f-prefixed members are bits to OR onto it, e.g.
		/// DashDot | fClosed = 0x13; styles 1 to 6 are not single bits, so two styles cannot be
		/// combined.
		/// </summary>
		Solid		= 0,		// solid line = Default
		Dash		= 1,		// dashed line
		Dot			= 2,		// dotted line
		DashDot		= 3,		// dash-dotted line
		DashDotDot	= 4,		// dash-dot-dotted line
		Null		= 5,		// invisible line
		InsideFrame	= 6,		// Inside-framed line.
		fClosed		= 0x10,        // The shape is to be outlined as closed.
		fEndCapFlat	= 0x200,       // Use flat line end caps (only during stroking of line paths)
		fEndCapSquare	= 0x100,       // Use square line end caps (only during stroking of line paths)
		fCornerBevel	= 0x1000,      // corners are cut
		fCornerSquare	= 0x2000       // Use square line join contacts (only during stroking of line paths)
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Serializable]
	[ComVisible (true)]
	[Description("Constants for FillStyle attribute")]
	public enum FillStyle
	{
		Solid		= 0,		// solid brush = Default
		Transparent	= 1,		// hollow brush
		Horizontal	= 2,		// bits on horizontal
		Vertical	= 3,		// bits on vertical
		FDiagonal	= 4,		// bits on forward diagonal
		BDiagonal	= 5,		// bits on backward diagonal
		Cross	= 6,		// cross-hatched with plus sign
		DiagCross	= 7,		// cross-hatched with X
		Pattern		= 8,		// The shape is to be filled with a pattern.
		Gradient	= 9,		// graduated tricolor fill
		/// <summary>
		/// Filled 0x100 sits above styles 0 to 9, so Pattern | Filled = 0x108 keeps both parts;
		/// without [Flags] such values print as numbers.
		/// </summary>
		Filled		= 0x0100		// The shape is to be filled.
	}
	
	#endregion
}
