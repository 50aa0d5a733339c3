/*
 * Sets a run of drawing, object, link and undo members on a shown MetaDraw, and checks that two
 * plain properties keep their values afterwards; the other calls are only required to complete
 * without throwing.
 */
using System.Drawing;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class DrawingTests
    {
        // A program draws with the control: mode, attributes, objects, links, shadow, undo.
        [Fact]
        public void DrawingMembersActOnTheEngine()
        {
            var form = Example.Show(out MetaDraw draw);

            draw.EditMode = EditMode.View;
            draw.Modifications = ModificationFlags.Default;
            draw.GridAlign = true;
            draw.HitSensitivity = 5;
            draw.LineStyle = LineStyle.Solid;
            draw.LineWidth = 2;
            draw.LineColor = Color.Navy;
            draw.FillColor = Color.Yellow;
            draw.FontBold = true;
            draw.AddObject(ObjectTypes.Rectangle);
            draw.Current = ObjHandle.Selected;
            draw.ObjSelected = true;
            draw.ObjShadow = ObjShadow.None;
            draw.set_LinkColor(LinkIndex.Both, Color.Red);
            draw.CreateLink(ObjHandle.Selected, ObjHandle.Current, LinkType.Straight);
            draw.UndoLevels = 10;
            draw.Undo();

            // GridAlign and HitSensitivity are read after Undo, so the undo must not have reset
            // them.
            Assert.True(draw.GridAlign);
            Assert.Equal(5, draw.HitSensitivity);
            form.Dispose();
        }
    }
}
