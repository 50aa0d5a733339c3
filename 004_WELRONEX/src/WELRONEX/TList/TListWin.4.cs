/*
 * Maps TreeList settings and per-item state onto .NET properties and index-taking get_/set_ method
 * pairs by working directly on the native control pointer that GetControl() returns. Members that
 * touch that pointer check it for null first. Without it, getters fall back to the color made from
 * 0, null, false, -1 or an enum default, and setters do nothing. The pointer is used in two views:
 * as a CTListSubject 44 bytes in for control-wide appearance settings, and as a TTList 40 bytes in
 * for item, mark and list operations. Colors cross the boundary as OLE_COLOR uints and pictures as
 * IPictureDisp, converted by TListNative helpers. Many getters read fields at fixed byte offsets,
 * while setters go through native functions whose status often goes to ThrowIfError.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualC;
using System.Windows.Forms;


namespace WELRONEX.TList
{
	// Control that implements TreeList control.
	public unsafe partial class TListWin : Control
	{
		/// <summary>
		/// The getter starts from 0 and only queries the native subject when a control exists, so
		/// with no control it returns whatever fromOLE_COLOR makes of 0. The setter converts the
		/// Color to an OLE_COLOR uint first and is dropped silently when there is no control.
		/// </summary>
		[Category("Tree Lines Colors"), DefaultValue(typeof(Color), "16, 0, 0"), GCSerializationEnabled, Description("Determines what color is used to draw tree lines shadow")]
		public Color TreeLinesShadowColor
		{
			get
			{
				uint retVal = 0;
				if (GetControl() != null)
				{
					// Adding 44 bytes to the control pointer gives the CTListSubject view used by
					// the color, picture and layout settings below; item-level calls add 40
					// instead to get the TTList view.
					retVal = TListNative.tlGetTreeLinesShadowColor((CTListSubject*)((byte*)GetControl() + 44));
				}
				return TListNative.fromOLE_COLOR(retVal);
			}
			set
			{
				if (GetControl() != null)
				{
					uint newVal = TListNative.toOLE_COLOR(value);
					TListNative.tlSetTreeLinesShadowColor((CTListSubject*)((byte*)GetControl() + 44), newVal);
				}
			}
		}
		/// <summary>
		/// Handles a missing control the same way as TreeLinesShadowColor; Browsable(false) and the
		/// Hidden serialization setting mean designers neither show nor persist this value.
		/// </summary>
		[Category("Default Item Cell Colors"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Determines the default border color displayed around an item cell")]
		public Color DefItemCellBorderColor
		{
			get
			{
				uint retVal = 0;
				if (GetControl() != null)
				{
					retVal = TListNative.tlGetDefItemCellBorderColor((CTListSubject*)((byte*)GetControl() + 44));
				}
				return TListNative.fromOLE_COLOR(retVal);
			}
			set
			{
				if (GetControl() != null)
				{
					uint newVal = TListNative.toOLE_COLOR(value);
					TListNative.tlSetDefItemCellBorderColor((CTListSubject*)((byte*)GetControl() + 44), newVal);
				}
			}
		}
		[Category("Default Item Cell Colors"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Determines the default color displayed in the background of an item cell")]
		public Color DefItemCellBackColor
		{
			get
			{
				uint retVal = 0;
				if (GetControl() != null)
				{
					retVal = TListNative.tlGetDefItemCellBackColor((CTListSubject*)((byte*)GetControl() + 44));
				}
				return TListNative.fromOLE_COLOR(retVal);
			}
			set
			{
				if (GetControl() != null)
				{
					uint newVal = TListNative.toOLE_COLOR(value);
					TListNative.tlSetDefItemCellBackColor((CTListSubject*)((byte*)GetControl() + 44), newVal);
				}
			}
		}
		/// <summary>
		/// Builds a new TListGrid on each read from the active-grid sink and the native grid
		/// pointer. It returns null when there is no control or when tlGetActiveGrid yields no
		/// grid, so callers must check for null.
		/// </summary>
		[Category("Child Objects"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Returns a reference to a TListGrid object whose cell was clicked")]
		public TListGrid ActiveGrid
		{
			get
			{
				CTListGrid* pMG = null;
				TListGrid pTListGridMG = null;
				if (GetControl() != null)
				{
					pMG = TListNative.tlGetActiveGrid((TTList*)((byte*)GetControl() + 40));
					if (pMG != null)
					{
						pTListGridMG = new TListGrid(GetActiveGridSinkMG(), 0, pMG);
					}
				}
				return pTListGridMG;
			}
		}

		/// <summary>
		/// Fetches the item's TListValues through the one-argument overload, then looks up the
		/// value for the attribute name; the result is null when the index resolves to no native
		/// item.
		/// </summary>
		[SpecialName]
		public TListValue get_ItemValues(int lIndex, String pAttrMG)
		{
			TListValue pTListValueMG = null;
			TListValues pTListValuesMG = this.get_ItemValues(lIndex);
			if (pTListValuesMG != null)
			{
				pTListValueMG = pTListValuesMG.get_Item(pAttrMG);
			}
			return pTListValueMG;
		}
		/// <summary>
		/// tlGetItem turns the index into a native CTreeItem pointer; a null pointer produces null
		/// instead of a wrapper, and each successful call builds a fresh TListValues around the
		/// pointer.
		/// </summary>
		[SpecialName]
		public TListValues get_ItemValues(int lIndex)
		{
			CTreeItem* pMG = null;
			TListValues pTListValuesMG = null;
			if (GetControl() != null)
			{
				pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), lIndex);
				if (pMG != null)
				{
					pTListValuesMG = new TListValues(GetValuesSinkMG(), pMG);
				}
			}
			return pTListValuesMG;
		}
		/// <summary>
		/// Returns false both when the item is missing and when its values report no entry for the
		/// attribute.
		/// </summary>
		[SpecialName]
		public bool get_ItemHasValue(int lIndex, String pAttrMG)
		{
			bool retVal = false;
			TListValues pTListValuesMG = this.get_ItemValues(lIndex);
			if (pTListValuesMG != null)
			{
				retVal = pTListValuesMG.HasItemValue(pAttrMG);
			}
			return retVal;
		}
		/// <summary>
		/// Only clearing has an effect. Passing false assigns null to the attribute through
		/// set_Item; passing true, or an index with no item, changes nothing.
		/// </summary>
		[SpecialName]
		public void set_ItemHasValue(int lIndex, String pAttrMG, bool bHasValue)
		{
			TListValues pTListValuesMG = this.get_ItemValues(lIndex);
			if (pTListValuesMG != null)
			{
				if (!bHasValue)
				{
					pTListValuesMG.set_Item(pAttrMG, null);
				}
			}
		}
		/// <summary>
		/// Uses selector 1, the same cell the checkbox accessors use, while the image,
		/// inverted-image and tag accessors use selector 0.
		/// </summary>
		[SpecialName]
		public TListCellDef get_ItemCell(int ItemIndex)
		{
			return this.GetTreeItem_TListCellDef(ItemIndex, 1);
		}
		/// <summary>
		/// Only a null assignment has an effect: it calls RemoveValues on the item's existing cell,
		/// and a non-null TListCellDef is ignored.
		/// </summary>
		[SpecialName]
		public void set_ItemCell(int ItemIndex, TListCellDef pNewCellDefMG)
		{
			if(pNewCellDefMG == null)
			{
				TListCellDef cell = this.GetTreeItem_TListCellDef(ItemIndex, 1);
				if(cell != null)
				{
					cell.RemoveValues();
				}
			}
		}
		/// <summary>
		/// A new TListLevelDefs wrapper is built from the level-defs sink on every read without
		/// touching GetControl(), so two reads return distinct objects.
		/// </summary>
		[Category("Child Objects"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Array property of TListLevelDef objects used to specify default settings for all items of a given hierarchic indentation level")]
		public TListLevelDefs LevelDefs
		{
			get
			{
				return new TListLevelDefs(this.GetLevelDefsSinkMG(), 0);
			}
		}
		/// <summary>
		/// Like LevelDefs, this returns a fresh wrapper from its sink on every read; the arguments
		/// 0 and 5 are fixed.
		/// </summary>
		[Category("Child Objects"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Return the object that is used to collect all properties, which determine how an item cell will be displayed by default. Changing properties of the object affects all items in the tree")]
		public TListCellDef DefItemCellDef
		{
			get
			{
				return new TListCellDef(this.GetDefItemCellDefSinkMG(), 0, 5);
			}
		}
		/// <summary>
		/// Reading always yields a new TListGrid, even when HasGrid is false; assigning null calls
		/// set_HasGrid(false), and assigning any other grid is ignored.
		/// </summary>
		[Category("Child Objects"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Returns a reference to a Grid object")]
		public TListGrid Grid
		{
			get
			{
				return new TListGrid(this.GetGridSinkMG(), 0, 0);
			}
			set
			{
				if (value == null)
				{
					set_HasGrid(false);
				}
			}
		}
		/// <summary>
		/// The getter treats any nonzero int at offset 2088 of the control as true and returns
		/// false when there is no control.
		/// </summary>
		[Category("Child Objects"), GCSerializationEnabled, DefaultValue(typeof(bool), "false"), Description("Determines whether TList Grid property is set to any TListGrid object")]
		public bool HasGrid
		{
			get
			{
				bool retVal = false;
				if (GetControl() != null)
				{
					retVal = (*(int*)((byte*)GetControl() + 2088) == 0 ? 0 : 1) != 0;
				}
				return retVal;
			}
		}
		/// <summary>
		/// Like the Grid setter, only null does anything: it turns off the item's grid through
		/// set_ItemHasGrid(lIndex, false).
		/// </summary>
		[SpecialName]
		public void set_ItemGrid(int lIndex, TListGrid pItemGridMG)
		{
			if (pItemGridMG == null)
			{
				this.set_ItemHasGrid(lIndex, false);
			}
		}
		/// <summary>
		/// The Image and InvImage accessors share one pattern. They fetch the item's selector-0
		/// cell, then read or write the picture slot named by picAttribValue or picAttribInvValue.
		/// A missing cell gives null on read and no change on write.
		/// </summary>
		[SpecialName]
		public Image get_Image(int index)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(index, 0);
			Image ret;
			if(cell != null)
			{
				ret = cell.GetPictureByAttribute(TListNative.picAttribValue);
			}
			else
			{
				ret = null;
			}
			return ret;
		}
		[SpecialName]
		public void set_Image(int index, Image image)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(index, 0);
			if(cell != null)
			{
				cell.SetPictureByAttribute(TListNative.picAttribValue, image);
			}
		}
		[SpecialName]
		public Image get_InvImage(int lItemIndex)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(lItemIndex, 0);
			Image ret;
			if(cell != null)
			{
				ret = cell.GetPictureByAttribute(TListNative.picAttribInvValue);
			}
			else
			{
				ret = null;
			}
			return ret;
		}
		[SpecialName]
		public void set_InvImage(int index, Image imageInv)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(index, 0);
			if(cell != null)
			{
				cell.SetPictureByAttribute(TListNative.picAttribInvValue, imageInv);
			}
		}
		/// <summary>
		/// Each picture property reads the picture wrapper stored at 44 plus its own offset: Root
		/// 288, Open 292, Closed 296, Leaf 300, Plus 304, Minus 308, Mark 312, Inverted 316,
		/// BackPicture 320 and Palette 324, four bytes apart. Writes go through that property's own
		/// native setter after converting the Image to IPictureDisp.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Set and return the picture associated with root items")]
		public Image PictureRoot
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 288));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureRoot((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Set and return the picture associated with items in open state")]
		public Image PictureOpen
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 292));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureOpen((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Set and return the picture associated with items in closed state")]
		public Image PictureClosed
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 296));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureClosed((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("set and return the picture associated with leaf items")]
		public Image PictureLeaf
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 300));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureLeaf((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Set and return the picture associated with items in inverted state")]
		public Image PictureInverted
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 316));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureInverted((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Picture displayed within the tree lines for items which can be expanded")]
		public Image PicturePlus
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 304));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPicturePlus((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Picture displayed within the tree lines for items which can be collapsed")]
		public Image PictureMinus
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 308));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureMinus((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Specifies the default picture assigned to elements of the MarkPicture array")]
		public Image PictureMark
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 312));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPictureMark((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		/// <summary>
		/// Reads the flag directly as an int at offset 144 of the control, where nonzero means
		/// true. Writes go through tlSetImageStretch as 1 or 0, and its status is handed to
		/// ThrowIfError.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(bool), "false"), GCSerializationEnabled, Description("Determines whether the picture in an item will be automatically resized to fit the dimensions specified by the ItemImageDefHeight and ItemImageDefWidth properties")]
		public bool ImageStretch
		{
			get
			{
				bool retVal = false;
				if (GetControl() != null)
				{
					retVal = (*(int*)((byte*)GetControl() + 144) == 0 ? 0 : 1) != 0;
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					int newVal = value ? 1 : 0;
					ThrowIfError(TListNative.tlSetImageStretch((CTListSubject*)((byte*)GetControl() + 44), newVal));
				}
			}
		}
		/// <summary>
		/// Returns the int at offset 280 directly, or -1 as a no-control marker, which differs from
		/// the declared default of 225. Writes pass the value and a trailing 0 to the native setter
		/// and check the status with ThrowIfError.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(Int32), "225"), GCSerializationEnabled, Description("Determine the height of item's picture when the ImageStretch property is set to True")]
		public Int32 ItemImageDefHeight
		{
			get
			{
				Int32 retVal;
				if (GetControl() != null)
				{
					retVal = *(int*)((byte*)GetControl() + 280);
				}
				else
				{
					retVal = -1;
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(TListNative.tlSetItemImageDefHeight((CTListSubject*)((byte*)GetControl() + 44), value, 0));
				}
			}
		}
		/// <summary>
		/// Follows the same scheme as ItemImageDefHeight, with the width read from offset 276, four
		/// bytes before the height.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(Int32), "225"), GCSerializationEnabled, Description("Determine the width of item's picture when the ImageStretch property is set to True")]
		public Int32 ItemImageDefWidth
		{
			get
			{
				Int32 retVal;
				if (GetControl() != null)
				{
					retVal = *(int*)((byte*)GetControl() + 276);
				}
				else
				{
					retVal = -1;
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(TListNative.tlSetItemImageDefWidth((CTListSubject*)((byte*)GetControl() + 44), value, 0));
				}
			}
		}
		/// <summary>
		/// The short at offset 252 is widened to Int32 so that -1 can mark a missing control, then
		/// narrowed back to short on return.
		/// </summary>
		[Category("Pictures"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("")]
		public Int16 PictureType
		{
			get
			{
				Int32 retVal;
				if (GetControl() != null)
				{
					retVal = *(short*)((byte*)GetControl() + 252);
				}
				else
				{
					retVal = -1;
				}
				return (short) retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(TListNative.tlSetPictureType((CTListSubject*)((byte*)GetControl() + 44), value, 0));
				}
			}
		}
		/// <summary>
		/// Unlike the other flags, a missing control reads as true, matching the declared default;
		/// otherwise any nonzero int at offset 152 means true.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(bool), "true"), GCSerializationEnabled, Description("Control root items picture displaying")]
		public bool NoPictureRoot
		{
			get
			{
				bool retVal = false;
				if (GetControl() != null)
				{
					retVal = (*(int*)((byte*)GetControl() + 152) == 0 ? 0 : 1) != 0;
				}
				else
				{
					retVal = true;
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(TListNative.tlSetNoPictureRoot((CTListSubject*)((byte*)GetControl() + 44), value ? 1 : 0));
				}
			}
		}
		/// <summary>
		/// Mark pictures are addressed by mark index, not item index. The getter converts the
		/// native IPictureDisp to an Image. The setter narrows the index to short, so values
		/// outside -32768..32767 wrap; for example, 32768 becomes -32768.
		/// </summary>
		[SpecialName]
		public Image get_MarkPicture(int index)
		{
			Image retVal = null;
			if (GetControl() != null)
			{
				retVal = TListNative.fromIPictureDispToImage(TListNative.jlGetpiMarkItem((TTList*)((byte*)GetControl() + 40), index));
			}
			return retVal;
		}
		[SpecialName]
		public void set_MarkPicture(int index, Image imageMark)
		{
			if (GetControl() != null)
			{
				TListNative.tlSetpiMarkItem((TTList*)((byte*)GetControl() + 40), (short) index, TListNative.fromImageToIPictureDisp(imageMark));
			}
		}
		/// <summary>
		/// The alignment is stored as a short at offset 250 and cast straight to PicInMultiLine, so
		/// a native value with no matching member still comes back as that number; Middle is
		/// returned when there is no control.
		/// </summary>
		[Category("Pictures"), DefaultValue(typeof(PicInMultiLine), "Middle"), GCSerializationEnabled, Description("Determines the vertical alignment of a picture associated with an item having multiple lines of text")]
		public PicInMultiLine PicInMultiLine
		{
			get
			{
				PicInMultiLine retVal;
				if (GetControl() != null)
				{
					retVal = (PicInMultiLine) (*(short*)((byte*)GetControl() + 250));
				}
				else
				{
					retVal = PicInMultiLine.Middle;
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					ThrowIfError(TListNative.tlSetPicInMultiLine((CTListSubject*)((byte*)GetControl() + 44), (short) ((int) value), 0));
				}
			}
		}
		/// <summary>
		/// The getter finds the item with tlGetItemAt and reads its picture via ItemGetPicture,
		/// converting the result to an Image.
		/// </summary>
		[SpecialName]
		public Image get_ItemPicValue(int index)
		{
			Image retVal = null;
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItemAt((TTList*)((byte*)GetControl() + 40), index);
				retVal = TListNative.fromIPictureDispToImage(TListNative.ItemGetPicture((TTList*)((byte*)GetControl() + 40), pMG, 21584));
			}
			return retVal;
		}
		/// <summary>
		/// The setter resolves the item with tlGetItem instead, then stores the converted picture
		/// through ItemSet.
		/// </summary>
		[SpecialName]
		public void set_ItemPicValue(int index, Image imagePicValue)
		{
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				TListNative.ItemSet((TTList*)((byte*)GetControl() + 40), pMG, TListNative.fromImageToIPictureDisp(imagePicValue));
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Determines what graphic will be displayed on TList's background")]
		public Image BackPicture
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 320));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetBackPicture((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		[Category("Pictures"), DefaultValue(typeof(object), "(None)"), GCSerializationEnabled, Description("Sets and returns the picture which palette is used to display all pictures in TList")]
		public Image PicturePalette
		{
			get
			{
				Image retVal = null;
				if (GetControl() != null)
				{
					retVal = TListNative.pGetPicture((CPictureWrapperX*)((byte*)GetControl() + 44 + 324));
				}
				return retVal;
			}
			set
			{
				if (GetControl() != null)
				{
					TListNative.tlSetPicturePalette((CTListSubject*)((byte*)GetControl() + 44), TListNative.fromImageToIPictureDisp(value), 0);
				}
			}
		}
		/// <summary>
		/// The tag lives on the item's selector-0 cell; reading returns null and writing does
		/// nothing when no cell exists.
		/// </summary>
		[SpecialName]
		public Object get_ItemTag(int ItemIndex)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(ItemIndex, 0);
			Object val;
			if(cell != null)
			{
				val = cell.Tag;
			}
			else
			{
				val = null;
			}
			return val;
		}
		[SpecialName]
		public void set_ItemTag(int ItemIndex, Object pNewItemTagMG)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(ItemIndex, 0);
			if(cell != null)
			{
				cell.Tag = pNewItemTagMG;
			}
		}
		/// <summary>
		/// Checkbox state is kept as an untyped Object on the selector-1 cell, the same cell
		/// get_ItemCell returns; a missing cell reads as null and ignores writes.
		/// </summary>
		[SpecialName]
		public Object get_ItemCheckboxValue(int ItemIndex)
		{
			Object val = null;
			TListCellDef cell = this.GetTreeItem_TListCellDef(ItemIndex, 1);
			if(cell != null)
			{
				val = cell.GetCheckboxValue();
			}
			return val;
		}
		[SpecialName]
		public void set_ItemCheckboxValue(int ItemIndex, Object pNewCheckboxValueMG)
		{
			TListCellDef cell = this.GetTreeItem_TListCellDef(ItemIndex, 1);
			if(cell != null)
			{
				cell.SetCheckboxValue(pNewCheckboxValueMG);
			}
		}
		/// <summary>
		/// Returns null when get_ListEx returns null and also when it returns a non-string object,
		/// because the as cast yields null; writes forward the string unchanged to set_ListEx.
		/// </summary>
		[SpecialName]
		public string get_List(int index)
		{
			Object o = get_ListEx(index);
			string ret;
			if(o != null)
				ret = o as string;
			else
				ret = null;
			return ret;
		}
		[SpecialName]
		public void set_List(int index, string pNewListMG)
		{
			set_ListEx(index, pNewListMG);
		}
		/// <summary>
		/// -1 marks a missing control; otherwise the count comes from jlGetlListCount for the given
		/// index.
		/// </summary>
		[SpecialName]
		public Int32 get_ListCountEx(int index)
		{
			Int32 retVal;
			if (GetControl() != null)
			{
				retVal = TListNative.jlGetlListCount((TTList*)((byte*)GetControl() + 40), index);
			}
			else
			{
				retVal = -1;
			}
			return retVal;
		}
		/// <summary>
		/// The native int is narrowed to short on return, so for example a native 70000 becomes
		/// 4464; -1 marks a missing control.
		/// </summary>
		[SpecialName]
		public Int16 get_Shift(int index)
		{
			Int32 retVal;
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				retVal = TListNative.tlGetShift((TTList*)((byte*)GetControl() + 40), pMG);
			}
			else
			{
				retVal = -1;
			}
			return (short) retVal;
		}
		[SpecialName]
		public void set_Shift(int index, short iShift)
		{
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				// The int at offset 584 is set to -1 after tlSetShift and before the status
				// reaches ThrowIfError, so that reset happens whatever status the native call
				// returns.
				ushort hr = TListNative.tlSetShift((TTList*)((byte*)GetControl() + 40), pMG, iShift);
				*(int*)((byte*)GetControl() + 584) = -1;
				ThrowIfError(hr);
			}
		}
		/// <summary>
		/// Expansion is read through the generic ItemGet with selector 1, where nonzero means
		/// expanded, but it is written through the dedicated tlSetExpand as 1 or 0.
		/// </summary>
		[SpecialName]
		public bool get_Expand(int index)
		{
			bool retVal = false;
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				retVal = (TListNative.ItemGet((TTList*)((byte*)GetControl() + 40), pMG, 1) == 0 ? 0 : 1) != 0;
			}
			return retVal;
		}
		[SpecialName]
		public void set_Expand(int index, bool bNewValue)
		{
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				ThrowIfError(TListNative.tlSetExpand((TTList*)((byte*)GetControl() + 40), pMG, bNewValue ? 1 : 0));
			}
		}
		/// <summary>
		/// Resolves the item with tlFindItem rather than tlGetItem, then treats any nonzero result
		/// of jlHasSubItems as true.
		/// </summary>
		[SpecialName]
		public bool get_HasSubItems(int index)
		{
			bool retVal = false;
			if (GetControl() != null)
			{
				retVal = (TListNative.jlHasSubItems((TTList*)((byte*)GetControl() + 40), TListNative.tlFindItem((TTList*)((byte*)GetControl() + 40), index)) == 0 ? 0 : 1) != 0;
			}
			return retVal;
		}
		/// <summary>
		/// Both MultiLine accessors resolve the item with tlGetItemAt and cast between the native
		/// int and the Multiline enum; Default is returned when there is no control.
		/// </summary>
		[SpecialName]
		public Multiline get_ItemMultiLine(int index)
		{
			Multiline retVal;
			if (GetControl() != null)
			{
				retVal = (Multiline) (TListNative.jlGetlMultiline((TTList*)((byte*)GetControl() + 40), TListNative.tlGetItemAt((TTList*)((byte*)GetControl() + 40), index)));
			}
			else
			{
				retVal = Multiline.Default;
			}
			return retVal;
		}
		[SpecialName]
		public void set_ItemMultiLine(int index, Multiline iItemMultiLine)
		{
			if (GetControl() != null)
			{
				ThrowIfError(TListNative.jlSetlMultiline((TTList*)((byte*)GetControl() + 40), TListNative.tlGetItemAt((TTList*)((byte*)GetControl() + 40), index), (int) iItemMultiLine));
			}
		}
		/// <summary>
		/// Solved is the fallback when there is no control on read, and the enum is narrowed to
		/// short on write.
		/// </summary>
		[SpecialName]
		public ItemPMPicType get_ItemPMPicType(int index)
		{
			ItemPMPicType retVal;
			if (GetControl() != null)
			{
				retVal = (ItemPMPicType) (TListNative.jlGetPMPicType((TTList*)((byte*)GetControl() + 40), TListNative.tlGetItemAt((TTList*)((byte*)GetControl() + 40), index)));
			}
			else
			{
				retVal = ItemPMPicType.Solved;
			}
			return retVal;
		}
		[SpecialName]
		public void set_ItemPMPicType(int index, ItemPMPicType nNewValue)
		{
			if (GetControl() != null)
			{
				ThrowIfError(TListNative.jlSetPMPicType((TTList*)((byte*)GetControl() + 40), TListNative.tlGetItemAt((TTList*)((byte*)GetControl() + 40), index), (short) ((int) nNewValue)));
			}
		}
		/// <summary>
		/// Passes 0 as a fixed third argument to jlGetlMarkItem; -1 marks a missing control.
		/// </summary>
		[SpecialName]
		public Int32 get_ItemMark(int index)
		{
			Int32 retVal;
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				retVal = TListNative.jlGetlMarkItem((TTList*)((byte*)GetControl() + 40), pMG, 0);
			}
			else
			{
				retVal = -1;
			}
			return retVal;
		}
		[SpecialName]
		public void set_ItemMark(int index, Int32 iItemMark)
		{
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), index);
				// The mark is narrowed to a byte before storing, so only 0..255 survive unchanged:
				// 256 becomes 0, 300 becomes 44 and -1 becomes 255.
				ThrowIfError(TListNative.jlSetlMarkItem((TTList*)((byte*)GetControl() + 40), pMG, (byte) iItemMark));
			}
		}
		/// <summary>
		/// The getter narrows the mark index to byte and queries the subject view, so an index of
		/// 257 is read as 1; the setter narrows it to short and goes through the TTList view.
		/// </summary>
		[SpecialName]
		public bool get_MarkedItemsAlwaysHidden(int lIndex)
		{
			bool retVal = false;
			if (GetControl() != null)
			{
				retVal = TListNative.tlGetMarkedItemsAlwaysHidden((CTListSubject*)((byte*)GetControl() + 44), (byte) lIndex) != 0;
			}
			return retVal;
		}
		[SpecialName]
		public void set_MarkedItemsAlwaysHidden(int lIndex, bool bNewValue)
		{
			if (GetControl() != null)
			{
				ThrowIfError(TListNative.jlSetMarkedItemsAlwaysHidden((TTList*)((byte*)GetControl() + 40), (short) lIndex, bNewValue ? 1 : 0));
			}
		}
		/// <summary>
		/// The native mark tag string is converted with fromNativeString, and null is returned when
		/// there is no control.
		/// </summary>
		[SpecialName]
		public string get_MarkTag(int lIndex)
		{
			string retVal = null;
			if (GetControl() != null)
			{
				retVal = TListNative.fromNativeString(TListNative.jlGetstrMarkTag((TTList*)((byte*)GetControl() + 40), lIndex));
			}
			return retVal;
		}
		/// <summary>
		/// Reads through tlGetShift, the same native call get_Shift uses, so both accessors return
		/// the same value for an item, narrowed to short.
		/// </summary>
		[SpecialName]
		public Int16 get_Indent(int lIndex)
		{
			Int32 retVal;
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), lIndex);
				retVal = TListNative.tlGetShift((TTList*)((byte*)GetControl() + 40), pMG);
			}
			else
			{
				retVal = -1;
			}
			return (short) retVal;
		}
		[SpecialName]
		public void set_Indent(int lIndex, Int16 iNewIndent)
		{
			if (GetControl() != null)
			{
				CTreeItem* pMG = TListNative.tlGetItem((TTList*)((byte*)GetControl() + 40), lIndex);
				// As in set_Shift, offset 584 is reset to -1 after the native call and before
				// ThrowIfError sees its status.
				ushort hr = TListNative.tlSetIndent((TTList*)((byte*)GetControl() + 40), pMG, iNewIndent);
				*(int*)((byte*)GetControl() + 584) = -1;
				ThrowIfError(hr);
			}
		}
		/// <summary>
		/// The index goes straight to tlSetSelectEx without resolving an item first, with the flag
		/// passed as 1 or 0.
		/// </summary>
		[SpecialName]
		public void set_SelectEx(int lIndex, bool bSelectEx)
		{
			if (GetControl() != null)
			{
				ThrowIfError(TListNative.tlSetSelectEx((TTList*)((byte*)GetControl() + 40), lIndex, bSelectEx ? 1 : 0));
			}
		}
	}
}
