using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.MetaDraw
{
	#region Compiled code

	/// <summary>
	/// These enums are ComVisible and Serializable, so their numeric values are a contract with COM
	/// clients and stored data; renumbering changes what old values mean.
	/// </summary>
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Action types")]
	public enum Actions
	{
		Group = 0,
		Ungroup = 1,
		SendBack = 2,
		MoveFront = 3,
		OneDown = 4,
		OneUp = 5,
		FlipHorz = 6,
		FlipVert = 7,
		RotateLeft = 8,
		RotateRight = 9,
		ImageInsert = 10,
		ImageCopy = 11,
		ImagePicture = 12,
		ImageSwap = 13,
		Duplicate = 14
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine scaling mode")]
	public enum AutoScaleMode
	{
		User = 0,	// Window size = Client Size
		Resize = 1,// Window size >= Client Size
		FitToWindow = 2, //Window should be smaller than the client size to fit it
		Original = 3    // Scale is 100%, scrollbars appear if needed
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Link styles")]
	public enum BackPictureAlignments
	{
		/// <summary>
		/// Values run column by column as column*3 + row, so CenterBottom = 1*3 + 2 = 5.
		/// </summary>
		LeftTop = 0,                                            
		LeftMiddle = 1,                                         
		LeftBottom =2,                                          
		CenterTop = 3,                                          
		CenterMiddle =4,
		CenterBottom = 5,
		RightTop = 6,
		RightMiddle = 7,
		RightBottom = 8,
		/// <summary>
		/// Stretch and Tile follow the 3x3 grid of positions.
		/// </summary>
		Stretch = 9,
		Tile = 10
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for BackStyle attribute")]
	public enum BackStyle
	{
		/// <summary>
		/// Implicit values: Transparent is 0, so default(BackStyle) is Transparent.
		/// </summary>
		Transparent,    // Transparent background = Default
		Opaque				  // Background = BkColor
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Clipboard Formats")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum ClipboardFormat
	{
		/// <summary>
		/// Each format is its own bit, so several combine, e.g. Bitmap | Dib = 6.
		/// </summary>
		None = 0,					// none
		MetaDraw = 1,			// MetaDraw internal format (with objects data)
		Bitmap = 2,				// bitmap
		Palette = 8,			// color palette
		EnhMetafile = 0x20,	// enhanced metafile
		Metafile = 0x10,	// non-enhanced metafile
		Dib = 4,				// device independent bitmap
		Tiff = 0x40,			// Tiff file
		DataFiles = 0x80,	// one or more file names
		/// <summary>
		/// Clear is a bit like the formats and can be combined with them in one value.
		/// </summary>
		Clear	= 0x100	// clear clipboard
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Client sizes flags")]
	public enum ClientFlags
	{
		Default = 0,						// DefaultClient size
		NoScrollbars = 0x0001,		// No scrollbars
		Pixels = 0x0002,			// Size in pixels
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for drawing modes")]
	public enum DrawMode
	{
		/// <summary>
		/// Numbering 1 to 16 matches the GDI R2_ binary raster operation codes; Default 0 lies
		/// outside that range.
		/// </summary>
		Default = 0,		// As external client graphics ???
		Blackness			= 1, // Destination pixels are always black
		NotMergePen		= 2, // NOT OR(pen, dest)
		MaskNotPen		= 3, // AND(dest, NOT pen)
		NotCopyPen		= 4, // NOT pen
		MaskPenNot		= 5, // AND(pen, NOT dest)
		Invert				= 6, // NOT dest  (Don't work with images and FillStyle.Solid)
		XorPen				= 7, // XOR(pen, dest)  (Don't work with images and FillStyle.Solid)
		NotMaskPen		= 8, // NOT AND(pen, dest)
		MaskPen				= 9, // AND(pen, dest)
		NotXorPen				= 10, // NOT XOR(pen, dest)
		Nop					= 11, // Nop - no operation
		MergeNotPen		= 12, // OR(dest, NOT pen)
		CopyPen				= 13, // pen
		MergePenNot		= 14, // OR(pen, NOT dest) - Don't work with images
		MergePen			= 15, // OR(pen, dest)
		Whiteness			= 16	// Destination pixels are always white
	} ;

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Constants for editing flags")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum EditFlags
	{
		None		= 0,
		/// <summary>
		/// All is -1, every bit set, including bits no member names.
		/// </summary>
		All			= -1,
		Move		= 0x0010,
		Resize	= 0x0020,
		Select  = 0x0001,
		SelGroup = 0x0004,	// Select whole container
		SelShift = 0x0002,	// Ctrl+click on image
		DrawSceleton = 0x0008,	// Draw sceleton while moving
		KeepRatio	= 0x0080,	// Keep image\bitmap\metafile size ratio
		KeepObject = 0x0100,	// Keep currently selected object while adding
		EditShape = 0x0200,	// Enable shape editing
		DontScroll = 0x0400,	// Don't scroll container
		PolyFreeHand = 0x0800,	// For polyedit objects only
		AutoLink = 0x1000,	// Link objects automatically
		FreeLink = 0x2000,	// Don't care about links
		NoNullLink = 0x4000,	// Link must be attached to an object
		AutoRoute = 0x8000,	// Enable automatic link routing
		SelShiftEx = 0x10000,	// Select container instead of multi-selection
		/// <summary>
		/// Open fills 0x40; every bit up to 0x10000 is now taken, so a new flag starts at 0x20000.
		/// </summary>
		Open		= 0x0040,	// Open container while object adding
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	public enum EditMode
	{
		View = 0,
		/// <summary>
		/// Line through Polygon, Text, Image, Bezier and DimLine use the same numbers as the
		/// matching ObjectTypes members.
		/// </summary>
		Line = 1,
		Rectangle = 2,
		RoundRect = 3,
		Ellipse = 4,
		Arc = 5,
		Pie = 6,
		Chord = 7,
		Polyline = 8,
		Polygon = 9,
		Text = 10,
		/// <summary>
		/// Edit and Select share 11; Enum.ToString may return either name and Parse accepts both.
		/// </summary>
		Edit = 11,
		Select = 11,
		Image = 12,
		Rotate = 13,
		Bezier = 14,
		/// <summary>
		/// Values 15 to 21 are unused.
		/// </summary>
		DimLine = 22,
		LinkLine = 23,
		Zoom = 24,
		LinkPoly = 25
	}

	[ComVisible (true)]
	[Serializable]
	[Description("Link styles")]
	public enum GradientStyle
	{
		None = 0,			// No gradient
		/// <summary>
		/// Implicit values follow None: LeftToRight 1 through CenterVert 4.
		/// </summary>
		LeftToRight,		// Horizontal gradient
		TopToBottom,		// Vertical gradient
		CenterHorz,		// Half from center to right side, half from center to left side
		CenterVert,		// Half from center to top, half from center to bottom
	}

	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine grid style")]
	public enum GridStyle
	{
		/// <summary>
		/// Implicit values 0 to 3 in declaration order; inserting a member shifts the later ones.
		/// </summary>
		Dots = 0,			// each grid step is represented as a dot
		Solid,				// each grid step is represented by a solid line
		Dotted,				// each grid step is represented by a dotted line
		Dashed				// each grid step is represented by a dashed line
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine grid view")]
	public enum GridView
	{
		/// <summary>
		/// Implicit: Under is 1, Above 2.
		/// </summary>
		None = 0,		// Don't use mash
		Under,			// Mash is under ative objects
		Above				// Mash is over all objects
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Link style flags")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum LinkFlags
	{
		None = 0,
		/// <summary>
		/// Bits are declared high to low; 0x01 is unused.
		/// </summary>
		Inverted = 8,
		Filled = 0x04,
		Short = 0x02
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Link styles")]
	public enum LinkStyle
	{
		/// <summary>
		/// Implicit values 0 to 10; Cross is 10.
		/// </summary>
		None = 0,		// No style
		Rectangle,	// Rectangle style
		Diamond,		// Diamond style
		Octagon,		// Octagon style
		Ellipse,		// Ellipse style
		OpenArrow,	// Open arrow head
		StealthArrow,	// Stealth arrow head
		FillArrow,		// Fill arrow head
		PerLine,		// Perpendecular line head, or tail
		PerArrow,		// Perpendecular arrow head
		Cross		// Cross
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Object status flags")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum ObjStatus
	{ 
		/// <summary>
		/// Bit 0x200 is unused; DblClick is 0x400.
		/// </summary>
		None = 0,
		Cursor = 1,		// Object actually is a hotspot
		HotSpot = 2,	// Object will receive move messages
		Click = 4,		// Object will receive click messages
		WebURL = 8,		// Object will receive WebURL messages
		Selected = 0x10,	// Object is already selected
		Visible = 0x20,	// Object is visible
		LabelAngle = 0x40,	// Label position overriden by an angle for the container only
		FixedBorder = 0x80,		// Fixed border
		Resizible = 0x100,	// Object is resizible
		DblClick = 0x400,	// Object will receive double click messages
		/// <summary>
		/// All covers only the six lowest bits, 0x3F; LabelAngle, FixedBorder, Resizible and
		/// DblClick are outside it.
		/// </summary>
		All = Cursor| HotSpot| Click | WebURL| Selected |	Visible
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Object's shadow styles")]
	public enum ObjShadow
	{
		None = 0,
		Light = 1,
		Normal = 2,
		Solid = 3
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for container drawing styles")]
	public enum OpenDrawStyle
	{
		Full,				// Nomal mode = Default
		Container,	// Single container
		Hatched			// Container area is filled with pattern
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Additional flags for picture manipulating")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum PictureFlags
	{
		/// <summary>
		/// No zero member, so an empty value prints as 0.
		/// </summary>
		SolidMetafile = 0x0001,		// Solid Metafile
		SolidEnhMetafile = 0x0002,		// Solid Enhanced Metafile
		/// <summary>
		/// Sum of two distinct bits, equal to SolidMetafile | SolidEnhMetafile = 3.
		/// </summary>
		SolidMetafiles	= SolidMetafile + SolidEnhMetafile,
		PicBackground = 0x0010,  // ensure a background
		PicFullBack   = 0x0020, // bitmap fills the whole back
 		StretchBrush    = 0x0040, // bitmap stretches in brush
		InvertDXF       = 0x0080,
		HideInvisible = 0x0100,     // hide invisible layers
		DXFDefaultLimits = 0x0200,      // use default drawing limits
		DXFVersion14	  = 0x0400,	 // version 14
		/// <summary>
		/// Bit 0x0800 is unused, between DXFVersion14 and LargeBrush.
		/// </summary>
		LargeBrush = 0x1000,					// large ACAD dots
		PictureClip = 0x2000     , // ensure a clip region
		ConvertRotated = 0x4000

	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine a type of picture")]
	public enum PictureType
	{
			/// <summary>
			/// None is -1 so it cannot clash with a real type; values are not in order: MetaDraw
			/// 10, DXF 13, JPEG 14, GIF 15, PNG 20, TIFF 21.
			/// </summary>
			None = - 1,				// No picture loaded
			Default = 0,				// Take type by filename extension
			Bitmap = 1,				// Windows bitmap
			Metafile = 2,			// Windows Metafile
			Icon = 3,					// Windows Icon
			EnhMetafile = 4,	// Enhanced Windows Metafile
			JPEG	= 14,
			GIF		= 15,
			DXF		= 13,
			PNG		= 20,
			TIFF	= 21,
			MetaDraw= 10
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for painting method")]
	public enum RepaintType
	{
		Normal,			// Simple repaint = Default
		Buffered		// Buffered repaint
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Rotation types")]
	public enum RotateType
	{
		ToLeft = 0,	// Rotate to the next quadrant CW
		ToRight,		// Rotate to the next quadrant CCW
		To180				// Rotate to the opposite point
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine scale units for properties")]
	public enum ScaleUnits
	{
		/// <summary>
		/// Implicit values: Pixels 0 through Centimeters 5.
		/// </summary>
		Pixels = 0,		// MetaScale Pixel-Perfect
		Twips,			// MetaScale Twips
		Points,			// MetaScale Points
		Inches,			// MetaScale English
		Millimeters,	// MetaScale Metric, millimeters
		Centimeters		// MetaScale Metric, centimeters
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine scrollbars types")]
	public enum ScrollBarStyle
	{
		/// <summary>
		/// Implicit: Auto 1, Always 2, Auto95 3, Always95 4.
		/// </summary>
		None = 0,			// Scrollbars are not visible
		Auto,
		Always,
		Auto95,				// Scrollbar size = 95 %
		Always95			// Scrollbar always visible size = 95 %
	}

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for horizontal text alignment")]
	public enum TextHAlign
	{
		Left = 0x00,		// Text is left aligned
		Center = 0x01,		// Text is center aligned
		Right = 0x02		// Text is right aligned
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for the text object styles")]
	public enum TextStyle
	{
		/// <summary>
		/// Implicit: Bounded 1, Multiline 2, Boxed 3.
		/// </summary>
		Standard = 0,			// Object is one line, top-left aligned
		Bounded,					// Object is no multiline
		Multiline,				// Object is multiline
		Boxed						// Object is multiline boxed
	}
	
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants for vertcal text alignment")]
	public enum TextVAlign
	{
		Top					= 0x00,		// Text is top aligned
		Center				= 0x01,		// Text is center aligned
		Bottom				= 0x02,		// Text is bottom aligned
		Baseline			= 0x03		// Text is baseline aligned
	}
	#endregion
}
