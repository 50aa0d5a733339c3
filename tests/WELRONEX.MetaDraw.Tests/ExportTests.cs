/*
 * Sets the export rectangle, options and DXF scale on a shown control, then exports into a
 * Graphics over a 40 by 30 bitmap. It also builds and reads a hot-spot image map and copies to the
 * clipboard. Afterwards every export setting must read back unchanged.
 */
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class ExportTests
    {
        // A program exports and prints the picture, uses the clipboard and hot-spot image maps.
        [Fact]
        public void ExportPrintClipboardAndImageMapsRunOnTheControl()
        {
            var form = Example.Show(out MetaDraw draw);

            draw.ExportLeft = 100;
            draw.ExportTop = 200;
            draw.ExportWidth = 3000;
            draw.ExportHeight = 4000;
            draw.ExportOptions = ExportFlags.Clipping | ExportFlags.Background;
            draw.DXFScaleFactor = 2.5f;
            draw.HotSpots = true;
            using (var page = new Bitmap(40, 30))
            using (var g = Graphics.FromImage(page))
                draw.ExportDC(g);   // disposing g fails if its HDC is still held
            draw.CreateImageMap("map1");
            // The map is read from a UTF-8 stream whose map element carries the same name, map1,
            // that was just created.
            draw.ReadImageMap(new MemoryStream(Encoding.UTF8.GetBytes("<map name=\"map1\"></map>")), "map1");
            draw.CopyToClipboard(ClipboardFormat.Bitmap);

            // The four export bounds are compared as one array in the order left, top, width,
            // height.
            Assert.Equal(new[] { 100, 200, 3000, 4000 }, new[] { draw.ExportLeft, draw.ExportTop, draw.ExportWidth, draw.ExportHeight });
            Assert.Equal(ExportFlags.Clipping | ExportFlags.Background, draw.ExportOptions);
            Assert.Equal(2.5f, draw.DXFScaleFactor);
            form.Dispose();
        }
    }
}
