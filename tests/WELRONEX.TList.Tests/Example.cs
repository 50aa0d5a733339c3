using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELRONEX.TList.Tests
{
    /// <summary>The form and control as examples/TListExample makes them, shown.</summary>
    static class Example
    {
        public static Form Show(out TListWin list)
        {
            var form = new Form { Text = "TList Example" };
            list = new TListWin { Dock = DockStyle.Fill };
            form.Controls.Add(list);
            list.AddItem("First", -1);
            list.AddItem("Second", -1);
            list.AddItem("Child of First", 0);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The control's error: a CTListException whose HRESULT carries the TList error code.</summary>
        public static void RaisesTListError(int code, Action act)
        {
            Exception e = Record.Exception(act);
            Assert.Equal("CTListException", e?.GetType().Name);
            Assert.Equal(unchecked((int)0x80040000) | code, e.HResult);
        }
    }
}
