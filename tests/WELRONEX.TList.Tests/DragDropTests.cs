using System;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The engine decides when a drag starts and keeps AutoDragMode/AutoDropMode, so the mediators
    /// the control runs then (internal) are run here as it runs them.
    /// </summary>
    public class DragDropTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static object Make(string name, params object[] args) =>
            Activator.CreateInstance(typeof(TListWin).Assembly.GetType("WELRONEX.TList." + name, true), Any, null, args, null);

        static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, Any).Invoke(target, args);

        static void XDoTool(string arguments)
        {
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                Assert.True(xdotool.WaitForExit(5000), "xdotool did not return within 5 s.");
        }

        // The user presses on an item and drags it onto a panel of the form that takes it as a move; the
        // drag runs as the control starts it (the engine reports the drag start), with the host's handlers.
        [Fact]
        public void DragOfAnItemOntoAnotherControlGoesThroughTheHostsHandlers()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var panel = new Panel { Dock = DockStyle.Right, Width = 100, AllowDrop = true };
                form.Controls.Add(panel);
                list.AutoDragMode = AutoDragMode.Automatic;
                string dropped = null;
                panel.DragEnter += (s, e) => e.Effect = DragDropEffects.Move;
                panel.DragOver += (s, e) => e.Effect = DragDropEffects.Move;
                panel.DragDrop += (s, e) => dropped = e.Data.GetData("WELRONEX.TList.TListWin.HashCode") + " " + e.Effect;
                AutoDragRequestArgs request = null;
                AutoDragCompleteArgs complete = null;
                list.AutoDragRequest += (s, e) => { request = e; e.AllowedEffect = DragDropEffects.Move; };
                list.AutoDragComplete += (s, e) => complete = e;
                Application.DoEvents();

                Point from = list.PointToScreen(new Point(20, 10)), to = panel.PointToScreen(new Point(50, 50));
                XDoTool($"mousemove {from.X} {from.Y} mousedown 1");
                Application.DoEvents();
                var ended = new ManualResetEvent(false);
                new Thread(() =>
                {
                    Thread.Sleep(500);
                    XDoTool($"mousemove {to.X} {to.Y}");
                    Thread.Sleep(300);
                    XDoTool($"mousemove {to.X + 1} {to.Y + 1}");
                    Thread.Sleep(300);
                    XDoTool("mouseup 1");
                    // The drag loop holds the test's thread; should the release be missed, it is ended for good.
                    for (int i = 0; i < 10 && !ended.WaitOne(1000); i++)
                        XDoTool("mousedown 1 mouseup 1");
                    if (!ended.WaitOne(5000))
                        System.Environment.Exit(3);
                }) { IsBackground = true }.Start();
                object mediator = Make("AutoDragMediator", list);
                object[] allowed = { DragDropEffects.Copy | DragDropEffects.Move };
                Assert.True((bool)Call(mediator, "RequestDrag", allowed));
                Call(mediator, "PerformDrag", allowed[0]);
                ended.Set();

                Assert.Equal(AutoDragSourceType.Auto_Index, request.SourceInfo.SourceType);
                Assert.Equal(list.GetHashCode() + " Move", dropped);
                Assert.Equal(DragDropEffects.Move, complete.Effect);
                Assert.Equal(AutoDDError.None, complete.Error);
                Assert.Same(request.SourceInfo, complete.SourceInfo);
            }
        }

        // A drop of the list's own data on the list: the drop request carries the target, the mode and the
        // source list's hash code; the handler's effect is the one performed and the items are pasted.
        [Fact]
        public void DropOnTheListGoesThroughTheHostsHandler()
        {
            using (var list = new TListWin())
            {
                AutoDropRequestArgs drop = null;
                list.AutoDropRequest += (s, e) => { drop = e; e.Effect = DragDropEffects.Copy; };
                var source = (AutoDragSourceInfo)Make("AutoDragSourceInfo");
                source.DataBuffer = (TListTreeBuffer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TListTreeBuffer));
                source.TListHashCode = list.GetHashCode();
                Call(list, "AutoDD_SetSourceInfo", source);

                object dropper = Make("AutoDropMediator", list, source.DataObject);
                object[] dropArgs = { DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Move, new Point(5, 7) };
                Assert.True((bool)Call(dropper, "RequestDrop", dropArgs));
                Assert.Equal(DragDropEffects.Copy, (DragDropEffects)dropArgs[1]);
                Assert.Equal(list.GetHashCode(), drop.TargetInfo.TListHashCode);
                Assert.Equal(list.AutoDropMode, drop.TargetInfo.TargetDropMode);
                Assert.Equal(new Point(5, 7), new Point(drop.X, drop.Y));
                Call(dropper, "PerformDrop", DragDropEffects.Move);
                Assert.Equal(AutoDDError.None, (AutoDDError)(ushort)typeof(AutoDragSourceInfo).GetProperty("ErrorCode", Any).GetValue(source));
            }
        }

        // The data object: buffer, text and the list's hash code travel under their own formats; a zero hash
        // code is not stored; setting the buffer makes the source user-defined; a drop target reads them back.
        [Fact]
        public void DataObjectCarriesBufferTextAndHashCodeUnderTheirFormats()
        {
            var source = (AutoDragSourceInfo)Make("AutoDragSourceInfo");
            source.TListHashCode = 0;
            Assert.False(source.DataObject.GetDataPresent("WELRONEX.TList.TListWin.HashCode", false));
            var buffer = (TListTreeBuffer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TListTreeBuffer));
            source.DataBuffer = buffer;
            source.DataText = "First";
            source.TListHashCode = 1234;

            Assert.Equal(AutoDragSourceType.UserDefined, source.SourceType);
            Assert.Same(buffer, source.DataObject.GetData("WELRONEX.TList.TListTreeBuffer"));
            Assert.Equal(1234, source.DataObject.GetData("WELRONEX.TList.TListWin.HashCode"));
            var target = (AutoDropTargetInfo)Make("AutoDropTargetInfo", source.DataObject);
            Assert.Same(buffer, target.DataBuffer);
            Assert.Equal("First", target.DataText);
            Assert.Equal(1234, target.TListHashCode);
            Assert.Null(((AutoDropTargetInfo)Make("AutoDropTargetInfo", new DataObject())).DataText);
        }

        // A drag whose source is None is refused whatever the handler says; the handler's effects still come back.
        // A drop request the handler cancels is refused with no effect.
        [Fact]
        public void RequestsAreRefusedForNoSourceAndForACancelledDrop()
        {
            using (var list = new TListWin())
            {
                list.AutoDragRequest += (s, e) => e.AllowedEffect = DragDropEffects.Link;
                list.AutoDropRequest += (s, e) => e.Cancel = true;
                object[] dragArgs = { Make("AutoDragSourceInfo"), DragDropEffects.Copy, Point.Empty };
                Assert.False((bool)Call(list, "Fire_AutoDragRequest", dragArgs));
                Assert.Equal(DragDropEffects.Link, (DragDropEffects)dragArgs[1]);

                object[] dropArgs = { Make("AutoDropTargetInfo", new DataObject()), DragDropEffects.All, DragDropEffects.Copy, Point.Empty };
                Assert.False((bool)Call(list, "Fire_AutoDropRequest", dropArgs));
                Assert.Equal(DragDropEffects.None, (DragDropEffects)dropArgs[2]);
            }
        }

        // After a Move the dragged item is removed and the source cleared, but not when copying or pasting failed.
        [Fact]
        public void FailedDragNeverRemovesTheSource()
        {
            using (var list = new TListWin())
            {
                object mediator = Make("AutoDDDataMediator", list);
                var failed = (AutoDragSourceInfo)Make("AutoDragSourceInfo");
                Call(failed, "SetSourceType", AutoDragSourceType.Auto_Index);
                typeof(AutoDragSourceInfo).GetProperty("ErrorCode", Any).SetValue(failed, (ushort)AutoDDError.CannotTransferData);
                Call(mediator, "ClearDataFromSource", failed);
                Assert.Equal(AutoDragSourceType.Auto_Index, failed.SourceType);

                var done = (AutoDragSourceInfo)Make("AutoDragSourceInfo");
                Call(done, "SetSourceType", AutoDragSourceType.Auto_Index);
                Call(mediator, "ClearDataFromSource", done);
                Assert.Equal(AutoDragSourceType.None, done.SourceType);
            }
        }
    }
}
