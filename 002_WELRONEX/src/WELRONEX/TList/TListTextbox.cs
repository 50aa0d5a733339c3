/*
 * Wraps a native textbox editor object for managed code. Getters read the settings block that fog
 * returns for the member at offset 20 and fall back to defaults when there is no object. Setters
 * check ranges and the min/max pairing, then create the object on demand and write through the
 * Module1 setters.
 */
using System;
using System.ComponentModel;

namespace WELRONEX.TList
{
	public partial class TListTextbox : CSinkHolderMG
	{
		private unsafe CEdObjTextbox* m_pTextboxX;

		private bool m_bObjectCreated;

		private void GenerateException(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		private ITextboxSinkMG GetParentSinkMG()
		{
			return GetSinkMG() as ITextboxSinkMG;
		}

		protected override object GetThisAsCObject()
		{
			return this;
		}

		public unsafe int MaxLength
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int maxLength;
				if (textboxX != null)
				{
					// The block holds options at 0, max length at 4, height scale at 8, min and
					// max width at 12 and 16, and min and max height at 20 and 24.
					maxLength = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 4);
				}
				else
				{
					// -1 is the default for every size limit when no native object exists.
					maxLength = -1;
				}
				return maxLength;
			}
			set
			{
				if (value < -1)
				{
					GenerateException(20244);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hii(textboxX, value);
				}
			}
		}

		public unsafe TextboxOptions Options
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int options;
				if (textboxX != null)
				{
					options = *(int*)Module1.fog((df*)((nint)textboxX + 20));
				}
				else
				{
					// The default 33728 is 0x83C0, which has no bit outside the set the Options
					// setter allows.
					options = 33728;
				}
				return (TextboxOptions)options;
			}
			set
			{
				// -59388 is the complement of 0xE7FB, so only bits inside 0xE7FB may be set; 0x4
				// or 0x1000 is rejected with 20244.
				if ((value & (TextboxOptions)(-59388)) != 0)
				{
					GenerateException(20244);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hij(textboxX, (int)value);
				}
			}
		}

		public unsafe int MinWidth
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int minWidth;
				if (textboxX != null)
				{
					minWidth = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 12);
				}
				else
				{
					minWidth = -1;
				}
				return minWidth;
			}
			set
			{
				if (value < -1)
				{
					GenerateException(20244);
				}
				// A minimum above a positive maximum fails with 20136. A maximum of -1, which is
				// also what MaxWidth reads before the native object exists, skips this check.
				if (value > MaxWidth && MaxWidth > 0)
				{
					GenerateException(20136);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hil(textboxX, value);
				}
			}
		}

		public unsafe int MaxWidth
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int maxWidth;
				if (textboxX != null)
				{
					maxWidth = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 16);
				}
				else
				{
					maxWidth = -1;
				}
				return maxWidth;
			}
			set
			{
				// The maximum must be -1 or positive; zero is rejected.
				if (value < -1 || value == 0)
				{
					GenerateException(20244);
				}
				// A positive maximum below the minimum fails with 20137. Example: with MinWidth
				// 50, MaxWidth 40 is refused and -1 is allowed.
				if (value < MinWidth && value > -1)
				{
					GenerateException(20137);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.him(textboxX, value);
				}
			}
		}

		[Description("Defines measurement units for the MaxHeight and MinHeight properties.")]
		public unsafe HeightScale HeightScale
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int heightScale;
				if (textboxX != null)
				{
					heightScale = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 8);
				}
				else
				{
					heightScale = 0;
				}
				return (HeightScale)heightScale;
			}
			set
			{
				// Only scales 0 and 1 are accepted.
				if ((int)value < 0 || (int)value >= 2)
				{
					GenerateException(20244);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hik(textboxX, (int)value);
				}
			}
		}

		public unsafe int MinHeight
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int minHeight;
				if (textboxX != null)
				{
					minHeight = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 20);
				}
				else
				{
					minHeight = -1;
				}
				return minHeight;
			}
			set
			{
				if (value < -1)
				{
					GenerateException(20244);
				}
				// Heights follow the same rules as widths, with 20136 and 20137 for the two
				// cross-checks.
				if (value > MaxHeight && MaxHeight > 0)
				{
					GenerateException(20136);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hin(textboxX, value);
				}
			}
		}

		public unsafe int MaxHeight
		{
			get
			{
				CEdObjTextbox* textboxX = GetTextboxX();
				int maxHeight;
				if (textboxX != null)
				{
					maxHeight = *(int*)((nint)Module1.fog((df*)((nint)textboxX + 20)) + 24);
				}
				else
				{
					maxHeight = -1;
				}
				return maxHeight;
			}
			set
			{
				if (value < -1 || value == 0)
				{
					GenerateException(20244);
				}
				if (value < MinHeight && value > -1)
				{
					GenerateException(20137);
				}
				CEdObjTextbox* textboxX = CreateTextboxX();
				if (textboxX != null)
				{
					Module1.hio(textboxX, value);
				}
			}
		}
	}
}
