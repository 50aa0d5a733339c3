/*
 * Checks MDPicture end to end. Pictures made from bitmap, icon and metafile sources are given to a
 * shown control; the property grid's converter names their kind and its editor paints a thumbnail.
 * A picture must also survive binary serialization. At run time the control keeps no Picture,
 * while in design mode, marked by a site whose DesignMode is true, it keeps a bitmap but not a
 * metafile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class PictureTests
    {
        /// <summary>A designer's site: DesignMode is true.</summary>
        class DesignSite : ISite
        {
            public IComponent Component { get; set; }
            public IContainer Container => null;
            /// <summary>
            /// A true DesignMode makes the control keep a non-metafile Picture, as the design-mode
            /// test checks; no services are offered.
            /// </summary>
            public bool DesignMode => true;
            public string Name { get; set; } = "metaDraw1";
            public object GetService(Type serviceType) => null;
        }

        static Bitmap RedBitmap()
        {
            // 8 by 6 pixels, so any size read back shows which side is which: width 8, height 6.
            var bmp = new Bitmap(8, 6);
            using (var g = Graphics.FromImage(bmp))
                g.Clear(Color.Red);
            return bmp;
        }

        static Metafile BlueMetafile()
        {
            using (var bmp = new Bitmap(4, 4))
            using (var g = Graphics.FromImage(bmp))
            {
                // The metafile takes the bitmap's HDC as its reference device, and that HDC is
                // released before returning, because a Graphics cannot draw while its HDC is held.
                IntPtr hdc = g.GetHdc();
                var mf = new Metafile(hdc, EmfType.EmfOnly);
                g.ReleaseHdc(hdc);
                using (var mg = Graphics.FromImage(mf))
                    mg.FillRectangle(Brushes.Blue, 0, 0, 4, 4);
                return mf;
            }
        }

        // Pictures from files given to the control, shown by the property grid's converter and editor.
        [Fact]
        public void PicturesFromFilesGoToTheControlAndShowInTheGrid()
        {
            // A fresh folder under the temp path for each run keeps files from earlier runs out of
            // the way.
            string dir = Path.Combine(Path.GetTempPath(), "pictures-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bmpFile = Path.Combine(dir, "red.bmp"), icoFile = Path.Combine(dir, "red.ico");
            using (var bmp = RedBitmap())
            {
                bmp.Save(bmpFile, ImageFormat.Bmp);
                // The icon is made from the bitmap's HICON, so it is also 8 pixels wide, as
                // asserted below.
                using (var icon = Icon.FromHandle(bmp.GetHicon()))
                using (var f = File.Create(icoFile))
                    icon.Save(f);
            }
            var form = Example.Show(out MetaDraw draw);

            var bitmapPicture = new MDPicture(bmpFile);
            var iconPicture = new MDPicture(icoFile);
            draw.Picture = bitmapPicture;
            draw.BackPicture = iconPicture;
            draw.MouseCursor = iconPicture;
            draw.PictureImage = new MDPicture(BlueMetafile());
            draw.LoadPicture(bmpFile, PictureSource.FillPattern);
            draw.SavePicture(Path.Combine(dir, "out.bmp"), PictureSource.Picture);

            var converter = TypeDescriptor.GetProperties(draw)["Picture"].Converter;
            // The converter names the picture's kind, Bitmap or Icon, rather than its file.
            Assert.Equal("Bitmap", converter.ConvertToString(bitmapPicture));
            Assert.Equal("Icon", converter.ConvertToString(iconPicture));
            Assert.Equal(new Size(8, 6), bitmapPicture.Image.Size);
            Assert.Equal(8, iconPicture.Icon.Width);
            Assert.Null(draw.Picture);   // at run time the picture goes to the engine only

            var editor = (UITypeEditor)TypeDescriptor.GetEditor(bitmapPicture, typeof(UITypeEditor));
            using (var cell = new Bitmap(20, 10))
            using (var g = Graphics.FromImage(cell))
            {
                editor.PaintValue(new PaintValueEventArgs(null, bitmapPicture, g, new Rectangle(0, 0, 20, 10)));
                // The 20 by 10 cell is painted from the red bitmap, so its centre pixel (10,5)
                // must be red.
                Assert.Equal(Color.Red.ToArgb(), cell.GetPixel(10, 5).ToArgb());
            }
            form.Dispose();
        }

        [Fact]
        public void InDesignModeTheMainPictureIsKeptUnlessItIsAMetafile()
        {
            var draw = new MetaDraw();
            draw.Site = new DesignSite { Component = draw };
            var bitmapPicture = new MDPicture(RedBitmap());

            draw.Picture = bitmapPicture;
            Assert.Same(bitmapPicture, draw.Picture);
            // Even in design mode a metafile assignment leaves Picture null.
            draw.Picture = new MDPicture(BlueMetafile());
            Assert.Null(draw.Picture);
            draw.Dispose();
        }

        [Fact]
        public void PictureSurvivesSerialization()
        {
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();

            formatter.Serialize(stream, new MDPicture(RedBitmap()));
            // Rewound so the formatter reads back what was just written.
            stream.Position = 0;
            var copy = (MDPicture)formatter.Deserialize(stream);

            // The copy keeps both its kind and its pixels: pixel (3,3) is still red.
            Assert.Equal(PictureType.Bitmap, copy.Type);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)copy.Image).GetPixel(3, 3).ToArgb());
        }
    }
}
