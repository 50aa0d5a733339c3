/*
 * SaveData writes a shown control's settings to a temp file, and LoadData reads them into a fresh
 * control, which must then report each changed value. A stream holding only a serialized string,
 * without the expected header, must make LoadProperties return false.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class SettingsTests
    {
        // Settings saved from one control and loaded into another.
        [Fact]
        public void SavedSettingsLoadIntoAnotherControl()
        {
            var form = Example.Show(out MetaDraw draw);
            draw.BorderStyle = BorderStyle.FixedSingle;
            draw.Repaint = RepaintType.Normal;
            draw.ScrollMouse = ScrollType.Wheel;
            draw.ScrollCheck = false;
            draw.EventMask = EventMasks.HitObject | EventMasks.Select;
            draw.ExportOptions = ExportFlags.Transparent;
            draw.HitSensitivity = 9;
            // GetTempFileName creates the file, so SaveData is given a path that already exists.
            string file = Path.GetTempFileName();

            draw.SaveData(file);
            // The copy is never shown, so loading must work on a control without a form.
            var copy = new MetaDraw();
            copy.LoadData(file);

            Assert.Equal(BorderStyle.FixedSingle, copy.BorderStyle);
            Assert.Equal(RepaintType.Normal, copy.Repaint);
            Assert.Equal(ScrollType.Wheel, copy.ScrollMouse);
            Assert.False(copy.ScrollCheck);
            Assert.Equal(EventMasks.HitObject | EventMasks.Select, copy.EventMask);
            Assert.Equal(ExportFlags.Transparent, copy.ExportOptions);
            Assert.Equal(9, copy.HitSensitivity);
            copy.Dispose();
            form.Dispose();
        }

        [Fact]
        public void AStreamWithoutHeaderLoadsNothing()
        {
            var stream = new MemoryStream();
            // A plain serialized string sits where the header would be, and that is what
            // LoadProperties must reject.
            new BinaryFormatter().Serialize(stream, "no header");
            stream.Position = 0;
            var draw = new MetaDraw();

            Assert.False(draw.LoadProperties(stream));
            draw.Dispose();
        }
    }
}
