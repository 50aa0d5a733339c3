/*
 * Wraps a native checkbox editor object for managed code. Getters read fields from the settings
 * block that evy returns for the member at offset 20; when GetCheckboxX yields null they return
 * defaults. Setters check the value first, then obtain the object through CreateCheckboxX and
 * write through. Assigning any picture also switches Appearance to Custom.
 */
using System;
using System.Drawing;

namespace WELRONEX.TList
{
	public partial class TListCheckbox : CSinkHolderMG
	{
		private unsafe CEdObjCheckbox* m_pCheckboxX;

		private bool m_bObjectCreated;

		private void GenerateException(ushort errCode)
		{
			Module1.TList_ThrowException(errCode);
		}

		private ICheckboxSinkMG GetParentSinkMG()
		{
			return GetSinkMG() as ICheckboxSinkMG;
		}

		protected override object GetThisAsCObject()
		{
			return this;
		}

		public unsafe CheckboxStateMode StateMode
		{
			get
			{
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				int stateMode;
				if (checkboxX != null)
				{
					// The settings block holds the state mode at 0, the options at 4, the
					// unchecked, checked and grayed variants at 20, 36 and 52, and the appearance
					// at 68.
					stateMode = *(int*)Module1.evy((dq*)((nint)checkboxX + 20));
				}
				else
				{
					stateMode = 0;
				}
				return (CheckboxStateMode)stateMode;
			}
			set
			{
				// Only 0 and 1 are accepted; other values go to GenerateException with code 20244,
				// the code used by every range check here.
				if ((int)value < 0 || (int)value >= 2)
				{
					GenerateException(20244);
				}
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					*(int*)Module1.evy((dq*)((nint)checkboxX + 20)) = (int)value;
					// Options and Appearance are written through Module1 setters, but the state
					// mode is stored in place, and then grw is called on the object as a
					// change-sink holder.
					Module1.grw((CEdObjectChangeSinkHolder*)checkboxX);
				}
			}
		}

		public unsafe Image CheckedPicture
		{
			get
			{
				Image result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					result = Module1.PictureToImage(Module1.hbn(checkboxX));
				}
				return result;
			}
			set
			{
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					// Custom is set first through the Appearance setter, so the picture is stored
					// with the custom appearance already in place.
					Appearance = CheckboxAppearance.Custom;
					CPictureX* pic = Module1.ImageToPicture(value);
					Module1.SetCheckboxCheckedPicture(checkboxX, pic);
				}
			}
		}

		public unsafe Image UncheckedPicture
		{
			get
			{
				Image result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					result = Module1.PictureToImage(Module1.hbp(checkboxX));
				}
				return result;
			}
			set
			{
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					Appearance = CheckboxAppearance.Custom;
					CPictureX* pic = Module1.ImageToPicture(value);
					Module1.SetCheckboxUncheckedPicture(checkboxX, pic);
				}
			}
		}

		public unsafe Image GrayedPicture
		{
			get
			{
				Image result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					result = Module1.PictureToImage(Module1.hbr(checkboxX));
				}
				return result;
			}
			set
			{
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					Appearance = CheckboxAppearance.Custom;
					CPictureX* pic = Module1.ImageToPicture(value);
					Module1.SetCheckboxGrayedPicture(checkboxX, pic);
				}
			}
		}

		public unsafe CheckboxOptions Options
		{
			get
			{
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				int options;
				if (checkboxX != null)
				{
					options = *(int*)((nint)Module1.evy((dq*)((nint)checkboxX + 20)) + 4);
				}
				else
				{
					options = 0;
				}
				return (CheckboxOptions)options;
			}
			set
			{
				// -61449 is the complement of 0xF008, so only bits 0x8 and 0xF000 may be set; for
				// example, 0x1008 passes and 0x1 is rejected.
				if ((value & (CheckboxOptions)(-61449)) != 0)
				{
					GenerateException(20244);
				}
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					Module1.grx(checkboxX, (int)value);
				}
			}
		}

		public unsafe object CheckedValue
		{
			get
			{
				object result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					// The stored variant is converted to a managed object; without a native object
					// the result is null.
					result = TListNative.VariantToObject((CVariant*)((nint)Module1.evy((dq*)((nint)checkboxX + 20)) + 36));
				}
				return result;
			}
		}

		public unsafe object UncheckedValue
		{
			get
			{
				object result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					result = TListNative.VariantToObject((CVariant*)((nint)Module1.evy((dq*)((nint)checkboxX + 20)) + 20));
				}
				return result;
			}
		}

		public unsafe object GrayedValue
		{
			get
			{
				object result = null;
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				if (checkboxX != null)
				{
					result = TListNative.VariantToObject((CVariant*)((nint)Module1.evy((dq*)((nint)checkboxX + 20)) + 52));
				}
				return result;
			}
		}

		public unsafe CheckboxAppearance Appearance
		{
			get
			{
				CEdObjCheckbox* checkboxX = GetCheckboxX();
				int appearance;
				if (checkboxX != null)
				{
					appearance = *(int*)((nint)Module1.evy((dq*)((nint)checkboxX + 20)) + 68);
				}
				else
				{
					// Without a native object the appearance reads as 1, not 0.
					appearance = 1;
				}
				return (CheckboxAppearance)appearance;
			}
			set
			{
				// Only appearances 0, 1 and 2 are accepted.
				if ((int)value < 0 || (int)value >= 3)
				{
					GenerateException(20244);
				}
				CEdObjCheckbox* checkboxX = CreateCheckboxX();
				if (checkboxX != null)
				{
					Module1.SetCheckboxAppearance(checkboxX, (int)value);
				}
			}
		}
	}
}
