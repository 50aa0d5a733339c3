/*
 * Builds a form with one MetaDraw docked to fill it, shows it, and pumps messages once so the
 * control's handle exists before a test uses it; callers dispose the returned form.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELRONEX.MetaDraw.Tests
{
    /// <summary>The form and control as examples/MetaDrawExample makes them, shown.</summary>
    static class Example
    {
        public static Form Show(out MetaDraw draw)
        {
            var form = new Form { Text = "MetaDraw Example", Padding = new Padding(10) };
            draw = new MetaDraw { Dock = DockStyle.Fill };
            form.Controls.Add(draw);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
