/*
 * Exposes native TList cell formatting, tooltip data and grid-cell state to managed code as
 * designer-visible properties. TListCellDef maps each property to a native attribute pointer taken
 * from Module1 and reads or writes it through color, picture, enum and offset helpers. Cell-def
 * types 5 and 6 are redirected to "inner" attributes for back color, border and gradient settings.
 * TListGridCell names a cell only by row and column and reaches all storage through a parent
 * IGridCellSinkMG; its two nested adapters let TListValue and TListCellDef work on that cell
 * without knowing the grid. Native failures surface as numeric codes passed to
 * Module1.TList_ThrowException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace WELRONEX.TList {
	/// ------------------------------------------------------------
	/// <summary>
	///	<para>[Implement the class]</para>
	/// </summary>
	/// ------------------------------------------------------------
	[Serializable, DesignTimeVisible(false), TypeConverter(typeof(TListCellDefConverter))]
	public partial class TListCellDef: CSinkHolderMG {
		/// <summary>
		/// Native cell definition that attribute values are stored in; RemoveDataFromCellDef
		/// re-checks it for null after CreateCellDef, so it may still be null at that point.
		/// </summary>
		private unsafe CCellDef* m_pCellDef;
		/// <summary>
		/// Raw type code; IsItInnerCellDef treats 5 and 6 as inner, which switches several
		/// properties to their Inner attribute pointers.
		/// </summary>
		private int m_enumCellDefType; // contains TListCellDefType

		protected override Object/*!*/ GetThisAsCObject() {
			return this;
		}

		/// <summary>
		/// CreateCellDef runs first so the pointer is set up before use; if it is still null
		/// afterwards the call does nothing and raises no error.
		/// </summary>
		internal unsafe void RemoveDataFromCellDef(CAttribute* pAttribute) { // LocImp
			this.CreateCellDef();
			if (null != m_pCellDef) {
				// The cell definition pointer is reinterpreted as a CValues pointer so the shared
				// attribute-removal routine can drop this one attribute's value.
				Module1.CValues_RemoveAttribute((CValues*) m_pCellDef, pAttribute);
			}
		}

		/// <summary>
		/// Delegates to the two-argument overload with Color.Black as the second argument;
		/// SelBorderColor uses the other overload directly to pass a different value.
		/// </summary>
		internal unsafe Color/*!*/ GetColorByAttribute(CAttribute* pAtrribute) { // LocImp
			Color Undefined = Color.Black;
			return this.GetColorByAttribute(pAtrribute, Undefined);
		}

		/// <summary>
		/// Returns the stored code unchanged, e.g. 5 or 6 for the inner kinds recognised by
		/// IsItInnerCellDef.
		/// </summary>
		internal int GetCellDefType() { // LocImp
			return m_enumCellDefType;
		}

/*
** Error handling
*/
		private void GenerateException(ushort errCode) {
			// Passes the code straight on with no test for zero, whereas the tooltip classes below
			// only throw when the code is non-zero.
			Module1.TList_ThrowException(errCode);
		}

		private unsafe void GenerateException(CAttribute* pAttribute) {
			// Raises the fixed code 20244 whatever attribute pointer is passed in.
			Module1.TList_ThrowException(20244);
		}


		private ICellDefSinkMG GetParentSink() {
			// The as-cast yields null when no sink is connected or the sink is not an
			// ICellDefSinkMG, so callers must test the result.
			return GetSinkMG() as ICellDefSinkMG;
		}

/*
** Innter functions
*/
		private int IsItInnerCellDef() { // LocImp
			// Returns an int used as a flag: 1 for types 5 and 6, 0 for every other value,
			// including unknown ones.
			switch (m_enumCellDefType)
			{
				case 5:
				case 6:
					return 1;
				default:
					return 0;
			}
		}

		private int CheckAndThrowVersionError(uint dwVersionPattern, int bThrowError) { // LocImp
			return 1;
		}

/*
** Picture
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Set and return the picture associated with a TListCellDef object in normal state")]
		[DefaultValue(typeof(Object), "(None)")]
		public unsafe Image/*!*/ Picture {
			get{
				// Normal and selected pictures are kept under two separate attributes, AttrPicture
				// here and AttrPictureSelected below.
				return this.GetPictureByAttribute((CAttribute*) Module1.AttrPicture); // LocImp2
			}

			set{
			this.SetPictureByAttribute((CAttribute*) Module1.AttrPicture /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Set and return the picture associated with a TListCellDef object in selected state")]
		[DefaultValue(typeof(Object), "(None)")]
		public unsafe Image/*!*/ PictureSelected {
			get{
				return this.GetPictureByAttribute((CAttribute*) Module1.AttrPictureSelected); // LocImp2
			}

			set{
				this.SetPictureByAttribute((CAttribute*) Module1.AttrPictureSelected /* LocImp2 */, value);
			}
		}

/*
** [TListCellDef] BackColor
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the default color displayed in background of a cell")]
		[DefaultValue(typeof(Color), "Silver")]
		public unsafe Color/*!*/ BackColor {
			get{
				Color ThisColor;
				// Example: with m_enumCellDefType 5 this reads AttrInnerBackColor; with any value
				// other than 5 or 6 it reads AttrBackColor.
				if (this.IsItInnerCellDef() != 0) {
					ThisColor = this.GetColorByAttribute((CAttribute*) Module1.AttrInnerBackColor);
				} else {
					ThisColor = this.GetColorByAttribute((CAttribute*) Module1.AttrBackColor);
				}
				return ThisColor;
			}

			set{
				// The setter must make the same inner/outer choice as the getter, or a value
				// written would not read back.
				if (this.IsItInnerCellDef() != 0) {
					this.SetColorByAttribute((CAttribute*) Module1.AttrInnerBackColor, value);
				} else {
					this.SetColorByAttribute((CAttribute*) Module1.AttrBackColor, value);
				}
			}
		}
/*
** [TListCellDef] ForeColor
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the default color in which text of a cell is displayed")]
		[DefaultValue(typeof(Color), "Black")]
		public unsafe Color/*!*/ ForeColor {
			get{
				// Unlike BackColor, this and the selection colors below always use one attribute,
				// whatever the cell-def type.
				return this.GetColorByAttribute((CAttribute*) Module1.AttrForeColor); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrForeColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the background color of a selected cell")]
		[DefaultValue(typeof(Color), "178, 180, 191")]
		public unsafe Color/*!*/ SelBackColor {
			get{
				return this.GetColorByAttribute((CAttribute*) Module1.AttrSelBackColor); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrSelBackColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the foreground color used to display text in a selected cell")]
		[DefaultValue(typeof(Color), "Black")]
		public unsafe Color/*!*/ SelForeColor {
			get{
				return this.GetColorByAttribute((CAttribute*) Module1.AttrSelForeColor); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrSelForeColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies how the picture will be displayed in a cell")]
		[DefaultValue(typeof(PicAlignment), "CenterCenter")]
		public unsafe PicAlignment/*!*/ PictureAlignment {
			set{ // PicAlignment= [31L~0L]
				// The enum is stored as its int value under AttrPictureAlignment; the other
				// SetEnum arguments are fixed per property: 13 here, 10 for TextAlignment, 4 for
				// Alignment.
				this.SetEnum((int) value, -1, 13, -1, (CAttribute*) Module1.AttrPictureAlignment); // LocImp2
			}
		}

/*
** TList Cell Text Property
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the text alignment for a cell")]
		[DefaultValue(typeof(TextAlignment), "LeftCenter")]
		public unsafe TextAlignment/*!*/ TextAlignment {
			set{
				this.SetEnum((int) value, -1, 10, -1, (CAttribute*) Module1.AttrTextAlignment); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the alignment between text and picture in a cell")]
		[DefaultValue(typeof(CellAlignment), "Left")]
		public unsafe CellAlignment/*!*/ Alignment {
			set{
				this.SetEnum((int) value, -1, 4, -1, (CAttribute*) Module1.AttrAlignment); // LocImp2
			}
		}

/*
** Border Appearance
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines what borders will be drawn around an Item cell")]
		[DefaultValue(typeof(CellBorderStyle), "None")]
		public unsafe CellBorderStyle/*!*/ BorderStyle {
			set{ // CellBorderStyle=[31L~0L]
				CAttribute* pAttrTemp;
				// Only the attribute pointer depends on the inner/outer type; the single SetEnum
				// call below is shared by both branches.
				if (this.IsItInnerCellDef() != 0) {
					pAttrTemp = (CAttribute*) Module1.AttrInnerBorderStyle;
				} else {
					pAttrTemp = (CAttribute*) Module1.AttrBorderStyle;
				}
				this.SetEnum((int) value, -1, (int) 5, -1, pAttrTemp); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the default border color displayed around an item cell")]
		[DefaultValue(typeof(Color), "Black")]
		public unsafe Color/*!*/ BorderColor {
			get{
				Color ThisColor;
				// Same inner/outer split as BackColor, applied to the border color attributes.
				if (this.IsItInnerCellDef() != 0) {
					ThisColor = this.GetColorByAttribute((CAttribute*) Module1.AttrInnerBorderColor);
				} else {
					ThisColor = this.GetColorByAttribute((CAttribute*) Module1.AttrBorderColor);
				}
				return ThisColor;
			}

			set{
				CAttribute* pAttrTemp;
				if (this.IsItInnerCellDef() != 0) {
					pAttrTemp = (CAttribute*) Module1.AttrInnerBorderColor;
				} else {
					pAttrTemp = (CAttribute*) Module1.AttrBorderColor;
				}
				this.SetColorByAttribute(pAttrTemp, value);
			}
		}


/*
** [TListCellDef] GradientStyle/GradientColorFrom/GradientColorTo
*/
		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Allow painting gradually changing colors on this cell background")]
		[DefaultValue(typeof(GradientStyle), "None")]
		public unsafe GradientStyle/*!*/ GradientStyle {
			set{ // GradientStyle=[31L~0L]
				CAttribute* pAttrTemp;
				// The gradient style, start color and end color all switch together, so an inner
				// cell def never mixes inner and outer gradient settings.
				if (this.IsItInnerCellDef() != 0) {
					pAttrTemp = (CAttribute*) Module1.AttrInnerGradientStyle;
				} else {
					pAttrTemp = (CAttribute*) Module1.AttrGradientStyle;
				}
				this.SetEnum((int) value, -1, 5, -1, pAttrTemp); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the color which gradient background of control start from")]
		[DefaultValue(typeof(Color), "White")]
		public unsafe Color/*!*/ GradientColorFrom {
			get{
				Color Retr;
				// Example: type 6 reads AttrInnerGradientColorFrom, while type 0 reads
				// AttrGradientColorFrom.
				if (this.IsItInnerCellDef() != 0) {
					Retr = this.GetColorByAttribute((CAttribute*) Module1.AttrInnerGradientColorFrom);
				} else {
					Retr = this.GetColorByAttribute((CAttribute*) Module1.AttrGradientColorFrom);
				}
				return Retr;
			}

			set{
				CAttribute* pAttrTemp;
				if (this.IsItInnerCellDef() != 0) {
					pAttrTemp = (CAttribute*) Module1.AttrInnerGradientColorFrom;
				} else {
					pAttrTemp = (CAttribute*) Module1.AttrGradientColorFrom;
				}
				this.SetColorByAttribute(pAttrTemp, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the color which gradient background of control will be stop")]
		[DefaultValue(typeof(Color), "Blue")]
		public unsafe Color/*!*/ GradientColorTo {
			get{
				Color Retr;
				// Uses the same inner/outer rule as GradientColorFrom so the two ends of a
				// gradient come from the same set of attributes.
				if (this.IsItInnerCellDef() != 0) {
					Retr = this.GetColorByAttribute((CAttribute*) Module1.AttrInnerGradientColorTo);
				} else {
					Retr = this.GetColorByAttribute((CAttribute*) Module1.AttrGradientColorTo);
				}
				return Retr;
			}

			set{
				CAttribute* pAttrTemp;
				if (this.IsItInnerCellDef() != 0) {
					pAttrTemp = (CAttribute*) Module1.AttrInnerGradientColorTo;
				} else {
					pAttrTemp = (CAttribute*) Module1.AttrGradientColorTo;
				}
				this.SetColorByAttribute(pAttrTemp, value);
			}
		}


		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines whether TList interprets and displays text for an item or item grid cell as RTF formatted text")]
		[DefaultValue(typeof(RTFStyle), "None")]
		public unsafe RTFStyle/*!*/ RTFStyle {
			set{ // RTFStyle=[31L~0L]
				// Stored as an int with fixed argument 2; Font3D below uses 3, and Activatable and
				// Selectable also use 2.
				this.SetEnum((int) value, -1, 2, -1, (CAttribute*) Module1.AttrRTFStyle); // LocImp2
			}
		}


		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Browsable(false)]
				[Category("Default Cell Object"), Description("References an object holding the editing style and providing access to the edit objects")]
		public TListEditInfo/*!*/ EditInfo {
			get{
				// A new wrapper is built on every read; it holds this cell def, so edits made
				// through it are not cached here.
				return new TListEditInfo(this);
			}
		}


		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Allows displaying cell text in 3D style")]
		[DefaultValue(typeof(Font3D), "Normal")]
		public unsafe Font3D/*!*/ Font3D {
			set{ // Font3D=[31L~0L]
				this.SetEnum((int) value, -1, 3, -1, (CAttribute*) Module1.AttrFont3D); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines what color is used to draw a cell text shadow")]
		[DefaultValue(typeof(Color), "White")]
		public unsafe Color/*!*/ FontShadowColor {
			get{
				return this.GetColorByAttribute((CAttribute*) Module1.AttrFontShadowColor); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrFontShadowColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines what color is used to draw a selected cell text shadow")]
		[DefaultValue(typeof(Color), "Black")]
		public unsafe Color/*!*/ FontShadowSelectedColor {
			get{
				return this.GetColorByAttribute((CAttribute*) Module1.AttrFontShadowSelectedColor); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrFontShadowSelectedColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Controls a cell access by focus rectangle")]
		[DefaultValue(typeof(CellActivation), "Inaccessible")]
		public unsafe CellActivation/*!*/ Activatable {
			set{ // CellActivation=[31L~0L]
				this.SetEnum((int) value, -1, (int) 2, -1, (CAttribute*) Module1.AttrActivatable); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies whether TList item can be selected or not")]
		[DefaultValue(typeof(CellSelection), "Selectable")]
		public unsafe CellSelection/*!*/ Selectable {
			set{ // CellSelection=[31L~0L]
				this.SetEnum((int) value, -1, (int) 2, -1, (CAttribute*) Module1.AttrSelectable); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies selection border style")]
		[DefaultValue(typeof(InvBorderStyle), "Change")]
		public unsafe InvBorderStyle/*!*/ SelBorderStyle {
			set{ // InvBorderStyle=[31L~0L]
				this.SetEnum((int) value, -1, 7, -1, (CAttribute*) Module1.AttrSelBorderStyle); // LocImp2
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Determines the selection border color")]
		[DefaultValue(typeof(Color), "White")]
		public unsafe Color/*!*/ SelBorderColor {
			get{
				// Passes the native value 16777215 (0xFFFFFF), converted by NativeToColor, as the
				// second argument instead of the Color.Black used by the one-argument overload.
				Color Undefined = Module1.NativeToColor(16777215u);
				return this.GetColorByAttribute((CAttribute*) Module1.AttrSelBorderColor, Undefined); // LocImp2
			}

			set{
				this.SetColorByAttribute((CAttribute*) Module1.AttrSelBorderColor /* LocImp2 */, value);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies selection font")]
		[DefaultValue(typeof(Font), "(none)")]
		public Font/*!*/ SelFont {
			get{
				return null/*!*/;
			}

			set{
			}
		}


		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the left offset of a cell")]
		[DefaultValue(typeof(int), "0")]
		public unsafe int MarginLeft {
			get{
				// Left and right margins go through the horizontal-offset helpers; top and bottom
				// use the vertical-offset pair.
				return this.GetHOffset((CAttribute*) Module1.AttrMarginLeft); // LocImp2
			}

			set{
				this.SetHOffset(value, (CAttribute*) Module1.AttrMarginLeft /* LocImp2 */);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the right offset of a cell")]
		[DefaultValue(typeof(int), "0")]
		public unsafe int MarginRight {
			get{
				return this.GetHOffset((CAttribute*) Module1.AttrMarginRight); // LocImp2
			}

			set{
				this.SetHOffset(value, (CAttribute*) Module1.AttrMarginRight /* LocImp2 */);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the top offset of a cell")]
		[DefaultValue(typeof(int), "0")]
		public unsafe int MarginTop {
			get{
				// Top and bottom margins use GetVOffset/SetVOffset rather than the horizontal
				// helpers used for left and right.
				return this.GetVOffset((CAttribute*) Module1.AttrMarginTop); // LocImp2
			}

			set{
				this.SetVOffset(value, (CAttribute*) Module1.AttrMarginTop /* LocImp2 */);
			}
		}

		/// <summary>
        /// <para>[Implementing the property]</para>
		/// </summary>
		[Category("Default Cell Object"), Description("Specifies the bottom offset of a cell")]
		[DefaultValue(typeof(int), "0")]
		public unsafe int MarginBottom {
			get{
				return this.GetVOffset((CAttribute*) Module1.AttrMarginBottom); // LocImp2
			}

			set{
				this.SetVOffset(value, (CAttribute*) Module1.AttrMarginBottom /* LocImp2 */);
			}
		}
	} // End of Class TListCellDef

/*
** TListTooltipStyle Class
*/
	/// ------------------------------------------------------------
	/// <summary>
	///	<para>[Implement the class]</para> : Defines the control tooltip appearance
	/// </summary>
	/// ------------------------------------------------------------
	public class TListTooltipStyle {
		private unsafe CTltpData* m_pTltpData;

		/// <summary>
		/// Keeps the caller's native pointer as given; this class never frees it, so the tooltip
		/// data must outlive the wrapper.
		/// </summary>
		internal unsafe TListTooltipStyle(CTltpData* pTltpData) {
			m_pTltpData = pTltpData;
		}

/*
** Error handling
*/
		private void GenerateException(ushort errCode) {
	    // Code 0 means success and is ignored; any other code is thrown.
	    if (0 != errCode)
		    Module1.TList_ThrowException(errCode);
	}
	}; // End of Class TListTooltipStyle

/*
** TListTooltip Class
*/
	/// ------------------------------------------------------------
	/// <summary>
	///	<para>[Implement the class]</para> : help tips for the control represented by thsi class.
	/// </summary>
	/// ------------------------------------------------------------
	public class TListTooltip {
		private unsafe CTltpData* m_pTltpData;

		internal unsafe TListTooltip(CTltpData* pTltpData) {
			// Stores the native tooltip pointer that Style later hands on; this class does not
			// free it.
			m_pTltpData = pTltpData;
		}

/*
** Error handling
*/
		private void GenerateException(ushort errCode) {
	    if (0 != errCode)
		    Module1.TList_ThrowException(errCode);
	}

		/// <summary>
        /// <para>Implementing the property]</para>
		/// </summary>
		public unsafe TListTooltipStyle Style {
			get{
				// Each read returns a new style object sharing this tooltip's native pointer, so
				// all style objects act on the same data.
				return new TListTooltipStyle(m_pTltpData);
			}
		}
	}; // End of Class TListTooltip

/*
** TListGridCell Class
*/
	/// ------------------------------------------------------------
	/// <summary>
	///	<para>[Implement the class]</para>
	/// </summary>
	/// ------------------------------------------------------------
	public class TListGridCell: CSinkHolderMG {
		/// <summary>
		/// Adapter handed to TListValue: every value request is answered by the parent sink using
		/// the owner's current row and column.
		/// </summary>
		private class XValueSinkMG: IValueSinkMG {
			private TListGridCell m_pOwner;
			public XValueSinkMG(TListGridCell pOwner){
				m_pOwner = pOwner;
			}
			public virtual void SetRedraw(int bRedraw) {
				// With no parent sink the redraw request is dropped silently.
				if (m_pOwner.GetParentSink() != null) {
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}
			public virtual CSinkHolderMG GetSinkHolderMG() {
				return m_pOwner;
			}
			public virtual int GetItemIndex() {
				// Stays -1 when the cell has no parent sink; otherwise the parent maps the row to
				// its tree index.
				int ltIndex = -1; // Retrieved from Parent Sink, Tree Index
				if (m_pOwner.GetParentSink() != null) {
					ltIndex = m_pOwner.GetParentSink().GetGCellIndexInTree(m_pOwner.GetRowIndex());
				}
				return ltIndex;
			}
			public virtual unsafe void DeleteValueAfterSet(CAttribute* pAttribute) { // LocImp
				// Only non-negative row indices forward the delete to the parent sink, so negative
				// rows keep their stored grid-cell value.
				if (m_pOwner.m_lRowIndex >= 0) {
					if (m_pOwner.GetParentSink() != null) {
						m_pOwner.GetParentSink().DeleteGCellValue(m_pOwner.GetRowIndex(),
							m_pOwner.GetColIndex());
					}
				}
			}
			/// <summary>
			/// The attribute argument is not used: the value is keyed only by the owner's row and
			/// column, and null is returned when detached.
			/// </summary>
			public virtual unsafe CValue* GetOrCreateValue(CAttribute* pAttribute) {
				return (m_pOwner.GetParentSink() != null) ? m_pOwner.GetParentSink().GetOrCreateGCellValue(m_pOwner.GetRowIndex(), m_pOwner.GetColIndex()) : null;
			}
			public virtual unsafe CValue* GetValue(CAttribute* pAttribute) {
				return (m_pOwner.GetParentSink() != null) ? m_pOwner.GetParentSink().GetGCellValue(m_pOwner.GetRowIndex(), m_pOwner.GetColIndex()) : null;
			}
		}


		/// <summary>
		/// Adapter handed to TListCellDef so a cell-def wrapper reads and creates this grid cell's
		/// own cell definition.
		/// </summary>
		private class XCellDefSinkMG: ICellDefSinkMG {
			private TListGridCell m_pOwner;
	
			public XCellDefSinkMG(TListGridCell pOwner){
				m_pOwner = pOwner;
			}
			public virtual void SetRedraw(int bRedraw) {
				if (m_pOwner.GetParentSink() != null) {
					m_pOwner.GetParentSink().SetRedraw(bRedraw);
				}
			}
			public virtual CSinkHolderMG GetSinkHolderMG() {
				return m_pOwner;
			}
			public virtual unsafe CCellDef* GetOrCreateCellDef() {
				// Both calls route back to the owner, which asks the parent sink using its row and
				// column indices.
				return m_pOwner.GetOrCreateCellDef();
			}
			public virtual unsafe CCellDef* GetCellDef() {
				return m_pOwner.GetCellDef();
			}
		}


		/// <summary>
		/// Row and column indices; the nested adapters read them on every call instead of copying
		/// them.
		/// </summary>
		private int m_lRowIndex; // [LocImp2]
		private int m_lColIndex; // [LocImp2]
		private XValueSinkMG m_pValueSink;
		private XCellDefSinkMG m_pCellDefSink;

		internal TListGridCell(IGridCellSinkMG pOleGridCellSink, int lRowIndex, int lColIndex)
		{
			// The sink is connected first so that GetParentSink can resolve the parent from the
			// moment the adapters below are created.
			ConnectSink(pOleGridCellSink);
			m_lRowIndex = lRowIndex;
			m_lColIndex = lColIndex;
			m_pValueSink = new XValueSinkMG(this);
			m_pCellDefSink = new XCellDefSinkMG(this);
		} 

	/*
	** The implementation of CSink's functions
	*/
		protected override Object/*!*/ GetThisAsCObject() {
			return this;
		}

	/*
	** Error handling
	*/
		private void GenerateException(ushort errCode) {
			Module1.TList_ThrowException(errCode);
		}

	/*
	** CellDef
	*/
		internal unsafe CCellDef* GetOrCreateCellDef() {
			// Returns null when detached from a parent, so wrappers built on m_pCellDefSink then
			// have no cell definition to work on.
			if (this.GetParentSink() != null) {
				return this.GetParentSink().GetOrCreateGCellCellDef(this.m_lRowIndex, this.m_lColIndex);
			}
			return null; // no cellDef is supported
		}

		internal unsafe CCellDef* GetCellDef() {
			if (this.GetParentSink() != null) {
				return this.GetParentSink().GetGCellCellDef(this.m_lRowIndex, this.m_lColIndex);
			}
			return null; // no cellDef is supported
		}

		internal unsafe CTListGrid* GetGrid() {
			// Walks parent sink, then managed grid, then native grid, returning null at the first
			// missing link.
			if (this.GetParentSink() == null) {
				return null;
			}
			TListGrid/*Managed*/ tlistGrid = this.GetParentSink().GetGCellTListGrid();
			if (tlistGrid == null) {
				return null;
			}
			return tlistGrid.GetGrid();
		}
		internal unsafe CTListGrid* GetGridEx() {
			// Variant for callers that need a grid: a null result becomes exception 20143 instead
			// of a null pointer.
			CTListGrid* pGrid = this.GetGrid();
			if (null == pGrid)
				Module1.TList_ThrowException(20143);
			return pGrid;
		}
		/// <summary>
		/// Same null chain as GetGrid, ending at the managed window instead of the native grid.
		/// </summary>
		internal TListWin GetTListWin() {
			if (this.GetParentSink() == null) {
				return null;
			}
			TListGrid/*Managed*/ tlistGrid = this.GetParentSink().GetGCellTListGrid();
			if (tlistGrid != null) {
				return tlistGrid.GetTListWin();
			}
			return null;
		}
		//
		// Return	[U1]	TRUE if this gcell is in the tree column of a tree grid
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool IsTreeColumnInTreeGrid() {
			// True only when every check passes: a parent exists, its grid is a tree grid, this
			// column's attribute is AttrTree, and the grid has both a TList and a native grid.
			if (GetParentSink() != null) {
				TListGrid tlistManaged = GetParentSink().GetGCellTListGrid();
				if (tlistManaged != null && tlistManaged.IsTreeGrid() != 0
						&& (CAttribute*) GetParentSink().GetGCellAttribute(m_lColIndex) == (CAttribute*) Module1.AttrTree) {
					// GCELL/TREE CHECK - We check the owner tree grid and that it is in tree state, also it is the Tree attribute
					if (tlistManaged.GetTList() != null && tlistManaged.GetGrid() != null)
						return true;
				}
			}
			return false;
		}

		private IValueSinkMG/*!*/ GetValueSinkMG() {
			return m_pValueSink;
		}
		private ICellDefSinkMG/*!*/ GetCellDefSinkMG() {
			return m_pCellDefSink;
		}

	/*
	** Gets Parent Sink
	*/
		private IGridCellSinkMG GetParentSink() {
			// The as-cast gives null when the connected sink is not an IGridCellSinkMG, which
			// every caller here treats as detached.
			return GetSinkMG() as IGridCellSinkMG;
		}

		internal int GetColIndex() {
			return this.m_lColIndex;
		}
		internal int GetRowIndex() {
			return this.m_lRowIndex;
		}
		/// <summary>
		/// Because the adapters read the indices on each call, moving a cell with these setters
		/// also moves existing value and cell-def wrappers.
		/// </summary>
		internal void SetColIndex(int Index) {
			this.m_lColIndex = Index;
		}
		internal void SetRowIndex(int Index) {
			this.m_lRowIndex = Index;
		}

	/*
	** CellDef
	*/
		public unsafe TListCellDef/*!*/ CellDef {
			get{
				// A fresh wrapper is returned on each read; all of them reach the same cell
				// definition through m_pCellDefSink.
				return new TListCellDef(m_pCellDefSink, (uint/*!*/) 0, 0);
			}

			set{
				if (value == null) { // Removes the CellDef content, the instance is not destroyed
					TListCellDef dummyCellDef = new TListCellDef(m_pCellDefSink, (uint/*!*/) 0, 0);
					if (dummyCellDef != null)
						dummyCellDef.RemoveValues();
				}
			}
		}

		/// <summary>
		/// Returns null when the cell has no parent sink.
		/// </summary>
		public TListGrid/*Managed*/ Grid {
			get{
				TListGrid k = null;
				if (this.GetParentSink() != null) {
					k = GetParentSink().GetGCellTListGrid();
				}
				return k;
			}
		}

		public int Row {
			get{
				return (int) m_lRowIndex;
			}
		}

		public int Col {
			get{
				return (int) m_lColIndex;
			}
		}


		public unsafe TListValue/*!*/ Value {
			get{
				TListValue v = null;
				if (GetParentSink() != null) {
					// The column's attribute decides which value is meant; with no parent or no
					// attribute the property returns null.
					CAttribute* pAttribute = GetParentSink().GetGCellAttribute(m_lColIndex);
					if (pAttribute != null) {
						v = new TListValue(m_pValueSink as IValueSinkMG, pAttribute, null);
					}
				}
				return v;
			}
		}


		public unsafe bool Selected {
			[return: MarshalAs(UnmanagedType.U1)]
			get{
				// Reading is lenient: with no native grid the cell is reported as not selected.
				CTListGrid* ctlistGrid = GetGrid();
				if (null != ctlistGrid) {
					return Module1.TLIis_gcell_sel(ctlistGrid, m_lRowIndex, m_lColIndex) ? true: false;
				}
				return false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set{
				ushort errCode;
				// Writing requires a grid, so a detached cell throws 20143 from GetGridEx before
				// any change is attempted.
				CTListGrid* ctlistGrid = GetGridEx();
				if (value == true) {
					errCode = Module1.TLIset_gcell_sel(ctlistGrid, m_lRowIndex, m_lColIndex);
				} else {
					errCode = Module1.TLIreset_gcell_sel(ctlistGrid, m_lRowIndex, m_lColIndex);
				}
				if (0 != errCode)
			    Module1.TList_ThrowException(errCode);
			}
		}


		public unsafe Object/*v*/ CheckboxValue {
			get{
				object/*v*/ oObjectRetr = null;

				TListCellDef/*Managed Class*/ temp;
				// In the tree column of a tree grid the checkbox belongs to the tree item, so the
				// item's cell def is looked up by tree index; otherwise this cell's own cell def
				// is used.
				if (this.IsTreeColumnInTreeGrid()) {
					int lItemIndex = (int) GetParentSink().GetGCellIndexInTree(m_lRowIndex);
					temp = GetTListWin().GetTreeItem_TListCellDef(lItemIndex, 1);
				} else {
					temp = new TListCellDef(m_pCellDefSink, (uint/*!*/) 0, 0);
				}

				// When no cell def could be obtained the getter returns null instead of throwing.
				if (temp != null) {
					oObjectRetr = temp.GetCheckboxValue(); // temp
				}
				return oObjectRetr;
			}
			set{

				TListCellDef/*Managed Class*/ temp;
				if (this.IsTreeColumnInTreeGrid()) {
					int lItemIndex = (int) GetParentSink().GetGCellIndexInTree(m_lRowIndex);
					temp = GetTListWin().GetTreeItem_TListCellDef(lItemIndex, 1);
				} else {
					temp = new TListCellDef(m_pCellDefSink, (uint/*!*/) 0, 0);
				}

				// The setter is strict where the getter is lenient: a missing cell def raises
				// 20126.
				if (temp != null) {
					temp.SetCheckboxValue(value);
				}
				else
					Module1.TList_ThrowException(20126);
			}
		}
	}; // End of Class TListGridCell
}
