/*
 * Wraps one native combo item so its display settings can be read and written from managed code.
 * Getters fetch the native object through GetComboItemX and return a default when it yields null.
 * Setters go through CreateComboItemX, so writing any property may create the native item, while
 * reading never takes the create path. Enum setters range-check the value and report code 20244
 * through GenerateException before narrowing it to short for the native call. Colors and images
 * are converted with ColorToColorRef and ImageToHandle before being handed over.
 */
using System.Drawing;

namespace WELRONEX.TList
{
	public partial class TListComboItem : CSinkHolderMG
	{
		private unsafe CEdObjComboItem* m_pComboItemX = null;

		private bool m_bObjectCreated = false;

		private object m_pCellValueMG = null;

		/// <summary>
		/// Every validation failure in this class goes through here, passing its numeric code to
		/// Module.TList_ThrowException.
		/// </summary>
		private void GenerateException (ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		/// <summary>
		/// Yields null when the sink held by the base class does not implement IComboItemSinkMG,
		/// because the cast uses as.
		/// </summary>
		private IComboItemSinkMG GetParentSinkMG ()
		{
			return GetSinkMG() as IComboItemSinkMG;
		}

		protected override object GetThisAsCObject ()
		{
			return this;
		}

		/// <summary>
		/// Converts the native variant to a managed object; with no native item the result is null,
		/// not a default value.
		/// </summary>
		public unsafe object CellValue {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				return pComboItem != null ? Module.VariantToObject(Module.ComboItem_GetCellValue(pComboItem)) : null;
			}
		}

		/// <summary>
		/// Write-only, like the other image and color properties here; the image becomes a handle
		/// through Module.ImageToHandle before the native call.
		/// </summary>
		public unsafe Image Picture {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetPicture(pComboItem, Module.ImageToHandle(value));
				}
			}
		}

		public unsafe Image PictureSelected {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetPictureSelected(pComboItem, Module.ImageToHandle(value));
				}
			}
		}

		/// <summary>
		/// Colors reach the native side as the color reference produced by Module.ColorToColorRef.
		/// </summary>
		public unsafe Color BackColor {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetBackColor(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe Color ForeColor {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetForeColor(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe Color SelBackColor {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetSelBackColor(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe Color SelForeColor {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetSelForeColor(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe PicAlignment PictureAlignment {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				// With no native item the getter yields -1 cast to PicAlignment, so callers see -1
				// instead of an exception.
				int alignment = pComboItem != null ? Module.ComboItem_GetPictureAlignment(pComboItem) : -1;
				return (PicAlignment)alignment;
			}
			set {
				// Accepts -1 through 12: 13 or -2 is reported with 20244, while 12 passes and is
				// narrowed to short, which holds the whole range.
				if ((int)value < -1 || (int)value > 12) {
					GenerateException(20244);
				}
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetPictureAlignment(pComboItem, (short)value);
				}
			}
		}

		public unsafe TextAlignment TextAlignment {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				int alignment = pComboItem != null ? Module.ComboItem_GetTextAlignment(pComboItem) : -1;
				return (TextAlignment)alignment;
			}
			set {
				// Same pattern as PictureAlignment, but the upper bound is 9.
				if ((int)value < -1 || (int)value > 9) {
					GenerateException(20244);
				}
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetTextAlignment(pComboItem, (short)value);
				}
			}
		}

		public unsafe CellAlignment Alignment {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				int alignment = pComboItem != null ? Module.ComboItem_GetAlignment(pComboItem) : -1;
				return (CellAlignment)alignment;
			}
			set {
				// Alignment only allows -1 through 3.
				if ((int)value < -1 || (int)value > 3) {
					GenerateException(20244);
				}
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetAlignment(pComboItem, (short)value);
				}
			}
		}

		public unsafe BorderStyle BorderStyle {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				int style = pComboItem != null ? Module.ComboItem_GetBorderStyle(pComboItem) : -1;
				return (BorderStyle)style;
			}
			set {
				// BorderStyle, like GradientStyle below, allows -1 through 4.
				if ((int)value < -1 || (int)value > 4) {
					GenerateException(20244);
				}
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetBorderStyle(pComboItem, (short)value);
				}
			}
		}

		public unsafe Color BorderColor {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetBorderColor(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe GradientStyle GradientStyle {
			get {
				CEdObjComboItem* pComboItem = GetComboItemX();
				int style = pComboItem != null ? Module.ComboItem_GetGradientStyle(pComboItem) : -1;
				return (GradientStyle)style;
			}
			set {
				if ((int)value < -1 || (int)value > 4) {
					GenerateException(20244);
				}
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetGradientStyle(pComboItem, (short)value);
				}
			}
		}

		public unsafe Color GradientColorFrom {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetGradientColorFrom(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}

		public unsafe Color GradientColorTo {
			set {
				CEdObjComboItem* pComboItem = CreateComboItemX();
				if (pComboItem != null) {
					Module.ComboItem_SetGradientColorTo(pComboItem, Module.ColorToColorRef(value));
				}
			}
		}
	}
}
