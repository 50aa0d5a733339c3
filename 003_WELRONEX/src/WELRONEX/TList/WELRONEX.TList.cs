/*
 * Declares the option enums and event delegate types used by the tree-list control, plus managed
 * collection wrappers over native objects. CCollectionMG provides the ICollection plumbing. CopyTo
 * pulls each element through the abstract GetItem_Coll, and GetEnumerator saves
 * GetModificationStamp so that IsModified can later detect a changed native collection.
 * TListComboItems, TListColDefs, TListValues and TListLevelDefs re-read their native object
 * pointer inside Count and treat a null pointer as an empty collection; their element accessors
 * wrap native data in newly built managed objects. Nested sink classes pass SetRedraw and related
 * queries up to the parent sink returned by GetSinkMG, and they return their owner as the sink
 * holder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WELRONEX;

namespace WELRONEX.TList
{
    // Type: WELRONEX.TList.InvStyle
    [Serializable, ComVisible(true)]
    public enum InvStyle
    {
        /// <summary>
        /// Members are declared out of numeric order, and only the assigned integers travel to COM
        /// callers and stored settings. Renumbering a member therefore changes the meaning of every
        /// value already saved or passed.
        /// </summary>
        Text = 2,
        TextBack = 5,
        TextPicEx = 4,
        Pic = 1,
        TextPic = 0,
        All = 3
    }

    // Type: WELRONEX.TList.ItemActivateHandler
    public delegate void ItemActivateHandler(object sender, ItemActivateArgs e);

    // Type: WELRONEX.TList.ItemClickHandler
    public delegate void ItemClickHandler(object sender, ItemClickArgs e);

    // Type: WELRONEX.TList.ItemDeactivateHandler
    public delegate void ItemDeactivateHandler(object sender, ItemDeactivateArgs e);

    // Type: WELRONEX.TList.ItemEditingChangeHandler
    public delegate void ItemEditingChangeHandler(object sender, ItemEditingChangeArgs e);

    // Type: WELRONEX.TList.ItemEditingCompleteHandler
    public delegate void ItemEditingCompleteHandler(object sender, ItemEditingCompleteArgs e);

    // Type: WELRONEX.TList.ItemEditingKeyHandler
    public delegate void ItemEditingKeyHandler(object sender, ItemEditingKeyArgs e);

    // Type: WELRONEX.TList.ItemEditingKeyPressHandler
    public delegate void ItemEditingKeyPressHandler(object sender, ItemEditingKeyPressArgs e);

    // Type: WELRONEX.TList.ItemEditingRequestHandler
    public delegate void ItemEditingRequestHandler(object sender, ItemEditingRequestArgs e);

    // Type: WELRONEX.TList.ItemPMPicType
    [Serializable, ComVisible(true)]
    public enum ItemPMPicType
    {
        /// <summary>
        /// Solved is 0, so a default-initialized ItemPMPicType holds Solved, not None.
        /// </summary>
        None = 3,
        Solved = 0,
        Minus = 2,
        Plus = 1
    }

    // Type: WELRONEX.TList.ItemQueryDataHandler
    public delegate void ItemQueryDataHandler(object sender, ItemQueryDataArgs e);

    // Type: WELRONEX.TList.ItemsCopyStyle
    [Serializable, ComVisible(true)]
    public enum ItemsCopyStyle
    {
        /// <summary>
        /// ItemWithChildren is 0 and is therefore the default value of this type.
        /// </summary>
        ChildrenOnly = 2,
        ItemOnly = 1,
        ItemWithChildren = 0
    }

    // Type: WELRONEX.TList.ItemsPasteMethod
    [Serializable, ComVisible(true)]
    public enum ItemsPasteMethod
    {
        /// <summary>
        /// AddAsChildren is 0 and is therefore the default value of this type.
        /// </summary>
        InsertBefore = 2,
        InsertAfter = 1,
        AddAsChildren = 0
    }

    // Type: WELRONEX.TList.KbdActivation
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum KbdActivation
    {
        /// <summary>
        /// Every member except None is a distinct bit, so options combine with bitwise OR; for
        /// example, Tab|Level is 5. None sets no bit. The Editor attribute names EnumFlagsEditor as
        /// the designer editor for the property grid.
        /// </summary>
        Grid = 8,
        LeaveOnTab = 2,
        Tab = 1,
        None = 0,
        Level = 4
    }

    // Type: WELRONEX.TList.Modifications
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum Modifications
    {
        /// <summary>
        /// Each member except None is a single bit, and a setting is the OR of the chosen bits. For
        /// example, SelOnClick|ClickBehavior is 257, and ExtendEmptyItems|NewEditing is 131584.
        /// </summary>
        ExtendEmptyItems = 131072,
        IngnoreSelectableProp = 32768,
        GridEditingAdjust = 16384,
        AlwaysUseInvStyle = 8192,
        StrictTopIndex = 4096,
        RowCellDef = 1024,
        NewEditing = 512,
        SelOnClick = 256,
        TList6 = 128,
        IndexMinis2 = 64,
        ImageAignment = 32,
        SortLevels = 16,
        ExpandEvents = 8,
        ListIndexBehavior = 4,
        CellDefAlignment = 2,
        ClickBehavior = 1,
        None = 0
    }

    // Type: WELRONEX.TList.MultiSelect
    [Serializable, ComVisible(true)]
    public enum MultiSelect
    {
        /// <summary>
        /// None is 0, so a default MultiSelect value means no multi-selection mode was chosen.
        /// </summary>
        ExplorerLike = 3,
        Extended = 2,
        Simple = 1,
        None = 0
    }

    // Type: WELRONEX.TList.Multiline
    [Serializable, ComVisible(true)]
    public enum Multiline
    {
        /// <summary>
        /// Default is 0, True is 1 and False is 2. A zero value is therefore distinct from both
        /// explicit choices, unlike a bool.
        /// </summary>
        Default = 0,
        False = 2,
        True = 1
    }

    // Type: WELRONEX.TList.NodeRelation
    [Serializable, ComVisible(true)]
    public enum NodeRelation
    {
        /// <summary>
        /// First is 0 and is the default; Child (4) is the only member beyond the four sibling
        /// positions.
        /// </summary>
        Child = 4,
        Last = 1,
        First = 0,
        Previous = 3,
        Next = 2
    }

    // Type: WELRONEX.TList.PicAlignment
    [Serializable, ComVisible(true)]
    public enum PicAlignment
    {
        /// <summary>
        /// NotVisible is 0 and is therefore the default. The nine anchor positions run from 1 to 9,
        /// and Stretch, Coupled and Tile follow at 10, 11 and 12.
        /// </summary>
        Tile = 12,
        Coupled = 11,
        Stretch = 10,
        RightBottom = 9,
        RightCenter = 8,
        RightTop = 7,
        CenterBottom = 6,
        CenterCenter = 5,
        CenterTop = 4,
        LeftBottom = 3,
        LeftCenter = 2,
        LeftTop = 1,
        NotVisible = 0
    }

    // Type: WELRONEX.TList.PicInMultiLine
    [Serializable, ComVisible(true)]
    public enum PicInMultiLine
    {
        Middle = 1,
        Bottom = 2,
        Top = 0
    }

    // Type: WELRONEX.TList.PictureType
    [Serializable, ComVisible(true)]
    public enum PictureType
    {
        /// <summary>
        /// Solved is 0 and is the default; Root, Open, Closed and Leaf take 1 to 4.
        /// </summary>
        Open = 2,
        Root = 1,
        Solved = 0,
        Leaf = 4,
        Closed = 3
    }

    // Type: WELRONEX.TList.PrintMode
    [Serializable, ComVisible(true)]
    public enum PrintMode
    {
        /// <summary>
        /// PrinterSettings is 0 and is the default.
        /// </summary>
        PrinterDialog = 1,
        PrinterSettings = 0
    }

    // Type: WELRONEX.TList.PrintOptions
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum PrintOptions
    {
        /// <summary>
        /// Single-bit flags combined with OR; for example, ExpandTree|ColTitlesAlways is 6. None is
        /// 0.
        /// </summary>
        ExpandTree = 4,
        ColTitlesAlways = 2,
        ColTitlesFirstPageOnly = 1,
        None = 0,
        Background = 8
    }

    // Type: WELRONEX.TList.RTFStyle
    [Serializable, ComVisible(true)]
    public enum RTFStyle
    {
        RTF = 1,
        None = 0
    }

    // Type: WELRONEX.TList.RequestEditingOptions
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum RequestEditingOptions
    {
        /// <summary>
        /// Left is 0, so it holds whenever neither Center (1) nor Right (2) is set. Every other
        /// member is a single bit that can be ORed in; for example, Multiline|Border is 516.
        /// </summary>
        FullRect = 32768,
        NoMenu = 16384,
        HScroler = 8192,
        VScroller = 1024,
        StandardColors = 256,
        ReadOnly = 2048,
        AutoHScroll = 128,
        AutoVScroll = 64,
        Lowercase = 16,
        Uppercase = 8,
        Center = 1,
        Multiline = 4,
        Password = 32,
        Border = 512,
        Right = 2,
        Left = 0
    }

    // Type: WELRONEX.TList.ScrollHandler
    public delegate void ScrollHandler(object sender, ScrollArgs e);

    // Type: WELRONEX.TList.ScrollVMode
    public enum ScrollVMode
    {
        /// <summary>
        /// Unlike the other enums in this namespace, ScrollVMode carries neither Serializable nor
        /// ComVisible.
        /// </summary>
        Mixed = 2,
        Smooth = 1,
        Standard = 0
    }

    // Type: WELRONEX.TList.Scrollbars
    [Serializable, ComVisible(true)]
    public enum Scrollbars
    {
        /// <summary>
        /// None is 0 and Both is 3, the numeric sum of Horizontal (1) and Vertical (2), even though
        /// the enum has no Flags attribute.
        /// </summary>
        Both = 3,
        Vertical = 2,
        Horizontal = 1,
        None = 0
    }

    // Type: WELRONEX.TList.ShowCaption
    [Serializable, ComVisible(true)]
    public enum ShowCaption
    {
        /// <summary>
        /// None is 0 and is the default.
        /// </summary>
        Show3D = 2,
        None = 0,
        Simple = 1
    }

    // Type: WELRONEX.TList.ShowTooltipHandler
    public delegate void ShowTooltipHandler(object sender, TListShowTooltipArgs e);

    // Type: WELRONEX.TList.SortMethod
    [Serializable, ComVisible(true)]
    public enum SortMethod
    {
        /// <summary>
        /// Ascending is 0 and is the default.
        /// </summary>
        Descending = 1,
        Ascending = 0
    }

    // Type: WELRONEX.TList.SortState
    [Serializable, ComVisible(true)]
    public enum SortState
    {
        Reset = 2,
        On = 1,
        Off = 0
    }

    // Type: WELRONEX.TList.SortingStyle
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum SortingStyle
    {
        /// <summary>
        /// Every member is a single bit, and all ten together total 1023.
        /// TListComboItems.SortingStyle accepts only part of these combinations: GroupAtTop and
        /// GroupAtBottom are refused there, and several bits require IgnoreCase.
        /// </summary>
        FloatNumbers = 512,
        IgnoreWidth = 256,
        IgnoreSymbols = 128,
        IgnoreNonspace = 64,
        IgnoreKanatype = 32,
        GroupAtBottom = 16,
        GroupAtTop = 8,
        NumbersSort = 2,
        IgnoreCase = 1,
        Sort = 4
    }

    // Type: WELRONEX.TList.SpinOptions
    [Serializable, Flags, ComVisible(true)]
    [Description("Spin control options")]
    public enum SpinOptions
    {
        /// <summary>
        /// No member is 0, so a zero value matches no named option. The bits present can be ORed;
        /// for example, EnableUpDownKeys|LeftAlignment is 40.
        /// </summary>
        NoThousandsSeparator = 128,
        DisplayArrowsHorizontally = 64,
        EnableUpDownKeys = 32,
        LeftAlignment = 8,
        WrapsBackToOppositeLimit = 1
    }

    // Type: WELRONEX.TList.TextAlignment
    [Serializable, ComVisible(true)]
    public enum TextAlignment
    {
        /// <summary>
        /// Same 0 to 9 layout as the anchor members of PicAlignment, with NotVisible at 0 as the
        /// default.
        /// </summary>
        RightBottom = 9,
        RightCenter = 8,
        RightTop = 7,
        CenterBottom = 6,
        CenterCenter = 5,
        CenterTop = 4,
        LeftBottom = 3,
        LeftCenter = 2,
        LeftTop = 1,
        NotVisible = 0
    }

    // Type: WELRONEX.TList.TextboxOptions
    [Serializable, Flags, ComVisible(true)]
    [Description("Textbox control options")]
    public enum TextboxOptions
    {
        /// <summary>
        /// Single-bit options combined with OR. Several share a value with a RequestEditingOptions
        /// member: DisplayBorder and Border are both 512, and FitIntoGridCell and FullRect are both
        /// 32768.
        /// </summary>
        FitIntoGridCell = 32768,
        DisableContextMenu = 16384,
        ShowHorizontalScrollbar = 8192,
        ShowVerticalScrollbar = 1024,
        DisplayBorder = 512,
        UseStandardSolors = 256,
        AutoScrollHorizontally = 128,
        AutoScrollVertically = 64,
        PasswordMask = 32,
        Convert2Lowercase = 16,
        Convert2Uppercase = 8,
        AutoResizeHeight = 2,
        AutoResizeWidth = 1
    }

    // Type: WELRONEX.TList.TitlesResizeHandler
    public delegate void TitlesResizeHandler(object sender, TitlesResizeArgs e);

    // Type: WELRONEX.TList.TitlesResizeType
    [Serializable, ComVisible(true)]
    public enum TitlesResizeType
    {
        /// <summary>
        /// Row is 0 and is the default.
        /// </summary>
        Row = 0,
        Column = 1
    }

    // Type: WELRONEX.TList.ToolTipsMode
    [Serializable, ComVisible(true)]
    public enum ToolTipsMode
    {
        /// <summary>
        /// Disable is 0 and is the default; Enable is 1 and Standard is 2.
        /// </summary>
        Disable = 0,
        Standard = 2,
        Enable = 1
    }

    // Type: WELRONEX.TList.ToolTipsViewStyle
    [Serializable, ComVisible(true)]
    public enum ToolTipsViewStyle
    {
        /// <summary>
        /// PredefinedColors is 0 and is the default.
        /// </summary>
        UserDefinedColors = 1,
        PredefinedColors = 0
    }

    // Type: WELRONEX.TList.TreeLinesStyle
    [Serializable, ComVisible(true)]
    public enum TreeLinesStyle
    {
        /// <summary>
        /// Solid is 0 and is the default. The 3D styles run from 5 to 10.
        /// </summary>
        Auto3D = 10,
        Custom3D = 9,
        Raised3D_3Color = 8,
        Inset3D_3Color = 7,
        Raised3D_2Color = 6,
        Inset3D_2Color = 5,
        DashDotDot = 4,
        DashDot = 3,
        Dot = 2,
        Dash = 1,
        Solid = 0
    }

    // Type: WELRONEX.TList.TriggerEvents
    [Serializable, ComVisible(true)]
    public enum TriggerEvents
    {
        /// <summary>
        /// ExpandCollapse is 3, the numeric sum of Collapse (1) and Expand (2), even though the
        /// enum is not marked Flags.
        /// </summary>
        ExpandCollapse = 3,
        Expand = 2,
        Collapse = 1,
        None = 0
    }

    // Type: WELRONEX.TList.ViewStyle
    [Serializable, ComVisible(true)]
    public enum ViewStyle
    {
        /// <summary>
        /// PicTextLines is 0 and is the default; Text (5) is the highest member.
        /// </summary>
        Text = 5,
        TextLines = 4,
        Pic = 3,
        PicLines = 2,
        PicText = 1,
        PicTextLines = 0
    }

    // Type: WELRONEX.TList.ViewStyleEx
    [Serializable, ComVisible(true)]
    public enum ViewStyleEx
    {
        /// <summary>
        /// None is 0 and is the default.
        /// </summary>
        MarkPlusMinus = 2,
        PlusMinus = 1,
        None = 0,
        Mark = 3
    }

    // Type: WELRONEX.TList.WheelScrollStyle
    [Serializable, Flags, ComVisible(true)]
    [Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum WheelScrollStyle
    {
        /// <summary>
        /// Single-bit flags combined with OR; for example, Item|PageWithShift|RootWithCtrl is 7.
        /// None is 0.
        /// </summary>
        SystemSettings = 16,
        UpdateListIndex = 8,
        RootWithCtrl = 4,
        PageWithShift = 2,
        None = 0,
        Item = 1
    }

    // Type: WELRONEX.TList.WhoCancelEditing
    [Serializable, ComVisible(true)]
    public enum WhoCancelEditing
    {
        /// <summary>
        /// ByUser is 0 and is the default.
        /// </summary>
        ByProperty = 1,
        ByUser = 0
    }

    // Type: WELRONEX.TList.CCollectionMG
    public abstract partial class CCollectionMG : CSinkHolderMG, ICollection
    {
        /// <summary>
        /// Stamp saved by GetEnumerator. IsModified compares it with the current
        /// GetModificationStamp.
        /// </summary>
        private int m_iStamp;

        protected CCollectionMG()
        {
        }

        /// <summary>
        /// The derived collections in this document return 0 here when their native object pointer
        /// is null.
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// Element source for CopyTo, indexed from 0 to Count-1. TListComboItems, TListColDefs and
        /// TListValues build a new wrapper object on every call, so two calls for the same index
        /// return different instances.
        /// </summary>
        internal abstract object GetItem_Coll(int lIndex);

        /// <summary>
        /// True once the modification stamp differs from the one taken when the last enumeration
        /// began.
        /// </summary>
        internal bool IsModified()
        {
            return this.GetModificationStamp() != this.m_iStamp;
        }

        /// <summary>
        /// The base returns 0. In a collection that keeps this version, m_iStamp is always 0 and
        /// IsModified stays false. TListComboItems and TListValues override it and still return 0
        /// when their native object is absent.
        /// </summary>
        internal virtual int GetModificationStamp()
        {
            return 0;
        }

        /// <summary>
        /// No locking is provided: this reports false, and SyncRoot is the collection itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool get_IsSynchronized()
        {
            return false;
        }

        public virtual object get_SyncRoot()
        {
            return this;
        }

        /// <summary>
        /// The explicit ICollection members forward to the virtual get_ methods, so a subclass that
        /// overrides those methods changes what ICollection callers see.
        /// </summary>
        bool ICollection.IsSynchronized
        {
            get
            {
                return this.get_IsSynchronized();
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                return this.get_SyncRoot();
            }
        }

        /// <summary>
        /// The order of checks fixes the error reported: null array, then negative index, then size
        /// and rank. Only after all of them pass is anything written, so a failed check leaves the
        /// array untouched.
        /// </summary>
        public virtual void CopyTo(Array array, int index)
        {
            if (array == null)
                throw new ArgumentNullException();
            if (index < 0)
                throw new ArgumentOutOfRangeException();
            // Read through the interface, which resolves to the derived Count override. The
            // checked context turns any overflow in the cast into an exception.
            int num1 = checked(((ICollection) this).Count);
            // The source range must fit within the array and the array must be one-dimensional;
            // otherwise ArgumentException. Example: Count 3, index 2 needs array.Length of at least 5.
            if ((long) num1 + (long) index <= (long) array.Length && array.Rank <= 1)
            {
                int num2 = 0;
                if (0 < num1)
                {
                    // The 0 < num1 guard keeps an empty collection from entering the do/while, so
                    // nothing is copied. Each store goes through the array's IList indexer, which
                    // throws if the wrapper type does not fit the array's element type.
                    do
                    {
                        ((IList) array)[checked(num2 + index)] = GetItem_Coll(num2);
                        checked { ++num2; }
                    }
                    while (num2 < num1);
                }
            }
            else
                throw new ArgumentException();
        }

        /// <summary>
        /// The stamp is reset on every call. IsModified therefore compares against the most recent
        /// GetEnumerator call, not against a particular enumerator, when several enumerations
        /// overlap.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            this.m_iStamp = this.GetModificationStamp();
            return (IEnumerator) new CCollectionEnumeratorMG(this);
        }
    }

    // Type: WELRONEX.TList.TListComboItems
    [DefaultProperty("Item")]
    public partial class TListComboItems : CCollectionMG
    {
        /// <summary>
        /// The parent sink is connected first, and then the item sink is built. Every
        /// TListComboItem returned by get_Item receives that sink, and its SetRedraw reaches the
        /// parent through GetSinkMG.
        /// </summary>
        internal TListComboItems(IComboItemsSinkMG pParentSinkMG)
        {
            this.ConnectSink(pParentSinkMG);
            this.m_pComboItemSinkMG = new TListComboItems.XComboItemSinkMG((TListComboItems) this);
        }

        /// <summary>
        /// Thin wrapper that passes the code straight to Module1.TList_ThrowException.
        /// </summary>
        private void GenerateException(ushort errCode)
        {
            Module1.TList_ThrowException(errCode);
        }

        private IComboItemsSinkMG GetParentSinkMG()
        {
            return this.GetSinkMG() as IComboItemsSinkMG;
        }

        private IComboItemSinkMG GetComboItemSinkMG()
        {
            return this.m_pComboItemSinkMG as IComboItemSinkMG;
        }

        protected override object GetThisAsCObject()
        {
            return (object) this;
        }

        /// <summary>
        /// Reads field acy of the native object and returns 0 if GetComboItems yields null. The
        /// same field is the upper index bound in get_Item and RemoveItem.
        /// </summary>
        public override unsafe int Count
        {
            get
            {
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return pObject->acy;
                else
                    return 0;
            }
        }

        /// <summary>
        /// The index must lie in 0..acy-1; for example, with acy 3, index 3 reports code 20245. The
        /// native element comes from Module1.frt, which receives the pointer at byte offset 72 of
        /// the object. Its data passes through Module1.hdz and then Module1.ksc, and the result
        /// becomes the value of a new TListComboItem. A null element also reports 20245. If the
        /// report returns, the method returns null.
        /// </summary>
        [SpecialName]
        public unsafe TListComboItem get_Item(int index)
        {
            TListComboItem tlistComboItem = (TListComboItem) null;
            CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
            if ((IntPtr) pObject != IntPtr.Zero && index >= 0 && index < pObject->acy)
            {
                CFlexCollection* pColl = (CFlexCollection*) ((byte*) pObject + 72);
                CEdObjComboItem* pItem = (CEdObjComboItem*) Module1.frt(pColl, index);
                if ((IntPtr) pItem != IntPtr.Zero)
                {
                    object value = Module1.ksc(Module1.hdz(pItem));
                    tlistComboItem = new TListComboItem(this.m_pComboItemSinkMG as IComboItemSinkMG, value);
                }
                else
                    Module1.TList_ThrowException((ushort) 20245);
            }
            else
                Module1.TList_ThrowException((ushort) 20245);
            return tlistComboItem;
        }

        /// <summary>
        /// Looks up by cell value through the get_Item(object) overload; the int indexer below
        /// looks up by position.
        /// </summary>
        [IndexerName("ItemIndexer")]
        public TListComboItem this[object cellValue]
        {
            get
            {
                return this.get_Item(cellValue);
            }
        }

        [IndexerName("ItemIndexer")]
        public TListComboItem this[int index]
        {
            get
            {
                return this.get_Item(index);
            }
        }

        /// <summary>
        /// Clear, RemoveItem and the property setters obtain the object through CreateComboItems,
        /// while Count, get_Item and the getters use GetComboItems. A null result from either is
        /// skipped without an error.
        /// </summary>
        public unsafe void Clear()
        {
            CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.CreateComboItems();
            if ((IntPtr) pObject != IntPtr.Zero)
                Module1.gsn(pObject);
        }

        /// <summary>
        /// Valid indexes are 0 to acy-1. With an empty list (acy 0), every index reports code
        /// 20245.
        /// </summary>
        public unsafe void RemoveItem(int index)
        {
            CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.CreateComboItems();
            if ((IntPtr) pObject != IntPtr.Zero && index >= 0 && index < pObject->acy)
                Module1.hgo(pObject, index);
            else
                Module1.TList_ThrowException((ushort) 20245);
        }

        /// <summary>
        /// The getter returns None when there is no native object, and otherwise casts field adi.
        /// The setter accepts 0 to 2 only, so 3 reports 20244. The range check runs before the
        /// object is fetched. The value is then passed to Module1.hfv together with the address of
        /// field ads, cast to CComboMirror.
        /// </summary>
        public unsafe ComboItemsSortingMethod Sorting
        {
            get
            {
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return (ComboItemsSortingMethod) pObject->adi;
                else
                    return ComboItemsSortingMethod.None;
            }
            set
            {
                if ((int) value < 0 || (int) value > 2)
                    Module1.TList_ThrowException((ushort) 20244);
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.CreateComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                    Module1.hfv((CComboMirror*) (&pObject->ads), (int) value);
            }
        }

        /// <summary>
        /// Same pattern as Sorting. Only 0 and 1 are accepted, the value goes to Module1.hfw, and
        /// ByDisplayValue is returned when there is no native object.
        /// </summary>
        public unsafe ComboItemsSortingKey SortingKey
        {
            get
            {
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return (ComboItemsSortingKey) pObject->adk;
                else
                    return ComboItemsSortingKey.ByDisplayValue;
            }
            set
            {
                if ((int) value < 0 || (int) value > 1)
                    Module1.TList_ThrowException((ushort) 20244);
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.CreateComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                    Module1.hfw((CComboMirror*) (&pObject->ads), (int) value);
            }
        }

        /// <summary>
        /// The getter returns 0, no flags, when there is no native object, and otherwise casts
        /// field adp.
        /// </summary>
        public unsafe SortingStyle SortingStyle
        {
            get
            {
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
                if ((IntPtr) pObject == IntPtr.Zero)
                    return (SortingStyle) 0;
                else
                    return (SortingStyle) pObject->adp;
            }
            set
            {
                // The mask is the OR of all ten declared bits, 1023. Any other bit, such as 1024,
                // reports code 20244.
                if ((value & ~(SortingStyle.GroupAtBottom | SortingStyle.GroupAtTop | SortingStyle.NumbersSort | SortingStyle.IgnoreCase | SortingStyle.FloatNumbers | SortingStyle.IgnoreWidth | SortingStyle.IgnoreSymbols | SortingStyle.IgnoreNonspace | SortingStyle.IgnoreKanatype | SortingStyle.Sort)) != 0)
                    Module1.TList_ThrowException((ushort) 20244);
                // IgnoreWidth, IgnoreSymbols, IgnoreNonspace, IgnoreKanatype and Sort each require
                // IgnoreCase. Sort alone (4) is rejected, while Sort|IgnoreCase (5) passes this
                // check.
                if ((value & (SortingStyle.IgnoreWidth | SortingStyle.IgnoreSymbols | SortingStyle.IgnoreNonspace | SortingStyle.IgnoreKanatype | SortingStyle.Sort)) != 0 && (value & SortingStyle.IgnoreCase) == 0)
                    Module1.TList_ThrowException((ushort) 20244);
                // GroupAtTop (8) and GroupAtBottom (16) pass the mask but are always rejected
                // here. NumbersSort (2) and FloatNumbers (512) need no other bit.
                if ((value & SortingStyle.GroupAtTop) != 0 || (value & SortingStyle.GroupAtBottom) != 0)
                    Module1.TList_ThrowException((ushort) 20244);
                CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.CreateComboItems();
                if ((IntPtr) pObject != IntPtr.Zero)
                {
                    // Like the setters for Sorting and SortingKey, the mirror is reached through
                    // the ads field.
                    CComboMirror* pMirror = (CComboMirror*) (&pObject->ads);
                    Module1.hfx(pMirror, (int) value);
                }
            }
        }

        /// <summary>
        /// Routing through get_Item gives CopyTo the same index checks and error code as direct
        /// indexing.
        /// </summary>
        internal override object GetItem_Coll(int lIndex)
        {
            return (object) this.get_Item(lIndex);
        }

        /// <summary>
        /// Returns field adq of the native object, or 0 when the object is absent. GetEnumerator
        /// saves this value so IsModified can compare against it.
        /// </summary>
        internal override unsafe int GetModificationStamp()
        {
            CEdObjComboItems* pObject = (CEdObjComboItems*) (void*) this.GetComboItems();
            if ((IntPtr) pObject == IntPtr.Zero)
                return 0;
            else
                return pObject->adq;
        }

        private partial class XComboItemSinkMG : IComboItemSinkMG
        {
            /// <summary>
            /// Keeps the owning collection so the sink can reach that collection's parent sink
            /// later.
            /// </summary>
            public XComboItemSinkMG(TListComboItems pOwner)
            {
                this.m_pOwner = pOwner;
            }

            /// <summary>
            /// A null parent sink drops the redraw request without an error.
            /// </summary>
            public virtual void SetRedraw(int bRedraw)
            {
                if (this.m_pOwner.GetParentSinkMG() != null)
                    this.m_pOwner.GetParentSinkMG().SetRedraw(bRedraw);
            }

            /// <summary>
            /// Returns the owning collection, which derives from CSinkHolderMG through
            /// CCollectionMG.
            /// </summary>
            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return (CSinkHolderMG) this.m_pOwner;
            }
        }
    }

    // Type: WELRONEX.TList.TListColDefs
    [DefaultProperty("Item")]
    public partial class TListColDefs : CCollectionMG
    {
        /// <summary>
        /// Null when the connected sink does not implement IColDefsSinkMG.
        /// </summary>
        private IColDefsSinkMG GetParentSink()
        {
            return this.GetSinkMG() as IColDefsSinkMG;
        }

        private IColDefSinkMG GetColDefSinkMG()
        {
            return this.m_pColDefSink as IColDefSinkMG;
        }

        protected override object GetThisAsCObject()
        {
            return (object) this;
        }

        /// <summary>
        /// Returns field k of the native object, or 0 when GetColDefs yields null. Both get_Item
        /// overloads use k as their loop or range bound.
        /// </summary>
        public override unsafe int Count
        {
            get
            {
                CColDefs* pObject = (CColDefs*) (void*) this.GetColDefs();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return pObject->k;
                else
                    return 0;
            }
        }

        /// <summary>
        /// The name is turned into a CAttribute pointer, and every element's ai field is compared
        /// with that pointer. The loop does not stop at a match, so if entries 0 and 2 both match,
        /// the wrapper for index 2 is returned. No match returns null without an error. A null name
        /// or a missing native object reports code 20245.
        /// </summary>
        [SpecialName]
        public unsafe TListColDef get_Item(string pstrColAttr)
        {
            TListColDef tlistColDef = (TListColDef) null;
            CColDefs* pObject = (CColDefs*) (void*) this.GetColDefs();
            if ((IntPtr) pObject != IntPtr.Zero && pstrColAttr != null)
            {
                CAttribute* pAtt = Module1.GetAttributeFromStringMG(pstrColAttr);
                int i = 0;
                if (0 < pObject->k)
                {
                    do
                    {
                        CColDef* pColDef = (CColDef*) Module1.frt((CFlexCollection*) pObject, i);
                        if ((IntPtr) pColDef->ai == (IntPtr) pAtt)
                        {
                            IColDefSinkMG colDefSinkMG = this.m_pColDefSink as IColDefSinkMG;
                            tlistColDef = new TListColDef(i, colDefSinkMG, pColDef);
                        }
                        checked { ++i; }
                    }
                    while (i < pObject->k);
                }
            }
            else
                Module1.TList_ThrowException((ushort) 20245);
            return tlistColDef;
        }

        /// <summary>
        /// The index must lie in 0..k-1, otherwise code 20245 is reported. The wrapper keeps the
        /// index, the shared column sink and the native element pointer from Module1.frt.
        /// </summary>
        [SpecialName]
        public unsafe TListColDef get_Item(int iIndex)
        {
            TListColDef tlistColDef = (TListColDef) null;
            CColDefs* pObject = (CColDefs*) (void*) this.GetColDefs();
            if ((IntPtr) pObject != IntPtr.Zero && iIndex >= 0 && iIndex < pObject->k)
            {
                CColDef* pColDef = (CColDef*) Module1.frt((CFlexCollection*) pObject, iIndex);
                IColDefSinkMG metaCSinkImp = this.m_pColDefSink as IColDefSinkMG;
                tlistColDef = new TListColDef(iIndex, metaCSinkImp, pColDef);
            }
            else
                Module1.TList_ThrowException((ushort) 20245);
            return tlistColDef;
        }

        [IndexerName("ItemIndexer")]
        public TListColDef this[string pstrColAttr]
        {
            get
            {
                return this.get_Item(pstrColAttr);
            }
        }

        [IndexerName("ItemIndexer")]
        public TListColDef this[int iIndex]
        {
            get
            {
                return this.get_Item(iIndex);
            }
        }

        /// <summary>
        /// Delegates to the int overload, so CopyTo sees the same range checks.
        /// </summary>
        internal override object GetItem_Coll(int lIndex)
        {
            return (object) this.get_Item(lIndex);
        }

        private partial class XColDefSinkMG : IColDefSinkMG
        {
            public XColDefSinkMG(TListColDefs pOwner)
            {
                this.m_pOwner = pOwner;
            }

            public virtual void SetRedraw(int bRedraw)
            {
                if (this.m_pOwner.GetParentSink() != null)
                    this.m_pOwner.GetParentSink().SetRedraw(bRedraw);
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return (CSinkHolderMG) this.m_pOwner;
            }

            /// <summary>
            /// Returns null when there is no parent sink; otherwise it asks the parent for its
            /// grid.
            /// </summary>
            public virtual TListGrid GetOleGrid()
            {
                TListGrid tlistGrid;
                if (this.m_pOwner.GetParentSink() != null)
                    tlistGrid = this.m_pOwner.GetParentSink().GetOleGrid();
                else
                    tlistGrid = (TListGrid) null;
                return tlistGrid;
            }
        }
    }

    // Type: WELRONEX.TList.TListValues
    [DefaultProperty("Item")]
    public partial class TListValues : CCollectionMG
    {
        /// <summary>
        /// Returns field cp of the native object, or 0 when GetValues yields null.
        /// </summary>
        public override unsafe int Count
        {
            get
            {
                CValues* pObject = (CValues*) (void*) this.GetValues();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return pObject->cp;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Performs no lookup. It always builds a TListValue for the attribute with a null CValue
        /// pointer, even when no value is stored. HasItemValue is the method that checks for
        /// existence.
        /// </summary>
        [SpecialName]
        public unsafe TListValue get_Item(string pAttrMG)
        {
            CAttribute* pAttribute = Module1.GetAttributeFromStringMG(pAttrMG);
            return new TListValue((IValueSinkMG) this.m_pValueSinkMG, pAttribute, (CValue*) null);
        }

        /// <summary>
        /// The setter forwards to set_Item, which writes a value under the attribute name.
        /// </summary>
        [IndexerName("ItemIndexer")]
        public TListValue this[string pAttrMG]
        {
            get
            {
                return this.get_Item(pAttrMG);
            }
            set
            {
                this.set_Item(pAttrMG, value);
            }
        }

        /// <summary>
        /// Only the upper bound is checked against cp. An index at or beyond cp, or a missing
        /// native object, returns null instead of reporting an error as the other collections do.
        /// The attribute comes from field r of the element found.
        /// </summary>
        internal override unsafe object GetItem_Coll(int lIndex)
        {
            object obj = (object) null;
            CValues* pObject = (CValues*) (void*) this.GetValues();
            if ((IntPtr) pObject != IntPtr.Zero && (int) lIndex < pObject->cp)
            {
                CValue* pValueItem = (CValue*) Module1.frt((CFlexCollection*) pObject, (int) lIndex);
                CAttribute* cAttribute = pValueItem->r;
                obj = (object) new TListValue((IValueSinkMG) this.m_pValueSinkMG, cAttribute, pValueItem);
            }
            return obj;
        }

        /// <summary>
        /// Returns field az, or 0 when there is no native object. GetEnumerator and IsModified
        /// compare against this value.
        /// </summary>
        internal override unsafe int GetModificationStamp()
        {
            CValues* pObject = (CValues*) (void*) this.GetValues();
            if ((IntPtr) pObject == IntPtr.Zero)
                return 0;
            else
                return pObject->az;
        }

        private IValuesSinkMG GetParentSink()
        {
            return this.GetSinkMG() as IValuesSinkMG;
        }

        private IValueSinkMG GetValueSinkMG()
        {
            return this.m_pValueSinkMG;
        }

        protected override object GetThisAsCObject()
        {
            return (object) this;
        }

        /// <summary>
        /// Passes the attribute to Module1.kre; nothing happens when there is no native object.
        /// </summary>
        private unsafe void DeleteValue(CAttribute* pAttribute)
        {
            CValues* pObject = (CValues*) (void*) this.GetValues();
            if ((IntPtr) pObject == IntPtr.Zero)
                return;
            Module1.kre(pObject, pAttribute);
        }

        private unsafe CTreeItem* GetTreeItem()
        {
            return (CTreeItem*) this.m_pTreeItem;
        }

        /// <summary>
        /// True in either of two cases. First, the attribute and the native object are both
        /// non-null and Module1.krr finds an entry. Second, the attribute is Module1.cez or
        /// Module1.cgk and a tree item is attached. Because &amp;&amp; binds tighter than ||, the
        /// second case applies even when the first fails on a null CValues object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool HasItemValue(string pAttrMG)
        {
            bool flag = false;
            CAttribute* pAttribute = Module1.GetAttributeFromStringMG(pAttrMG);
            CValues* pObject = (CValues*) (void*) this.GetValues();
            if ((IntPtr) pAttribute != IntPtr.Zero && (IntPtr) pObject != IntPtr.Zero && (flag = Module1.krr(pObject, pAttribute) != (CValue*) 0) || ((IntPtr) pAttribute == (IntPtr) Module1.cez || (IntPtr) pAttribute == (IntPtr) Module1.cgk) && (IntPtr) this.m_pTreeItem != IntPtr.Zero)
                flag = true;
            return flag;
        }

        private partial class XValueSinkMG : IValueSinkMG
        {
            public XValueSinkMG(TListValues pOwner)
            {
                this.m_pOwner = pOwner;
            }

            public virtual void SetRedraw(int bRedraw)
            {
                if (this.m_pOwner.GetParentSink() != null)
                    this.m_pOwner.GetParentSink().SetRedraw(bRedraw);
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return this.m_pOwner as CSinkHolderMG;
            }

            /// <summary>
            /// For the attributes Module1.cgk and Module1.cez, when a tree item is attached, a
            /// 40-byte CValue is allocated and filled by Module1.kqb from the CVariant at byte
            /// offset 24 of the tree item. That new allocation is returned, and this method does
            /// not free it afterwards. If the allocation itself yields null, null is returned
            /// without falling back to the CValues lookup. In every other case, the value comes
            /// from Module1.krr, or null is returned when there is no native object.
            /// </summary>
            public virtual unsafe CValue* GetValue(CAttribute* pAttribute)
            {
                if ((IntPtr) pAttribute == (IntPtr) Module1.cgk || (IntPtr) pAttribute == (IntPtr) Module1.cez)
                {
                    if ((IntPtr) this.m_pOwner.GetTreeItem() != IntPtr.Zero)
                    {
                        CValue* pItemValue = (CValue*) Module1.@new(40U);
                        bool constructed = false;
                        try
                        {
                            CValue* pResult = (CValue*) 0;
                            if ((IntPtr) pItemValue != IntPtr.Zero)
                            {
                                CVariant* pValue = (CVariant*) ((byte*) this.m_pOwner.GetTreeItem() + 24);
                                pResult = Module1.kqb(pItemValue, pValue, pAttribute, null, false);
                            }
                            constructed = true;
                            return pResult;
                        }
                        finally
                        {
                            // The allocation is freed only when an exception leaves the try block
                            // before constructed is set, for example when kqb throws. Otherwise it
                            // passes to the caller.
                            if (!constructed)
                                Module1.delete((void*) pItemValue);
                        }
                    }
                }
                CValues* pObject = (CValues*) (void*) this.m_pOwner.GetValues();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return Module1.krr(pObject, pAttribute);
                return (CValue*) 0;
            }

            /// <summary>
            /// Returns -1 when there is no parent sink; otherwise it asks the parent for the index
            /// of this collection's tree item.
            /// </summary>
            public virtual unsafe int GetItemIndex()
            {
                int num = -1;
                if (this.m_pOwner.GetParentSink() != null)
                {
                    TListValues owner = this.m_pOwner;
                    num = owner.GetParentSink().GetItemIndex(owner.GetTreeItem());
                }
                return num;
            }

            /// <summary>
            /// Delegates to the owner's DeleteValue, which does nothing when there is no native
            /// object.
            /// </summary>
            public virtual unsafe void DeleteValueAfterSet(CAttribute* pAttribute)
            {
                this.m_pOwner.DeleteValue(pAttribute);
            }
        }
    }

    // Type: WELRONEX.TList.TListRowDefs
    public partial class TListRowDefs : CCollectionMG
    {
        /// <summary>
        /// Holds the grid directly instead of connecting a sink, and GetGridEx reads it on each
        /// use.
        /// </summary>
        internal TListRowDefs(TListGrid pTLGridMG)
        {
            this.m_pTLGridMG = pTLGridMG;
        }

        private void GenerateException(ushort errCode)
        {
            Module1.TList_ThrowException(errCode);
        }

        /// <summary>
        /// A null grid reports code 20242 through TList_ThrowException before the grid is
        /// dereferenced.
        /// </summary>
        private unsafe CTListGrid* GetGridEx()
        {
            if (null == this.m_pTLGridMG)
                Module1.TList_ThrowException((ushort) 20242);
            return this.m_pTLGridMG.GetGridEx();
        }

        protected override object GetThisAsCObject()
        {
            return (object) this;
        }

        /// <summary>
        /// Uses Item(int) rather than a get_Item method, and the indexer below goes through the
        /// same call.
        /// </summary>
        internal override object GetItem_Coll(int lIndex)
        {
            return (object) this.Item(lIndex);
        }

        [IndexerName("ItemIndexer")]
        public TListRowDef this[int lRow]
        {
            get
            {
                return this.Item(lRow);
            }
        }
    }

    // Type: WELRONEX.TList.TListLevelDefs
    [DefaultProperty("Item")]
    public partial class TListLevelDefs : CCollectionMG
    {
        protected override object GetThisAsCObject()
        {
            return (object) this;
        }

        private ILevelDefsSinkMG GetParentSink()
        {
            return this.GetSinkMG() as ILevelDefsSinkMG;
        }

        private ILevelDefSinkMG GetLevelDefSinkMG()
        {
            return this.m_pLevelDefSinkMG;
        }

        /// <summary>
        /// Returns field f of the native object, or 0 when GetLevelDefs yields null.
        /// </summary>
        public override unsafe int Count
        {
            get
            {
                CLevelDefs* pObject = (CLevelDefs*) (void*) this.GetLevelDefs();
                if ((IntPtr) pObject != IntPtr.Zero)
                    return pObject->f;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Performs no range check. Any index, including -1 or Count, yields a new TListLevelDef
        /// built from the shared sink, a null second argument and the index.
        /// </summary>
        [SpecialName]
        public unsafe TListLevelDef get_Item(int iIndex)
        {
            return new TListLevelDef((ILevelDefSinkMG) this.m_pLevelDefSinkMG, null, iIndex);
        }

        [IndexerName("ItemIndexer")]
        public TListLevelDef this[int iIndex]
        {
            get
            {
                return this.get_Item(iIndex);
            }
        }

        /// <summary>
        /// Goes through get_Item, so CopyTo gets one new wrapper per level index.
        /// </summary>
        internal override object GetItem_Coll(int lIndex)
        {
            return (object) this.get_Item(lIndex);
        }

        private partial class XLevelDefSinkMG : ILevelDefSinkMG
        {
            public XLevelDefSinkMG(TListLevelDefs pOwner)
            {
                this.m_pOwner = pOwner;
            }

            public virtual void SetRedraw(int bRedraw)
            {
                if (this.m_pOwner.GetParentSink() != null)
                    this.m_pOwner.GetParentSink().SetRedraw(bRedraw);
            }

            public virtual CSinkHolderMG GetSinkHolderMG()
            {
                return this.m_pOwner as CSinkHolderMG;
            }

            /// <summary>
            /// Returns a null TTList pointer when no parent sink is connected.
            /// </summary>
            public virtual unsafe TTList* GetTList()
            {
                ILevelDefsSinkMG levelDefsSinkMg = this.m_pOwner.GetParentSink();
                if (levelDefsSinkMg != null)
                    return levelDefsSinkMg.GetTList();
                else
                    return (TTList*) 0;
            }
        }
    }
}
