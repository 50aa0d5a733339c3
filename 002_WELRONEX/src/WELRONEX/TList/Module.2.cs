/*
 * Shared pieces of the control's managed layer. CRT calls Module.__crt_dll_initialize once behind
 * a lock. CSinkHolderMG holds an IEventSinkMG and hands every event call to it unchanged. The
 * COM-visible enums define the option values, and three delegates type the automatic drag-and-drop
 * events. CSinkMG extends IRedrawMG with access to the sink holder, so an object that takes redraw
 * calls can also supply the event forwarder.
 */
namespace WELRONEX.TList
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms.Design;
    using Microsoft.CSharp;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Threading;

    /// <summary>
    /// Guards a single call to Module.__crt_dll_initialize; instances carry no state, and all the
    /// work happens in the static Initialize.
    /// </summary>
    internal class CRT
    {
        private static object m_lock = new object();
        /// <summary>
        /// Set by the first successful Initialize call and never cleared here, so it also serves as
        /// the already-done flag.
        /// </summary>
        private static Initializer m_initializer;

        public CRT()
        {
        }

        /// <summary>
        /// May be called any number of times from any thread: the first caller creates Initializer,
        /// whose constructor runs the initialization, and later callers find m_initializer set and
        /// return.
        /// </summary>
        public static void Initialize()
        {
            // Monitor.Enter, with Exit in finally, makes the null check and the assignment atomic,
            // so two threads arriving together cannot both construct Initializer. The lock is
            // released even if the initialization throws, and m_initializer then stays null, so a
            // later call tries again.
            Monitor.Enter(m_lock);
            try
            {
                if (m_initializer == null)
                {
                    m_initializer = new Initializer();
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// Runs the initialization inside a constructor, so its completion is recorded only when
        /// the new object is assigned to m_initializer.
        /// </summary>
        private class Initializer
        {
            public Initializer()
            {
                Module.__crt_dll_initialize();
            }
        }
    }

    /// <summary>
    /// Forwards each Fire_ call to the IEventSinkMG given at construction, passing every argument
    /// through and returning the sink's result. Pointer arguments stay pointers, so whatever the
    /// sink writes through them, such as zeroed key codes or cancel flags, reaches the caller.
    /// </summary>
    internal class CSinkHolderMG
    {
        private IEventSinkMG m_pEventSinkMG;

        public CSinkHolderMG(IEventSinkMG pEventSinkMG)
        {
            this.m_pEventSinkMG = pEventSinkMG;
        }

        public unsafe int Fire_EditingKeyDown(int nItemIndex, int* KeyCode, int nShift)
        {
            return this.m_pEventSinkMG.Fire_EditingKeyDown(nItemIndex, KeyCode, nShift);
        }

        public unsafe int Fire_EditingKeyPress(int nItemIndex, int* KeyCode)
        {
            return this.m_pEventSinkMG.Fire_EditingKeyPress(nItemIndex, KeyCode);
        }

        public unsafe int Fire_EditingKeyUp(int nItemIndex, int* KeyCode, int nShift)
        {
            return this.m_pEventSinkMG.Fire_EditingKeyUp(nItemIndex, KeyCode, nShift);
        }

        public void Fire_ItemActivate(int lIndex)
        {
            this.m_pEventSinkMG.Fire_ItemActivate(lIndex);
        }

        public void Fire_ItemDeactivate(int lIndex)
        {
            this.m_pEventSinkMG.Fire_ItemDeactivate(lIndex);
        }

        public unsafe int Fire_ItemEditingComplete(int nItemIndex, CVariant* vEditedData, CVariant* vConvertedData, short iCancelledBy)
        {
            return this.m_pEventSinkMG.Fire_ItemEditingComplete(nItemIndex, vEditedData, vConvertedData, iCancelledBy);
        }

        public unsafe int Fire_ItemEditingRequest(short* iCancel, int nItemIndex, CVariant* pVariant, int* nOpts)
        {
            return this.m_pEventSinkMG.Fire_ItemEditingRequest(iCancel, nItemIndex, pVariant, nOpts);
        }

        public void Fire_ItemQueryData(int ItemIndex, int SiblingIndex)
        {
            this.m_pEventSinkMG.Fire_ItemQueryData(ItemIndex, SiblingIndex);
        }

        public unsafe int Fire_GCEditingComplete(CSafeOleGridCell* soGridCell, CVariant* rvEditedData, CVariant* rvConvertedData, short sCancelledBy)
        {
            return this.m_pEventSinkMG.Fire_GCEditingComplete(soGridCell, rvEditedData, rvConvertedData, sCancelledBy);
        }

        public unsafe int Fire_GCEditingKeyPress(CSafeOleGridCell* soGridCell, int* rnKeyCode)
        {
            return this.m_pEventSinkMG.Fire_GCEditingKeyPress(soGridCell, rnKeyCode);
        }

        public unsafe int Fire_GCEditingKeyUp(CSafeOleGridCell* soGridCell, int* rnKeyCode, int nShift)
        {
            return this.m_pEventSinkMG.Fire_GCEditingKeyUp(soGridCell, rnKeyCode, nShift);
        }

        public unsafe int Fire_GCEditingRequest(CSafeOleGridCell* soGridCell, CVariant* rvTextToEdit, CVariant* rvOptions, short* iCancel)
        {
            return this.m_pEventSinkMG.Fire_GCEditingRequest(soGridCell, rvTextToEdit, rvOptions, iCancel);
        }

        public unsafe int Fire_HScroll(int* bCancelDefault, int iScrollCode, int lPos)
        {
            return this.m_pEventSinkMG.Fire_HScroll(bCancelDefault, iScrollCode, lPos);
        }

        public unsafe int Fire_VScroll(int* bCancelDefault, int iScrollCode, int lPos)
        {
            return this.m_pEventSinkMG.Fire_VScroll(bCancelDefault, iScrollCode, lPos);
        }

        public void Fire_Click()
        {
            this.m_pEventSinkMG.Fire_Click();
        }

        public void Fire_DblClick()
        {
            this.m_pEventSinkMG.Fire_DblClick();
        }

        public unsafe void Fire_GridCellDblClick(CTListGrid* pGrid, int lRow, int lCol, short nShift)
        {
            this.m_pEventSinkMG.Fire_GridCellDblClick(pGrid, lRow, lCol, nShift);
        }

        public unsafe void Fire_ItemClick(int lIndex, short iButtonFlags)
        {
            this.m_pEventSinkMG.Fire_ItemClick(lIndex, iButtonFlags);
        }

        public unsafe void Fire_ItemDblClick(int lItemIndex, short iButtonFlags)
        {
            this.m_pEventSinkMG.Fire_ItemDblClick(lItemIndex, iButtonFlags);
        }

        public unsafe void Fire_KeyDown(int* pKeyCode, int nShift)
        {
            this.m_pEventSinkMG.Fire_KeyDown(pKeyCode, nShift);
        }

        public unsafe void Fire_KeyUp(int* pKeyCode, int nShift)
        {
            this.m_pEventSinkMG.Fire_KeyUp(pKeyCode, nShift);
        }

        public void Fire_MarkClick(int lIndex)
        {
            this.m_pEventSinkMG.Fire_MarkClick(lIndex);
        }

        public void Fire_MarkDblClick(int lIndex)
        {
            this.m_pEventSinkMG.Fire_MarkDblClick(lIndex);
        }

        public void Fire_PicClick()
        {
            this.m_pEventSinkMG.Fire_PicClick();
        }

        public void Fire_PicDblClick()
        {
            this.m_pEventSinkMG.Fire_PicDblClick();
        }

        public void Fire_PlusMinusClick(int lIndex)
        {
            this.m_pEventSinkMG.Fire_PlusMinusClick(lIndex);
        }

        public void Fire_PlusMinusDblClick(int lIndex)
        {
            this.m_pEventSinkMG.Fire_PlusMinusDblClick(lIndex);
        }

        public unsafe void Fire_TitlesResize(CTListGrid* pGrid, CTLTreeItem* pGridItem, int eRowOrColFlag, int lRowOrColIndex, int lSize)
        {
            this.m_pEventSinkMG.Fire_TitlesResize(pGrid, pGridItem, eRowOrColFlag, lRowOrColIndex, lSize);
        }
    }

    [ComVisible(true), Serializable]
    public enum AbortWindowMode
    {
        None = 0,
        Standard = 1
    }

    /// <summary>
    /// Flags enum whose values are single bits that callers OR together; for example, Bold |
    /// Expanded gives 0x1020, and None (0) means no option. Each style has its own Not bit (Bold
    /// 0x20, NotBold 0x200), so setting and clearing a style are separate bits rather than two
    /// states of one bit. The Editor attribute attaches EnumFlagsEditor as the UITypeEditor.
    /// </summary>
    [ComVisible(true), Serializable, Flags, Editor(typeof(EnumFlagsEditor), typeof(UITypeEditor))]
    public enum AddItemOptions
    {
        Bold = 0x20,
        Italic = 0x10,
        None = 0,
        NotExpanded = 0x2000,
        Expanded = 0x1000,
        NotStriked = 0x800,
        NotUnderlined = 0x400,
        NotBold = 0x200,
        NotItalic = 0x100,
        Striked = 0x80,
        Underlined = 0x40,
        /// <summary>
        /// The four low bits, BackColor 1 through FontSize 8, sit below the style bits, so any
        /// value under 0x10 holds only these.
        /// </summary>
        FontSize = 8,
        FontName = 4,
        ForeColor = 2,
        BackColor = 1
    }

    [ComVisible(true), Serializable]
    public enum AutoDDError
    {
        None = 0,
        CannotTransferData = 0x4ea3,
        CannotMoveData = 0x4ea2,
        CannotInitiateDrag = 0x4ea0
    }

    /// <summary>
    /// Handlers take the usual sender plus event-args pair; the three auto drag-drop delegates
    /// differ only in their args type.
    /// </summary>
    public delegate void AutoDragCompleteHandler(object sender, AutoDragCompleteArgs e);

    [ComVisible(true), Serializable]
    public enum AutoDragMode
    {
        None = 0,
        Automatic = 1
    }

    public delegate void AutoDragRequestHandler(object sender, AutoDragRequestArgs e);

    [ComVisible(true), Serializable]
    public enum AutoDragSourceType
    {
        None = 0,
        UserDefined = 1,
        Auto_Index = 2,
        Auto_Selection = 3
    }

    [ComVisible(true), Serializable]
    public enum AutoDropMode
    {
        None = 0,
        Manual = 1,
        AsChildItem = 2,
        BeforeItem = 3,
        AfterItem = 4
    }

    public delegate void AutoDropRequestHandler(object sender, AutoDropRequestArgs e);

    [ComVisible(true), Serializable]
    public enum AutoExpand
    {
        None = 0,
        ClickPlusMinus_DblClickItem = 1,
        ClickPlusMinus = 2,
        DblClickItem = 3,
        ClickPlusMinus_DblClickWholeItem = 4
    }

    [ComVisible(true), Serializable]
    public enum AutoScrDuringDragDrop
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        /// <summary>
        /// Both is 3, the same number as Horizontal | Vertical (1 | 2), although the enum is not
        /// marked Flags.
        /// </summary>
        Both = 3
    }

    /// <summary>
    /// The first nine values form a 3 by 3 grid numbered column times 3 plus row: Center is column
    /// 1 and Bottom is row 2, giving CenterBottom = 1*3+2 = 5. Stretch, Tile and NotVisible follow
    /// at 9 to 11.
    /// </summary>
    [ComVisible(true), Serializable]
    public enum BackPicAlignment
    {
        LeftTop = 0,
        LeftMiddle = 1,
        LeftBottom = 2,
        CenterTop = 3,
        CenterMiddle = 4,
        CenterBottom = 5,
        RightTop = 6,
        RightMiddle = 7,
        RightBottom = 8,
        Stretch = 9,
        Tile = 10,
        NotVisible = 11
    }

    [ComVisible(true), Serializable]
    public enum BorderStyle
    {
        None = 0,
        FixedSingle = 1,
        Fixed3D = 2
    }

    [ComVisible(true), Serializable]
    public enum CellActivation
    {
        /// <summary>
        /// Inherited is -1, so it never collides with the 0 and 1 states.
        /// </summary>
        Inherited = -1,
        Inaccessible = 0,
        Accessible = 1
    }

    [ComVisible(true), Serializable]
    public enum CellAlignment
    {
        Left = 0,
        Right = 1,
        Above = 2,
        Below = 3
    }

    [ComVisible(true), Serializable]
    public enum CellBorderStyle
    {
        None = 0,
        Single = 1,
        TwoPixel = 2,
        Inset3D = 3,
        Outset3D = 4
    }

    /// <summary>
    /// Implemented by objects that also take redraw calls; GetSinkHolderMG hands out the
    /// CSinkHolderMG through which Fire_ calls reach the event sink.
    /// </summary>
    internal interface CSinkMG : IRedrawMG
    {
        CSinkHolderMG GetSinkHolderMG();
    }
}
