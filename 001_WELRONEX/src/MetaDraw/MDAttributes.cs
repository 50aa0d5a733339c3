using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WELRONEX.MetaDraw
{
	#region Compiled code
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Constants exporting options")]
	public enum ExportFlags
	{
		/// <summary>
		/// Default is 0 and carries no bit; HasFlag(Default) is always true, so test the other
		/// flags instead.
		/// </summary>
		Default,		// Default option
		Clipping = 0x0001,			// Use clipping region
		ExportRect = 0x0002,			// Export only ExportRect part
		UseType = 0x0004,			// Export to picture type
		Transparent = 0x0010,		// Export transparent
		Pixels = 0x0020,			// Pixel output
		/// <summary>
		/// Every bit from 0x01 to 0x200 is used here; 0x0400 and up are free.
		/// </summary>
		Zoom = 0x0008,				// export zoom flag
		Visible = 0x0100,			// export only visible region
		Background = 0x0200,		// export background
		Printing = 0x0040,			// export to a printer DC
		Bitmap = 0x0080,			// export to a bitmap
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants used in the Change event parameter")]
	public enum ChangeType
	{
		/// <summary>
		/// Values 0 to 13 in sequence; for n from 1 to 13 the EventMasks bit is 1 &lt;&lt; (n + 3),
		/// e.g. Deleted 7 maps to 0x400.
		/// </summary>
		None = 0,
		Selection = 1,			// Selection changed
		Added = 2,					// Object added
		Moved = 3,					// Object moved
		Resized = 4,	            // Object resized
		Open = 5,						// Object closed
		Changed = 6,	            // Object attributes chanded
		Deleted = 7,	            // Objects deleted
		Grouped = 8,	            // Objects grouped
		Ungrouped = 9,	            // Objects ungrouped
		Rotated = 10,	            // Object rotated
		Completed = 11,	            // Drawing completed, image is valid
		Edited = 12,					// Object edited
		Canceled = 13,				// Changes canceled
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants used in the ExportState event parameter")]
	public enum ExportState
	{
		/// <summary>
		/// Finish is 0, the default value.
		/// </summary>
		Finish = 0,					// Image export will be finished
		Start = 1,					// Image export is in process
		Process = 2,				// Image export is in process
		Skip = 3,						// Skip the object from export
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Constants used in the OnHotSpot event parameter")]
	public enum HotSpot
	{
		/// <summary>
		/// Enter is 0, so default(HotSpot) is Enter; UserCursor is -1.
		/// </summary>
		Leave = 1,					// Hotspot leaved an object
		Enter = 0,					// Hotspot enter an object
		Over = 2,						// Hotspot moving over the object
		UserCursor = -1,	// User may change the cursor
	};


	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Constants for events mask")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum EventMasks
	{
		/// <summary>
		/// All is -1, every bit set; bits 0x04 and 0x08 are unused.
		/// </summary>
		None = 0,
		All = -1,
		HitObject = 0x0001,			// on hit object
		OnHotspot = 0x0002,			// on hot spot event
		ObjectAdded = 0x0020,		// if one or more objects was added
		ObjectMoved = 0x0040,		// if one or more objects was moved
		ObjectResized  = 0x0080,	// if one or more objects was resized
		ObjectOpen = 0x0100,		// if a container was closed or opened
		ObjectChanged = 0x0200,	// if one or more object attributes was changed
		ObjectDeleted = 0x0400,	// if one or more objects was deleted
		ObjectGrouped = 0x0800,	// if one or more objects was grouped
		ObjectUngrouped = 0x1000,	// if one or more objects was ungrouped
		ObjectRotated = 0x2000,	// if one or more objects was rotated
		ObjectCompleted = 0x4000, // new for version 6
		ObjectEdited = 0x8000, // new for version 6
		ObjectCancel = 0x10000,
		/// <summary>
		/// Select 0x10 is the bit for ChangeType.Selection, 1 &lt;&lt; (1 + 3).
		/// </summary>
		Select = 0x0010,					// selection changed
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Link coords modificators")]
	public enum LinkCoords
	{
		/// <summary>
		/// Logic 0 means neither LogicLocal nor Pixels is set; it is not a bit of its own.
		/// </summary>
		Logic	= 0x0000,						// logical coords
		LogicLocal = 0x0002,			// logical local coords
		Pixels = 0x0004,					// pixel coords
		Rotated	= 0x0200,					// rotated coords
		Default	= 0x2000,					// apply default coords
		Offset	= 0x1000					// coords as offset from the object coordinates
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Modification flags")]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum ModificationFlags
	{
		Default = 0,									// default mode
		DontUseBorderSize		= 0x0001,	// don't use border width in object sizes
		RealCoords	= 0x0002,				// construct invisible objects in real coords
		NoTextClip	= 0x0004,				// don't clip text after construction
		GroupCurrent	= 0x0008,		// use current attributes for all group objects
		HitThrough	= 0x0010,			// objects may be selected by god mode hit test
		ResizeSingle	= 0x0020	// resize objects independly after selction
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Description("Set params flags")]
	[Flags]
	public enum SetParamsFlags
	{
		/// <summary>
		/// 0x02 and 0x04 match LinkCoords LogicLocal and Pixels.
		/// </summary>
		Logical			= 0x0000, // absolute logical coords (default)
		LocalLogic	= 0x0002,
		Pixels			= 0x0004, // absolute pixel coords
		Add					= 0x0010 // add new coords to the existing
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Clipboard Formats")]
	public enum MoveFlags
	{
		Logical	= 0x0000,				// object move (default)
		LocalLogic = 0x0002,	// object move
		Pixels = 0x0004,			// object move
		Set = 0x1000,					// absolute logical move
		/// <summary>
		/// Change is Set | Check, 0x1000 | 0x2000 = 0x3000.
		/// </summary>
		Change	= 0x3000,				// apply logical move (checking)
		Check	= 0x2000					// apply logical move
	};

	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Coordinates modificators")]
	public enum CoordType
	{
		/// <summary>
		/// Each member copies LinkCoords, so changing a LinkCoords value changes this one too;
		/// Default and Offset have no counterpart here.
		/// </summary>
		Logic = LinkCoords.Logic,				// logical coords
		LogicLocal = LinkCoords.LogicLocal,			// logical local coords
		Pixels = LinkCoords.Pixels,					// pixel coords
		Rotated = LinkCoords.Rotated					// rotated coords
	};

	public delegate void HotSpotEventHandler(object sender, HotSpotEventArgs e);
	public delegate void HitObjectEventHandler(object sender, HitObjectEventArgs e);
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
	public delegate void ExportEventHandler(object sender, ExportEventArgs e);

	#endregion

	[ComVisible (true)]
	[Serializable]
	[Description("Object HotSpot flags")]
	[Flags]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum ObjHotSpot
	{  
			 None = 0,
			 Cursor = 0x0001,		// Object actually is a hotspot
			 HotSpot = 0x0002,	// Object will receive move messages
			 Click = 0x0004,			// Object will receive click messages
			 WebURL = 0x0008,		// Object will receive WebURL messages
			 DblClick = 0x0400,	// Object will receive double click messages
			 /// <summary>
			 /// All = 0x40F; + gives the same result as | only because the bits are distinct.
			 /// </summary>
			 All = HotSpot + Cursor + WebURL + Click + DblClick
	};

	[ComVisible (true)]
	[Serializable]
	[Description("Action types")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum LinkType
	{
		Straight = 0,		// Straight line
		Segmented,			// Polyline
	};

	[ComVisible (true)]
	[Serializable]
	[Description("Object move commands")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum LinkIndex
	{
		Start = 0,		// Starting point index
		End,					// End point index
		Label,				// Label position
		Both,					// Start and end point indexes
		Center				// Link center point
	};

	[ComVisible (true)]
	[Serializable]
	[Description("Clipboard Formats")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum PictureSource
	{
		Picture = 0,		// Standard picture
		PictureImage,		// Picture from image
		PictureClip,		// Plicture with clipboard data
		/// <summary>
		/// ByCurrent and CheckClbrFormats share 3, so BackPicture continues at 4, FillPattern 5,
		/// MouseCursor 6.
		/// </summary>
		ByCurrent = 3,			// Extends from image or picture 
		CheckClbrFormats = 3,		// Picture from clipboard formats 
		BackPicture,			// Picture for a background
		FillPattern,			// Picture for a fill pattern
		MouseCursor				// Picture for mouse pointer
	};

	[ComVisible (true)]
	[Serializable]
	[Description("Reserved handles for the Current property")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum ObjHandle
	{
		/// <summary>
		/// Resolved values: Container 1, Selected 2, SelAttr 3, CurrAttr, Default and Current 4,
		/// MainContainer 5, Image 6, Valid 10.
		/// </summary>
		Null = 0,				// Null reference
		Selected = 2,				// Current selection (MainContainer or SelContainer by selection flags)
		SelAttr,				// Selected attributes. Cannot be turned into CONTAINER
		CurrAttr = 4,			// Current(default) attributes. Cannot be turned into CONTAINER
		Default = 4,   			// Default = CurrAttr
		Current = 4,			// Current = SelAttr is equalent of calling GetCurrObject(). (CurrentContainer is different)
		MainContainer,			// Main container. Level of nested containers
		Image,					// Current image object
		/// <summary>
		/// Container is declared late yet is 1; MainContainer and Image count on from Current 4.
		/// </summary>
		Container = 1,				// Selected container
		Valid = 10					// Last valid object (after Completed)
	};

	[ComVisible (true)]
	[Serializable]
	[Description("Object move commands")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum ObjMove
	{
		/// <summary>
		/// Implicit: Prev 1 through PrevSelected 8; 9 is unused; OpenContainer 12 and MainContainer
		/// 13 are declared in reverse order.
		/// </summary>
		Next = 0,			// Next object
		Prev,				// Last object
		First,				// First object
		Last,				// Last object
		Parent,				// Parent container
		FirstChild,			// First child container
		LastChild,			// Last child container
		NextSelected,		// Next selected object
		PrevSelected,		// Last selected object
		FirstSelected = 10,		// First selected object
		LastSelected,		// Last selected object
		MainContainer = 13,		// Main container
		OpenContainer = 12,		// Open container
		/// <summary>
		/// LastInCont is 15 and OpenObject 16, counting on from FirstInCont.
		/// </summary>
		FirstInCont = 14,		// First object in the current container
		LastInCont,			// Last object in the current container
		OpenObject,			// Object with opend container
	}

	[ComVisible (true)]
	[Serializable]
	[Description("MetaDraw objects types")]
	public enum ObjectTypes
	{
	  Container							= 0,	// Container type
		Line,										// LineType
		Rectangle,							// RectangleType
		RoundRect,							// RoundRectType
		Ellipse,								// EllipseType
		Arc,										// ArcType
		Pie,										// PieType  
		Chord,									// ChordType
		Text = 0x0A,										// TextType
		Image = 0x0C,       // ImageType
		Bitmap = 0x0B,		        // Non-editable bitmap
		Bezier = 0x0E,									// BezierType
		Polyline = 0x08,		// PolylineType
		/// <summary>
		/// Implicit, one after Polyline, so 9.
		/// </summary>
		Polygon,								// Polygon
		PolyPolygon = 0x0F,						// PolyPolygon
		Picture = 0x0D,		  // Non-editable picture
		SolidPicture = 0x10,						// SolidPicture
		FloodFill = 0x13,				      // FloodFill
		Link = 0x15,										// LinkType
		PolyLink = 0x17,								// Polyline link object
		DimLine = 0x16,         // Dimension line object
		/// <summary>
		/// Diamond through Octagon count on from Triangle: 31 to 35.
		/// </summary>
		Triangle = 0x1E,        // equilateral triangle
		Diamond,                // rhombus
		Pentagon,               // pentagon
		Star,                   // star
		Hexagon,                // hexagon
		Octagon                 // octagon
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Hit Test options")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum HitTestFlags
	{
		/// <summary>
		/// Deselect is Select | Selected, 0x4000 | 0x0010 = 0x4010, so setting Deselect sets both
		/// bits.
		/// </summary>
		Cursor = 0x0001,    // object treated as a cursor object
		HotSpot = 0x0002,   // object will receive move messages
		Click = 0x0004,     // object will receive click messages
		WebURL = 0x0008,    // object will receive WebURL messages
		Selected = 0x0010,  // selected only
		Visible = 32,		// visible only
		/// <summary>
		/// First is 0, so HasFlag(First) is always true; it means neither Current nor Next is set.
		/// </summary>
		First = 0x0000,		// first occurance
		Current = 0x0200,   // find next for the current object
		Recurse	= 0x0400,	  // find in all containers
		Invert	= 0x0800,	  // exclude the object from checking
		Logical	= 0x1000,	  // hit logical coords recalculating
		Deselect = 0x4010,  // hit test and deselect object 
		Next = 0x0100,      // hit test and deselect object
		Select = 0x4000,    // select the object
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Find Tags options")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum FindTagsFlags
	{
		/// <summary>
		/// Same bits as HitTestFlags except 0x1000, which is Exact here and Logical there.
		/// </summary>
		Cursor = 0x0001,    // object treated as a cursor object
		HotSpot = 0x0002,   // object will receive move messages
		Click = 0x0004,     // object will receive click messages
		WebURL = 0x0008,    // object will receive WebURL messages
		Selected = 0x0010,  // selected only
		Visible = 32,		// visible only
		First = 0x0000,		// first occurance
		Current = 0x0200,   // find next for the current object
		Recurse	= 0x0400,	  // find in all containers
		Invert	= 0x0800,	  // exclude the object from checking
		Exact = 0x1000,     // compare values
		MatchCase = 0x2000, // make case sensitive comparision
		Deselect = 0x4010,  // select and deselect
		Next = 0x0100,      // select and deselect
		Select = 0x4000,    // select
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Objects In Rect options")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum InRectFlags
	{
		/// <summary>
		/// Local 0x2 and Pixels 0x4 use the same bits as LinkCoords; Partly 0x2000 matches
		/// OverlappedFlags and ChangeCoordsFlags.
		/// </summary>
		Logical			= 0x0000,	// Local coords
		Local				= 0x0002,	// Local coords
		Pixels			= 0x0004,	// Pixel coords
		Partly			= 0x2000,  // Check for Intersect function
		Select = 0x1000           // Select objects in the rect
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Objects In Rect options")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum OverlappedFlags
	{
		/// <summary>
		/// No zero member; a value with no option prints as 0.
		/// </summary>
		Border			= 0x0010,		// Select parent object if the border is overlapped
		Partly			= 0x2000,		// Select the object if it is overlapped partly
		Select			= 0x1000,		// Mark all objects as selected
		AllObjects		= 0x4000	// Mark parent top object as selected
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Editor(typeof(EnumFlagsEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public enum ScrollType
	{
		/// <summary>
		/// RightMiddle is Right | Middle, 1 | 2 = 3.
		/// </summary>
		None = 0,
		Middle = 2,
		RightMiddle = 3,
		Reverse = 4,		// upside-down
		Right = 1,			// right to left orientation
		LReverse = 16,	// reverse and right
		Wheel	= 32,	// wheel mouse message
		WheelZoom	= 64,	// wheel mouse message with Ctrl pressed
		Left = 8			// left to right orientation
	}

	[ComVisible (true)]
	[Serializable]
	[Flags]
	[Description("Change coordinates options")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum ChangeCoordsFlags
	{
		/// <summary>
		/// Pixels 4 matches Pixels in LinkCoords and InRectFlags; Logical 0 is its absence.
		/// </summary>
		Pixels = 4,
		Logical = 0,
		DontRemove	= 0x1000, // don't remove resized objects from window
		Partly	= 0x2000,	// treat partly intersected objects
		SameOrigin = 0x4000,	// don't translate to the same origin
	}

	[ComVisible (true)]
	[Serializable]
	[Description("Marker types")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum MarkerType
	{
		Selection = 0,
		MultiSelection,
		Points,
		FixedLink,
		AutoLink
	}

	[ComVisible (true)]
	[Serializable]
	[Description("Constants determine mouse pointers")]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public enum MousePointer
	{
		/// <summary>
		/// Implicit: Arrow 1, Cross 2, HBeam 3, then SizeNS 7 to UpArrow 10 and NoDrop 12; Icon 4
		/// is declared later.
		/// </summary>
		Default = 0,	// Default pointer
		Arrow,	        // Select
		Cross,	        // Line
		HBeam,	        // Text
		Size = 5,	        // New rectangle
		SizeNESW = 6,	        // New roundrect
		SizeNS,	        // New ellipse
		SizeNWSE,	        // New bezier
		SizeWE,	        // New polyline
		UpArrow,          // New polygon
		HourGlass = 11,
		NoDrop,           // Not allowed
		User = 15,		  // Circle 
		/// <summary>
		/// HotSpot 18, DrawPen 19 and EdStart 20 count on from Scroll 17.
		/// </summary>
		Scroll = 17,
		HotSpot,
		DrawPen,
		EdStart,
		/// <summary>
		/// MovePoint 51, AddPoint 52, RotateObj 53; later LinkDst is 70 and ZoomOut 81.
		/// </summary>
		MoveObj = 50,
		MovePoint, //  Move single point
		AddPoint,
		RotateObj,
		ScrollAll = 64, //  Scroll
		LinkSrc = 69,	        // New Link start
		LinkDst,	        // New Link end
		ZoomIn = 80,	        // Zoom in
		ZoomOut,	        // Zoom out
		/// <summary>
		/// Icon 4, Edit 31 and Move 16 take values unused above; every value in this enum is
		/// unique.
		/// </summary>
		Icon = 0x04,
		Edit = 0x001F,
		Move = 16,
	}

}
