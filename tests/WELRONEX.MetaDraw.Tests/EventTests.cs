/*
 * Plays the engine's side by calling the control's IEventSink methods directly, and records in
 * order the .NET events the host sees. The ref parameters of _OnHotSpot and _Export carry the
 * engine's state in and the handler's answer back out. With no handlers attached, those states
 * must come back exactly as they went in.
 */
using System.Collections.Generic;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class EventTests
    {
        // The engine calls the control through IEventSink; the host gets .NET events.
        [Fact]
        public void EngineCallbacksRaiseTheHostsEventsAndTakeItsAnswers()
        {
            var form = Example.Show(out MetaDraw draw);
            var log = new List<string>();
            draw.Scroll += (s, e) => log.Add("Scroll " + (s == draw));
            draw.Change += (s, e) => log.Add("Change " + e.Type);
            draw.HitObject += (s, e) => log.Add("HitObject " + e.X + "," + e.Y);
            draw.HitObjectDouble += (s, e) => log.Add("HitObjectDouble " + e.X + "," + e.Y);
            // The handler sees the incoming Enter state and replaces it with UserCursor, and that
            // replacement must reach the caller's hotSpot variable.
            draw.OnHotSpot += (s, e) => { log.Add("OnHotSpot " + e.X + "," + e.Y + " " + e.State); e.State = HotSpot.UserCursor; };
            draw.Export += (s, e) => { log.Add("Export " + e.Number + " " + e.State); e.State = ExportState.Skip; };
            // The callbacks are reached through the interface, the way the engine reaches them.
            IEventSink engineSide = draw;
            HotSpot hotSpot = HotSpot.Enter;
            ExportState export = ExportState.Process;

            engineSide._Scroll();
            engineSide._Change(ChangeType.Added);
            engineSide._HitObject(1, 2);
            engineSide._HitObjectDouble(3, 4);
            engineSide._OnHotSpot(5, 6, ref hotSpot);
            engineSide._Export(7, ref export);

            // The log order matches the call order, so each callback raises its event before
            // returning.
            Assert.Equal(new[] { "Scroll True", "Change Added", "HitObject 1,2", "HitObjectDouble 3,4",
                "OnHotSpot 5,6 Enter", "Export 7 Process" }, log);
            Assert.Equal(HotSpot.UserCursor, hotSpot);
            Assert.Equal(ExportState.Skip, export);
            form.Dispose();
        }

        [Fact]
        public void WithoutHandlersTheEnginesStatesComeBackUnchanged()
        {
            // A bare control with no form or handle, and no handlers attached to any event.
            IEventSink engineSide = new MetaDraw();
            HotSpot hotSpot = HotSpot.Over;
            ExportState export = ExportState.Start;

            engineSide._OnHotSpot(5, 6, ref hotSpot);
            engineSide._Export(7, ref export);

            Assert.Equal(HotSpot.Over, hotSpot);
            Assert.Equal(ExportState.Start, export);
        }
    }
}
