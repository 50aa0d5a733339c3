using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The control on a form: its handle, the messages its WndProc and PreProcessMessage take, focus and
    /// keys, Dispose. (The licence check of its constructor is tested in LicensingTests.)
    /// </summary>
    public unsafe class HostTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A message delivered to the control's WndProc as the message loop does; the answer comes back.</summary>
        static Message Send(Control c, int msg, int wParam, int lParam)
        {
            object[] args = { Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) };
            typeof(Control).GetMethod("WndProc", Any).Invoke(c, args);
            return (Message)args[0];
        }

        /// <summary>The native control the engine made for the list (read by IL: Mono's reflection boxes pointer fields as 0).</summary>
        static byte* Native(TListWin list)
        {
            var read = new DynamicMethod("m_pControl", typeof(IntPtr), new[] { typeof(TListWin) }, typeof(TListWin), true);
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, typeof(TListWin).GetField("m_pControl", Any));
            il.Emit(OpCodes.Ret);
            return (byte*)(IntPtr)read.Invoke(null, new object[] { list });
        }

        static int Offset(string field) => (int)Marshal.OffsetOf(typeof(TListWin).Assembly.GetType("CTListCtrl"), field);

        // The form of the example shows the list; resizing, focus, a key, scrolling, a timer, non-client
        // messages and a paint are taken; closing the form disposes the list.
        [Fact]
        public void TheListStartsOnTheFormTakesItsMessagesAndIsDisposedWithIt()
        {
            var seen = new List<string>();
            TListWin list;
            using (Form form = Example.Show(out list))
            {
                Assert.True(list.IsHandleCreated);
                list.Resize += (s, e) => seen.Add("resize " + list.ClientSize.Width);
                list.LostFocus += (s, e) => seen.Add("lost");
                list.GotFocus += (s, e) => seen.Add("focus");
                list.KeyDown += (s, e) => seen.Add("down " + e.KeyCode);
                list.KeyPress += (s, e) => seen.Add("press " + e.KeyChar);
                list.KeyUp += (s, e) => seen.Add("up " + e.KeyCode);
                list.Paint += (s, e) => seen.Add("paint");
                form.ClientSize = new Size(400, 300);
                Assert.True(list.Focused);
                Send(list, 0x0008, 0, 0);                            // WM_KILLFOCUS
                Send(list, 0x0007, 0, 0);                            // WM_SETFOCUS
                Send(list, 0x0100, (int)Keys.A, 1);                  // WM_KEYDOWN
                Send(list, 0x0102, 'a', 1);                          // WM_CHAR
                Send(list, 0x0101, (int)Keys.A, 1);                  // WM_KEYUP
                Assert.Equal(IntPtr.Zero, Send(list, 0x0115, (50 << 16) | 5, 0).Result);   // WM_VSCROLL
                Assert.Equal(IntPtr.Zero, Send(list, 0x0114, 1, 0).Result);                // WM_HSCROLL
                Assert.Equal(IntPtr.Zero, Send(list, 0x0113, 7, 0).Result);                // WM_TIMER
                Send(list, 0x0085, 1, 0);                            // WM_NCPAINT
                Send(list, 0x0084, 0, (30 << 16) | 40);              // WM_NCHITTEST
                list.Invalidate();
                list.Update();
                list.Refresh();
                Assert.Equal(new[] { "resize 400", "lost", "focus", "down A", "press a", "up A", "paint" }, seen);
            }
            Assert.True(list.IsDisposed);
            Assert.False(list.IsHandleCreated);
        }

        // Dispose: the handle is destroyed while the native control still answers, then the native control is
        // released and the colour falls back to its no-control value.
        [Fact]
        public void DisposeDestroysTheHandleBeforeItReleasesTheNativeControl()
        {
            Form form = Example.Show(out TListWin list);
            *(int*)(Native(list) + 0x94) = 0x0000FF;               // the engine's background colour: red
            Color during = Color.Empty;
            list.HandleDestroyed += (s, e) => during = list.BackColor;
            list.Dispose();
            form.Dispose();
            Assert.Equal(Color.Red.ToArgb(), during.ToArgb());
            Assert.Equal(Color.White.ToArgb(), list.BackColor.ToArgb());
        }

        // Keys before the form: arrows always stay with the list, PageUp/PageDown only in grid view (view style 2),
        // key up as well as key down; other keys go the form's way.
        [Fact]
        public void ArrowsAndInGridViewPageKeysAreKeptFromTheForm()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                Func<int, Keys, bool> pre = (msg, k) =>
                {
                    Message m = Message.Create(list.Handle, msg, (IntPtr)(int)k, IntPtr.Zero);
                    return list.PreProcessMessage(ref m);
                };
                const int Down = 0x0100, Up = 0x0101;                // WM_KEYDOWN, WM_KEYUP
                Assert.Equal(new[] { true, true, false, false }, new[] { pre(Up, Keys.Left), pre(Up, Keys.Down), pre(Up, Keys.PageUp), pre(Up, Keys.A) });
                *(int*)(Native(list) + Offset("m_ListViewStyle")) = 2;
                Assert.Equal(new[] { true, true, false }, new[] { pre(Up, Keys.PageUp), pre(Down, Keys.PageDown), pre(Up, Keys.A) });
            }
        }

        // WM_CANCELMODE while a button is down ends the press and releases the capture the left button took;
        // with no button down it is left to the base class.
        [Fact]
        public void CancelModeEndsAButtonPressAndReleasesTheCapture()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                list.Capture = true;
                Send(list, 0x001F, 0, 0);                            // WM_CANCELMODE, no button down
                bool keptWithoutPress = list.Capture;
                Send(list, 0x0201, 1, (20 << 16) | 10);              // WM_LBUTTONDOWN
                bool takenByPress = list.Capture;
                Send(list, 0x001F, 0, 0);                            // WM_CANCELMODE
                Assert.Equal(new[] { true, true, false }, new[] { keptWithoutPress, takenByPress, list.Capture });
            }
        }
    }
}
