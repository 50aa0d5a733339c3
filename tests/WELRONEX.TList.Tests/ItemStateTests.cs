using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The engine expands, selects, marks and sorts; the control passes the calls on and raises OnExpand,
    /// OnCollapse and ItemQueryData when the engine calls its event sink (the Fire_* methods).
    /// </summary>
    public class ItemStateTests
    {
        static object Fire(TListWin list, string name, params object[] args)
        {
            object sink = typeof(TListWin).GetField("m_pEventSinkMG", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            return sink.GetType().GetMethod(name).Invoke(sink, args);
        }

        // Item state set as a program does it, and the engine's expand/collapse callbacks raised as events.
        [Fact]
        public void ItemStateIsSetAndExpandCollapseReachTheHost()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.OnExpand += (s, e) => seen.Add($"expand {e.ItemIndex} {s == list}");
                list.OnCollapse += (s, e) => seen.Add($"collapse {e.ItemIndex} {s == list}");
                list.set_Expand(0, true);
                list.ExpandToLevel(2);
                list.MultiSelect = MultiSelect.Extended;
                list.set_Selected(1, true);
                list.set_ItemMark(1, 2);
                list.set_ItemCheckboxValue(1, CheckState.Checked);
                list.set_ItemSorted(0, SortState.On);
                list.set_ItemSortingStyle(0, 0, SortingStyle.IgnoreCase);
                list.set_ItemVirtual(1, true);
                list.set_ItemVirtualCount(1, 10);
                list.set_ItemAlwaysHidden(1, true);
                list.ShowHiddenItems = true;

                Assert.Equal(1, Fire(list, "Fire_Expand", 2));
                Assert.Equal(1, Fire(list, "Fire_Collapse", 0));
                Assert.Equal(new[] { "expand 2 True", "collapse 0 True" }, seen);
            }
        }

        // An expand or collapse notification that arrives while a handler of either runs is dropped; the
        // next one after it is raised again.
        [Fact]
        public void ANestedExpandOrCollapseNotificationIsDropped()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                var seen = new List<string>();
                list.OnExpand += (s, e) => { seen.Add("expand " + e.ItemIndex); Fire(list, "Fire_Collapse", 5); };
                list.OnCollapse += (s, e) => seen.Add("collapse " + e.ItemIndex);
                Fire(list, "Fire_Expand", 1);
                Fire(list, "Fire_Collapse", 6);
                Assert.Equal(new[] { "expand 1", "collapse 6" }, seen);
            }
        }

        // Virtual items: the engine asks for an item's data, the host gets ItemQueryData with both indexes.
        [Fact]
        public void TheEnginesQueryForVirtualItemDataRaisesItemQueryData()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                ItemQueryDataArgs args = null;
                list.set_ItemVirtual(0, true);
                list.ItemQueryData += (s, e) => args = e;
                Fire(list, "Fire_ItemQueryData", 4, 2);
                Assert.Equal(4, args.ItemIndex);
                Assert.Equal(2, args.SiblingIndex);
            }
        }

        // A sorting key must name an attribute the list knows; an unknown or missing name is error 20245.
        [Fact]
        public void ASortingKeyThatNamesNoKnownAttributeThrows20245()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                foreach (string key in new[] { "NoSuchAttribute", null })
                {
                    Example.RaisesTListError(20245, () => list.set_ItemSortingKey(0, 0, key));
                }
            }
        }
    }
}
