/*
 * Sets units, zoom, scrolling and picture offsets on a shown control, and runs both coordinate
 * conversions and a client-width query. Only the settings that read back are asserted; the
 * conversion results are not checked.
 */
using System.Drawing;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class ViewTests
    {
        // A program sets up the view: units, zoom, scrolling, and converts coordinates.
        [Fact]
        public void ViewSettingsAndCoordinateConversionRunOnTheControl()
        {
            var form = Example.Show(out MetaDraw draw);

            draw.ScaleUnits = ScaleUnits.Millimeters;
            draw.ZoomCentering = true;
            draw.ZoomFactor = 2;
            draw.ScrollMouse = ScrollType.Wheel;
            draw.ScrollKeyboard = true;
            draw.ScrollCheck = false;
            draw.PicXOfs = 10;
            draw.PicWidth = 500;
            // The results of both conversions and of the width query are discarded, so these calls
            // only need to complete.
            draw.LogicToClient(new Point(7, 9));
            draw.ClientToLogic(new Point(7, 9));
            draw.get_ClientWidth(ClientFlags.Pixels);

            Assert.Equal(ScaleUnits.Millimeters, draw.ScaleUnits);
            Assert.True(draw.ZoomCentering);
            Assert.Equal(ScrollType.Wheel, draw.ScrollMouse);
            Assert.True(draw.ScrollKeyboard);
            Assert.False(draw.ScrollCheck);
            form.Dispose();
        }
    }
}
