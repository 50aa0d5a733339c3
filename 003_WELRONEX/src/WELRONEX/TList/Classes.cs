/*
 * Managed wrappers over native edit objects of a list cell: combo items, combo boxes, spin and
 * date-time editors, and the edit-info object that hands them out. Each wrapper connects to a
 * parent sink when it is built and reaches its native object through a Get*X call in getters or a
 * Create*X call in setters. Getters fall back to fixed defaults or null when the lookup yields
 * nothing, and setters with a range check it before the create call. TListEditInfo owns a nested
 * sink that implements the five editor sink interfaces and forwards each request to its private
 * methods over one stored cell definition, so every editor wrapper it returns resolves through
 * that definition. Many combo box, spin and date-time getters read native fields at fixed byte
 * offsets, while the matching setters go through Module1 calls, so those offsets must match the
 * native layout.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public partial class TListComboItem : CSinkHolderMG
	{

		/// <summary>
		/// Native combo item pointer; the properties shown below do not read it directly but go
		/// through GetComboItemX or CreateComboItemX.
		/// </summary>
		unsafe CEdObjComboItem* m_pComboItemX;

		bool m_bObjectCreated;

		Object m_pCellValueMG;

		/// <summary>
		/// Only records the parent sink and the cell value; no native item is looked up or created
		/// here, so a new wrapper has nothing behind it until a property is used.
		/// </summary>
		internal TListComboItem(IComboItemSinkMG pParentSinkMG, Object cellValue) 
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
			this.m_pCellValueMG = cellValue;
		}
		
		/// <summary>
		/// Single point for reporting an error code through Module1.TList_ThrowException.
		/// </summary>
		private void GenerateException(UInt16 errCode)
		{
			Module1.TList_ThrowException(errCode);
		}
		
		/// <summary>
		/// The sink is held as a base type; the as-cast yields null if the connected sink does not
		/// implement IComboItemSinkMG.
		/// </summary>
		private IComboItemSinkMG GetParentSinkMG()
		{
			return this.GetSinkMG() as IComboItemSinkMG;
		}
		
		/// <summary>
		/// Hands the wrapper itself to the CSinkHolderMG base.
		/// </summary>
		protected override Object GetThisAsCObject()
		{
			return this;
		}
		
		/// <summary>
		/// Returns a read-only value that you can use to identify a ComboItem object. 
		/// For ComboItem objects stored in a TList,
		/// the CellValue property returns the cell data for the list cell. 
		/// For ComboItem objects stored in a load order TList, the value VT_EMPTY is retrieved. 
		/// </summary>
		public unsafe Object CellValue
		{
			// Lookup only: with no native item the result is null rather than an empty value, and
			// reading does not go through the create path.
			get 
			{
				Object obj = null;
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				if (pComboItemX != null)
				{
					obj = Module1.ksc(Module1.hdz(pComboItemX));
				}
				return obj;
			}
		}

		/// <summary>
		/// Sets the default image for a combo item, indicated by a PictureHolder object.
		/// To specify the location of the image in the combo item, use the PictureAlignment property.
		/// </summary>
		public unsafe Image Picture
		{
			set 
			{
			    // Write-only; each assignment goes through CreateComboItemX rather than the lookup
			    // used by getters, and there is no value check before the image is passed on.
			    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.heg(pComboItemX, Module1.fdd(value));
				}
			}
		}
		/// <summary>
		/// Sets the image shown when the combo item is selected.
		/// To specify the location of the image in the combo item, use the PictureAlignment property.
		/// </summary>
		public unsafe Image PictureSelected
		{
			set 
			{
			    // Same creation path as Picture, but the image is stored through Module1.hei
			    // instead of heg, keeping the selected picture separate from the default one.
			    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hei(pComboItemX, Module1.fdd(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the background color of the combo item.
		/// </summary>
		public unsafe Color BackColor
		{
			// Getters call GetComboItemX and setters CreateComboItemX; when the lookup gives null
			// a fixed fallback colour is returned instead of reporting an error.
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					// Reads convert with NativeToColor and writes with ColorToNative, so these two
					// must stay inverse for a set-then-get round trip to return the same colour.
					result = Module1.NativeToColor(Module1.hej(pComboItemX));
				}
				else
				{
					result = Color.White;
				}
				return result;
			}
			set 
			{
				// Using CreateComboItemX here means assigning a colour is a path by which a
				// missing native item can be obtained, unlike reading it.
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hek(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the text color for the combo item. 
		/// </summary>
		public unsafe Color ForeColor
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hel(pComboItemX));
				}
				else
				{
					result = Color.Black;
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hem(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the background color for the list when the combo item is selected.
		/// </summary>
		public unsafe Color SelBackColor
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hen(pComboItemX));
				}
				else
				{
					// Each colour property has its own fallback: blue here, white for BackColor
					// and SelForeColor, black for ForeColor.
					result = Color.Blue;
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.heo(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the text color of the combo item when the key cell is selected.
		/// </summary>
		public unsafe Color SelForeColor
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hep(pComboItemX));
				}
				else
				{
					result = Color.White;
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.heq(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the position of the picture within the combo item.
		/// </summary>
		public PicAlignment PictureAlignment
		{
			get 
			{
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.GetComboItemX();
				    PicAlignment result;
				    if (pComboItemX != null)
				    {
					    result = (PicAlignment)Module1.her(pComboItemX);
				    }
				    else
				    {
					    // With no native item the getter returns -1 cast to PicAlignment; the
					    // setter accepts -1, so that fallback can be written back without an
					    // error.
					    result = (PicAlignment)(-1);
				    }
				    return result;
                }
			}
			set 
			{
                // The range check runs before CreateComboItemX, so a bad value is reported before
                // any native item is requested. Accepted range is -1 to 12 inclusive: 12 passes,
                // 13 or -2 give 0x4F14.
                if ((int)value < -1 || (int)value > 12)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
                    if (pComboItemX != null)
                    {
                        // The cast to short cannot lose information because the check above limits
                        // the value to -1..12.
                        Module1.hes(pComboItemX, (short)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the alignment of text in the combo item.
		/// </summary>
		public TextAlignment TextAlignment
		{
			get 
			{
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.GetComboItemX();
				    TextAlignment result;
				    if (pComboItemX != null)
				    {
					    result = (TextAlignment)Module1.het(pComboItemX);
				    }
				    else
				    {
					    result = (TextAlignment)(-1);
				    }
				    return result;
                }
			}
			set 
			{
                // Same pattern as PictureAlignment with an upper bound of 9: -1..9 pass, 10 is
                // rejected.
                if ((int)value < -1 || (int)value > 9)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
                    if (pComboItemX != null)
                    {
                        Module1.heu(pComboItemX, (short)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the alignment of text and pictures in the combo item.
		/// </summary>
		public CellAlignment Alignment
		{
			get 
			{
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.GetComboItemX();
				    CellAlignment result;
				    if (pComboItemX != null)
				    {
					    result = (CellAlignment)Module1.hev(pComboItemX);
				    }
				    else
				    {
					    result = (CellAlignment)(-1);
				    }
				    return result;
                }
			}
			set 
			{
                // Accepted range -1..3; for example 4 is rejected before any native item is
                // requested.
                if ((int)value < -1 || (int)value > 3)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
                    if (pComboItemX != null)
                    {
                        Module1.hew(pComboItemX, (short)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the border style for the combo item.
		/// </summary>
		public BorderStyle BorderStyle
		{
			get 
			{
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.GetComboItemX();
				    BorderStyle result;
				    if (pComboItemX != null)
				    {
					    result = (BorderStyle)Module1.hex(pComboItemX);
				    }
				    else
				    {
					    result = (BorderStyle)(-1);
				    }
				    return result;
                }
			}
			set 
			{
                // Accepted range -1..4, which includes the -1 fallback the getter returns.
                if ((int)value < -1 || (int)value > 4)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
                    if (pComboItemX != null)
                    {
                        Module1.hey(pComboItemX, (short)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the border color for the combo item.
		/// </summary>
		public unsafe Color BorderColor
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hez(pComboItemX));
				}
				else
				{
					// The fallback is computed at read time from Module1.GetSysColor(6) rather
					// than being a fixed Color.
					result = Module1.NativeToColor(Module1.GetSysColor(6));
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hfa(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the background gradient style for the combo item.
		/// </summary>
		public GradientStyle GradientStyle
		{
			get 
			{
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.GetComboItemX();
				    GradientStyle result;
				    if (pComboItemX != null)
				    {
					    result = (GradientStyle)Module1.hfb(pComboItemX);
				    }
				    else
				    {
					    result = (GradientStyle)(-1);
				    }
				    return result;
                }
			}
			set 
			{
                // Same bounds as BorderStyle: -1..4.
                if ((int)value < -1 || (int)value > 4)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
				    CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				    if (pComboItemX != null)
				    {
					    Module1.hfc(pComboItemX, (short)value);
				    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the beginning color value for the combo item's background gradient.
		/// </summary>
		public unsafe Color GradientColorFrom
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hfd(pComboItemX));
				}
				else
				{
					// The fallback is a raw native value passed through NativeToColor, the same
					// conversion used on the live path.
					result = Module1.NativeToColor(16777215u);
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hfe(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
		
		/// <summary>
		/// Gets/Sets the ending color value for the combo item's background gradient.
		/// </summary>
		public unsafe Color GradientColorTo
		{
			get 
			{
				CEdObjComboItem* pComboItemX = this.GetComboItemX();
				Color result;
				if (pComboItemX != null)
				{
					result = Module1.NativeToColor(Module1.hff(pComboItemX));
				}
				else
				{
					result = Module1.NativeToColor(16711680u);
				}
				return result;
			}
			set 
			{
				CEdObjComboItem* pComboItemX = this.CreateComboItemX();
				if (pComboItemX != null)
				{
					Module1.hfg(pComboItemX, Module1.ColorToNative(value));
				}
			}
		}
	}
	
	public partial class TListCombobox : CSinkHolderMG
	{
		/// <summary>
		/// Items sink for one combo box: it keeps only its owner and turns each request for the
		/// items list into a request for the owner's native combo box.
		/// </summary>
		private class XComboItemsSinkMG : IComboItemsSinkMG
		{
			TListCombobox m_pOwner;
			public XComboItemsSinkMG(TListCombobox pOwner)
			{
				this.m_pOwner = pOwner;
			}
			/// <summary>
			/// Empty: redraw requests coming from the items collection have no effect here.
			/// </summary>
			public virtual void SetRedraw(Int32 a)
			{
			}
			/// <summary>
			/// Gives the items collection the owning TListCombobox as its holder.
			/// </summary>
			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return this.m_pOwner as CSinkHolderMG;
			}
			/// <summary>
			/// The items list belongs to the native combo box, so it exists only once the combo box does.
			/// </summary>
			public virtual unsafe CEdObjComboItems* GetComboItemsX()
			{
				CEdObjCombobox* pComboboxX = this.m_pOwner.GetComboboxX();
				return (pComboboxX != null) ? Module1.exj(pComboboxX) : null;
			}
			/// <summary>
			/// Unlike GetComboItemsX this goes through CreateComboboxX, so a request to create
			/// items can first obtain the native combo box; if that still yields null, so does
			/// this.
			/// </summary>
			public virtual unsafe CEdObjComboItems* CreateComboItemsX()
			{
				CEdObjCombobox* pComboboxX = this.m_pOwner.CreateComboboxX();
				return (pComboboxX != null) ? Module1.exj(pComboboxX) : null;
			}
		}
        
		/// <summary>
		/// Built once in the constructor and shared by every TListComboItems that Items returns.
		/// </summary>
		XComboItemsSinkMG m_pComboItemsSinkMG;

		unsafe CEdObjCombobox* m_pComboboxX;

		bool m_bObjectCreated;

		/// <summary>
		/// The items sink is made before any property is used, so Items can hand it out at once; no
		/// native combo box is requested here.
		/// </summary>
		internal TListCombobox(IComboboxSinkMG pParentSinkMG)
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
			this.m_pComboItemsSinkMG = new XComboItemsSinkMG(this);
		}
		
		private void GenerateException(UInt16 errCode)
		{
			Module1.TList_ThrowException(errCode);
		}
		
		private IComboboxSinkMG GetParentSinkMG()
		{
			return this.GetSinkMG() as IComboboxSinkMG;
		}
		
		/// <summary>
		/// Exposes the shared items sink through its interface type.
		/// </summary>
		private IComboItemsSinkMG GetComboItemsSinkMG()
		{
			return this.m_pComboItemsSinkMG;
		}
		
		protected override Object GetThisAsCObject()
		{
			return this;
		}

		public unsafe ComboboxStyle Style
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				ComboboxStyle result;
				if (pComboboxX != null)
				{
					// Read straight from the native object at byte offset 20 while the setter
					// writes through Module1.hcu, so this offset must match where that call stores
					// the style.
					result = (ComboboxStyle)(*(int*)((byte*)pComboboxX + 20));
				}
				else
				{
					// With no native combo box the getter reports DropdownCombo and requests
					// nothing.
					result = ComboboxStyle.DropdownCombo;
				}
				return result;
			}
			set 
			{
				// Only 0, 1 and 2 are accepted; unlike the combo item properties there is no -1
				// sentinel.
				if ((int)value < 0 || (int)value >= 3)
				{
                    Module1.TList_ThrowException(0x4F14);
				}
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcu(pComboboxX, (int)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets a TListComboItems object for managing the collection of combo items for the combo box.
		/// </summary>
		public TListComboItems Items
		{
			get 
			{
				// A new TListComboItems is built on each access, but all of them share
				// m_pComboItemsSinkMG and so resolve the same items list.
				return new TListComboItems(this.m_pComboItemsSinkMG);
			}
		}
		
		/// <summary>
		/// Gets/Sets the options for the combo box.
		/// </summary>
		public unsafe ComboboxOptions Options
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				ComboboxOptions result;
				if (pComboboxX != null)
				{
					// Options is the int at offset 32, between DropDownMaxHeight at 28 and
					// DropDownItemHeight at 36; all these getters read raw ints from one native
					// object.
					result = (ComboboxOptions)(*(int*)((byte*)pComboboxX + 32));
				}
				else
				{
					result = (ComboboxOptions)0u;
				}
				return result;
			}
			set 
			{
				// Any bit outside the mask 0xF72 is rejected. Example: 0x12 passes since both its
				// bits lie in the mask, while 0x13 fails because 0x13 & ~0xF72 leaves 0x1.
				if (((int)value & ~0xF72) != 0)
				{
                    Module1.TList_ThrowException(0x4F14);
				}
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcv(pComboboxX, (int)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the fixed width of the combo box dropdown portion.
		/// </summary>
		public unsafe Int32 DropDownWidth
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 24);
				}
				else
				{
					// The -2 fallback is also the lowest value the setter accepts, so it can be
					// written back.
					result = -2;
				}
				return result;
			}
			set 
			{
                // Any value from -2 upward passes, so both -2 and -1 can be stored along with real
                // widths.
                if (value < -2)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcw(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the maximum height of the dropdown portion of combo box.
		/// </summary>
		public unsafe Int32 DropDownMaxHeight
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 28);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                if (value < -1)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcx(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the height of all the combo items in the combo box, but is only available if the ComboboxOptions.SelfEditItemHeight option is true.
		/// </summary>
		public unsafe Int32 DropDownItemHeight
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					// Offset 36; with no native object the getter gives -1.
					result = *(int*)((byte*)pComboboxX + 36);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                // Accepts -2, -1 and any positive height; 0 is rejected explicitly, as is anything
                // below -2.
                if (value < -2 || value == 0)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hdd(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the minimum width of the editable text box.
		/// </summary>
		public unsafe Int32 EditAreaMinWidth
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 40);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                if (value < -1)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                // Cross-check against the current maximum read through its getter, which gives -1
                // when no native object exists; a maximum of -1 disables the check. Example: with
                // EditAreaMaxWidth 100, assigning 150 reports 0x4EA8.
                if (value > this.EditAreaMaxWidth && this.EditAreaMaxWidth > 0)
                {
                    Module1.TList_ThrowException(0x4EA8);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcy(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the maximum width of the editable text box.
		/// </summary>
		public unsafe Int32 EditAreaMaxWidth
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 44);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                // 0 is not a valid maximum, although -1 is.
                if (value < -1 || value == 0)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                // Mirror of the check in EditAreaMinWidth; -1 skips it. Because each setter checks
                // the other's current value, order matters: with min 50 and max 100, moving to min
                // 10, max 20 fails if max is set first (20 < 50) but works if min is set first.
                if (value < this.EditAreaMinWidth && value > -1)
                {
                    Module1.TList_ThrowException(0x4EA9);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hcz(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the minimum height of the editable text box.
		/// </summary>
		public unsafe Int32 EditAreaMinHeight
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 48);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                if (value < -1)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                // Same cross-check as the width pair, using the height getters; a maximum of -1 or
                // 0 disables it.
                if (value > this.EditAreaMaxHeight && this.EditAreaMaxHeight > 0)
                {
                    Module1.TList_ThrowException(0x4EA8);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hda(pComboboxX, value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the maximum height of the editable text box.
		/// </summary>
		public unsafe Int32 EditAreaMaxHeight
		{
			get 
			{
				CEdObjCombobox* pComboboxX = this.GetComboboxX();
				Int32 result;
				if (pComboboxX != null)
				{
					result = *(int*)((byte*)pComboboxX + 52);
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set 
			{
                if (value < -1 || value == 0)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                // Mirror of the EditAreaMinHeight check: with a minimum of 50, assigning 30
                // reports 0x4EA9.
                if (value < this.EditAreaMinHeight && value > -1)
                {
                    Module1.TList_ThrowException(0x4EA9);
                }
                unsafe
                {
                    CEdObjCombobox* pComboboxX = this.CreateComboboxX();
                    if (pComboboxX != null)
                    {
                        Module1.hdb(pComboboxX, value);
                    }
                }
			}
		}
	}
	
	public partial class TListSpin : CSinkHolderMG
	{
		/// <summary>
		/// Native spin pointer that the properties read after calling GetSpinX or CreateSpinX.
		/// </summary>
		unsafe CEdObjSpin* m_pSpinX;

		bool m_bObjectCreated;

		/// <summary>
		/// Only connects the parent sink; no spin object is looked up until a property is used.
		/// </summary>
		internal TListSpin(ISpinSinkMG pParentSinkMG)
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
		}
		
		private void GenerateException(UInt16 errCode)
		{
			Module1.TList_ThrowException(errCode);
		}
		
		private ISpinSinkMG GetParentSinkMG()
		{
			return this.GetSinkMG() as ISpinSinkMG;
		}
		
		protected override Object GetThisAsCObject()
		{
			return this;
		}
		
		/// <summary>
		/// Gets the maximum value of the edit cell data type. Returns a VT_EMPTY variant if the data ranges are not defined in the ComboItem object. 
		/// </summary>
		public unsafe Object Max
		{
			get 
			{
				Object obj = null;
                // The return of GetSpinX is discarded; the pointer used is the m_pSpinX field as
                // it stands after that call.
                this.GetSpinX();
				CEdObjSpin* pSpinX = this.m_pSpinX;
				if (pSpinX != null)
				{
					// Module1.fpa is applied to byte offset 20 of the spin object, and the maximum
					// is the first variant at the start of what it returns. With no spin object
					// the result is null.
					obj = Module1.ksc((CVariant*)Module1.fpa((dg*)((byte*)pSpinX + 20)));
				}
				return obj;
			}
		}
		
		/// <summary>
		/// Gets the minimum value of the edit cell data type. Returns a VT_EMPTY variant if the data ranges are not defined in the ComboItem object. 
		/// </summary>
		public unsafe Object Min
		{
			get 
			{
				Object obj = null;
                this.GetSpinX();
				CEdObjSpin* pSpinX = this.m_pSpinX;
				if (pSpinX != null)
				{
					// The minimum is 16 bytes after the maximum, the second variant in the same
					// block.
					obj = Module1.ksc((CVariant*)((byte*)Module1.fpa((dg*)((byte*)pSpinX + 20)) + 16));
				}
				return obj;
			}
		}
		
		/// <summary>
		/// Gets the step value of the edit cell data type. Returns a VT_EMPTY variant if the data ranges are not defined in the ComboItem object. 
		/// </summary>
		public unsafe Object Step
		{
			get 
			{
				Object obj = null;
                this.GetSpinX();
				CEdObjSpin* pSpinX = this.m_pSpinX;
				if (pSpinX != null)
				{
					// The step is the third variant in the range block, after the maximum and minimum.
					obj = Module1.ksc((CVariant*)((byte*)Module1.fpa((dg*)((byte*)pSpinX + 20)) + 32));
				}
				return obj;
			}
		}
		
		/// <summary>
		/// Gets/Sets the options to be applied to a Spin object.
		/// </summary>
		public unsafe SpinOptions Options
		{
			get 
			{
                this.GetSpinX();
				CEdObjSpin* pSpinX = this.m_pSpinX;
				SpinOptions result;
				if (pSpinX != null)
				{
					// Options is the int 48 bytes into that block, after the three 16-byte
					// variants at 0, 16 and 32.
					result = (SpinOptions)(*(int*)((byte*)Module1.fpa((dg*)((byte*)pSpinX + 20)) + 48));
				}
				else
				{
					// With no spin object the fallback is EnableUpDownKeys rather than zero.
					result = SpinOptions.EnableUpDownKeys;
				}
				return result;
			}
			set 
			{
				// Any bit outside 0xE9 is rejected: 0x9 passes, while 0x2 fails because 0x2 &
				// ~0xE9 is 0x2.
				if (((int)value & ~0xE9) != 0)
				{
                    Module1.TList_ThrowException(0x4F14);
				}
                // CreateSpinX runs only after validation, and as in the getters the field is read
                // afterwards rather than the call's result.
                this.CreateSpinX();
                unsafe
                {
                    CEdObjSpin* pSpinX = this.m_pSpinX;
                    if (pSpinX != null)
                    {
                        Module1.hhy(pSpinX, (int)value);
                    }
                }
			}
		}
	}
	
	public partial class TListDateTime : CSinkHolderMG
	{
		unsafe CEdObjDateTime* m_pDateTimeX;

		bool m_bObjectCreated;

		internal TListDateTime(IDateTimeSinkMG pParentSinkMG)
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
		}
		
		private void GenerateException(UInt16 errCode)
		{
			Module1.TList_ThrowException(errCode);
		}
		
		private IDateTimeSinkMG GetParentSinkMG()
		{
			return this.GetSinkMG() as IDateTimeSinkMG;
		}
		
		protected override Object GetThisAsCObject()
		{
			return this;
		}
		
		/// <summary>
		/// Gets/Sets the display format for a DateTime object. If no format is specified, then the DateTimeType property is used.
		/// </summary>
		public unsafe DateTimeFormat Format
		{
			get 
			{
				// As in TListSpin, the GetDateTimeX result is discarded and m_pDateTimeX is read
				// after the call.
				this.GetDateTimeX();
				CEdObjDateTime* pDateTimeX = this.m_pDateTimeX;
				DateTimeFormat result;
				if (pDateTimeX != null)
				{
					// Format is the int 4 bytes into the block Module1.flg returns for offset 20
					// of the native object; Options is the int at offset 0 of that same block.
					result = (DateTimeFormat)(*(int*)((byte*)Module1.flg((dj*)((byte*)pDateTimeX + 20)) + 4));
				}
				else
				{
					result = DateTimeFormat.CurrentCell;
				}
				return result;
			}
			set 
			{
                // Accepted range -1..7; 8 and anything below -1 are rejected.
                if ((int)value < -1 || (int)value >= 8)
                {
                    Module1.TList_ThrowException(0x4F14);
                }
                this.CreateDateTimeX();
                unsafe
                {
                    CEdObjDateTime* pDateTimeX = this.m_pDateTimeX;
                    if (pDateTimeX != null)
                    {
                        Module1.hhf(pDateTimeX, (int)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets/Sets the options used when formatting the date strings.
		/// </summary>
		public unsafe DateTimeOptions Options
		{
			get 
			{
				this.GetDateTimeX();
				CEdObjDateTime* pDateTimeX = this.m_pDateTimeX;
				DateTimeOptions result;
				if (pDateTimeX != null)
				{
					result = (DateTimeOptions)(*(int*)Module1.flg((dj*)((byte*)pDateTimeX + 20)));
				}
				else
				{
					result = (DateTimeOptions)0u;
				}
				return result;
			}
			set 
			{
				// Any bit outside 0xC20 is rejected: 0x420 passes, 0x421 fails on its lowest bit.
				if (((int)value & ~0xC20) != 0)
				{
                    Module1.TList_ThrowException(0x4F14);
				}
                this.CreateDateTimeX();
                unsafe
                {
                    CEdObjDateTime* pDateTimeX = this.m_pDateTimeX;
                    if (pDateTimeX != null)
                    {
                        Module1.hhg(pDateTimeX, (int)value);
                    }
                }
			}
		}
		
		/// <summary>
		/// Gets the format string used in the strftime function, but only if the dtfmtCustom value is specified in the Format property.
		/// </summary>
		public unsafe String FormatString
		{
			get 
			{
				string text = null;
                this.GetDateTimeX();
				CEdObjDateTime* pDateTimeX = this.m_pDateTimeX;
				if (pDateTimeX != null)
				{
					// The int at offset 40 of the same block is passed to Module1.fcz to produce
					// the string; with no native object the result is null, and there is no
					// setter.
					text = Module1.fcz(*(int*)((byte*)Module1.flg((dj*)((byte*)pDateTimeX + 20)) + 40));
				}
				return text;
			}
		}
	}
	
	public partial class TListEditInfo : CSinkHolderMG
	{
		/// <summary>
		/// One sink object serves all five editor wrappers; each Get or Create call is forwarded to
		/// the owning TListEditInfo, which resolves it against its cell definition.
		/// </summary>
		class XEditObjectsSinkMG : ICheckboxSinkMG, ITextboxSinkMG, ISpinSinkMG, IComboboxSinkMG, IDateTimeSinkMG
		{
			TListEditInfo m_pOwner;
			public XEditObjectsSinkMG(TListEditInfo pOwner)
			{
                this.m_pOwner = pOwner;
			}
			/// <summary>
			/// Empty: redraw requests from the editor wrappers have no effect here.
			/// </summary>
			public virtual void SetRedraw(Int32 a)
			{
			}
			public virtual CSinkHolderMG GetSinkHolderMG()
			{
				return this.m_pOwner as CSinkHolderMG;
			}
			public unsafe CEdObjCheckbox* GetCheckboxX() => this.m_pOwner.GetCheckboxX();
			public unsafe CEdObjCheckbox* CreateCheckboxX() => this.m_pOwner.CreateCheckboxX();
			public unsafe CEdObjTextbox* GetTextboxX() => this.m_pOwner.GetTextboxX();
			public unsafe CEdObjTextbox* CreateTextboxX() => this.m_pOwner.CreateTextboxX();
			public unsafe CEdObjSpin* GetSpinX() => this.m_pOwner.GetSpinX();
			public unsafe CEdObjSpin* CreateSpinX() => this.m_pOwner.CreateSpinX();
			public unsafe CEdObjCombobox* GetComboboxX() => this.m_pOwner.GetComboboxX();
			public unsafe CEdObjCombobox* CreateComboboxX() => this.m_pOwner.CreateComboboxX();
			public unsafe CEdObjDateTime* GetDateTimeX() => this.m_pOwner.GetDateTimeX();
			public unsafe CEdObjDateTime* CreateDateTimeX() => this.m_pOwner.CreateDateTimeX();
		}
		/// <summary>
		/// Cell definition passed to every Get*X and Create*X call below; IsValidOleCellDef treats
		/// null here as an error.
		/// </summary>
		TListCellDef m_pCellDefMG;

		XEditObjectsSinkMG m_pEditObjectSinkMG;

		/// <summary>
		/// The forwarding sink is built once here and shared by every editor wrapper the accessors
		/// create.
		/// </summary>
		internal TListEditInfo(TListCellDef pCellDefMG)
		{
			this.m_pCellDefMG = pCellDefMG;
			this.m_pEditObjectSinkMG = new XEditObjectsSinkMG(this);
		}
		
		private void GenerateException(UInt16 errCode)
		{
			Module1.TList_ThrowException(errCode);
		}
		
		/// <summary>
		/// Reports 0x4F12 when no cell definition was supplied.
		/// </summary>
		private void IsValidOleCellDef()
		{
			if (this.m_pCellDefMG == null)
			{
                Module1.TList_ThrowException(0x4F12);
			}
		}
		
		protected override Object GetThisAsCObject()
		{
			return this;
		}
		
		public TListCombobox Combobox
		{
            get
            {
                // The wrapper is handed out only when Style matches, otherwise 0x4EA6 is reported.
                // Each access builds a new TListCombobox, but all instances share the one sink and
                // so resolve through the same cell definition.
                if (this.Style != EditInfoStyle.Combobox)
                {
                    Module1.TList_ThrowException(0x4EA6);
                }
                return new TListCombobox(this.m_pEditObjectSinkMG as IComboboxSinkMG);
            }
		}
		
		public TListCheckbox Checkbox
		{
			get 
			{
                if (this.Style != EditInfoStyle.Checkbox)
                {
                    Module1.TList_ThrowException(0x4EA6);
                }
                return new TListCheckbox(this.m_pEditObjectSinkMG as ICheckboxSinkMG);
			}
		}
		
		public TListSpin Spin
		{
			get 
			{
                if (this.Style != EditInfoStyle.Spin)
                {
                    Module1.TList_ThrowException(0x4EA6);
                }
                return new TListSpin(this.m_pEditObjectSinkMG as ISpinSinkMG);
			}
		}
		
		public TListTextbox Textbox
		{
			get 
			{
				if (this.Style != EditInfoStyle.Textbox)
				{
                    Module1.TList_ThrowException(0x4EA6);
				}
                return new TListTextbox(this.m_pEditObjectSinkMG as ITextboxSinkMG);
			}
		}
		
		public TListDateTime DateTime
		{
			get 
			{
				if (this.Style != EditInfoStyle.DateTime)
				{
                    Module1.TList_ThrowException(0x4EA6);
				}
                return new TListDateTime(this.m_pEditObjectSinkMG as IDateTimeSinkMG);
			}
		}

		/// <summary>
		/// Lookup and creation methods come in pairs per editor kind. Each Create call passes an
		/// integer that differs per kind (1, 0, 3, 2, 4 in the order shown), so copying one pair to
		/// add another kind must change it.
		/// </summary>
		unsafe private CEdObjCheckbox* GetCheckboxX()
		{
			return Module1.gsv(this.m_pCellDefMG, Module1.ced);
		}
		
		unsafe private CEdObjCheckbox* CreateCheckboxX()
		{
            return Module1.gsw(this.m_pCellDefMG, Module1.ced, 1);
		}
		
		unsafe private CEdObjTextbox* GetTextboxX()
		{
			return Module1.gsx(this.m_pCellDefMG, Module1.cec);
		}
		
		unsafe private CEdObjTextbox* CreateTextboxX()
		{
			return Module1.gsy(this.m_pCellDefMG, Module1.cec, 0);
		}
		
		unsafe private CEdObjSpin* GetSpinX()
		{
			return Module1.gst(this.m_pCellDefMG, Module1.ceb);
		}
		
		unsafe private CEdObjSpin* CreateSpinX()
		{
            return Module1.gsu(this.m_pCellDefMG, Module1.ceb, 3);
		}
		
		unsafe private CEdObjCombobox* GetComboboxX()
		{
            return Module1.gsz(this.m_pCellDefMG, Module1.cee);
		}
		
		unsafe private CEdObjCombobox* CreateComboboxX()
		{
            return Module1.gta(this.m_pCellDefMG, Module1.cee, 2);
		}
		
		unsafe private CEdObjDateTime* GetDateTimeX()
		{
			return Module1.gtb(this.m_pCellDefMG, Module1.cea);
		}
		
		unsafe private CEdObjDateTime* CreateDateTimeX()
		{
            return Module1.gtc(this.m_pCellDefMG, Module1.cea, 4);
		}
	}
	
	/// <summary>
	/// Type converter letting a designer or property grid expand a value into its sub-properties.
	/// </summary>
	public class TListCellDefConverter : System.ComponentModel.TypeConverter
	{
		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, Object value, System.Attribute[] filter)
		{
			// Delegates to TypeDescriptor, so the properties listed are those of the value itself,
			// narrowed by the filter attributes.
			return System.ComponentModel.TypeDescriptor.GetProperties(value, filter);
		}
		
        /// <summary>
        /// Returning true tells the caller that GetProperties is supported; the MarshalAs attribute
        /// marshals the result as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
		public override Boolean GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
