using System;
using System.Windows.Forms;
using Xunit;
using static WELRONEX.TList.Tests.Example;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The engine keeps the items; the control's own part is passing the calls on, its answers when the
    /// engine finds no item or there is no native control, and TListNode's checks.
    /// </summary>
    public class ItemsTests
    {
        // Items added, inserted, renamed, tagged, valued and removed as a program does it.
        [Fact]
        public void ItemsAreAddedRenamedTaggedAndRemovedThroughTheControl()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                list.AddItem("Third", -1);
                list.InsertItem(1, "Inserted");
                list.AddAfter("After", 0);
                list.set_List(0, "Renamed");
                list.set_ItemTag(0, "tag");
                list.set_ItemLngValue(0, 7);
                list.set_ItemHasValue(0, "Price", false);
                list.RemoveItem(1);
                list.ClearItem(0);
                list.Clear();
                // The engine finds no item here: the control answers null, not an empty wrapper.
                Assert.Null(list.get_ItemValues(0));
                Assert.Null(list.get_ItemValues(0, "Price"));
                Assert.False(list.get_ItemHasValue(0, "Price"));
                Assert.Null(list.get_ItemTag(0));
                TListNode node = list.Node(0);
                Assert.IsType<TListNode>(node);
                Assert.Null(node.Add("Child", NodeRelation.Child));
                // TLERR_INVALID_ATTRIBUTE: a sorting key must name an attribute the list knows.
                RaisesTListError(20245, () => node.set_SortingKey(0, "NoSuchAttribute"));
            }
        }

        // Without its native control (disposed) the list answers its documented "no control" values and
        // ignores changes instead of reaching the engine.
        [Fact]
        public void WithoutTheNativeControlItemCallsAnswerTheirNoControlValues()
        {
            Form form = Example.Show(out TListWin list);
            form.Dispose();
            list.AddItem("Late", -1);
            list.InsertItem(0, "Late");
            list.RemoveItem(0);
            list.Clear();
            Assert.Equal(-1, list.ListCount);
            Assert.Equal(-1, list.ListIndex);
            Assert.Equal(-1, list.get_ListCountEx(0));
            Assert.Equal(-1, list.get_ItemType(0));
            Assert.Equal(-1, list.get_ItemIntValue(0));
            Assert.Equal(-1, list.get_ItemLngValue(0));
            Assert.Equal(-1, list.ItemBM(0));
            Assert.Equal(-1, list.ItemParent(0));
            Assert.Equal(-4096, list.ItemNextSibling(0));
            Assert.Equal(-1, list.IndexByBM(1));
            Assert.False(list.IsValidBM(1));
            Assert.Null(list.get_ItemValues(0));
            Assert.Null(list.Node(0));
            Assert.Equal(-1, list.SelItemCount);
            Assert.Equal(-1, list.get_SelItemIndex(0));
            Assert.Equal(-1, list.get_ItemVirtualCount(0));
            Assert.Equal(SortMethod.Ascending, list.get_ItemSortingMethod(0, 0));
        }

        // A node over an index that names no item: the members that check the item throw CTListException,
        // navigation answers null.
        [Fact]
        public void ANodeWithoutAnItemThrowsCTListExceptionAndNavigatesToNull()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                TListNode node = list.Node(7);
                RaisesTListError(20242, () => _ = node.Children);
                RaisesTListError(20242, () => _ = node.Parent);
                RaisesTListError(20242, () => _ = node.Values);
                RaisesTListError(20242, () => _ = node.CellDef);
                RaisesTListError(20242, () => _ = node.Grid);
                RaisesTListError(20242, () => _ = node.Sorted);
                Assert.Null(node.Next());
                Assert.Null(node.Prev());
            }
        }

        // A node kept after its control is gone: every member that needs the native list throws CTListException.
        [Fact]
        public void ANodeKeptAfterItsControlIsDisposedThrowsCTListException()
        {
            Form form = Example.Show(out TListWin list);
            TListNode node = list.Node(0);
            form.Dispose();
            RaisesTListError(20126, () => node.Add("Child", NodeRelation.Child));
            RaisesTListError(20126, () => _ = node.EnumIndex);
            RaisesTListError(20126, () => _ = node.Tag);
            RaisesTListError(20126, () => node.Expanded = true);
            RaisesTListError(20126, () => _ = node.Selected);
            RaisesTListError(20126, () => node.VirtualCount = 3);
        }
    }
}
