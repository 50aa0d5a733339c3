using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static WELRONEX.TList.Tests.Example;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The engine makes and keeps the grids; the control's own part is the wrappers (TListGrid, its
    /// column/row/level collections, the selected cells/rows/columns, TListGridCell), their index checks and
    /// the errors they raise when there is no grid.
    /// </summary>
    public class GridTests
    {
        // The list's grid and its parts as a program reaches them; the engine has made no grid yet.
        [Fact]
        public void TheGridOfTheListAndItsPartsAreReachedThroughTheControl()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                list.HasGrid = true;
                TListGrid grid = list.Grid;
                Assert.Equal(0, grid.Rows);
                Assert.Equal(0, grid.Cols);
                Assert.Equal(0, grid.ColDefs.Count);
                Assert.Equal(0, grid.RowDefs.Count);
                Assert.Equal(0, list.LevelDefs.Count);
                Assert.Equal(-1, grid.Row);
                Assert.Equal(-1, grid.Col);
                Assert.Equal(-1, grid.ParentItemIndex);
                Assert.Equal(-1f, grid.get_RowHeight(0));
                Assert.Null(grid.ActiveCell);
                Assert.Null(grid.ActiveRow);
                Assert.Null(list.ActiveGrid);
                Assert.Same(grid, grid.SelectedCells.Grid);
                Assert.Same(grid, grid.SelectedRows.Grid);
                Assert.Same(grid, grid.SelectedCols.Grid);
                Assert.NotNull(grid.GridCellDef);
                list.set_ItemGrid(0, null);
                list.Grid = null;
            }
        }

        // Calls that need the native grid raise 20122 while the list has none.
        [Fact]
        public void CallsThatNeedTheNativeGridThrow20122WhileThereIsNone()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListGrid grid = list.Grid;
                RaisesTListError(20122, () => grid.Activate(1, 0));
                RaisesTListError(20122, () => _ = grid.RowDefs[1]);
                RaisesTListError(20122, () => _ = grid.SelectedCells.Count);
                RaisesTListError(20122, () => grid.SelectedCells.Add(1, 0));
                RaisesTListError(20122, () => grid.SelectedRows.Remove(0));
                RaisesTListError(20122, () => grid.SelectedCols.Clear());
                RaisesTListError(20122, () => grid.AutoSizeColumn(0, GridAutoSizeOptions.None));
                RaisesTListError(20122, () => _ = grid.SelectionMode);
                RaisesTListError(20122, () => grid.set_RowHeight(1, 20f));
            }
        }

        // Index checks: cells, columns and rows outside the grid are 20245, a height below -1 is 20244, a
        // row height read below -1 answers -1.
        [Fact]
        public void IndexesOutsideTheGridThrow20245AndABadHeight20244()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListGrid grid = list.Grid;
                RaisesTListError(20245, () => grid.get_Cells(0, 0));
                RaisesTListError(20245, () => grid.get_Cells(-1, "Name"));
                RaisesTListError(20245, () => grid.get_HasCell(0, 0));
                RaisesTListError(20245, () => _ = grid.ColDefs[0]);
                RaisesTListError(20245, () => _ = grid.ColDefs[-1]);
                RaisesTListError(20245, () => _ = grid.ColDefs[(string)null]);
                RaisesTListError(20245, () => grid.set_RowHeight(-2, 20f));
                RaisesTListError(20244, () => grid.set_RowHeight(0, -2f));
                Assert.Equal(-1f, grid.get_RowHeight(-2));
            }
        }

        // A cell as the grid makes it (GetCellData): it keeps its row and column and reaches its grid through
        // the grid's cell sink; with no native grid it reads as not selected, cannot be selected (20143) and
        // has no value (its column has no attribute).
        [Fact]
        public void AGridCellReachesItsGridThroughTheCellSink()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListGrid grid = list.Grid;
                var cell = (TListGridCell)typeof(TListGrid).GetMethod("GetCellData", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { 2, 1 });
                Assert.Equal(2, cell.Row);
                Assert.Equal(1, cell.Col);
                Assert.Same(grid, cell.Grid);
                Assert.False(cell.Selected);
                RaisesTListError(20143, () => cell.Selected = true);
                Assert.Null(cell.Value);
                Assert.NotNull(cell.CellDef);
            }
        }

        // The collections' ICollection rules: an empty collection enumerates nothing, Current outside the items
        // and CopyTo's bad arguments throw.
        [Fact]
        public void GridCollectionsFollowTheirEnumerationAndCopyRules()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                ICollection cols = list.Grid.ColDefs;
                IEnumerator e = cols.GetEnumerator();
                Assert.Throws<InvalidOperationException>(() => e.Current);
                Assert.False(e.MoveNext());
                Assert.False(e.MoveNext());
                Assert.Throws<InvalidOperationException>(() => e.Current);
                e.Reset();
                Assert.Same(cols, cols.SyncRoot);
                Assert.False(cols.IsSynchronized);
                Assert.Throws<ArgumentNullException>(() => cols.CopyTo(null, 0));
                Assert.Throws<ArgumentOutOfRangeException>(() => cols.CopyTo(new object[1], -1));
            }
        }

        // With level definitions present (the engine keeps them at the control's offset 1980, where the
        // control's level-definitions sink reads them), the collection counts, enumerates and copies them in
        // order, and CopyTo keeps its range rules.
        [Fact]
        public unsafe void LevelDefinitionsAreCountedEnumeratedAndCopiedInOrder()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                byte* control = (byte*)Pointer.Unbox(typeof(TListWin).GetMethod("GetControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null));
                int* levelDefs = stackalloc int[4];
                levelDefs[0] = 3; // CLevelDefs.f, the count
                *(int**)(control + 1980) = levelDefs;
                try
                {
                    TListLevelDefs defs = list.LevelDefs;
                    Assert.Equal(3, defs.Count);
                    var seen = new List<short>();
                    foreach (TListLevelDef def in defs)
                        seen.Add(def.Indentation);
                    Assert.Equal(new short[] { 0, 1, 2 }, seen);

                    IEnumerator e = defs.GetEnumerator();
                    while (e.MoveNext()) { }
                    Assert.False(e.MoveNext());
                    Assert.Throws<InvalidOperationException>(() => e.Current);
                    e.Reset();
                    Assert.True(e.MoveNext());
                    Assert.Equal((short)0, ((TListLevelDef)e.Current).Indentation);

                    var copy = new TListLevelDef[5];
                    defs.CopyTo(copy, 1);
                    Assert.Null(copy[0]);
                    Assert.Equal((short)2, copy[3].Indentation);
                    Assert.Null(copy[4]);
                    Assert.Throws<ArgumentException>(() => defs.CopyTo(new object[4], 2));
                    defs.CopyTo(new object[9], 3);   // an index past the count, with room for the items
                    Assert.Throws<ArgumentException>(() => defs.CopyTo(new object[2, 3], 0));
                }
                finally
                {
                    *(int**)(control + 1980) = null;
                }
            }
        }
    }
}
