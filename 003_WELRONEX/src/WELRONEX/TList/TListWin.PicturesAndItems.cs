using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WELRONEX.TList;

namespace WELRONEX.TList
{
    public unsafe partial class TListWin : Control
    {
        /// <summary>
        /// Passed to GetTreeItem_TListCellDef to select which set of cell attributes the wrapper
        /// exposes; picture and tag accessors use TLCD_STANDARD, while cell and checkbox accessors
        /// use TLCD_ALL.
        /// </summary>
        private const int TLCD_STANDARD              = 0;
        private const int TLCD_ALL                   = 1;

        /// <summary>
        /// Gets/sets the color to be applied to tree lines shadow of TList
        /// </summary>
        /// <returns>
        /// Color structure that represents the color of the tree lines shadow in TList
        /// </returns>
        [
        DefaultValue(typeof(Color), "16, 0, 0"),
        Category("Tree Lines Colors"),
        Description("Determines what color is used to draw tree lines shadow"),
        GCSerializationEnabled()
        ]
        public Color TreeLinesShadowColor
        {
            get
            {
                // All colour accessors store colours in native BGR order and convert at the
                // boundary with BGRToColor and ColorToBGR.
                uint colorBGR;

                // Without a native control the getter returns the colour converted from 0 rather
                // than failing, and the setter silently does nothing.
                if (GetControl() != null)
                    colorBGR = __CTListSubject_get_TreeLinesShadowColor(GetControl());
                else
                    colorBGR = 0;

                return BGRToColor(colorBGR);
            }
            set
            {
                if (GetControl() != null)
                {
                    uint colorBGR = ColorToBGR(value);

                    __CTListSubject_set_TreeLinesShadowColor(GetControl(), 
                        colorBGR);
                }
            }
        }
        /// <summary>
        /// Gets/sets the default border color that is displayed around an item cell
        /// </summary>
        /// <returns>
        /// Color structure set as the default border color of an item cell
        /// </returns>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Default Item Cell Colors"),
        Description("Determines the default border color displayed around an item cell"),
        Browsable(false)
        ]
        public Color DefItemCellBorderColor
        {
            get
            {
                uint colorBGR;

                if (GetControl() != null)
                    colorBGR = __CTListSubject_get_DefItemCellBorderColor(GetControl());
                else
                    colorBGR = 0;

                return BGRToColor(colorBGR);
            }
            set
            {
                if (GetControl() != null)
                {
                    uint colorBGR = ColorToBGR(value);

                    __CTListSubject_set_DefItemCellBorderColor(GetControl(), 
                        colorBGR);
                }
            }
        }
        /// <summary>
        /// Gets/sets the default background color that is displayed in the background of an item cell
        /// </summary>
        /// <returns>
        /// Color structure set as the default background color of an item cell
        /// </returns>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        Category("Default Item Cell Colors"),
        Description("Determines the default color displayed in the background of an item cell")
        ]
        public Color DefItemCellBackColor
        {
            get
            {
                uint colorBGR;

                if (GetControl() != null)
                    colorBGR = __CTListSubject_get_DefItemCellBackColor(GetControl());
                else
                    colorBGR = 0;

                return BGRToColor(colorBGR);
            }
            set
            {
                if (GetControl() != null)
                {
                    uint colorBGR = ColorToBGR(value);

                    __CTListSubject_set_DefItemCellBackColor(GetControl(), 
                        colorBGR);
                }
            }
        }
        /// <summary>
        /// Gets the wrapper which encloses a refference to the CTListGrid object 
        /// that lies in the heart of TListGrid - an important child object of TList
        /// </summary>
        /// <returns>
        /// TListGrid object referring to an internal CTListGrid object
        /// </returns>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Child Objects"),
        Description("Returns a reference to a TListGrid object whose cell was clicked")
        ]
        public TListGrid ActiveGrid
        {
            get
            {
                CTListGrid * pIGridMG;
                TListGrid pGridMG = null;

                if (GetControl() != null)
                {
                    pIGridMG = __CTList_get_ActiveGrid(GetTList());

                    if (pIGridMG != null)
                        pGridMG = new TListGrid(GetActiveGridSinkMG(), 
                            null, pIGridMG);
                }
                return pGridMG;
            }

        }

        /// <summary>
        /// Gets the custom value associated with a specified attribute of an item
        /// </summary>
        /// <param name="lIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="pAttrMG">
        /// a string acting as an item attribute
        /// </param>
        /// <returns>
        /// TListValue object holding the value of the attribute
        /// </returns>
        public TListValue get_ItemValues(int lIndex, string pAttrMG)
        {
            TListValue pValueMG = null;
            TListValues pValuesMG;


            // Returns null both when there is no control and when the index matches no item, so
            // callers cannot tell the two apart.
            pValuesMG = get_ItemValues(lIndex);

            if (pValuesMG != null)
                pValueMG = pValuesMG.get_Item(pAttrMG);

            return pValueMG;
        }
        /// <summary>
        /// Gets the collection of custom values associated with an item
        /// </summary>
        /// <param name="lIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <returns>
        /// TListValues object holding the custom values of the item
        /// </returns>
        public TListValues get_ItemValues(int lIndex)
        {
            CTreeItem * pItemMG;
            TListValues pValuesMG = null;


            if (GetControl() != null)
            {
                pItemMG = __CTList_get_Items(GetTList(), lIndex);

                if (pItemMG != null)
                    pValuesMG = new TListValues(GetValuesSinkMG(), pItemMG);
            }

            return pValuesMG;
        }

        /// <summary>
        /// Returns whether a specified item has a custom value associated with
        /// a specified attribute
        /// </summary>
        /// <param name="lIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="pAttrMG">
        /// a string acting as an item attribute
        /// </param>
        /// <returns>
        /// True if the item is tagged with a specified item attribute; otherwise
        /// False
        /// </returns>
        public bool get_ItemHasValue(int lIndex, string pAttrMG)
        {
            TListValues pValuesMG;
            bool bHasValueMG = false;


            pValuesMG = get_ItemValues(lIndex);

            if (pValuesMG != null)
                bHasValueMG = pValuesMG.HasItemValue(pAttrMG);

            return bHasValueMG;
        }
        /// <summary>
        /// Defines whether a specified item has a custom value associated with
        /// a specified attribute
        /// </summary>
        /// <param name="lIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="pAttrMG">
        /// a string acting as an item attribute
        /// </param>
        /// <param name="bHasValue">
        /// whether a specified item has a custom value associated with
        /// a specified attribute or not
        /// </param>
        public void set_ItemHasValue(int lIndex, string pAttrMG, 
            bool bHasValue)
        {
            TListValues pValuesMG;

            pValuesMG = get_ItemValues(lIndex);

            if (pValuesMG != null)
            {
                // Only clearing is supported: passing true leaves the values untouched, and false
                // removes the attribute by assigning null.
                if (bHasValue == false)
                    pValuesMG.set_Item(pAttrMG, null);
            }
        }
        /// <summary>
        /// Gets/sets an item cell that will be displayed for a specified item
        /// </summary>
        /// <param name="ItemIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <returns>
        /// TListCellDef object representing a cell assigned to a certain item
        /// </returns>
        public TListCellDef get_ItemCell(int ItemIndex)
        {
            return GetTreeItem_TListCellDef(ItemIndex, TLCD_ALL);
        }
        /// <summary>
        /// Gets/sets an item cell that will be displayed for a specified item
        /// </summary>
        /// <param name="ItemIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="pNewCellDefMG">
        /// TListCellDef object representing a cell assigned to a certain item
        /// </param>
        public void set_ItemCell(int ItemIndex, TListCellDef pNewCellDefMG)
        {
            // this code handles the 'reset ItemCell' case, when
            // we should remove current cell definition and restore
            // default item cell settings for parctular item

            if (pNewCellDefMG == null)
            {
                TListCellDef pCellDefMG = GetTreeItem_TListCellDef(
                    ItemIndex, TLCD_ALL);

                // Resetting with a null cell definition removes the item's own values so the
                // default item cell settings apply again; a non-null argument changes nothing
                // here.
                if (pCellDefMG != null)
                    pCellDefMG.RemoveValues();
            }
        }

        /// <summary>
        /// Array property of TListLevelDef objects used to specify default 
        /// settings for all items of a given hierarchic indentation level
        /// </summary>
        /// <returns>
        /// TListLevelDefs object, which logically represent a collection of
        /// TListLevelDef objects
        /// </returns>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Child Objects"),
        Description("Array property of TListLevelDef objects used to specify " +
            "default settings for all items of a given hierarchic indentation " +
            "level")
        ]
        public TListLevelDefs LevelDefs
        {
            get
            {
                // A fresh wrapper over the level definition sink is returned on each read; changes
                // go through the sink, not the wrapper instance.
                return new TListLevelDefs(GetLevelDefsSinkMG(), null);
            }
        }
        /// <summary>
        /// Gets the wrapper which encloses a object containing all properties
        /// of default item cell
        /// </summary>
        /// <returns>
        /// TListCellDef object which holds properties defining how default
        /// item cell weals as though
        /// </returns>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Child Objects"),
        Description("Return the object that is used to collect all properties, " +
            "which determine how an item cell will be displayed by default. " +
            "Changing properties of the object affects all items in the tree")
        ]
        public TListCellDef DefItemCellDef
        {
            get
            {
                // Each read wraps the default cell sink with TLCD_STANDARD; changing it affects
                // all items that lack their own cell values.
                return new TListCellDef(GetDefItemCellDefSinkMG(), 
                    TLCD_STANDARD, 5);
            }
        }
        /// <summary>
        /// Gets/sets a Grid linked to TList
        /// </summary>
        /// <returns>
        /// TListGrid - one of TList child objects, which can by used as a 
        /// simple grid on its own
        /// </returns>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Child Objects"),
        Description("Returns a reference to a Grid object")
        ]
        public TListGrid Grid
        {
            get
            {
                // The grid wrapper is created with a null native pointer and relies on the sink to
                // reach the control's grid.
                return new TListGrid(GetGridSinkMG(), null, null);
            }
            set
            {
                // Assigning null detaches the grid by clearing HasGrid; any non-null value is
                // ignored, and the getter always returns a new wrapper over the sink.
                if (value == null)
                    HasGrid = false;
            }
        }

        /// <summary>
        /// Gets/sets whether a TListGrid object has been assigned to the TList 
        /// Grid property and Grid is allowed to be displayed.
        /// </summary>
        /// <returns>
        /// True if a TList Grid property is set to any TListGrid object and
        /// Grid is allowed to be displayed; otherwise, False
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(false),
        Category("Child Objects"),
        Description("Determines whether TList Grid property is set to any " +
            "TListGrid object")
        ]
        public bool HasGrid
        {
            get
            {
                bool bHasGridMG;

                if (GetControl() != null)
                    bHasGridMG = (__CTListSubject_get_HasGrid(GetControl()) != 0);
                else
                    bHasGridMG = false;

                return bHasGridMG;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_HasGrid(GetControl(), 
                        ((value == true) ? 1 : 0)));
            }
        }
    
        /// <summary>
        /// Removes the Grid attached to a given item when a null reference 
        /// is passed
        /// </summary>
        /// <param name="lIndex">
        /// a LONG integer containing index of an item
        /// </param>
        /// <param name="pItemGridMG">
        /// TListGrid object to be attached to the item
        /// </param>
        public void set_ItemGrid(int lIndex, TListGrid pItemGridMG)
        {
            // this code handles the 'reset ItemGrid' case, when
            // we should remove current grid definition

            if (pItemGridMG == null)
                set_ItemHasGrid(lIndex, false);
        }

        /// <summary>
        /// Gets the picture displayed for a specified item
        /// </summary>
        /// <param name="index">
        /// a long integer acting as an item index
        /// </param>
        /// <returns>
        /// Image displayed for the item
        /// </returns>
        public Image get_Image(int index)
        {
            // Null is returned when the index has no cell definition, and the setter then ignores
            // the image.
            TListCellDef tlcd = GetTreeItem_TListCellDef(index, 
                TLCD_STANDARD);

            if (tlcd != null)
                return tlcd.GetPictureByAttribute(TLA_PICTURE);
            else
                return null;
        }
        /// <summary>
        /// Sets the picture displayed for a specified item
        /// </summary>
        /// <param name="index">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="image">
        /// Image displayed for the item
        /// </param>
        public void set_Image(int index, Image image)
        {
            TListCellDef tlcd = GetTreeItem_TListCellDef(index, 
                TLCD_STANDARD);

            if (tlcd != null)
                tlcd.SetPictureByAttribute(TLA_PICTURE, image);
        }

        /// <summary>
        /// Gets the picture displayed for a specified item in inverted state
        /// </summary>
        /// <param name="lItemIndex">
        /// a long integer acting as an item index
        /// </param>
        /// <returns>
        /// Image displayed for the item in inverted state
        /// </returns>
        public Image get_InvImage(int lItemIndex)
        {
            TListCellDef tlcd = GetTreeItem_TListCellDef(lItemIndex, 
                TLCD_STANDARD);

            if (tlcd != null)
                return tlcd.GetPictureByAttribute(TLA_INVPICTURE);
            else
                return null;
        }
        /// <summary>
        /// Sets the picture displayed for a specified item in inverted state
        /// </summary>
        /// <param name="index">
        /// a long integer acting as an item index
        /// </param>
        /// <param name="imageInv">
        /// Image displayed for the item in inverted state
        /// </param>
        public void set_InvImage(int index, Image imageInv)
        {
            TListCellDef tlcd = GetTreeItem_TListCellDef(index, 
                TLCD_STANDARD);

            if (tlcd != null)
                tlcd.SetPictureByAttribute(TLA_INVPICTURE, imageInv);
        }
    
        /// <summary>
        /// Gets the root pictures array that lies internaly in TListWin
        /// </summary>
        /// <returns>
        /// array of pictures - one picture per root level
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Set and return the picture associated with root items")
        ]
        public Image PictureRoot
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureRoot(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureRoot(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the open pictures array that lies internaly in TListWin
        /// </summary>
        /// <returns>
        /// array of pictures - one picture per root level
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Set and return the picture associated with items in " +
            "open state")
        ]
        public Image PictureOpen
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureOpen(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureOpen(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the closed pictures array that lies internaly in TListWin
        /// </summary>
        /// <returns>
        /// array of pictures - one picture per root level
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Set and return the picture associated with items in " +
            "closed state")
        ]
        public Image PictureClosed
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureClosed(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureClosed(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the leaf pictures array that lies internaly in TListWin
        /// </summary>
        /// <returns>
        /// array of pictures - one picture per root level
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("set and return the picture associated with leaf items")
        ]
        public Image PictureLeaf
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureLeaf(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureLeaf(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the inverted pictures array that lies internaly in TListWin
        /// </summary>
        /// <returns>
        /// array of pictures - one picture per root level
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Set and return the picture associated with items in " +
            "inverted state")
        ]
        public Image PictureInverted
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureInverted(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureInverted(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the picture plus from TList (displayed with tree lines)
        /// </summary>
        /// <returns>
        /// Image - picture which is used as a 'plus' in tree lines when
        /// item can be expanded
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Picture displayed within the tree lines for items which " +
            "can be expanded")
        ]
        public Image PicturePlus
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PicturePlus(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PicturePlus(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the picture minus from TList (displayed with tree lines)
        /// </summary>
        /// <returns>
        /// Image - picture which is used as a 'minus' in tree lines when
        /// item can be collapsed
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Picture displayed within the tree lines for items which " +
            "can be collapsed")
        ]
        public Image PictureMinus
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureMinus(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureMinus(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the mark picture array stored in TListWin
        /// </summary>
        /// <returns>
        /// Image - the default picture which will be assigned to elements of 
        /// the MarkPicture array
        /// </returns>
        [
        GCSerializationEnabled(),
        Category("Pictures"),
        DefaultValue(typeof(object), "(None)"),
        Description("Specifies the default picture assigned to elements of " +
            "the MarkPicture array")
        ]
        public Image PictureMark
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PictureMark(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PictureMark(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets/sets whether a background picture should be resized to fit its
        ///  container or not
        /// </summary>
        /// <returns>
        /// True if the background picture of TList will be resized to 
        /// accommodate the dimension of controls; otherwise, False
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(false),
        Category("Pictures"),
        Description("Determines whether the picture in an item will be " +
            "automatically resized to fit the dimensions specified by the " +
            "ItemImageDefHeight and ItemImageDefWidth properties")
        ]
        public bool ImageStretch
        {
            get
            {
                bool bImageStretchMG;

                if (GetControl() != null)
                    bImageStretchMG = (__CTListSubject_get_ImageStretch(
                        GetControl()) != 0);
                else
                    bImageStretchMG = false;

                return bImageStretchMG;
            }
            set
            {
                if (GetControl() != null)
                {
                    // The native side takes 1 or 0 in place of a bool.
                    int nNewValueMG = (value == true) ? 1 : 0;
                    // A native error status is turned into an exception by ThrowIfError; with no
                    // control the assignment is silently ignored.
                    ThrowIfError(__CTListSubject_set_ImageStretch(GetControl(), 
                        nNewValueMG));
                }
            }
        }
        /// <summary>
        /// Gets/sets the current height of an item's picture
        /// </summary>
        /// <returns>
        /// Long (output) The height of an item's picture
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(225),
        Category("Pictures"),
        Description("Determine the height of item's picture when the " +
            "ImageStretch property is set to True")
        ]
        public int ItemImageDefHeight
        {
            get
            {
                int lItemImageDefHeightMG;

                if (GetControl() != null)
                    lItemImageDefHeightMG = __CTListSubject_get_ItemImageDefHeight(
                        GetControl());
                else
                    lItemImageDefHeightMG = -1;

                return lItemImageDefHeightMG;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_ItemImageDefHeight(GetControl(), 
                        value, 0));
            }

        }
        /// <summary>
        /// Gets/sets the current width of an item's picture
        /// </summary>
        /// <returns>
        /// Long (output) The width of an item's picture
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(225),
        Category("Pictures"),
        Description("Determine the width of item's picture when the " +
            "ImageStretch property is set to True")
        ]
        public int ItemImageDefWidth
        {
            get
            {
                int lItemImageDefWidthMG;

                if (GetControl() != null)
                    lItemImageDefWidthMG = __CTListSubject_get_ItemImageDefWidth(
                        GetControl());
                else
                    lItemImageDefWidthMG = -1;

                return lItemImageDefWidthMG;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_ItemImageDefWidth(GetControl(), 
                        value, 0));
            }
        }
    
        /// <summary>
        /// Gets/sets the default direction of the transformation from the 
        /// picture class to the picture array index value
        /// </summary>
        /// <returns>
        /// Integer (output) The default direction of the transformation from 
        /// the picture class to the picture array index value
        /// </returns>
        [
        Browsable(false),
        Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Category("Pictures")
        ]
        public short PictureType
        {
            get
            {
                int nPictureTypeMG;

                if (GetControl() != null)
                    nPictureTypeMG = __CTListSubject_get_PictureType(GetControl());
                else
                    nPictureTypeMG = -1;

                // The native int is truncated to short; with no control the result is -1.
                return (short) nPictureTypeMG;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_PictureType(
                        GetControl(), value, 0));
            }
        }
        /// <summary>
        /// Gets/sets whether root items will be displayed in conjunction with
        /// pictures
        /// </summary>
        /// <returns>
        /// True if root items will be displayed without pictures; otherwise, 
        /// False
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(true),
        Category("Pictures"),
        Description("Control root items picture displaying")
        ]
        public bool NoPictureRoot
        {
            get
            {
                bool bNoPictureRootMG;

                if (GetControl() != null)
                    bNoPictureRootMG = (__CTListSubject_get_NoPictureRoot(
                        GetControl()) != 0);
                else
                    bNoPictureRootMG = true;

                return bNoPictureRootMG;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_NoPictureRoot(GetControl(), 
                        ((value == true) ? 1 : 0)));
            }
        }
    
        /// <summary>
        /// Returns the associated mark picture element
        /// </summary>
        /// <returns>
        /// Image (output) The mark picture element
        /// </returns>
        public Image get_MarkPicture(int index)
        {
            Image pPictureMG = null;

            if (GetControl() != null)
                pPictureMG = GImgObjToImg(__CTList_get_MarkPictures(GetTList(), index));

            return pPictureMG;
        }
        /// <summary>
        /// Sets the associated mark picture element
        /// </summary>
        /// <param name="imageMark">
        /// Image (input) The mark picture element
        /// </param>
        public void set_MarkPicture(int index, Image imageMark)
        {
            if (GetControl() != null)
                __CTList_set_MarkPictures(GetTList(), (short) index, 
                    ImgToGImgObj(imageMark));
        }
        /// <summary>
        /// Gets/sets how pictures should be visually displayed when they are 
        /// assigned to items in multiline mode
        /// </summary>
        /// <returns>
        /// Long (output) The mode in which pictures assigned to multiline 
        /// items should be displayed
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(WELRONEX.TList.PicInMultiLine.Middle),
        Category("Pictures"),
        Description("Determines the vertical alignment of a picture " +
            "associated with an item having multiple lines of text")
        ]
        public PicInMultiLine PicInMultiLine
        {
            get
            {
                if (GetControl() != null)
                    return (PicInMultiLine) 
                        __CTListSubject_get_PicInMultiLine(GetControl());
                else
                    return WELRONEX.TList.PicInMultiLine.Middle;
            }
            set
            {
                if (GetControl() != null)
                    ThrowIfError(__CTListSubject_set_PicInMultiLine(GetControl(), 
                        (short) value, 0));
            }
        }
    
        /// <summary>
        /// Returns the picture item pic value
        /// </summary>
        /// <returns>
        /// Image - picture item pic value
        /// </returns>
        public Image get_ItemPicValue(int index)
        {
            Image pPictureMG = null;

            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_ItemAt(GetTList(), 
                    index);

                // The item is looked up with __CTList_get_ItemAt here, while set_ItemPicValue
                // looks it up with __CTList_get_Items, so the same index may address different
                // items in the getter and the setter.
                pPictureMG = GImgObjToImg(__CTList_get_ItemPicValue(GetTList(), 
                    pItemMG, 21584));
            }

            return pPictureMG;
        }
        /// <summary>
        /// Sets the picture item pic value
        /// </summary>
        /// <param name="imagePicValue">
        /// image of a picture item pic value
        /// </param>
        public void set_ItemPicValue(int index, Image imagePicValue)
        {
            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                __CTList_set_ItemPicValue(GetTList(), pItemMG, 
                    ImgToGImgObj(imagePicValue));
            }
        }
    
        /// <summary>
        /// Gets the image on TList's background
        /// </summary>
        /// <returns>
        /// Image - image on TList object's background
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(typeof(object), "(None)"),
        Category("Pictures"),
        Description("Determines what graphic will be displayed on TList's " +
            "background")
        ]
        public Image BackPicture
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_BackPicture(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_BackPicture(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets the default palette to be used when displaying pictures at
        /// 256 color depths or lower
        /// </summary>
        /// <returns>
        /// Image - default palette to be used when displaying pictures at
        /// 256 color depths or lower
        /// </returns>
        [
        GCSerializationEnabled(),
        DefaultValue(typeof(object), "(None)"),
        Category("Pictures"),
        Description("Sets and returns the picture which palette is used to " +
            "display all pictures in TList")
        ]
        public Image PicturePalette
        {
            get
            {
                Image pPictureMG = null;

                if (GetControl() != null)
                    pPictureMG = GImgObjToImg(__CTListSubject_get_PicturePalette(
                        GetControl()));

                return pPictureMG;
            }
            set
            {
                if (GetControl() != null)
                    __CTListSubject_set_PicturePalette(GetControl(), 
                        ImgToGImgObj(value), 0);
            }
        }
    
        /// <summary>
        /// Gets/sets an object associated with an item
        /// </summary>
        /// <param name="ItemIndex">
        /// a LONG integer containing index of an item
        /// </param>
        /// <returns>
        /// object associated with the item at 'pItemIndex' index
        /// </returns>
        public object get_ItemTag(int ItemIndex)
        {
            TListCellDef pCellDefMG = GetTreeItem_TListCellDef(ItemIndex, 
                TLCD_STANDARD);

            if (pCellDefMG != null)
                return pCellDefMG.Tag;
            else
                return null;
        }
        /// <summary>
        /// Gets/sets an object associated with an item
        /// </summary>
        /// <param name="ItemIndex">
        /// a LONG integer containing index of an item
        /// </param>
        /// <param name="pNewItemTagMG">
        /// object associated with the item at 'pItemIndex' index
        /// </param>
        public void set_ItemTag(int ItemIndex, object pNewItemTagMG)
        {
            TListCellDef pCellDefMG = GetTreeItem_TListCellDef(ItemIndex, 
                TLCD_STANDARD);

            if (pCellDefMG != null)
                pCellDefMG.Tag = pNewItemTagMG;
        }
    
        /// <summary>
        /// Use this method to retrieve a current checkbox value for an item 
        /// specified with a 'ItemIndex' argument
        /// </summary>
        /// <param name="ItemIndex">
        /// a LONG integer containing index of an item
        /// </param>
        /// <returns>
        /// A checkbox value for the item at 'ItemIndex' index can be one
        /// of TriStates enumeration constatnts or a LONG number if this 
        /// checkbox function is capable of working in a memory of a certain 
        /// number of states that an item had been put into
        /// </returns>
        public object get_ItemCheckboxValue(int ItemIndex)
        {
            object pCheckboxValueMG = null;
                
            // The checkbox value is an object because it may be a tri-state constant or a numeric
            // state count.
            TListCellDef pCellDefMG = GetTreeItem_TListCellDef(
                ItemIndex, TLCD_ALL);

            if (pCellDefMG != null)
                pCheckboxValueMG = pCellDefMG.GetCheckboxValue();

            return pCheckboxValueMG;
        }
        /// <summary>
        /// Use this method to update a current checkbox value for an item 
        /// specified with a 'ItemIndex' argument
        /// </summary>
        /// <param name="ItemIndex">
        /// a LONG integer containing index of an item
        /// </param>
        /// <param name="pNewCheckboxValueMG">
        /// A checkbox value for the item at 'ItemIndex' index can be one
        /// of TriStates enumeration constatnts or a LONG number if this 
        /// checkbox function is capable of working in a memory of a certain 
        /// number of states that an item had been put into
        /// </param>
        public void set_ItemCheckboxValue(int ItemIndex, object pNewCheckboxValueMG)
        {
            TListCellDef pCellDefMG = GetTreeItem_TListCellDef(
                ItemIndex, TLCD_ALL);

            if (pCellDefMG != null)
                pCellDefMG.SetCheckboxValue(pNewCheckboxValueMG);
        }
    
        /// <summary>
        /// Retrieves string list that comprise the Text property of an item
        /// specified with a 'itemIndex' argument
        /// </summary>
        /// <param name="index">
        /// a LONG integer containing index of an item
        /// </param>
        /// <returns>
        /// Item text - an array of BSTR string values
        /// </returns>
        public string get_List(int index)
        {
            object objListMG = get_ListEx(index);

            // A non-string list value yields null through the 'as' cast instead of throwing.
            if (objListMG != null)
                return objListMG as string;
            else
                return null;
        }
        /// <summary>
        /// Updates string list that comprise the Text property of an item
        /// specified with a 'itemIndex' argument
        /// </summary>
        /// <param name="index">
        /// a LONG integer containing index of an item
        /// </param>
        /// <param name="pNewListMG">
        /// a string to assign as the item text
        /// </param>
        public void set_List(int index, string pNewListMG)
        {
            set_ListEx(index, pNewListMG);
        }
    
        /// <summary>
        /// Gets the index of the item in cell representing text area.
        /// </summary>
        /// <returns>
        /// Long value representing current count of lines in cell text.
        /// </returns>
        public int get_ListCountEx(int index)
        {
            int lListCountExMG;

            if (GetControl() != null)
                lListCountExMG = __CTList_get_ListCountEx(GetTList(), index);
            else
                lListCountExMG = -1;

            return lListCountExMG;
        }
    
        /// <summary>
        /// Gets the shift value for item specified by its index. This is a 
        /// system value describing tree level of an item at this index.
        /// </summary>
        /// <param name="index">
        /// A long value that identifies sought item.
        /// </param>
        /// <returns>
        /// Returns a SHORT value that defines shift of specified item.
        /// </returns>
        public short get_Shift(int index)
        {
            int lShiftMG;

            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                lShiftMG = __CTList_get_Shift(GetTList(), pItemMG);
            }
            else
                lShiftMG = -1;

            return (short) lShiftMG;
        }
        /// <summary>
        /// Sets the shift value for item specified by its index. This is a 
        /// system value that redoes layout of chosen item in a tree to show it
        /// at specified level.
        /// Typical use of this method is setting up of a level different from
        /// natural (hierarchically correct) for this item. The code looks like
        /// as follows: 
        ///   'item has natural top-level position, but we want to 
        ///   'set it 2nd level
        ///   tlViewer.Shift(0) = 1 
        /// </summary>
        /// <param name="index">
        /// A long value that identifies sought item.
        /// </param>
        /// <param name="iShift">
        /// A short value that defines shift of specified item.
        /// </param>
        public void set_Shift(int index, short iShift)
        {
            if (GetControl() != null)
            {
                ushort eErrorStatusMG;

                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                eErrorStatusMG = __CTList_set_Shift(GetTList(), pItemMG, 
                    iShift);

                // The cached index is set to -1 after every shift change, even a failing one, so
                // the next read recomputes it from the new layout; it runs before ThrowIfError so
                // an error cannot skip it.
                GetControl()->idisVSFID = -1;

                ThrowIfError(eErrorStatusMG);
            }

        }
    
        /// <summary>
        /// Gets/sets whether an item is expanded or not
        /// </summary>
        /// <param name="index">
        /// a LONG integer containing index of an item
        /// </param>
        /// <returns>
        /// True if an item with a specified index is expanded; 
        /// otherwise -  False
        /// </returns>
        public bool get_Expand(int index)
        {
            bool bExpandMG;

            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                // Bit 1 of the item flags holds the expanded state.
                bExpandMG = (__CTList_get_ItemWhichBit(GetTList(), pItemMG, 
                    1) != 0);
            }
            else
                bExpandMG = false;

            return bExpandMG;
        }
        /// <summary>
        /// Defines whether an item is expanded or not
        /// </summary>
        /// <param name="index">
        /// a LONG integer containing index of an item
        /// </param>
        /// <param name="bNewValue">
        /// True to expand an item with a specified index; 
        /// otherwise -  False
        /// </param>
        public void set_Expand(int index, bool bNewValue)
        {
            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                ThrowIfError(__CTList_put_Expand(GetTList(), pItemMG, 
                    ((bNewValue == true) ? 1 : 0)));
            }
        }
    
        /// <summary>
        /// The HasSubItems property return True when item with 'pItemIndex' 
        /// index has at least one son
        /// </summary>
        /// <param name="index">
        /// LONG: unique six bytes identifier of item to discover
        /// </param>
        /// <returns>
        /// True if the item has at least one child; otherwise, False
        /// </returns>
        public bool get_HasSubItems(int index)
        {
            bool bHasSubItemsMG;

            // HasSubItems resolves the index through __CTList_get_ItemFromPtr, a third lookup path
            // unlike the one used by Expand, Shift or Mark.
            if (GetControl() != null)
                bHasSubItemsMG = (__CTList_get_HasSubItems(GetTList(), 
                    __CTList_get_ItemFromPtr(GetTList(), index)) != 0);
            else
                bHasSubItemsMG = false;

            return bHasSubItemsMG;
        }
    
        /// <summary>
        /// Gets or sets the contents that should be displayed in an item cell
        /// </summary>
        /// <param name="index">
        /// the zero-based index of an item for which contents that should be 
        /// displayed in an item cell should be returned or set
        /// </param>
        /// <returns>
        /// Long (output) A constant which defines the contents that should be
        ///  displayed in an item cell 
        /// </returns>
        public Multiline get_ItemMultiLine(int index)
        {
            if (GetControl() != null)
                return (Multiline) __CTList_get_ItemMultiLine(GetTList(), 
                    __CTList_get_ItemAt(GetTList(), index));
            else
                return WELRONEX.TList.Multiline.Default;
        }
        /// <summary>
        /// Gets or sets the contents that should be displayed in an item cell
        /// </summary>
        /// <param name="index">
        /// The zero-based index of an item for which contents that should be 
        /// displayed in an item cell should be returned or set
        /// </param>
        /// <param name="iItemMultiLine">
        /// New value
        /// </param>
        public void set_ItemMultiLine(int index, Multiline iItemMultiLine)
        {
            if (GetControl() != null)
                ThrowIfError(__CTList_put_ItemMultiLine(GetTList(), 
                    __CTList_get_ItemAt(GetTList(), index), 
                    (int) iItemMultiLine));

        }
    
        /// <summary>
        /// Gets/sets the current ItemPMPicTypeia which plus/miuns picture 
        /// object an item is associated with
        /// </summary>
        /// <param name="index">
        /// Integer The absolute, zero-based index of an item whose plus/miuns 
        /// picture
        /// association the application wants to retrieve or set
        /// </param>
        /// <returns>
        /// ItemPMPicType (output) A constant which corresponds to associated 
        /// ItemPMPicType element as a number
        /// </returns>
        public ItemPMPicType get_ItemPMPicType(int index)
        {
            if (GetControl() != null)
                return (ItemPMPicType) __CTList_get_ItemPMPicType(GetTList(), 
                    __CTList_get_ItemAt(GetTList(), index));
            else
                return WELRONEX.TList.ItemPMPicType.Solved;
        }
        /// <summary>
        /// Gets/sets the current ItemPMPicType via which plus/miuns picture 
        /// object an item is associated with
        /// </summary>
        /// <param name="index">
        /// Integer The absolute, zero-based index of an item whose plus/miuns 
        /// picture association
        /// the application wants to retrieve or set
        /// </param>
        /// <param name="nNewValue">
        /// ItemPMPicType (input) A new ItemPMPicType value for an item
        /// </param>
        public void set_ItemPMPicType(int index, ItemPMPicType nNewValue)
        {
            if (GetControl() != null)
                ThrowIfError(__CTList_put_ItemPMPicType(GetTList(), 
                    __CTList_get_ItemAt(GetTList(), index), (short) nNewValue));
        }
    
        /// <summary>
        /// The property returns mark assigned to a specified item.
        /// </summary>
        /// <param name="index">
        /// A LONG integer containing index of an item
        /// </param>
        /// <returns>
        /// Current mark assigned to a specified item.
        /// </returns>
        public int get_ItemMark(int index)
        {
            int lItemMarkMG;

            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                // The trailing 0 is passed as a fixed argument to the native mark read; without a
                // control the result is -1.
                lItemMarkMG = __CTList_get_ItemMark(GetTList(), pItemMG, 
                    0);
            }
            else
                lItemMarkMG = -1;

            return lItemMarkMG;
        }
        /// <summary>
        /// Sets a mark assigned to a specified item. 
        /// </summary>
        /// <param name="index">
        /// A LONG integer containing index of an item
        /// </param>
        /// <param name="iItemMark">
        /// New value for mark.
        /// </param>
        public void set_ItemMark(int index, int iItemMark)
        {
            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    index);

                // The mark is narrowed to a byte, so only the low eight bits reach the native
                // side; 257 is stored as 1.
                ThrowIfError(__CTList_put_ItemMark(GetTList(), pItemMG, 
                    (byte) iItemMark));
            }
        }
    
        /// <summary>
        /// Indicates whether items marked with specified mark are shown or 
        /// hidden.
        /// </summary>
        /// <param name="lIndex">
        /// Mark index.
        /// </param>
        /// <returns>
        /// True if items with specified mark are hidden; otherwise, False
        /// </returns>
        public bool get_MarkedItemsAlwaysHidden(int lIndex)
        {
            bool bMarkedItemsAlwaysHiddenMG;

            if (GetControl() != null)
                bMarkedItemsAlwaysHiddenMG = (__CTListSubject_get_MarkedItemsAlwaysHidden(
                    GetControl(), (byte) lIndex) != 0);
            else
                bMarkedItemsAlwaysHiddenMG = false;

            return bMarkedItemsAlwaysHiddenMG;
        }
        /// <summary>
        /// Tells to TList whether to hide or show items which are marked with
        /// specified mark.
        /// </summary>
        /// <param name="lIndex">
        /// Mark index.
        /// </param>
        /// <param name="bNewValue">
        /// New value for sign item taging.
        /// </param>
        public void set_MarkedItemsAlwaysHidden(int lIndex, bool bNewValue)
        {
            if (GetControl() != null)
                ThrowIfError(__CTList_put_MarkedItemsAlwaysHidden(GetTList(), 
                    (short) lIndex, ((bNewValue == true) ? 1 : 0)));
        }
    
        /// <summary>
        /// Returns the user-defined tag value for a tag with passed index.
        /// </summary>
        /// <param name="lIndex">
        /// A LONG integer containing index of an tag
        /// </param>
        /// <returns>
        /// Current value of tag tag at a given index.
        /// </returns>
        public string get_MarkTag(int lIndex)
        {
            string pValueMG = null;

            if (GetControl() != null)
                pValueMG = GBStrToStr(__CTList_get_MarkTag(GetTList(), lIndex));

            return pValueMG;
        }
    
        /// <summary>
        /// Gets the indentation level value for item specified by its index. 
        /// This is a 
        /// system value describing tree level of an item at this index.
        /// </summary>
        /// <param name="lIndex">
        /// A long value that identifies sought item.
        /// </param>
        /// <returns>
        /// Returns a SHORT value that defines shift of specified item.
        /// </returns>
        public short get_Indent(int lIndex)
        {
            int lIndentMG;

            if (GetControl() != null)
            {
                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    lIndex);

                // Indent is read through the same native shift call as get_Shift, so get_Indent
                // and get_Shift return the same value for an index.
                lIndentMG = __CTList_get_Shift(GetTList(), pItemMG);
            }
            else
                lIndentMG = -1;

            return (short) lIndentMG;
        }
        /// <summary>
        /// Sets the indentation level for item specified by its index. This is 
        /// a system value that redoes layout of chosen item in a tree to show 
        /// it
        /// at specified level.
        /// Typical use of this method is setting up of a level different from
        /// natural (hierarchically correct) for this item. The code looks like
        /// as follows: 
        ///   'item has natural top-level position, but we want to 
        ///   'set it 2nd level
        ///   tlViewer.Shift(0) = 1 
        /// </summary>
        /// <param name="lIndex">
        /// A long value that identifies sought item.
        /// </param>
        /// <param name="iNewIndent">
        /// A short value that defines shift of specified item.
        /// </param>
        public void set_Indent(int lIndex, short iNewIndent)
        {
            if (GetControl() != null)
            {
                ushort eErrorStatusMG;

                CTreeItem * pItemMG = __CTList_get_Items(GetTList(), 
                    lIndex);

                eErrorStatusMG = __CTList_set_Indent(GetTList(), pItemMG, 
                    iNewIndent);

                // As in set_Shift, the cached index is reset before the error check so a failed
                // indent change still forces a recompute.
                GetControl()->idisVSFID = -1;

                ThrowIfError(eErrorStatusMG);
            }
        }

        /// <summary>
        /// Selects or deselects item specified by its index.
        /// </summary>
        /// <param name="lIndex">
        /// A long value that identifies sought item.
        /// </param>
        /// <param name="bSelectEx">
        /// True - to assign item a selection state. False - to remove from a 
        /// selected item a selection state.
        /// </param>
        public void set_SelectEx(int lIndex, bool bSelectEx)
        {
            if (GetControl() != null)
                ThrowIfError(__CTList_put_SelectEx(GetTList(), 
                    lIndex, ((bSelectEx == true) ? 1 : 0)));
        }
    }

}
