/*
 * Exercises TList's design-time support as a forms designer and property grid use it. The first
 * test hosts a DesignSurface with a form as its root and creates the list through the designer
 * host. It then checks the designer's single About verb, the EnumFlagsEditor on EditingMode, and
 * the expandable converters of Grid and DefItemCellDef. The second test drives the editor's
 * drop-down through GridEdit, whose DropDownControl hands the CheckedListBox to a test action. It
 * covers ticks that mirror the value's bits, the zero item, Escape, and an edit with no edited
 * object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Windows.Forms.Design;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>The designer, converters and flags editor as a forms designer's property grid uses them.</summary>
    public class DesignTimeTests
    {
        /// <summary>What a property grid hands an editor: the edited object and its drop-down service.</summary>
        class GridEdit : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            /// <summary>
            /// Receives the editor's list while DropDownControl runs; it is null where only the
            /// edit style is asked for, so a drop-down there would throw.
            /// </summary>
            readonly Action<CheckedListBox> m_pUser;
            public GridEdit(object instance, Action<CheckedListBox> user) { Instance = instance; m_pUser = user; }
            public object Instance { get; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
            /// <summary>
            /// The editor gets the drop-down service through the context's GetService; any other
            /// service type yields null.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;
            public void DropDownControl(Control control) => m_pUser((CheckedListBox)control);
            public void CloseDropDown() { }
            /// <summary>
            /// Any dialog counts as cancelled.
            /// </summary>
            public DialogResult ShowDialog(Form dialog) => DialogResult.Cancel;
        }

        /// <summary>
        /// The editor comes from the TListWin type's EditingMode descriptor, and instance only sets
        /// the context's Instance; passing null tests the editor with no edited object.
        /// </summary>
        static object Edit(object instance, object value, Action<CheckedListBox> user)
        {
            var edit = new GridEdit(instance, user);
            var editor = (UITypeEditor)TypeDescriptor.GetProperties(typeof(TListWin))["EditingMode"].GetEditor(typeof(UITypeEditor));
            return editor.EditValue(edit, edit, value);
        }

        /// <summary>
        /// Finds an item by its shown text, the flag's member name as used throughout these tests,
        /// and sets or clears its tick.
        /// </summary>
        static void Tick(CheckedListBox list, string item, bool check) => list.SetItemChecked(list.Items.IndexOf(item), check);

        // The example's form and list built in a forms designer, the list selected in a property grid: its
        // designer with its About verb, the drop-down flags editor of EditingMode, and the child objects expanded through their converters.
        [Fact]
        public void ListInTheFormsDesignerEditsFlagsAndExpandsItsChildObjects()
        {
            // DesignSurface is reached by reflection and loaded by its assembly-qualified name;
            // true makes a failed load throw.
            Type surfaceType = Type.GetType("System.ComponentModel.Design.DesignSurface, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true);
            using (var surface = (IDisposable)Activator.CreateInstance(surfaceType, typeof(Form)))
            using (var window = new Form())
            {
                var host = (IDesignerHost)((IServiceProvider)surface).GetService(typeof(IDesignerHost));
                // CreateComponent sites the list in the designer's container, which is why
                // Site.DesignMode reads true below.
                var list = (TListWin)host.CreateComponent(typeof(TListWin), "tList1");
                list.Dock = DockStyle.Fill;
                ((Form)host.RootComponent).Controls.Add(list);
                list.AddItem("First", -1);
                var view = (Control)surfaceType.GetProperty("View").GetValue(surface);
                view.Dock = DockStyle.Fill;
                window.Controls.Add(view);
                window.Controls.Add(new PropertyGrid { Dock = DockStyle.Right, SelectedObject = list });
                window.Show();
                // DoEvents lets the window, the designer view and the grid create their handles
                // before the designer is inspected.
                Application.DoEvents();
                var designer = Assert.IsType<TListWinDesigner>(host.GetDesigner(list));
                // Assert.Single also proves that About is the designer's only verb.
                Assert.Equal("About", Assert.Single(designer.Verbs.Cast<DesignerVerb>()).Text);
                Assert.True(list.Site.DesignMode);

                PropertyDescriptor editingMode = TypeDescriptor.GetProperties(list)["EditingMode"];
                var editor = Assert.IsType<EnumFlagsEditor>(editingMode.GetEditor(typeof(UITypeEditor)));
                // With an edited object the style is DropDown; the null-instance case at the end
                // of the next test gives None.
                Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(new GridEdit(list, null)));
                // TreeItems plus a ticked GridCells must come back as both flags.
                Assert.Equal(EditingMode.TreeItems | EditingMode.GridCells,
                    Edit(list, EditingMode.TreeItems, box => Tick(box, "GridCells", true)));

                TypeConverter gridConverter = TypeDescriptor.GetConverter(list.Grid);
                Assert.IsType<TListGridConverter>(gridConverter);
                Assert.True(gridConverter.GetPropertiesSupported(null));
                // The Grid converter exposes sub-properties such as ColTitlesHeight, which is what
                // lets the grid expand it.
                Assert.NotNull(gridConverter.GetProperties(null, list.Grid, null)["ColTitlesHeight"]);
                TypeConverter cellConverter = TypeDescriptor.GetConverter(list.DefItemCellDef);
                Assert.IsType<TListCellDefConverter>(cellConverter);
                Assert.True(cellConverter.GetPropertiesSupported(null));
                // Properties remain even when filtered by BrowsableAttribute.Yes, so the cell
                // definition expands too.
                Assert.NotEmpty(cellConverter.GetProperties(null, list.DefItemCellDef, new Attribute[] { BrowsableAttribute.Yes }));
            }
        }

        // The drop-down list: ticks show the value's bits, unticking clears a bit, the zero item clears all
        // and stays ticked, Escape drops the change; without an edited object the value is left as it is.
        [Fact]
        public void FlagsListFollowsTheValueAndEscapeDropsTheChange()
        {
            using (var list = new TListWin())
            {
                string shown = null;
                // Before the action, the ticks show both set bits; unticking TreeItems then leaves
                // only GridCells.
                Assert.Equal(EditingMode.GridCells, Edit(list, EditingMode.GridCells | EditingMode.TreeItems, box =>
                {
                    shown = string.Join(",", box.CheckedItems.Cast<string>());
                    Tick(box, "TreeItems", false);
                }));
                // Checked items come out in the list's order, TreeItems before GridCells.
                Assert.Equal("TreeItems,GridCells", shown);

                // Ticking None must clear RowCaptions and every other tick while None itself stays
                // ticked, giving EditingMode.None.
                Assert.Equal(EditingMode.None, Edit(list, EditingMode.RowCaptions, box =>
                {
                    Tick(box, "None", true);
                    shown = box.GetItemCheckState(box.Items.IndexOf("None")) + " " + box.GetItemChecked(box.Items.IndexOf("RowCaptions"));
                }));
                Assert.Equal("Checked False", shown);

                // Escape goes through ProcessDialogKey, a protected method reached by reflection,
                // and drops the GridCells tick, so the original RowCaptions comes back.
                Assert.Equal(EditingMode.RowCaptions, Edit(list, EditingMode.RowCaptions, box =>
                {
                    Tick(box, "GridCells", true);
                    box.GetType().GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { Keys.Escape });
                }));

                // With a null Instance the tick is ignored and the value is returned as given.
                Assert.Equal(EditingMode.RowCaptions, Edit(null, EditingMode.RowCaptions, box => Tick(box, "GridCells", true)));
                // With no edited object the editor offers no edit style at all.
                Assert.Equal(UITypeEditorEditStyle.None, new EnumFlagsEditor().GetEditStyle(new GridEdit(null, null)));
            }
        }
    }
}
