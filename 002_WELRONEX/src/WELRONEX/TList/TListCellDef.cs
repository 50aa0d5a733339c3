/*
 * Exposes the display settings of a cell definition as designer-visible properties: pictures,
 * colors, alignments, borders, gradients, RTF style, 3D text, selection behavior and margins. Each
 * property maps to one attribute and passes it to attribute-keyed helpers (color, picture, enum
 * and offset get/set). Those helpers store the value on the native cell definition or remove it.
 * The stored cell-definition type decides whether border, gradient and background settings go to
 * the normal attributes or to the selected-state ones. Several properties have only a setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    [Serializable]
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.TypeConverterAttribute(typeof(TListCellDefConverter))]
    public partial class TListCellDef : CSinkHolderMG
    {

        #region Private vars and functions

        /// <summary>
        /// Native cell definition, which may be null; RemoveDataFromCellDef creates it on demand
        /// before touching values.
        /// </summary>
        unsafe private CCellDef* m_pCellDef;
        /// <summary>
        /// Holds a CellStateType value as an int; IsItInnerCellDef compares it with the selected
        /// state types.
        /// </summary>
        int m_enumCellDefType;	// used if m_pCellDef == 0


        override unsafe protected object GetThisAsCObject()
        {
            return this;
        }

        /// ITEM PROCESSING ROUTINES
        unsafe internal void RemoveDataFromCellDef(CAttribute* pAttribute)
        {
            // Make sure we always have a celldef to work with
            CreateCellDef();
            // Creation can still leave the pointer null, so the delete runs only when a definition
            // exists.
            if (null != m_pCellDef)
            {
                // The cell definition is passed as a CValues pointer so that the values stored
                // under this one attribute are deleted.
                Utilites.CValues_DeleteValues((CValues*)m_pCellDef, pAttribute);
            }
        }
        /// <summary>
        /// Color getter that passes Black as the second argument to the two-argument overload; most
        /// color properties here read through it.
        /// </summary>
        unsafe internal Color GetColorByAttribute(CAttribute* pAtrribute)
        {
            return GetColorByAttribute(pAtrribute, Color.Black);
        }

        internal int GetCellDefType()
        {
            return m_enumCellDefType;
        }

        /// <summary>
        /// Raises the given TList error code through the shared utility.
        /// </summary>
        private void GenerateException(UInt16 errCode)
        {
            Utilites.TList_ThrowException(errCode);
        }

        unsafe private void GenerateException(CAttribute* pAttribute)
        {
            Utilites.TList_ThrowException((UInt16)TListError.TLCERR_INVALID_IN_PACKAGERS);
        }


        /// <summary>
        /// Returns null when the sink holder's sink is not a cell-definition sink.
        /// </summary>
        ICellDefSinkMG GetParentSink()
        {
            return this.GetSinkMG() as ICellDefSinkMG;
        }

        /// <summary>
        /// Returns 1 for the Selected and SelInverted types and 0 for all others. The result steers
        /// BackColor, BorderStyle, BorderColor and the gradient properties to the Selcell or Selbk2
        /// attributes instead of the normal ones.
        /// </summary>
        int IsItInnerCellDef() //Boolean
        {
            return (m_enumCellDefType == (int)CellStateType.CellStateType_Selected || m_enumCellDefType == (int)CellStateType.CellStateType_SelInverted) ? 1 : 0;
        }

        int CheckAndThrowVersionError(uint dwVersionPattern, int bThrowError) //Boolean
        {
            return 1;
        }

        #endregion


        /*  TListCellDef Properties  */
        #region Picture Properties

        [DefaultValue(typeof(object), "(None)")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Set and return the picture associated with a TListCellDef object in normal state")]
        unsafe public Image Picture
        {
            get
            {
                // Normal-state picture, stored under the picture attribute; PictureSelected uses a
                // separate attribute.
                return GetPictureByAttribute(ListPropertyPars.pAttrPicture);
            }
            set
            {
                SetPictureByAttribute(ListPropertyPars.pAttrPicture, value);
            }
        }

        [DefaultValue(typeof(object), "(None)")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Set and return the picture associated with a TListCellDef object in selected state")]
        unsafe public Image PictureSelected
        {
            get
            {
                return GetPictureByAttribute(ListPropertyPars.pAttrPicSelected);
            }
            set
            {
                SetPictureByAttribute(ListPropertyPars.pAttrPicSelected, value);
            }
        }

        #endregion//Picture Properties

        #region Color Properties

        /// <summary>
        /// If the attribute reports a data type other than COLOR, the value is silently dropped.
        /// When no attribute info is found, the value is stored anyway.
        /// </summary>
        unsafe private void SetBackColorWithAttributeCheck(Color val, CAttribute* pAttribute)
        {
            CAttributeInfo* pAtrInfo = Utilites.CAttribute_GetAttributeInfo(pAttribute);
            if (null != pAtrInfo)
            {
                if (pAtrInfo->wType != (ushort)DataType.COLOR)
                    return;
            }
            Color backColor = val;
            SetColorByAttribute(pAttribute, backColor);
        }

        /// <summary>
        /// Inner (selected-state) definitions write to the second selection background attribute.
        /// All others write to the ordinary background attribute.
        /// </summary>
        private void SetBackColor(Color val)
        {
            if (0 != IsItInnerCellDef())
            {
                SetBackColorWithAttributeCheck(val, ListPropertyPars.pAttrSelbk2);
                return;
            }
            SetBackColorWithAttributeCheck(val, ListPropertyPars.pAttrBackColor);
        }

        [DefaultValue(typeof(Color), "Silver")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the default color displayed in background of a cell")]
        unsafe public Color BackColor
        {
            set
            {
                SetBackColor(value);
            }
        }


        [DefaultValue(typeof(Color), "Black")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the default color in which text of a cell is displayed")]
        unsafe public Color ForeColor
        {
            get
            {
                Color foreColor = GetColorByAttribute(ListPropertyPars.pAttrTextColor);
                return foreColor;
            }
            set
            {
                Color foreColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrTextColor, foreColor);
            }
        }


        /// <summary>
        /// Designer default as red, green, blue components.
        /// </summary>
        [DefaultValue(typeof(Color), "178, 180, 191")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the background color of a selected cell")]
        unsafe public Color SelBackColor
        {
            get
            {
                Color selBgColor = GetColorByAttribute(ListPropertyPars.pAttrSelbk);
                return selBgColor;
            }
            set
            {
                Color selBgColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrSelbk, selBgColor);
            }
        }


        [DefaultValue(typeof(Color), "Black")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the foreground color used to display text in a selected cell")]
        unsafe public Color SelForeColor
        {
            get
            {
                Color selForeColor = GetColorByAttribute(ListPropertyPars.pAttrSelcolor);
                return selForeColor;
            }
            set
            {
                Color selForeColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrSelcolor, selForeColor);
            }
        }

        #endregion//Color Properties
        #region Alignment Properties


        [DefaultValue(typeof(PicAlignment), "CenterCenter")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies how the picture will be displayed in a cell")]
        unsafe public PicAlignment PictureAlignment
        {
            set
            {
                // Each enum property writes its value as an int, tagged with its DataType, under
                // its attribute; the two -1 arguments are the same for every enum property in this
                // class.
                SetEnum((int)value, -1, (int)DataType.PICALIGN, -1, ListPropertyPars.pAttrPicalign);
            }
        }

        [DefaultValue(typeof(TextAlignment), "LeftCenter")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the text alignment for a cell")]
        unsafe public TextAlignment TextAlignment
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.TEXTALIGN, -1, ListPropertyPars.pAttrLineJustify);
            }
        }

        [DefaultValue(typeof(CellAlignment), "Left")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the alignment between text and picture in a cell")]
        unsafe public CellAlignment Alignment
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.HALIGN, -1, ListPropertyPars.pAttrHJustify);
            }
        }
        #endregion//Alignment Properties
        #region Border Properties

        [DefaultValue(typeof(CellBorderStyle), "None")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines what borders will be drawn around an Item cell")]
        unsafe public CellBorderStyle BorderStyle
        {
            set
            {
                CAttribute* pAttribute = null;
                // Selected-state definitions keep their border style under a separate attribute,
                // so normal and selected borders stay independent.
                if (0 != IsItInnerCellDef())
                    pAttribute = ListPropertyPars.pAttrSelcellBorderStyle;
                else
                    pAttribute = ListPropertyPars.pAttrCellBorderStyle;
                SetEnum((int)value, -1, (int)DataType.CELLBORDERSTYLE, -1, pAttribute);
            }
        }

        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the default border color displayed around an item cell")]
        unsafe public Color BorderColor
        {
            set
            {
                // The attribute is chosen the same way as for BorderStyle, so a selected-state
                // definition sets the selected border color.
                CAttribute* pAttribute;
                if (0 != IsItInnerCellDef())
                    pAttribute = ListPropertyPars.pAttrSelcellBorderColor;
                else
                    pAttribute = ListPropertyPars.pAttrCellBorderColor;

                Color borderColor = value;
                SetColorByAttribute(pAttribute, borderColor);
            }
        }



        #endregion//Border Properties
        #region Gradient Properties

        [DefaultValue(typeof(GradientStyle), "None")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Allow painting gradually changing colors on this cell background")]
        unsafe public GradientStyle GradientStyle
        {
            set
            {
                // Selected and normal gradients use separate style, start-color and end-color
                // attributes; the three gradient setters make the same choice.
                CAttribute* pAttribute;
                if (0 != IsItInnerCellDef())
                    pAttribute = ListPropertyPars.pAttrSelcellGradientStyle;
                else
                    pAttribute = ListPropertyPars.pAttrCellGradientStyle;

                SetEnum((int)value, -1, (int)DataType.GRADIENTSTYLE, -1, pAttribute);
            }
        }

        [DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the color which gradient background of control start from")]
        unsafe public Color GradientColorFrom
        {
            set
            {
                CAttribute* pAttribute;
                if (0 != IsItInnerCellDef())
                    pAttribute = ListPropertyPars.pAttrSelcellGradientFrom;
                else
                    pAttribute = ListPropertyPars.pAttrCellGradientFrom;

                Color gradientFrom = value;
                SetColorByAttribute(pAttribute, gradientFrom);
            }
        }

        [DefaultValue(typeof(Color), "Blue")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the color which gradient background of control will be stop")]
        unsafe public Color GradientColorTo
        {
            set
            {
                CAttribute* pAttribute;
                if (0 != IsItInnerCellDef())
                    pAttribute = ListPropertyPars.pAttrSelcellGradientTo;
                else
                    pAttribute = ListPropertyPars.pAttrCellGradientTo;

                Color gradientTo = value;
                SetColorByAttribute(pAttribute, gradientTo);
            }
        }



        #endregion//Gradient Properties

        #region RTF Properties

        [DefaultValue(typeof(RTFStyle), "None")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines whether TList interprets and displays text for an item or item grid cell as RTF formatted text")]
        unsafe public RTFStyle RTFStyle
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.RTFSTYLE, -1, ListPropertyPars.pAttrRtfStyle);
            }
        }



        #endregion//RTF Properties

        /*  CellDef editor properties  */
        #region Editor properties

        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("References an object holding the editing style and providing access to the edit objects")]
        public TListEditInfo EditInfo
        {
            get
            {
                // A new edit-info object bound to this cell definition is built on each read, so
                // two reads return different instances.
                TListEditInfo val = new TListEditInfo(this);
                return val;
            }
        }


        #endregion//Editor properties

        #region 3D font Properties

        [DefaultValue(typeof(Font3D), "Normal")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Allows displaying cell text in 3D style")]
        unsafe public Font3D Font3D
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.FONT3D, -1, ListPropertyPars.pAttr3DType);
            }
        }

        [DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines what color is used to draw a cell text shadow")]
        unsafe public Color FontShadowColor
        {
            get
            {
                Color shadowColor = GetColorByAttribute(ListPropertyPars.pAttrShadowColor);
                return shadowColor;
            }
            set
            {
                Color shadowColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrShadowColor, shadowColor);
            }
        }

        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines what color is used to draw a selected cell text shadow")]
        unsafe public Color FontShadowSelectedColor
        {
            get
            {
                Color shadowSelectedColor = GetColorByAttribute(ListPropertyPars.pAttrShadowSelectedColor);
                return shadowSelectedColor;
            }
            set
            {
                Color shadowSelectedColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrShadowSelectedColor, shadowSelectedColor);
            }
        }


        #endregion//3D font Properties

        #region Celldef properties

        [DefaultValue(typeof(CellActivation), "Inaccessible")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Controls a cell access by focus rectangle")]
        unsafe public CellActivation Activatable
        {
            set
            {
                // Stored under the BOOL data type, so the enum's integer value is what gets
                // written. Selectable below does the same.
                SetEnum((int)value, -1, (int)DataType.BOOL, -1, ListPropertyPars.pAttrActivatable);
            }
        }

        [DefaultValue(typeof(CellSelection), "Selectable")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies whether TList item can be selected or not")]
        unsafe public CellSelection Selectable
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.BOOL, -1, ListPropertyPars.pAttrSelectable);
            }
        }

        [DefaultValue(typeof(InvBorderStyle), "Change")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies selection border style")]
        unsafe public InvBorderStyle SelBorderStyle
        {
            set
            {
                SetEnum((int)value, -1, (int)DataType.INVBORDERSTYLE, -1, ListPropertyPars.pAttrSelBorderStyle);
            }
        }

        [DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Determines the selection border color")]
        unsafe public Color SelBorderColor
        {
            get
            {
                // The fallback passed here is white as a Win32 COLORREF, matching the designer
                // default, not the Black that the one-argument overload passes.
                Color selBorderColor = GetColorByAttribute(ListPropertyPars.pAttrSelBorderColor,
                                   ColorTranslator.FromWin32((int)0x00FFFFFF));
                return selBorderColor;
            }
            set
            {
                Color selBorderColor = value;
                SetColorByAttribute(ListPropertyPars.pAttrSelBorderColor, selBorderColor);
            }
        }



        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies selection font")]
        [DefaultValue(typeof(System.Drawing.Font), "(none)")]
        public System.Drawing.Font SelFont
        {
            get
            {
                return null;
            }

            set
            {
            }

        }


        [DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the left offset of a cell")]
        unsafe public int MarginLeft
        {
            get
            {
                // Left and right margins go through the horizontal offset helpers; top and bottom
                // go through the vertical ones.
                return GetHOffset(ListPropertyPars.pAttrOffsetLeft);
            }
            set
            {
                SetHOffset(value, ListPropertyPars.pAttrOffsetLeft);
            }
        }

        [DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the right offset of a cell")]
        unsafe public int MarginRight
        {
            get
            {
                return GetHOffset(ListPropertyPars.pAttrOffsetRight);
            }
            set
            {
                SetHOffset(value, ListPropertyPars.pAttrOffsetRight);
            }
        }

        [DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the top offset of a cell")]
        unsafe public int MarginTop
        {
            get
            {
                return GetVOffset(ListPropertyPars.pAttrOffsetTop);
            }
            set
            {
                SetVOffset(value, ListPropertyPars.pAttrOffsetTop);
            }
        }

        [DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("Default Cell Object")]
        [System.ComponentModel.Description("Specifies the bottom offset of a cell")]
        unsafe public int MarginBottom
        {
            get
            {
                return GetVOffset(ListPropertyPars.pAttrOffsetBottom);
            }
            set
            {
                SetVOffset(value, ListPropertyPars.pAttrOffsetBottom);
            }
        }



        #endregion
    }
}
