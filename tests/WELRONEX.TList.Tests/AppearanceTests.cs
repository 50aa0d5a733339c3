/*
 * Tests TList cell looks and tooltips. Cell defaults are set through DefItemCellDef, and an
 * untouched definition must read back its fallbacks. Colours are checked through the internal
 * Module1 converters, which use the OLE layout with red in the low byte. ShowTooltip is fired
 * through the Engine helper, once with a native record and once with none; with none, each member
 * of the argument throws with code 20126.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// Marked unsafe because the tooltip tests write native memory and pass addresses through
    /// pointers.
    /// </summary>
    public unsafe class AppearanceTests
    {
        /// <summary>
        /// Byte offset of a field in the internal CTLShowTooltip struct, so the test writes and
        /// reads the same layout the control marshals.
        /// </summary>
        static int Offset(string field) => (int)Marshal.OffsetOf(typeof(TListWin).Assembly.GetType("CTLShowTooltip", true), field);

        [Fact]
        public void CellLooksAndTooltipAreSetThroughTheControl()
        {
            using (Form form = Example.Show(out TListWin list))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            using (var picture = new Bitmap(16, 16))
            {
                TListCellDef def = list.DefItemCellDef;
                def.BackColor = Color.Silver;
                def.ForeColor = Color.Navy;
                def.Font = font;
                def.Picture = picture;
                def.PictureAlignment = PicAlignment.CenterCenter;
                def.TextAlignment = TextAlignment.LeftCenter;
                list.set_ItemCell(0, null);   // the item goes back to the default cell
                form.Refresh();
                var seen = new List<int>();
                list.ShowTooltip += (s, e) => { seen.Add(e.ItemIndex); Assert.NotNull(e.Tooltip.Style); Assert.Null(e.GridCell); e.Cancel = true; };
                // The record is filled at CTLShowTooltip offsets: item index 2 goes in, and
                // bCancel is read after the event.
                byte* tip = Engine.Alloc(512);
                *(int*)(tip + Offset("lItemIndex")) = 2;
                // The event receives the address of holder, which in turn holds the record's
                // address.
                int holder = (int)tip;
                Engine.Fire(list, "Fire_ShowTooltip", Engine.Ptr(&holder));
                Assert.Equal(new[] { 2 }, seen);
                // Setting e.Cancel in the handler must write 1 into the record's bCancel byte.
                Assert.Equal(1, tip[Offset("bCancel")]);
            }
        }

        [Fact]
        public void ColoursGoToTheEngineAsOleColours()
        {
            Type module = typeof(TListWin).Assembly.GetType("Module1", true);
            var toNative = module.GetMethod("ColorToNative", BindingFlags.NonPublic | BindingFlags.Static);
            var toColor = module.GetMethod("NativeToColor", BindingFlags.NonPublic | BindingFlags.Static);
            // Colour (10,20,30) becomes 0x1E140A: red 10 is 0x0A in the low byte, green 20 is 0x14
            // next, blue 30 is 0x1E above, with no alpha byte.
            Assert.Equal(0x1E140Au, toNative.Invoke(null, new object[] { Color.FromArgb(10, 20, 30) }));
            Color c = (Color)toColor.Invoke(null, new object[] { 0x1E140Au });
            // Converting back yields the same components with alpha 255, fully opaque.
            Assert.Equal(new[] { 10, 20, 30, 255 }, new int[] { c.R, c.G, c.B, c.A });
        }

        [Fact]
        public void UnsetCellDefReadsItsFallbacks()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListCellDef def = list.DefItemCellDef;
                // An untouched default cell reads a black back colour, a white selection border,
                // no font, no picture and a zero top margin.
                Assert.Equal(Color.Black.ToArgb(), def.BackColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), def.SelBorderColor.ToArgb());
                Assert.Null(def.Font);
                Assert.Null(def.Picture);
                Assert.Equal(0, def.MarginTop);
            }
        }

        [Fact]
        public void TooltipWithoutItsNativeRecordThrows20126()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var codes = new List<int>();
                list.ShowTooltip += (s, e) =>
                {
                    // Only the low 16 bits of HResult are compared, so the code reads 20126
                    // whatever the upper bits hold.
                    codes.Add(Assert.ThrowsAny<ApplicationException>(() => e.ItemIndex).HResult & 0xFFFF);
                    codes.Add(Assert.ThrowsAny<ApplicationException>(() => e.Cancel = true).HResult & 0xFFFF);
                    codes.Add(Assert.ThrowsAny<ApplicationException>(() => e.Window.RecalculateSize(true)).HResult & 0xFFFF);
                };
                // holder is zero, so the event is given no record to read.
                int holder = 0;
                Engine.Fire(list, "Fire_ShowTooltip", Engine.Ptr(&holder));
                Assert.Equal(new[] { 20126, 20126, 20126 }, codes);
            }
        }
    }
}
