/*
 * Exposes the scroll, background, default item cell, font and color settings of a native list
 * control as .NET properties for the designer and for code. Every accessor first gets the native
 * control structure through GetControl; when that is null, getters return a fixed fallback value
 * and setters do nothing. Getters mostly read raw integers from lpDeclarationsEx or from
 * sub-structures of fTListSubject and turn them into .NET values by enum casts, nonzero tests or
 * csLongToColor. Setters convert the value (bool to 1/0, enum to short, Color to native) and pass
 * it to native setter functions, often wrapping the returned code in ThrowIfError. Per-item font
 * and colors go through the TListCellDef that GetTreeItem_TListCellDef returns for column 0 of an
 * item.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using WELRONEX.TList;
using WELRONEX.TList.Internal;

namespace WELRONEX.TList
{
	public unsafe partial class TListWin : System.Windows.Forms.Control
	{
		#region Scroll Properties

		/// <summary>
		/// Horizontal scroll position given as a percentage of the horizontal range instead of
		/// pixels. It is hidden from the property grid and not serialized, because it depends on
		/// the current content width.
		/// </summary>
		[
			Description("Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in Percent (%)"),
			Category("Scroll"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
		]
		public short ScrollHorz
		{
			// Turns the pixel position into a percentage: SafeMulDiv(Position, 100, Range) gives
			// Position*100/Range, so a range of 400 with position 100 returns 25.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        int Range = (int)fTListSubject.fScrollHorz.GetRange(this.GetControl()->fTListSubject.fScrollHorz);
                        // A range of zero or less means there is nothing to scroll; skipping the
                        // division here avoids dividing by zero, and the getter falls through to
                        // 0.
                        if (Range > 0)
                            return (short)fTListSubject.fScreenInfo.SafeMulDiv(this.GetControl()->fTListSubject.fScrollHorz.Position, 100, Range);
					}
				}
				return 0;
			}
			// Reverses the getter's scaling: with a range of 400, setting 25 gives SafeMulDiv(400,
			// 25, 100) = 100 pixels, which is then passed to set_Position.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        int Range = (int)fTListSubject.fScrollHorz.GetRange(this.GetControl()->fTListSubject.fScrollHorz);
                        // When the range is zero or less the assignment is dropped without error,
                        // so setting a percentage on content that fits the view has no effect.
                        if (Range > 0)
						{
							// The pixel result is stored back into the short parameter before use,
							// so the value handed to set_Position is the converted one, not the
							// percentage.
							value = (short)fTListSubject.fScreenInfo.SafeMulDiv(Range, value, 100);
							this.ThrowIfError(fTListSubject.fScrollHorz.set_Position(this.GetControl()->fTListSubject.fScrollHorz, value));
						}
					}
				}
			}
		}



		/// <summary>
		/// Controls what happens to a shown scrollbar when the content fits; it is serialized and
		/// defaults to false.
		/// </summary>
		[
			Description("Determines how to handle the enabled scrollbar when there is nothing to scroll"),
			Category("Scroll"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(bool), "false")
		]
		public bool DisableNoScroll
		{
			// The native flag is an int, so any nonzero value reads as true; with no control the
			// fallback is false.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        return this.GetControl()->lpDeclarationsEx->DisableNoScroll != Convert.ToInt32(false);
					}
				}
				else
					return Convert.ToBoolean(false);
			}
			// The bool is sent as 1 or 0, and a failing native return code raises an exception
			// through ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        this.ThrowIfError(this.GetControl()->VBfDisableNoScroll(value ? 1 : 0));
					}
				}
			}
		}



		/// <summary>
		/// Chooses which scrollbars are shown; the designer default is Both.
		/// </summary>
		[
            Description("Determines whether TList scrollbars are displayed"),
			Category("Scroll"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Scrollbars), "Both")
		]
		public Scrollbars Scrollbars
		{
			// Only the first element of the native TscrollBars array is read and cast straight to
			// the Scrollbars enum, so the enum values must match the native numbers.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (Scrollbars)this.GetControl()->lpDeclarationsEx->TscrollBars[0];
					}
				}
				else
				{
					return Scrollbars.Both;
				}
			}
			// The enum is passed as a short, together with a second argument of 0 (false); a
			// failing return code is thrown through ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        this.ThrowIfError(this.GetControl()->VBfScrollBars((short)value, Convert.ToInt16(false)));
					}
				}
			}
		}



		/// <summary>
		/// Raw horizontal scroll position in pixels, the same native field that ScrollHorz scales
		/// into a percentage.
		/// </summary>
		[
			Description("Returns or sets the Horizontal scroll position of the maximum horizontal scroll value in pixels"),
			Category("Scroll"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
        ]
		public int ScrollHPosition
		{
			// Returns -1 when there is no native control, so callers can tell that case apart from
			// position 0.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        return this.GetControl()->fTListSubject.fScrollHorz.Position;
					}
				}
				else
				{
					return -1;
				}
			}
			// Writes the Position field directly instead of going through set_Position as
			// ScrollHorz does, so no return code is checked here.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.GetControl()->fTListSubject.fScrollHorz.Position = value;
					}
				}
			}
		}



		/// <summary>
		/// Read-only horizontal scroll range in pixels; ScrollHorz uses the same range as its 100
		/// percent mark.
		/// </summary>
		[
			Description("Returns the Horisontal scroll range in pixels"),
			Category("Scroll"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public int ScrollHRange
		{
			// GetRange gets the horizontal scroll structure of this control and its result is cast
			// to int; -1 marks a missing control, which keeps it distinct from a real range of 0.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (int)fTListSubject.fScrollHorz.GetRange(
							this.GetControl()->fTListSubject.fScrollHorz
							);
					}
				}
				else
				{
					return -1;
				}
			}
		}



		/// <summary>
		/// Raw vertical scroll position in pixels; there is no percentage variant for the vertical
		/// axis in this class.
		/// </summary>
		[
			Description("Returns or sets the Vertical scroll position of the maximum vertical scroll value in pixels"),
			Category("Scroll"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public int ScrollVPosition
		{
			// Returns -1 when there is no native control, in the same way as ScrollHPosition.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (int)this.GetControl()->fTListSubject.fScrollVert.Position;
					}
				}
				else
				{
					return -1;
				}
			}
			// Like ScrollHPosition, assigns the native Position field directly, with no range
			// conversion and no return-code check.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.GetControl()->fTListSubject.fScrollVert.Position = value;
					}
				}
			}
		}



		/// <summary>
		/// Read-only vertical scroll range in pixels, read from the vertical scroll structure.
		/// </summary>
		[
			Description("Returns the Vertical scroll range in pixels"),
			Category("Scroll"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public int ScrollVRange
		{
			// -1 signals that no native control exists; otherwise the native range is cast to int.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (int)fTListSubject.fScrollVert.GetRange(
							this.GetControl()->fTListSubject.fScrollVert
							);
					}
				}
				else
				{
					return -1;
				}
			}
		}

		#endregion
    	
		#region Background Properties



		/// <summary>
		/// Placement of the background picture; serialized, with LeftTop as the designer default.
		/// </summary>
		[
			Description("Determines what graphic will be displayed on TList's background"),
			Category("Background"),
			GCSerializationEnabled(),
			DefaultValue(typeof(BackPicAlignment), "LeftTop")
		]
		public BackPicAlignment BackPictureAlignment
		{
			// The stored native number is cast directly to BackPicAlignment, so the enum members
			// must line up with the native values.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        return (BackPicAlignment)this.GetControl()->lpDeclarationsEx->TBackPictureAlignment;
					}
				}
				else
				{
                    return BackPicAlignment.LeftTop;
				}
			}
			// Passes this control's background structure, the alignment as a short and a 0 flag to
			// SetBackPictureAlignmentEx; the call's result is not checked.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fBackground.SetBackPictureAlignmentEx(
							this.GetControl()->fTListSubject.fBackground, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		/// <summary>
		/// Switches background transparency on or off; serialized, defaulting to false.
		/// </summary>
		[
			Description("Determines whether TList background is transparent"),
			Category("Background"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(bool), "false")
		]
		public bool TransparentBackground
		{
			// A nonzero native flag reads as true; with no control the getter returns false.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        return this.GetControl()->lpDeclarationsEx->TransparentBackground != Convert.ToInt32(false);
					}
				}
				else
					return Convert.ToBoolean(false);
			}
			// Sends 1 or 0 to VBfTransparent; unlike the DisableNoScroll setter, the result is not
			// passed to ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        this.GetControl()->VBfTransparent(value ? 1 : 0);
					}
				}
			}
		}

		#endregion
    	
		#region Default Item Cell Designer Properties



		/// <summary>
		/// Default border style for item cells. It is hidden and not serialized as a designer
		/// property.
		/// </summary>
		[
			Description("Determines the default border style which will be used for an Item cell"),
			Category("Default Item Cell"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false),
			DefaultValue(typeof(CellBorderStyle), "None")
		]
		public CellBorderStyle DefItemCellBorderStyle
		{
			// GetIntEx looks up the value stored under KEY_CELLBORDERSTYLE, with 0 as its second
			// argument; the int it returns is cast straight to CellBorderStyle.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (CellBorderStyle)this.GetControl()->fTListSubject.fDispInfo.GetIntEx(
                            ModuleV.KEY_CELLBORDERSTYLE, Convert.ToInt32(0)
							);
					}
				}
				else
					return CellBorderStyle.None;
			}
			// The style goes to SetDefItemCellBorderStyleEx as a short, with this control's
			// display info and a 0 flag.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fDispInfo.SetDefItemCellBorderStyleEx(
							this.GetControl()->fTListSubject.fDispInfo, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		/// <summary>
		/// Default picture alignment for all item cells; hidden and not serialized.
		/// </summary>
		[
			Description("Specifies the default picture alignment for all items of a control"),
			Category("Default Item Cell"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false),
			DefaultValue(typeof(PicAlignment), "LeftTop")
		]
        public PicAlignment DefItemCellPictureAlignment
		{
			// Same lookup pattern as the border style, under KEY_PICTUREALIGNMENT and with 5 as
			// GetIntEx's second argument; with no control the fallback is LeftTop.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (PicAlignment)this.GetControl()->fTListSubject.fDispInfo.GetIntEx(
							ModuleV.KEY_PICTUREALIGNMENT, Convert.ToInt32(5)
							);
					}
				}
				else
					return PicAlignment.LeftTop;
			}
			// Forwards the alignment as a short to SetDefItemCellPictureAlignmentEx with a 0 flag;
			// the result is not checked.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fDispInfo.SetDefItemCellPictureAlignmentEx(
							this.GetControl()->fTListSubject.fDispInfo, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		/// <summary>
		/// Default cell alignment for every item; hidden and not serialized.
		/// </summary>
		[
			Description("Determines the default alignment of all items in the grid"),
			Category("Default Item Cell"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false),
			DefaultValue(typeof(CellAlignment), "Left")
		]
        public CellAlignment DefItemCellAlignment
		{
			// Reads the KEY_ALIGNMENT entry with 0 as GetIntEx's second argument and casts the int
			// to CellAlignment.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (CellAlignment)this.GetControl()->fTListSubject.fDispInfo.GetIntEx(
                            ModuleV.KEY_ALIGNMENT, Convert.ToInt32(0)
							);
					}
				}
				else
					return CellAlignment.Left;
			}
			// Passes the new alignment as a short to SetDefItemCellAlignmentEx; no return code is
			// examined.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fDispInfo.SetDefItemCellAlignmentEx(
							this.GetControl()->fTListSubject.fDispInfo, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		/// <summary>
		/// Default text alignment within item cells; hidden and not serialized.
		/// </summary>
		[
            Description("Specifies the default text alignment for all items of a control"),
			Category("Default Item Cell"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false),
			DefaultValue(typeof(TextAlignment), "LeftTop")
		]
		public TextAlignment DefItemCellTextAlignment
		{
			// Reads the KEY_TEXTALIGNMENT entry with 2 as GetIntEx's second argument; with no
			// control the fallback is LeftTop.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (TextAlignment)this.GetControl()->fTListSubject.fDispInfo.GetIntEx(
							ModuleV.KEY_TEXTALIGNMENT, Convert.ToInt32(2)
							);
					}
				}
				else
					return TextAlignment.LeftTop;
			}
			// Forwards the value as a short to SetDefItemCellTextAlignmentEx with a 0 flag.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fDispInfo.SetDefItemCellTextAlignmentEx(
							this.GetControl()->fTListSubject.fDispInfo, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		#endregion
    	
		#region Default Font Designer Properties
		
        /// <summary>
        /// Bold flag of the control's default font. This and the other Font* properties all work on
        /// the same native font wrapper inside fTListSubject.
        /// </summary>
        [
			Description("Determine default font style is Bold"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public bool FontBold
		{
			// The wrapper is only queried when it holds a font handle (GetHFont nonzero);
			// otherwise, or without a control, the answer is false.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
                    {
                        CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
                        if (pValue->GetHFont() != 0)
                        {
                            return fFont.GetBold(pValue) != Convert.ToInt32(false);
                        }
                    }
				}
				return false;
			}
			// If there is no font handle yet, VBfResetHFont is called to create one, and the
			// handle is checked again because the reset can still leave it at 0; only then is
			// SetBold applied to the handle.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
                        if (pValue->GetHFont() != 0)
							fFont.SetBold(pValue->GetHFont(), value ? 1 : 0);
					}
				}
			}
		}



		/// <summary>
		/// Italic flag of the default font, handled exactly like FontBold.
		/// </summary>
		[
			Description("Determine default font style is Italic"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
 		]
		public bool FontItalic
		{
			// Reads the italic flag only when a font handle exists; a missing control or handle
			// yields false.
			get
			{
				if (this.GetControl() != null)
				{
                    unsafe
                    {
                        CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
                        if (pValue->GetHFont() != 0)
                        {
                            return fFont.GetItalic(pValue) != Convert.ToInt32(false);
                        }
                    }
				}
				return false;
			}
			// Creates the handle on demand through VBfResetHFont, then sets italic only if a
			// handle is now present.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
						if (pValue->GetHFont() != 0)
							fFont.SetItalic(pValue->GetHFont(), value ? 1 : 0);
					}
				}
			}
		}



		/// <summary>
		/// Face name of the default font.
		/// </summary>
		[
			Description("Determines the default font name"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public string FontName
		{
			// With a live handle, GetFontName fills a local string through its ref parameter;
			// without a control or handle the result is null.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() != 0)
						{
							string FontName = null;
							fFont.GetFontName(pValue, ref FontName);
							return FontName;
						}
					}
				}
				return null;
			}
			// After making sure a handle has been requested, the name is passed by ref to
			// VBfFontName. Unlike the style setters, there is no second handle check before the
			// call.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
						fFont.VBfFontName(pValue, ref value);
					}
				}
			}
		}



		/// <summary>
		/// Point size of the default font.
		/// </summary>
		[
			Description("Determines the default font size"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public float FontSize
		{
			// Returns the size reported by GetSize when a handle exists; -1 marks the cases with
			// no control or no font handle.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() != 0)
						{
							return fFont.GetSize(pValue);
						}
					}
				}
				return -1;
			}
			// Requests a handle if none exists, then passes the float size straight to VBfFontSize
			// without checking the handle again.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
						fFont.VBfFontSize(pValue, value);
					}
				}
			}
		}



		/// <summary>
		/// Strikethrough flag of the default font, following the same pattern as FontBold.
		/// </summary>
		[
			Description("Determines the default font style is Striked"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public bool FontStrikethru
		{
			// A nonzero result from GetStrikeout reads as true; without a handle the answer is
			// false.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
                        if (pValue->GetHFont() != 0)
                        {
                            return fFont.GetStrikeout(pValue) != Convert.ToInt32(false);
                        }
                    }
				}
				return false;
			}
			// Creates the font handle on demand, then applies SetStrikeout only if a handle now
			// exists.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
                        if (pValue->GetHFont() != 0)
                            fFont.SetStrikeout(pValue->GetHFont(), value ? 1 : 0);
					}
				}
			}
		}



		/// <summary>
		/// Underline flag of the default font, following the same pattern as FontBold.
		/// </summary>
		[
			Description("Determines the default font style is Underlined"),
			Category("Font"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public bool FontUnderline
		{
			// Only a nonzero GetUnderline result reads as true; a missing control or handle gives
			// false.
			get
			{
				if (this.GetControl() != null)
				{
                    unsafe
                    {
                        CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
                        if (pValue->GetHFont() != 0)
                        {
                            return fFont.GetUnderline(pValue) != Convert.ToInt32(false);
                        }
                    }
				}
				return false;
			}
			// Same create-then-recheck order as the other style setters, ending in SetUnderline on
			// the handle.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						CFontWrapperX* pValue = &this.GetControl()->fTListSubject.fFont;
						if (pValue->GetHFont() == 0)
							fFont.VBfResetHFont(pValue);
                        if (pValue->GetHFont() != 0)
                            fFont.SetUnderline(pValue->GetHFont(), value ? 1 : 0);
					}
				}
			}
		}



		/// <summary>
		/// Returns the font of the first cell (column 0) of the item at lIndex, or null when
		/// GetTreeItem_TListCellDef finds no cell for that index.
		/// </summary>
		public Font get_ItemFont(int lIndex)
		{
			Font vRet = null;
			TListCellDef vCell = GetTreeItem_TListCellDef(lIndex, 0);
			if (vCell != null)
			{
				vRet = vCell.Font;
			}
			return vRet;
		}



		/// <summary>
		/// Sets the font of column 0 of the item at lIndex; when no cell is found the call does
		/// nothing and raises no error.
		/// </summary>
		public void set_ItemFont(int lIndex, Font pNewFont)
		{
			TListCellDef vCell = GetTreeItem_TListCellDef(lIndex, 0);
			if (vCell != null)
			{
				vCell.Font = pNewFont;
			}
		}

		#endregion
    	
		#region Colors Designer Properties



		/// <summary>
		/// Default text color of items. It overrides Control.ForeColor without calling base, so the
		/// value lives only in the native state.
		/// </summary>
		[
			Description("Determines the default color in which text of an item is displayed"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "WindowText")
		]
		public override Color ForeColor
		{
			// The stored native color is cast to uint and turned into a Color by csLongToColor;
			// with no control the fallback is the system WindowText color.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor((uint)this.GetControl()->lpDeclarationsEx->TForeColor);
					}
				}
				else
					return SystemColors.WindowText;
			}
			// Converts the Color with ColorToNative and writes it through the basefTListSubject
			// pointer's display info; a failing code is thrown.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(this.GetControl()->basefTListSubject->fDispInfo.SetItemForeColor(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Default item background color. It overrides Control.BackColor and, like ForeColor,
		/// bypasses the base implementation.
		/// </summary>
		[
			Description("Determines the default color displayed in background of an item"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "Window")
		]
		public override Color BackColor
		{
			// Converts the native TBackColor value to a Color; without a control this getter
			// returns Color.White.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TBackColor
							);
					}
				}
				return Color.White;
			}
			// Goes through SetItemBackColor on basefTListSubject's display info, with ThrowIfError
			// on the result.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(this.GetControl()->basefTListSubject->fDispInfo.SetItemBackColor(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Text color for selected items; serialized, with HighlightText as the designer default.
		/// </summary>
		[
			Description("Determines the foreground color used to display text in a selected item"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "HighlightText")
		]
		public Color SelForeColor
		{
			// Converts TforeColorSel to a Color, or returns the system HighlightText color when
			// there is no control.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TforeColorSel
							);
					}
				}
				else
					return SystemColors.HighlightText;
			}
			// SetforeColorSel receives only the native color, with no control pointer, and its
			// return code is checked with ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fColor.SetforeColorSel(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Background color for selected items; serialized, with Highlight as the designer default.
		/// </summary>
		[
			Description("Determines the background color of a selected item"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "Highlight")
		]
		public Color SelBackColor
		{
			// Converts TBackColorSel to a Color, falling back to the system Highlight color.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TBackColorSel
							);
					}
				}
				else
					return SystemColors.Highlight;
			}
			// Passes only the converted color to SetBackColorSel and throws on a failing code.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fColor.SetBackColorSel(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Color of the tree lines. The property has a setter only, so the current value cannot be
		/// read back through it.
		/// </summary>
		[
			Description("Determines what color is used to draw tree lines"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "WindowText")
		]
		public Color TreeLinesColor
		{
			// Sends the native color to this control's display info through SetTreeLinesColor and
			// throws on failure.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
                        this.ThrowIfError(this.GetControl()->fTListSubject.fDispInfo.SetTreeLinesColor(
                            fScreenInfo.ColorToNative(value)
                            ));
					}
				}
			}
		}



		/// <summary>
		/// Text color of tool tips; serialized, with InfoText as the designer default.
		/// </summary>
		[
			Description("Specifies the color of the text of Tool Tip box"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "InfoText")
		]
		public Color ToolTipsForeColor
		{
			// Reads the native TFColor value, or returns the system InfoText color when there is
			// no control.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TFColor
							);
					}
				}
				else
					return SystemColors.InfoText;
			}
			// Forwards the native color to SetToolTipsColor and checks the result with
			// ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fToolTips.SetToolTipsColor(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Background color of tool tips; serialized, with Info as the designer default.
		/// </summary>
		[
			Description("Specifies the color of the Tool Tip box background"),
			Category("Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "Info")
		]
		public Color ToolTipsBackColor
		{
			// Converts the native TBColor value, falling back to the system Info color.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TBColor
							);
					}
				}
				else
					return SystemColors.Info;
			}
			// Passes the native color to SetToolTipsBackColor; failures raise through
			// ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fToolTips.SetToolTipsBackColor(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}

		#endregion
    	
		#region Gradient Designer Properties



		/// <summary>
		/// Start color of the background gradient. The property is write-only, with no getter.
		/// </summary>
		[
			Description("Specifies the color which gradient background of control start from"),
			Category("Gradient"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "White")
		]
		public Color GradientColorFrom
		{
			// Converts the color and hands it to SetGradientColorFrom, throwing on a failing code.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fBackground.SetGradientColorFrom(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// End color of the background gradient; GradientStyle decides whether the gradient is
		/// drawn at all.
		/// </summary>
		[
			Description("Specifies the color which gradient background of control will be stop"),
			Category("Gradient"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "Blue")
		]
		public Color GradientColorTo
		{
			// Reads TGradientColorTo as a native color; without a control the fallback is White.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							(uint)this.GetControl()->lpDeclarationsEx->TGradientColorTo
							);
					}
				}
				else
					return Color.White;
			}
			// Forwards the converted color to SetGradientColorTo with ThrowIfError.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.ThrowIfError(fTListSubject.fBackground.SetGradientColorTo(
							fScreenInfo.ColorToNative(value)
							));
					}
				}
			}
		}



		/// <summary>
		/// Direction or kind of the background gradient; the designer default is None.
		/// </summary>
		[
			Description("Specifies the style of gradually changing colors on the TList background"),
			Category("Gradient"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(GradientStyle), "None")
		]
		public GradientStyle GradientStyle
		{
			// The native number is cast directly to GradientStyle, so the enum must match the
			// native encoding.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return (GradientStyle)this.GetControl()->lpDeclarationsEx->TGradientStyle;
					}
				}
				else
					return GradientStyle.None;
			}
			// Passes this control's background structure, the style as a short and a 0 flag; the
			// result is not examined.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						fTListSubject.fBackground.SetGradientStyleEx(
							this.GetControl()->fTListSubject.fBackground, (short)value, Convert.ToInt16(false)
							);
					}
				}
			}
		}



		#endregion

		#region Item Colors



		/// <summary>
		/// Sets the background color of column 0 of the item at index by storing the color under
		/// KEY_BACKCOLOR on that cell; an unknown index is ignored.
		/// </summary>
		public void set_ItemBackColor(int index, Color clrNewMG)
		{
			TListCellDef vCell = GetTreeItem_TListCellDef(index, 0);
			if (vCell != null)
			{
				vCell.SetColorByAttribute(ModuleV.KEY_BACKCOLOR, clrNewMG);
			}
		}



		/// <summary>
		/// Sets the text color of column 0 of the given item under KEY_FORECOLOR; nothing happens
		/// when no cell is found.
		/// </summary>
		public void set_ItemForeColor(int lItemIndex, Color clrNewMG)
		{
			TListCellDef vCell = GetTreeItem_TListCellDef(lItemIndex, 0);
			if (vCell != null)
			{
				vCell.SetColorByAttribute(ModuleV.KEY_FORECOLOR, clrNewMG);
			}
		}

		#endregion
    	
		#region Others Designer Properties



		/// <summary>
		/// Highlight color used when drawing tree lines, stored in the display info rather than in
		/// lpDeclarationsEx.
		/// </summary>
		[
            Description("Determines what color is used to draw tree lines highlight"),
			Category("Tree Lines Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "20, 0, 0")
		]
		public Color TreeLinesHighlightColor
		{
			// The display info field is passed to csLongToColor without the uint cast the other
			// getters use; with no control the result is Color.Empty.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							this.GetControl()->fTListSubject.fDispInfo.TreeLinesHighlightColor
							);
					}
				}
				return Color.Empty;
			}
			// Writes through SetTreeLinesHighlightColor without checking its result.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.GetControl()->fTListSubject.fDispInfo.SetTreeLinesHighlightColor(
							fScreenInfo.ColorToNative(value)
							);
					}
				}
			}
		}



		/// <summary>
		/// Shadow color used for tree lines, the counterpart of TreeLinesHighlightColor.
		/// </summary>
		[
			Description("Determines what color is used to draw tree lines shadow"),
			Category("Tree Lines Colors"),
			Browsable(true), GCSerializationEnabled(),
			DefaultValue(typeof(Color), "16, 0, 0")
		]
		public Color TreeLinesShadowColor
		{
			// Converts the display info's shadow color value, or returns Color.Empty when there is
			// no control.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							this.GetControl()->fTListSubject.fDispInfo.TreeLinesShadowColor
							);
					}
				}
				return Color.Empty;
			}
			// Passes the native color to SetTreeLinesShadowColor; the result is not checked.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.GetControl()->fTListSubject.fDispInfo.SetTreeLinesShadowColor(
							fScreenInfo.ColorToNative(value)
							);
					}
				}
			}
		}

		#endregion

		#region Default Item Cell Colors Designer Properties



		/// <summary>
		/// Default border color drawn around item cells; hidden and not serialized.
		/// </summary>
		[
			Description("Determines the default border color displayed around an item cell"),
			Category("Default Item Cell Colors"),      
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public Color DefItemCellBorderColor
		{
			// Reads DefItemCellBorderColor from the display info and converts it, or returns
			// Color.Empty without a control.
			get
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						return fScreenInfo.csLongToColor(
							this.GetControl()->fTListSubject.fDispInfo.DefItemCellBorderColor
							);
					}
				}
				return Color.Empty;
			}
			// Sends the native color to SetDefItemCellBorderColor on this control's display info;
			// no error check follows.
			set
			{
				if (this.GetControl() != null)
				{
					unsafe
					{
						this.GetControl()->fTListSubject.fDispInfo.SetDefItemCellBorderColor(
							fScreenInfo.ColorToNative(value)
							);
					}
				}
			}
		}
		#endregion
	}
}
