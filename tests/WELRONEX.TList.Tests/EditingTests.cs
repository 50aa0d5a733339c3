/*
 * Drives the list control's editing and activation events from the engine side. Each test shows
 * the example form, attaches handlers, then calls Engine.Fire with the name of a Fire_ method and
 * raw arguments built from stack variables and Engine.Alloc buffers. The assertions check which
 * events reach the handlers and with what values. They also check what the handlers' answers leave
 * in native memory afterwards. Answers travel back through the pointers passed in: a cancel or
 * option is overwritten and a handled key is normally zeroed, while a call missing its data raises
 * nothing and leaves that memory as it was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// Unsafe because the tests take the addresses of locals and index raw buffers to build the
    /// native arguments and read the answers back.
    /// </summary>
    public unsafe class EditingTests
    {
        [Fact]
        public void ItemEditingIsRequestedAnsweredAndCompletedThroughTheHost()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListEditInfo info = list.DefItemCellDef.EditInfo;
                info.Editable = EditableMode.OnClick;
                info.Style = EditInfoStyle.Textbox;
                info.Textbox.MaxLength = 20;
                var seen = new List<string>();
                // The handler logs the options as they arrive, then answers Cancel and ReadOnly;
                // the asserts below read those answers from cancel and options.
                list.ItemEditingRequest += (s, e) => { seen.Add("request " + e.ItemIndex + " " + e.Options); e.Cancel = true; e.Options = RequestEditingOptions.ReadOnly; };
                list.ItemEditingComplete += (s, e) => seen.Add("complete " + e.ItemIndex + " " + e.CancelledBy);
                Engine.Send(list, 0x0201, 1, (5 << 16) | 5);   // the click that starts editing
                Engine.Send(list, 0x0202, 0, (5 << 16) | 5);
                short cancel = 0;
                int options = (int)RequestEditingOptions.AutoHScroll;
                byte* text = Engine.Alloc(16), edited = Engine.Alloc(16);
                // Arguments: a pointer to the cancel flag, item index 1, the text buffer and a
                // pointer to the options. Options starts as AutoHScroll, so the handler logs
                // "request 1 AutoHScroll" and cancel comes back as 1.
                Engine.Fire(list, "Fire_ItemEditingRequest", Engine.Ptr(&cancel), 1, Engine.Ptr(text), Engine.Ptr(&options));
                // Item 1, the two text buffers, and a trailing (short)1 that reaches the handler
                // as CancelledBy ByProperty.
                Engine.Fire(list, "Fire_ItemEditingComplete", 1, Engine.Ptr(edited), Engine.Ptr(text), (short)1);
                Assert.Equal(new[] { "request 1 AutoHScroll", "complete 1 ByProperty" }, seen);
                Assert.Equal(1, cancel);
                Assert.Equal((int)RequestEditingOptions.ReadOnly, options);
            }
        }

        [Fact]
        public void RequestWithoutDataRaisesNothingAndLeavesTheAnswers()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                bool raised = false;
                list.ItemEditingRequest += (s, e) => raised = true;
                short cancel = 5;
                int options = 9;
                // A null text pointer: the request is dropped before any handler runs, so the
                // sentinel values 5 and 9 survive untouched.
                Engine.Fire(list, "Fire_ItemEditingRequest", Engine.Ptr(&cancel), 0, Engine.Ptr(null), Engine.Ptr(&options));
                Assert.False(raised);
                Assert.Equal(5, cancel);
                Assert.Equal(9, options);
            }
        }

        [Fact]
        public void HandledEditingKeysAreZeroedForTheEngine()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                // Only Tab is marked handled on key down; the third Fire argument 1 adds Shift to
                // KeyData, giving "Tab, Shift".
                list.ItemEditingKeyDown += (s, e) => { seen.Add("down " + e.ItemIndex + " " + e.KeyData); e.Handled = e.KeyCode == Keys.Tab; };
                list.ItemEditingKeyPress += (s, e) => { seen.Add("press " + e.KeyChar); e.Handled = true; };
                list.ItemEditingKeyUp += (s, e) => seen.Add("up " + e.KeyData);
                int tab = (int)Keys.Tab, chr = 'x', up = (int)Keys.F2;
                Engine.Fire(list, "Fire_EditingKeyDown", 2, Engine.Ptr(&tab), 1);
                Engine.Fire(list, "Fire_EditingKeyPress", 2, Engine.Ptr(&chr));
                Engine.Fire(list, "Fire_EditingKeyUp", 2, Engine.Ptr(&up), 0);
                Assert.Equal(new[] { "down 2 Tab, Shift", "press x", "up F2" }, seen);
                // The handled keys are written back as 0 (tab and 'x'), while F2 keeps its code
                // because its key-up handler leaves Handled false.
                Assert.Equal(new[] { 0, 0, (int)Keys.F2 }, new[] { tab, chr, up });
            }
        }

        [Fact]
        public void GridCellEditingRequestNeedsAWholeCell()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.GCEditingRequest += (s, e) => { seen.Add(e.Row + "," + e.Col + " " + (e.Grid != null)); e.Cancel = true; };
                // The cell record is read as ints: slot 0 holds the grid pointer, slot 1 the row
                // and slot 2 the column.
                int* cell = (int*)Engine.Alloc(16);
                byte* text = Engine.Alloc(16), options = Engine.Alloc(16);
                short cancel = 3;
                cell[1] = 2; cell[2] = 4;   // row and column, but no grid: an empty cell
                Engine.Fire(list, "Fire_GCEditingRequest", Engine.Ptr(cell), Engine.Ptr(text), Engine.Ptr(options), Engine.Ptr(&cancel));
                // With slot 0 empty no handler runs, so cancel keeps its 3.
                Assert.Equal(3, cancel);
                // A non-empty grid pointer makes the cell whole: the handler sees row 2, column 4
                // and a grid, and its Cancel answer turns cancel into 1.
                cell[0] = (int)Engine.Alloc(4096);
                Engine.Fire(list, "Fire_GCEditingRequest", Engine.Ptr(cell), Engine.Ptr(text), Engine.Ptr(options), Engine.Ptr(&cancel));
                Assert.Equal(new[] { "2,4 True" }, seen);
                Assert.Equal(1, cancel);
            }
        }

        [Fact]
        public void BeforeDeactivateCancelAnswersGoBackAsTheirValues()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.BeforeItemDeactivate += (s, e) => { seen.Add("item " + e.InputType); e.CancelOptions = BeforeDeactivateCancelOptions.CancelKeyboardNavigation | BeforeDeactivateCancelOptions.CancelMouseSelection; };
                list.BeforeGCDeactivate += (s, e) => { seen.Add("cell " + e.InputType + " " + (e.CurrentlyActiveGridCell == null) + (e.NewlyActiveGridCell == null)); e.CancelOptions = BeforeDeactivateCancelOptions.CancelAll; };
                byte* item = Engine.Alloc(256), noCell = Engine.Alloc(16);
                int itemCancel = 0, cellCancel = 0, rowCancel = 7;
                // Input type 1 arrives as KeyboardInput here, and 0 in the next call as
                // MouseInput.
                Engine.Fire(list, "Fire_BeforeItemDeactivate", Engine.Ptr(item), Engine.Ptr(item), 1, Engine.Ptr(&itemCancel));
                Engine.Fire(list, "Fire_BeforeGridCellDeactivate", Engine.Ptr(noCell), Engine.Ptr(noCell), 0, Engine.Ptr(&cellCancel));
                Engine.Fire(list, "Fire_BeforeGridRowDeactivate", Engine.Ptr(noCell), Engine.Ptr(noCell), 0, Engine.Ptr(&rowCancel));
                Assert.Equal(new[] { "item KeyboardInput", "cell MouseInput TrueTrue" }, seen);
                // Each CancelOptions answer is stored as its numeric value: the two item flags
                // combine to 9 and CancelAll is 65535. The row call has no handler attached, and
                // it still overwrites its 7 with 0.
                Assert.Equal(new[] { 9, 65535, 0 }, new[] { itemCancel, cellCancel, rowCancel });
            }
        }

        [Fact]
        public void ActivationEventsWithoutACellOrGridRaiseNothing()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.ItemDeactivate += (s, e) => seen.Add("item " + e.ItemIndex);
                list.GCActivate += (s, e) => seen.Add("cell");
                list.GRDeactivate += (s, e) => seen.Add("row");
                int* noCell = (int*)Engine.Alloc(16), noGrid = (int*)Engine.Alloc(16);
                // Only the item event fires. The grid cell and grid row calls get buffers with no
                // cell or grid in them and raise nothing, so GCActivate and GRDeactivate stay
                // silent.
                Engine.Fire(list, "Fire_ItemDeactivate", 4);
                Engine.Fire(list, "Fire_GridCellActivate", Engine.Ptr(noCell));
                Engine.Fire(list, "Fire_GridRowDeactivate", Engine.Ptr(noGrid), Engine.Ptr(noGrid));
                Assert.Equal(new[] { "item 4" }, seen);
            }
        }

        [Fact]
        public void EditingChangeWritesOnlyKnownValueTypesIntoTheChangeRecord()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                int* record = (int*)Engine.Alloc(64);
                int* holder = (int*)Engine.Alloc(16);
                // The event gets a pointer to holder, which in turn holds the address of the
                // change record that the change info writes to.
                holder[0] = (int)record;
                var types = new List<EditChangeType>();
                list.ItemEditingChange += (s, e) =>
                {
                    e.EditingChangeInfo.ValueType = EditChangeType.Spin;
                    // 9 is outside the known types and is dropped, so the handler still reads Spin
                    // afterwards.
                    e.EditingChangeInfo.ValueType = (EditChangeType)9;
                    types.Add(e.EditingChangeInfo.ValueType);
                    Assert.Equal(3, e.ItemIndex);
                };
                Engine.Fire(list, "Fire_ItemEditingChange", 3, Engine.Ptr(null), Engine.Ptr(holder));
                Assert.Equal("Spin", string.Join(" ", types));
                // Int index 10 times 4 bytes gives 40; Spin is stored there as 3.
                Assert.Equal(3, record[10]);   // the type at offset 40
            }
        }

        [Fact]
        public void EditorOfAnotherStyleIsRefused()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListEditInfo info = list.DefItemCellDef.EditInfo;
                Assert.Equal(EditInfoStyle.Textbox, info.Style);   // nothing set: the textbox
                // Asking for an editor of another style than the current one throws the control's
                // CTListException, with an HResult built as 0x80040000 | 0x4EA6.
                ApplicationException e = Assert.ThrowsAny<ApplicationException>(() => info.Combobox);
                Assert.Equal("CTListException", e.GetType().Name);
                Assert.Equal(unchecked((int)0x80040000) | 0x4EA6, e.HResult);
                Assert.Throws(e.GetType(), () => info.DateTime);
            }
        }

        [Fact]
        public void EditorValuesOutsideTheirRangesAreRefused()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListEditInfo info = list.DefItemCellDef.EditInfo;
                TListTextbox textbox = info.Textbox;
                // the other editors over the same edit-object sink, as TListEditInfo makes them for their style
                object sink = typeof(TListEditInfo).GetField("m_pEditObjectSinkMG", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(info);
                // Engine.Args builds each editor wrapper over that one sink, so each range check
                // can be tried without switching the style.
                var combobox = Engine.Args<TListCombobox>(sink);
                var spin = Engine.Args<TListSpin>(sink);
                var dateTime = Engine.Args<TListDateTime>(sink);
                var checkbox = Engine.Args<TListCheckbox>(sink);
                var refused = new List<Action>
                {
                    () => textbox.MaxLength = -2, () => textbox.MaxWidth = 0, () => textbox.HeightScale = (HeightScale)2,
                    () => combobox.Style = (ComboboxStyle)3, () => combobox.Options = (ComboboxOptions)1, () => combobox.DropDownItemHeight = 0,
                    () => spin.Options = (SpinOptions)2, () => dateTime.Format = (DateTimeFormat)8, () => dateTime.Options = (DateTimeOptions)1,
                    () => checkbox.StateMode = (CheckboxStateMode)2, () => checkbox.Appearance = (CheckboxAppearance)3,
                };
                foreach (Action set in refused)
                    Assert.Equal(0x4F14, Assert.ThrowsAny<ApplicationException>(set).HResult & 0xFFFF);
                textbox.MaxLength = -1;   // no limit
                // These edge values are accepted without throwing: MaxLength -1 passes where -2
                // fails, and a DropDownWidth of -2 and a Format of -1 are let through.
                combobox.DropDownWidth = -2;
                dateTime.Format = (DateTimeFormat)(-1);
            }
        }

        [Fact]
        public void EscapeInAnEditOnActivateGridCellGoesToTheEngineEvenWhenHandled()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                // The handler marks every key-up as handled, yet the asserts show that only F2 is
                // zeroed.
                list.GCEditingKeyUp += (s, e) => e.Handled = true;
                *(int*)(Engine.Control(list) + 1732) = 1;   // edit-on-activate armed
                int* cell = (int*)Engine.Alloc(16);
                // A grid pointer plus row 1 and column 1 make a whole cell, so the key-up events
                // reach the handler.
                cell[0] = (int)Engine.Alloc(4096); cell[1] = 1; cell[2] = 1;
                int escape = 27, f2 = (int)Keys.F2;
                Engine.Fire(list, "Fire_GCEditingKeyUp", Engine.Ptr(cell), Engine.Ptr(&escape), 0);
                Engine.Fire(list, "Fire_GCEditingKeyUp", Engine.Ptr(cell), Engine.Ptr(&f2), 0);
                // With edit-on-activate armed, escape keeps its 27 for the engine despite Handled,
                // while F2 is zeroed as usual.
                Assert.Equal(new[] { 27, 0 }, new[] { escape, f2 });
            }
        }
    }
}
