/*
 * Drives MetaDraw's property-grid entries without a real grid. The Grid class supplies the edited
 * control and a drop-down service. When the editor's EditValue calls DropDownControl, Grid hands
 * the CheckedListBox to a test action that plays the user. Each flags test starts from a value,
 * ticks or unticks one named item, and checks the value the editor returns. The About test also
 * checks the converter's text and the modal edit style.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    /// <summary>
    /// Tests of the About entry and of the EventMask flags editor, each reached through the
    /// control's property descriptors.
    /// </summary>
    public class DesignTimeTests
    {
        /// <summary>What a property grid gives an editor: the edited control and a drop-down service
        /// whose user acts on the list shown.</summary>
        class Grid : ITypeDescriptorContext, IServiceProvider, IWindowsFormsEditorService
        {
            /// <summary>
            /// Receives the editor's list while DropDownControl runs; it is null in the About test,
            /// so a drop-down opened there would throw.
            /// </summary>
            readonly Action<CheckedListBox> m_pUser;
            public Grid(object instance, Action<CheckedListBox> user) { Instance = instance; m_pUser = user; }
            public object Instance { get; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            public void OnComponentChanged() { }
            public bool OnComponentChanging() => true;
            /// <summary>
            /// Only the drop-down service is offered; the editor gets it here, and any other
            /// service type yields null.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;
            /// <summary>
            /// Runs the user action synchronously, so the value EditValue returns reflects the
            /// ticks as the action left them.
            /// </summary>
            public void DropDownControl(Control control) => m_pUser((CheckedListBox)control);
            public void CloseDropDown() { }
            /// <summary>
            /// Any modal dialog counts as cancelled, which is why the About editor hands back the
            /// value it was given.
            /// </summary>
            public DialogResult ShowDialog(Form dialog) => DialogResult.Cancel;
        }

        /// <summary>
        /// Takes the editor from the EventMask property descriptor, as a grid would, and passes the
        /// same Grid as both context and service provider.
        /// </summary>
        static object EditEventMask(MetaDraw draw, EventMasks value, Action<CheckedListBox> user)
        {
            var editor = (UITypeEditor)TypeDescriptor.GetProperties(draw)["EventMask"].GetEditor(typeof(UITypeEditor));
            var grid = new Grid(draw, user);
            return editor.EditValue(grid, grid, value);
        }

        // The property grid's About entry and the flags editor on a MetaDraw.
        [Fact]
        public void PropertyGridShowsAboutAndEditsFlags()
        {
            var form = Example.Show(out MetaDraw draw);
            PropertyDescriptor about = TypeDescriptor.GetProperties(draw)["About"];
            var aboutEditor = (UITypeEditor)about.GetEditor(typeof(UITypeEditor));
            var grid = new Grid(draw, null);

            Assert.Equal("Version 1.2.12", about.Converter.ConvertToString(about.GetValue(draw)));
            Assert.Equal(UITypeEditorEditStyle.Modal, aboutEditor.GetEditStyle(grid));
            Assert.Equal(draw.About, aboutEditor.EditValue(grid, grid, draw.About));

            // Starting from HitObject and ticking OnHotspot must give both bits together.
            object edited = EditEventMask(draw, EventMasks.HitObject, list => list.SetItemChecked(list.Items.IndexOf("OnHotspot"), true));
            Assert.Equal(EventMasks.HitObject | EventMasks.OnHotspot, edited);
            form.Dispose();
        }

        [Fact]
        public void UncheckingAFlagClearsItsBits()
        {
            var draw = new MetaDraw();

            // Unticking HitObject clears only its bits, so OnHotspot stays set.
            object edited = EditEventMask(draw, EventMasks.HitObject | EventMasks.OnHotspot,
                list => list.SetItemChecked(list.Items.IndexOf("HitObject"), false));

            Assert.Equal(EventMasks.OnHotspot, edited);
            draw.Dispose();
        }

        [Fact]
        public void CheckingTheZeroItemClearsAllFlags()
        {
            var draw = new MetaDraw();

            // Ticking the None item empties the value, whatever was set before.
            object edited = EditEventMask(draw, EventMasks.HitObject | EventMasks.Select,
                list => list.SetItemChecked(list.Items.IndexOf("None"), true));

            Assert.Equal(EventMasks.None, edited);
            draw.Dispose();
        }

        [Fact]
        public void AListLeftAloneKeepsTheValue()
        {
            var draw = new MetaDraw();

            // An untouched list hands back the starting value, so opening and closing the
            // drop-down changes nothing.
            object edited = EditEventMask(draw, EventMasks.Select, list => { });

            Assert.Equal(EventMasks.Select, edited);
            draw.Dispose();
        }
    }
}
