/*
 * Exercises the control's mouse, scroll and key events from two directions: raw window messages
 * sent through WndProc, and the engine's notifications invoked on the private event sink by
 * reflection. The static Engine helper supplies both paths, plus native memory and pointers for
 * the sink methods that take pointer arguments. Each test shows a form, attaches handlers that
 * record what arrives, fires the notifications, then checks the recorded strings and any value
 * written back through a pointer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>The engine's side of the control: its event sink called as the engine calls it, and native records.</summary>
    static unsafe class Engine
    {
        /// <summary>
        /// Public and non-public instance members, because the sink field, the native field and the
        /// event argument constructors are all private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Memory is mapped from libc with an anonymous mapping (fd -1), so it arrives zero-filled
        /// and needs no file.
        /// </summary>
        [DllImport("libc")]
        static extern IntPtr mmap(IntPtr addr, UIntPtr len, int prot, int flags, int fd, IntPtr off);

        /// <summary>Zeroed memory below 2 GB, since the native code keeps pointers in 32-bit ints.</summary>
        public static byte* Alloc(int size) => (byte*)mmap(IntPtr.Zero, (UIntPtr)size, 3, 0x22 | 0x40, -1, IntPtr.Zero);

        /// <summary>
        /// The address is boxed as an IntPtr, the form in which these tests pass native pointers to
        /// the sink.
        /// </summary>
        public static object Ptr(void* p, string nativeType = null) => (IntPtr)p;

        /// <summary>
        /// Unwraps TargetInvocationException so that an exception thrown by the sink or a handler
        /// reaches the test as itself.
        /// </summary>
        public static object Fire(TListWin list, string name, params object[] args)
        {
            object sink = typeof(TListWin).GetField("m_pEventSinkMG", Any).GetValue(list);
            try { return sink.GetType().GetMethod(name).Invoke(sink, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>The control's native object (Mono's Pointer.Unbox does not give it back, so the field is read by IL).</summary>
        public static byte* Control(TListWin list)
        {
            // The dynamic method belongs to the control's module and skips visibility checks, so
            // its IL may load the private field directly.
            var read = new DynamicMethod("m_pControl", typeof(IntPtr), new[] { typeof(TListWin) }, typeof(TListWin).Module, true);
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, typeof(TListWin).GetField("m_pControl", Any));
            il.Emit(OpCodes.Ret);
            // The emitted method returns the field's IntPtr, which is converted back to a byte
            // pointer.
            return (byte*)(IntPtr)read.Invoke(null, new object[] { list });
        }

        /// <summary>
        /// Constructs event argument types through their non-public constructors, unwrapping
        /// construction failures as Fire does.
        /// </summary>
        public static T Args<T>(params object[] args)
        {
            try { return (T)Activator.CreateInstance(typeof(T), Any, null, args, null); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// WndProc is protected, so it is reached by reflection; reading Handle creates the window
        /// if it does not exist yet.
        /// </summary>
        public static void Send(Control c, int msg, int wParam, int lParam)
        {
            Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { m });
        }
    }

    public unsafe class MouseKeyboardEventTests
    {
        /// <summary>
        /// Raw button and scroll messages go through WndProc; only the sink calls put entries in
        /// the list, and the handler's Cancel comes back as 1 through the pointer.
        /// </summary>
        [Fact]
        public void ClicksAndScrollingOnTheFormReachTheHost()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.ItemClick += (s, e) => seen.Add("item " + e.ItemIndex + " " + e.Button);
                list.VScroll += (s, e) => { seen.Add("v " + e.ScrollCode + " " + e.ScrollPos); e.Cancel = true; };
                // lParam carries y in the high word and x in the low word, so 10,20 is (20 << 16)
                // | 10.
                Engine.Send(list, 0x0201, 1, (20 << 16) | 10);   // WM_LBUTTONDOWN at 10,20
                Engine.Send(list, 0x0202, 0, (20 << 16) | 10);   // WM_LBUTTONUP
                // wParam carries the scroll code in the low word and the thumb position in the
                // high word.
                Engine.Send(list, 0x0115, (50 << 16) | 5, 0);    // WM_VSCROLL, thumb track to 50
                // the engine answers the click and the scroll through the control's sink
                Engine.Fire(list, "Fire_ItemClick", 1, (short)1);
                int cancel = 0;
                Engine.Fire(list, "Fire_VScroll", Engine.Ptr(&cancel), 5, 50);
                Assert.Equal(new[] { "item 1 Left", "v ThumbTrack 50" }, seen);
                Assert.Equal(1, cancel);
                // The button-up message leaves the mouse uncaptured.
                Assert.False(list.Capture);
            }
        }

        /// <summary>
        /// Per the expected sequence, flags 0, 1, 0x11 and 0x13 give None, Left, Middle and Right,
        /// so when several flags are set only the highest-ranked button is reported.
        /// </summary>
        [Fact]
        public void ButtonFlagsGiveOneButtonRightBeforeMiddleBeforeLeft()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var buttons = new List<MouseButtons>();
                list.ItemDblClick += (s, e) => buttons.Add(e.Button);
                foreach (short flags in new short[] { 0, 1, 0x11, 0x13 })
                    Engine.Fire(list, "Fire_ItemDblClick", 0, flags);
                Assert.Equal("None Left Middle Right", string.Join(" ", buttons));
            }
        }

        /// <summary>
        /// Cancel starts at 7 and is written back as 0 because the HScroll handler leaves Cancel
        /// false; setting Cancel in the VScroll handler has no effect on a horizontal scroll.
        /// </summary>
        [Fact]
        public void ScrollCancelGoesBackOnlyFromItsOwnEvent()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                ScrollArgs got = null;
                list.HScroll += (s, e) => got = e;
                list.VScroll += (s, e) => e.Cancel = true;
                int cancel = 7;
                Engine.Fire(list, "Fire_HScroll", Engine.Ptr(&cancel), (int)ScrollEventType.SmallIncrement, 3);
                Assert.Equal(0, cancel);
                Assert.Equal(ScrollEventType.SmallIncrement, got.ScrollCode);
                Assert.Equal(3, got.ScrollPos);
                Assert.False(got.Cancel);
            }
        }

        /// <summary>
        /// Plus/minus and mark clicks report the Left button with their item index; picture and
        /// double clicks carry only the sender.
        /// </summary>
        [Fact]
        public void ItemPartClicksReportTheLeftButtonAndPlainClicksNoItem()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.PlusMinusClick += (s, e) => seen.Add("pm " + e.ItemIndex + " " + e.Button);
                list.MarkClick += (s, e) => seen.Add("mark " + e.ItemIndex + " " + e.Button);
                list.PicClick += (s, e) => seen.Add("pic " + (s == list));
                list.DblClick += (s, e) => seen.Add("dbl " + (s == list));
                Engine.Fire(list, "Fire_PlusMinusClick", 2);
                Engine.Fire(list, "Fire_MarkClick", 1);
                Engine.Fire(list, "Fire_PicClick");
                Engine.Fire(list, "Fire_DblClick");
                Assert.Equal(new[] { "pm 2 Left", "mark 1 Left", "pic True", "dbl True" }, seen);
            }
        }

        /// <summary>
        /// With a null grid pointer neither event is raised; with a zeroed block both arrive, with
        /// a Grid object, button flag 2 as Right and title type 1 as Column.
        /// </summary>
        [Fact]
        public void GridCellClickAndTitlesResizeNeedAGrid()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.GridCellClick += (s, e) => seen.Add("cell " + e.Row + "," + e.Col + " " + e.Button + " " + (e.Grid != null));
                list.TitlesResize += (s, e) => seen.Add("titles " + e.TitleType + " " + e.TitleIndex + " " + e.TitleSize + " " + (e.Grid != null));
                Engine.Fire(list, "Fire_GridCellClick", Engine.Ptr(null, "CTListGrid"), 1, 2, (short)1);
                Engine.Fire(list, "Fire_TitlesResize", Engine.Ptr(null, "CTListGrid"), Engine.Ptr(null, "CTLTreeItem"), 0, 1, 40);
                byte* grid = Engine.Alloc(4096);
                Engine.Fire(list, "Fire_GridCellClick", Engine.Ptr(grid, "CTListGrid"), 3, 4, (short)2);
                Engine.Fire(list, "Fire_TitlesResize", Engine.Ptr(grid, "CTListGrid"), Engine.Ptr(null, "CTLTreeItem"), 1, 2, 55);   // a column
                Assert.Equal(new[] { "cell 3,4 Right True", "titles Column 2 55 True" }, seen);
            }
        }

        /// <summary>
        /// Shift flags 3 give Shift and Control and 4 gives Alt, combined with the key read through
        /// the pointer; the key is left as A afterwards.
        /// </summary>
        [Fact]
        public void EngineKeysReachKeyDownWithTheirModifiers()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var keys = new List<Keys>();
                list.KeyDown += (s, e) => keys.Add(e.KeyData);
                list.KeyUp += (s, e) => keys.Add(e.KeyData);
                int key = (int)Keys.A;
                Engine.Fire(list, "Fire_KeyDown", Engine.Ptr(&key), 3);
                Engine.Fire(list, "Fire_KeyUp", Engine.Ptr(&key), 4);
                Assert.Equal("A, Shift, Control|A, Alt", string.Join("|", keys));
                Assert.Equal((int)Keys.A, key);
            }
        }
    }
}
