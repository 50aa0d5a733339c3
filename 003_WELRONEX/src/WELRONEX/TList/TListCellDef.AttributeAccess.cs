using System;
using System.Drawing;
using System.ComponentModel;

namespace WELRONEX.TList {
	public partial class TListCellDef {
		internal unsafe TListCellDef(ICellDefSinkMG pCellDefSink, AffectsWhat affects, int enumCellDefType) {
			// The native cell def is looked up through the sink when first needed; the sink
			// already belongs to the owner that affects names (an item or a column).
			ConnectSink(pCellDefSink);
			m_pCellDef = null;
			m_enumCellDefType = enumCellDefType;
		}

		internal unsafe void CreateCellDef() {
			if (null == m_pCellDef && GetParentSink() != null) {
				m_pCellDef = GetParentSink().GetOrCreateCellDef();
			}
		}

		/// <summary>
		/// Never creates the cell def; null means nothing has been set yet.
		/// </summary>
		private unsafe CCellDef* GetCellDef() {
			if (null == m_pCellDef && GetParentSink() != null) {
				return GetParentSink().GetCellDef();
			}
			return m_pCellDef;
		}

		internal unsafe int GetCellDefData(CAttribute* pAttribute, CVariant* pvData) {
			CCellDef* pCellDef = this.GetCellDef();
			return (null != pCellDef) ? Module1.krj((CValues*) pCellDef, pAttribute, pvData) : 0;
		}

		private unsafe void SetCellDefData(CAttribute* pAttribute, CVariant* pvData) {
			this.CreateCellDef();
			if (null != m_pCellDef) {
				Module1.CValues_SetAttribute((CValues*) m_pCellDef, pAttribute, pvData);
			}
		}

		private unsafe object GetObjectByAttribute(CAttribute* pAttribute) {
			ulong* pvData = stackalloc ulong[2]; // VARIANT, VT_EMPTY
			pvData[0] = pvData[1] = 0;
			object oValue = null;
			if (this.GetCellDefData(pAttribute, (CVariant*) pvData) != 0) {
				oValue = Module1.ksc((CVariant*) pvData);
			}
			Module1.ksb((CVariant*) pvData);
			return oValue;
		}

		private unsafe void SetObjectByAttribute(CAttribute* pAttribute, object oValue) {
			// A null value removes the attribute, so the inherited setting shows again.
			if (oValue == null) {
				this.RemoveDataFromCellDef(pAttribute);
				return;
			}
			ulong* pvData = stackalloc ulong[2];
			pvData[0] = pvData[1] = 0;
			Module1.ksd((CVariant*) pvData, oValue);
			this.SetCellDefData(pAttribute, (CVariant*) pvData);
			Module1.ksb((CVariant*) pvData);
		}

		internal unsafe Color GetColorByAttribute(CAttribute* pAtrribute, Color Undefined) {
			// Colours are kept as OLE colours; Undefined is returned when the attribute holds none.
			object oColor = this.GetObjectByAttribute(pAtrribute);
			return (oColor != null) ? Module1.NativeToColor(unchecked((uint) Convert.ToInt64(oColor))) : Undefined;
		}

		internal unsafe void SetColorByAttribute(CAttribute* pAtrribute, Color value) {
			this.SetObjectByAttribute(pAtrribute, Module1.ColorToNative(value));
		}

		internal unsafe Image GetPictureByAttribute(CAttribute* pAttribute) {
			CCellDef* pCellDef = this.GetCellDef();
			return (null != pCellDef) ? Module1.PictureToImage(Module1.FindPicture(pCellDef, pAttribute)) : null;
		}

		internal unsafe void SetPictureByAttribute(CAttribute* pAttribute, Image value) {
			this.SetObjectByAttribute(pAttribute, value);
		}

		/// <summary>
		/// dwVersionPattern and bThrowError go to the version check; iDataType is the enum's data
		/// type, which the stored value carries.
		/// </summary>
		internal unsafe void SetEnum(int lValue, int dwVersionPattern, int iDataType, int bThrowError, CAttribute* pAttribute) {
			if (this.CheckAndThrowVersionError((uint) dwVersionPattern, bThrowError) == 0) {
				return;
			}
			this.CreateCellDef();
			if (null != m_pCellDef) {
				Module1.CValues_SetEnum((CValues*) m_pCellDef, pAttribute, lValue, iDataType);
			}
		}

		internal unsafe int GetIntByAttribute(CAttribute* pAttribute, int lUndefined) {
			object oValue = this.GetObjectByAttribute(pAttribute);
			return (oValue != null) ? Convert.ToInt32(oValue) : lUndefined;
		}

		internal unsafe void SetIntByAttribute(CAttribute* pAttribute, int lValue) {
			this.SetObjectByAttribute(pAttribute, lValue);
		}

		// Margins: H for left/right, V for top/bottom; both are kept in pixels.
		internal unsafe int GetHOffset(CAttribute* pAttribute) {
			return this.GetIntByAttribute(pAttribute, 0);
		}

		internal unsafe void SetHOffset(int lValue, CAttribute* pAttribute) {
			this.SetIntByAttribute(pAttribute, lValue);
		}

		internal unsafe int GetVOffset(CAttribute* pAttribute) {
			return this.GetHOffset(pAttribute);
		}

		internal unsafe void SetVOffset(int lValue, CAttribute* pAttribute) {
			this.SetHOffset(lValue, pAttribute);
		}

		internal unsafe void RemoveValues() {
			// Clears every value of the cell def; the cell def itself stays.
			CCellDef* pCellDef = this.GetCellDef();
			if (null != pCellDef) {
				Module1.krd((CValues*) pCellDef);
			}
		}

		internal unsafe object GetCheckboxValue() {
			return this.GetObjectByAttribute((CAttribute*) Module1.AttrCheckboxValue);
		}

		internal unsafe void SetCheckboxValue(object value) {
			this.SetObjectByAttribute((CAttribute*) Module1.AttrCheckboxValue, value);
		}

		/// <summary>
		/// Null when the cell def has no font of its own.
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the font used to display text in a cell")]
		public unsafe Font Font {
			get{
				CCellDef* pCellDef = this.GetCellDef();
				CFontX* pFontX = (null != pCellDef) ? Module1.CellDef_GetFontX(pCellDef) : null;
				return (null != pFontX) ? Module1.GetFont(pFontX) : null;
			}

			set{
				this.CreateCellDef();
				if (null != m_pCellDef) {
					Module1.CellDef_SetFont(m_pCellDef, value);
				}
			}
		}

		/// <summary>
		/// Any object the program keeps with the cell; null when none is set.
		/// </summary>
		[Category("Default Cell Object"), Browsable(false), Description("Holds any data the program keeps with a cell")]
		public unsafe object Tag {
			get{
				return this.GetObjectByAttribute((CAttribute*) Module1.AttrTag);
			}

			set{
				this.SetObjectByAttribute((CAttribute*) Module1.AttrTag, value);
			}
		}

		internal unsafe void SetFontX(CFontX* pFont) {
			this.CreateCellDef();
			if (null != m_pCellDef) {
				Module1.CellDef_SetFontX(m_pCellDef, pFont);
			}
		}
	}
}
