/*
 * Wraps a native cell-definition block in a component that a property grid can edit. Most public
 * properties forward to attribute-keyed helpers, such as GetColorByAttribute, SetColorByAttribute,
 * SetEnum and GetHOffset, which read or write one attribute of the cell def. TListCellDefConverter
 * lets the grid expand the object into its own properties. m_enumCellDefType feeds
 * IsItInnerCellDef, which decides whether the background, border and gradient properties use the
 * Inner attribute set or the ordinary one. The same public property can therefore land on a
 * different stored attribute depending on that type code. Failures go through
 * Module1.TList_ThrowException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Makes a cell def expandable in a property grid: it reports that properties are supported and
    /// hands back the object's own property list.
    /// </summary>
    public class TListCellDefConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// Asks TypeDescriptor for the properties of the edited value, filtered by the grid's
        /// attributes, so the expanded rows are exactly the value's public properties. Nothing
        /// comes from the converter itself.
        /// </summary>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] filter)
        {
            return TypeDescriptor.GetProperties(value, filter);
        }

        /// <summary>
        /// Returning true is what makes the grid show an expand box and call GetProperties. With
        /// false the object would appear only as a single text row.
        /// </summary>
        [ return : MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1) ]
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
    }

  [System.SerializableAttribute()]
  [TypeConverter(typeof(TListCellDefConverter))]
  [DesignTimeVisible(false)]
  public partial class TListCellDef: CSinkHolderMG
  {
    /// <summary>
    /// Native cell-definition pointer. RemoveDataFromCellDef treats zero as "no native block", so
    /// every use has to tolerate null.
    /// </summary>
    unsafe private CCellDef * m_pCellDef;
    /// <summary>
    /// Type code of this cell def. Only the values 5 and 6 are tested here, and they switch several
    /// properties to their Inner attributes.
    /// </summary>
    private Int32 m_enumCellDefType;

    protected override Object GetThisAsCObject(){
      return (Object)this;
    }	

    /// <summary>
    /// CreateCellDef runs first, and the attribute is removed only when m_pCellDef is non-zero
    /// afterwards. A cell def that still has no native block is left unchanged rather than
    /// dereferenced.
    /// </summary>
    unsafe internal void RemoveDataFromCellDef( CAttribute* pAttribute )
    {
      CreateCellDef();
      if( 0 != (nint)m_pCellDef )
      {
        // The cell def pointer is reinterpreted as a CValues block, because RemoveAttributeValue
        // works on that layout.
        Module1.RemoveAttributeValue( (CValues*)m_pCellDef, pAttribute );
      }
    }

	/// <summary>
	/// Convenience overload that passes Color.Black as the second argument to the two-argument
	/// GetColorByAttribute.
	/// </summary>
	unsafe internal Color GetColorByAttribute( CAttribute* pAtrribute )
	{
		Color curColor = Color.Black;
		return GetColorByAttribute(pAtrribute, curColor);
    }
	/// <summary>
	/// Exposes the raw type code so other code in the assembly can make the same inner/ordinary
	/// distinction.
	/// </summary>
	internal Int32 GetCellDefType() {return m_enumCellDefType;}
//Implementation

	private void GenerateException(UInt16 errCode)
	{
		Module1.TList_ThrowException(errCode);
	}
    /// <summary>
    /// Throws error 20244 whatever attribute is passed; the pointer does not change the code.
    /// </summary>
    unsafe private void GenerateException(CAttribute * pAttribute)
	{
		Module1.TList_ThrowException(20244);
	}

	/// <summary>
	/// Returns null when the connected sink does not implement ICellDefSinkMG, so callers must
	/// check before use.
	/// </summary>
	private ICellDefSinkMG GetParentSink()
	{
        return GetSinkMG() as ICellDefSinkMG;
	}
	/// <summary>
	/// Returns 1 for type codes 5 and 6, otherwise 0. For example, a cell def with code 6 gives 1,
	/// so its BackColor is read from InnerBackColorAttribute, while code 2 gives 0 and uses
	/// BackColorAttribute.
	/// </summary>
	private int IsItInnerCellDef()
	{
        return (m_enumCellDefType == 5 ||
           m_enumCellDefType == 6)? 1 : 0;
	}
	private int CheckAndThrowVersionError(UInt32 dwVersionPattern, int bThrowError)
	{
		return 1;
	}
	//Property Handlers
	// Colors .Picture
	[Category("Default Cell Object")]
	[DefaultValue(typeof(Object), "(None)")]
	[Description("Set and return the picture associated with a TListCellDef object in normal state")]
	public System.Drawing.Image Picture
	{
		get
		{
			unsafe
			{
				// The normal-state picture and the selected-state picture (PictureSelected) are
				// kept under separate attributes, so setting one never changes the other.
				return GetPictureByAttribute (Module1.PictureAttribute);
			}
		}            
		set
		{
			unsafe
			{
				SetPictureByAttribute (Module1.PictureAttribute, value);
			}
		}
	}

	// Colors .PictureSelected
	[Category("Default Cell Object")]
	[Description("Set and return the picture associated with a TListCellDef object in selected state")]
	[DefaultValue(typeof(Object), "(None)")]
	public System.Drawing.Image PictureSelected
	{
		get
		{
			unsafe
			{
				return GetPictureByAttribute (Module1.PictureSelectedAttribute);
			}
		}            
		set
		{
			unsafe
			{
				SetPictureByAttribute (Module1.PictureSelectedAttribute, value);
			}
		}
	}

	// Colors .BackColor
	[Category("Default Cell Object")]
	[Description("Determines the default color displayed in background of a cell")]
	[DefaultValue(typeof(Color), "Silver")]
	public Color BackColor
	{
		get
		{
			unsafe
			{
				// The Silver DefaultValue above is designer metadata only: it decides whether the
				// property is serialized or reset. The value returned here comes from whichever
				// attribute the inner test selects.
				if (IsItInnerCellDef()!=0)
					return GetColorByAttribute (Module1.InnerBackColorAttribute);
				else
					return GetColorByAttribute (Module1.BackColorAttribute);
			}
		}
		set
		{
			unsafe
			{
				// Getter and setter must make the same inner test; otherwise a value written to
				// one attribute would be read back from the other.
				if (IsItInnerCellDef()!=0)
					SetColorByAttribute (Module1.InnerBackColorAttribute, value);
				else
					SetColorByAttribute (Module1.BackColorAttribute, value);
			}
		}
	}

	// Colors .ForeColor
	[Category("Default Cell Object")]
	[Description("Determines the default color in which text of a cell is displayed")]
	[DefaultValue(typeof(Color), "Black")]
	public Color ForeColor
	{
		get
		{
			unsafe
			{
				// ForeColor has no inner variant, so inner and ordinary cell defs share
				// ForeColorAttribute.
				return GetColorByAttribute (Module1.ForeColorAttribute);
			}
		}
		set
		{
			unsafe
			{
				SetColorByAttribute (Module1.ForeColorAttribute, value);
			}
		}
	}

	// Colors .SelBackColor
	[Category("Default Cell Object")]
	[Description("Determines the background color of a selected cell")]
	[DefaultValue(typeof(Color), "178, 180, 191")]
	public Color SelBackColor
	{
		get
		{
			unsafe
			{
				return GetColorByAttribute (Module1.SelBackColorAttribute);
			}
		}
		set
		{
			unsafe
			{
				SetColorByAttribute (Module1.SelBackColorAttribute,  value);
			}
		}
	}

	// Colors .SelForeColor
	[Category("Default Cell Object")]
	[Description("Determines the foreground color used to display text in a selected cell")]
	[DefaultValue(typeof(Color), "Black")]
	public Color SelForeColor
	{
		get
		{
			unsafe
			{
				return this.GetColorByAttribute (Module1.SelForeColorAttribute);
			}
		}
		set
		{
			unsafe
			{
				SetColorByAttribute (Module1.SelForeColorAttribute,  value);
			}
		}
	}

	// Colors .PictureAlignment
	[Category("Default Cell Object")]
	[Description("Specifies how the picture will be displayed in a cell")]
	[DefaultValue(typeof(PicAlignment), "CenterCenter")]
	public PicAlignment PictureAlignment
	{
		set
		{
			unsafe
			{
				// The enum is cast to Int32 before it goes to SetEnum, so the stored attribute
				// holds the member's underlying number, not its name. The other numeric arguments
				// differ from property to property and are passed through as written.
				SetEnum((Int32)value, -1, 13, -1, Module1.PictureAlignmentAttribute);
			}
		}
	}

	// Colors .TextAlignment
	[Category("Default Cell Object")]
	[Description("Specifies the text alignment for a cell")]
	[DefaultValue(typeof(TextAlignment), "LeftCenter")]
	public TextAlignment TextAlignment
	{
		set
		{
			unsafe
			{
				SetEnum((Int32)value, -1, 10, -1, Module1.TextAlignmentAttribute);
			}
		}
	}

	// Colors .Alignment
	[Category("Default Cell Object")]
	[Description("Determines the alignment between text and picture in a cell")]
	[DefaultValue(typeof(CellAlignment), "Left")]
	public CellAlignment Alignment
	{
		set
		{
			unsafe
			{
			SetEnum((Int32)value, -1, 4, -1, Module1.CellAlignmentAttribute);
			}
		}
	}

	// Colors .BorderStyle
	[Category("Default Cell Object")]
	[Description("Determines what borders will be drawn around an Item cell")]
	[DefaultValue(typeof(CellBorderStyle), "None")]
	public CellBorderStyle BorderStyle
	{
		set
		{
			unsafe
			{
				// Picks the attribute first and then makes a single SetEnum call, so both cell-def
				// kinds share one validation path.
				CAttribute *pAttribute;
				if (IsItInnerCellDef()!=0)
					pAttribute = Module1.InnerBorderStyleAttribute;
				else
					pAttribute = Module1.BorderStyleAttribute;

				SetEnum((Int32)value, -1, 5, -1, pAttribute);
			 }
		}
	}

	// Colors .BorderColor
	[Category("Default Cell Object")]
	[Description("Determines the default border color displayed around an item cell")]
	[DefaultValue(typeof(Color), "Black")]
	public Color BorderColor
	{
		get
		{
			unsafe
			{
				// The getter's inner test matches the setter below, so a border color set on an
				// inner cell def reads back from InnerBorderColorAttribute.
				if (IsItInnerCellDef()!=0)
					return GetColorByAttribute (Module1.InnerBorderColorAttribute);
				else
					return GetColorByAttribute (Module1.BorderColorAttribute);
			}
		}
		set
		{
			unsafe
			{
				CAttribute *pAttribute;
				if (IsItInnerCellDef()!=0)
					pAttribute = Module1.InnerBorderColorAttribute;
				else
					pAttribute = Module1.BorderColorAttribute;
				SetColorByAttribute (pAttribute, value);
			}
		}
	}

	// Colors .GradientStyle
	[Category("Default Cell Object")]
	[Description("Allow painting gradually changing colors on this cell background")]
	[DefaultValue(typeof(GradientStyle), "None")]
	public GradientStyle GradientStyle
	{
		set
		{
			unsafe
			{
				CAttribute *pAttribute;
				// Same inner/ordinary choice as BorderStyle: type codes 5 and 6 store the gradient
				// style under InnerGradientStyleAttribute.
				if (IsItInnerCellDef()!=0)
				    pAttribute = Module1.InnerGradientStyleAttribute;
				else
				    pAttribute = Module1.GradientStyleAttribute;

				SetEnum((Int32)value, -1, 5, -1, pAttribute);
			}
		}
	}

	// Colors .GradientColorFrom
	[Category("Default Cell Object")]
	[Description("Specifies the color which gradient background of control start from")]
	[DefaultValue(typeof(Color), "White")]
	public Color GradientColorFrom
	{
		get
		{
	    unsafe
			{
				// GradientColorFrom and GradientColorTo switch attributes on the same test, so
				// both ends of a gradient always belong to the same set.
				if (IsItInnerCellDef()!=0)
					return GetColorByAttribute (Module1.InnerGradientColorFromAttribute);
				else
					return GetColorByAttribute (Module1.GradientColorFromAttribute);
			}
		}
		set
		{
	    unsafe
			{
				CAttribute *pAttribute;
				if (IsItInnerCellDef()!=0)
					pAttribute = Module1.InnerGradientColorFromAttribute;
				else
					pAttribute = Module1.GradientColorFromAttribute;
				SetColorByAttribute( pAttribute, value);
			}
		}
	}

	// Colors .GradientColorTo
	[Category("Default Cell Object")]
	[Description("Specifies the color which gradient background of control will be stop")]
	[DefaultValue(typeof(Color), "Blue")]
	public Color GradientColorTo
	{
		get
		{
	    unsafe
			{
				if (IsItInnerCellDef()!=0)
					return GetColorByAttribute (Module1.InnerGradientColorToAttribute);
				else
					return GetColorByAttribute (Module1.GradientColorToAttribute);
			}
		}
		set
		{
	    unsafe
			{
				CAttribute *pAttribute;
				if (IsItInnerCellDef()!=0)
					pAttribute = Module1.InnerGradientColorToAttribute;
				else
					pAttribute = Module1.GradientColorToAttribute;
				SetColorByAttribute( pAttribute, value);
			}
		}
	}

	// Colors .RTFStyle
	[Category("Default Cell Object")]
	[Description("Determines whether TList interprets and displays text for an item or item grid cell as RTF formatted text")]
	[DefaultValue(typeof(RTFStyle), "None")]
	public RTFStyle RTFStyle
	{
		set
		{
	    unsafe
			{
				SetEnum((Int32)value, -1, 2, -1, Module1.RTFStyleAttribute);
			}
		}
	}

	// Colors .EditInfo
	[Category("Default Cell Object")]
	[Description("References an object holding the editing style and providing access to the edit objects")]
	[Browsable(false)]
	public TListEditInfo EditInfo
	{
		get
		{
			unsafe
			{
				// Each read builds a fresh TListEditInfo that refers back to this cell def.
				// Wrappers obtained separately are distinct objects over the same underlying data.
				return new TListEditInfo (this);
			}
		}
	}

	// Colors .Font3D
	[Category("Default Cell Object")]
	[Description("Allows displaying cell text in 3D style")]
	[DefaultValue(typeof(Font3D), "Normal")]
	public Font3D Font3D
	{
		set
		{
	    unsafe
			{
				SetEnum((Int32)value, -1, 3, -1, Module1.Font3DAttribute);
			}
		}
	}

	// Colors .FontShadowColor
	[Category("Default Cell Object")]
	[Description("Determines what color is used to draw a cell text shadow")]
	[DefaultValue(typeof(Color), "White")]
	public Color FontShadowColor
	{
		get
		{
	    unsafe
			{
				return GetColorByAttribute (Module1.FontShadowColorAttribute);
			}
		}
		set
		{
	    unsafe
			{
				SetColorByAttribute (Module1.FontShadowColorAttribute, value);
			 }
		}
	}

	// Colors .FontShadowSelectedColor
	[Category("Default Cell Object")]
	[Description("Determines what color is used to draw a selected cell text shadow")]
	[DefaultValue(typeof(Color), "Black")]
	public Color FontShadowSelectedColor
	{
		get
		{
	    unsafe
			{
				return GetColorByAttribute(Module1.FontShadowSelectedColorAttribute);
			}
		}
		set
		{
	    unsafe
			{
				SetColorByAttribute (Module1.FontShadowSelectedColorAttribute, value);
			}
		}
	}

	// Colors .Activatable
	[Category("Default Cell Object")]
	[Description("Controls a cell access by focus rectangle")]
	[DefaultValue(typeof(CellActivation), "Inaccessible")]
	public CellActivation Activatable
	{
		set
		{
	    unsafe
			{
				SetEnum((Int32)value, -1, 2, -1, Module1.ActivatableAttribute);
			}
		}
	}

	// Colors .Selectable
	[Category("Default Cell Object")]
	[Description("Specifies whether TList item can be selected or not")]
	[DefaultValue(typeof(CellSelection), "Selectable")]
	public CellSelection Selectable
	{
		set
		{
	    unsafe
			{
				SetEnum((Int32)value, -1, 2, -1, Module1.SelectableAttribute);
			}
		}
	}

	// Colors .SelBorderStyle
	[Category("Default Cell Object")]
	[Description("Specifies selection border style")]
	[DefaultValue(typeof(InvBorderStyle), "Change")]
	public InvBorderStyle SelBorderStyle
	{
		set
		{
	    unsafe
			{
				SetEnum((Int32)value, -1, 7, -1, Module1.SelBorderStyleAttribute);
			}
		}
	}

	// Colors .SelBorderColor
	[Category("Default Cell Object")]
	[Description("Determines the selection border color")]
	[DefaultValue(typeof(Color), "White")]
	public Color SelBorderColor
	{
		get
		{
	    unsafe
			{
				// 16777215 is 0x00FFFFFF, which as an OLE color is white. This matches the White
				// DefaultValue, unlike the single-argument overload, which passes Black.
				Color def = Module1.OleColorToColor(16777215u);
				return GetColorByAttribute (Module1.SelBorderColorAttribute, def);
			}
		}
		set
		{
	    unsafe
			{
				SetColorByAttribute (Module1.SelBorderColorAttribute, value);
			 }
		}
	}

	// Colors .SelFont
	[Category("Default Cell Object")]
	[Description("Specifies selection font")]
	[DefaultValue(typeof(System.Drawing.Font), "(none)")]
	public Font SelFont
	{
		get
			{
				return null;
			}
		set
		{
		}
	}

	// Colors .MarginLeft
	[Category("Default Cell Object")]
	[Description("Specifies the left offset of a cell")]
	[DefaultValue(typeof(Int32), "0")]
	public int MarginLeft
	{
		get
		{
	    unsafe
			{
				// Left and right margins go through the horizontal offset helpers, and top and
				// bottom through the vertical ones, so each axis has its own get/set pair.
				return GetHOffset( Module1.MarginLeftAttribute );
			}
		}
		set
		{
	    unsafe
			{
				SetHOffset(value, Module1.MarginLeftAttribute);
			}
		}
	}
	
	// Colors .MarginRight
	[Category("Default Cell Object")]
	[Description("Specifies the right offset of a cell")]
	[DefaultValue(typeof(Int32), "0")]
	public int MarginRight
	{
		get
		{
	    unsafe
			{
				return GetHOffset (Module1.MarginRightAttribute);
			}
		}
		set
		{
	    unsafe
			{
				SetHOffset (value, Module1.MarginRightAttribute);
			}
		}
	}

	// Colors .MarginTop
	[Category("Default Cell Object")]
	[Description("Specifies the top offset of a cell")]
	[DefaultValue(typeof(Int32), "0")]
	public int MarginTop
	{
		get
		{
	    unsafe
			{
				// Vertical counterpart of the margin pair above: MarginTop and MarginBottom differ
				// only in the attribute they pass.
				return GetVOffset (Module1.MarginTopAttribute);
			}
		}
		set
		{
	    unsafe
			{
				SetVOffset (value, Module1.MarginTopAttribute);
			}
		}
	}

	// Colors .MarginBottom
	[Category("Default Cell Object")]
	[Description("Specifies the bottom offset of a cell")]
	[DefaultValue(typeof(Int32), "0")]
	public int MarginBottom
	{
		get
		{
	    unsafe
			{
				return GetVOffset (Module1.MarginBottomAttribute);
			}
		}
		set
		{
	    unsafe
			{
				SetVOffset (value, Module1.MarginBottomAttribute);
			 }
		}
	}


  }
}
