/*
 * Puts a MetaDraw on a shown form, runs BeginInit/EndInit, a resize and a focus, and checks the
 * default border, Redraw and empty Text. After the form is closed and disposed, the control must
 * be disposed too and Redraw must read false.
 */
using System.Drawing;
using System.Windows.Forms;
using WELRONEX.MetaDraw;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class MetaDrawHostTests
    {
        // The control as examples/MetaDrawExample puts it on a form.
        [Fact]
        public void ControlRunsOnAFormWithItsEngineUntilDisposed()
        {
            var form = Example.Show(out MetaDraw draw);
            draw.BeginInit();
            draw.EndInit();
            form.Size = new Size(400, 300);
            draw.Focus();
            Application.DoEvents();

            Assert.True(draw.IsHandleCreated);
            Assert.Equal(BorderStyle.Fixed3D, draw.BorderStyle);
            Assert.True(draw.Redraw);
            Assert.Equal(string.Empty, draw.Text);

            form.Close();
            form.Dispose();

            Assert.True(draw.IsDisposed);
            Assert.False(draw.Redraw);
        }
    }
}
