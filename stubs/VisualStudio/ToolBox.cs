// Stands in for Visual Studio's toolbox (EnvDTE.ToolBox, ToolBoxTabs, ToolBoxTab, ToolBoxItems,
// ToolBoxItem): tabs and their items are kept in lists, a new tab starts empty, Add appends, Delete
// removes from the owning list, Activate makes a tab the toolbox's active tab. The item collection is
// indexed from 1; collections enumerate a copy so a caller may delete while it walks them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;

namespace VisualStudio
{
    /// <summary>
    /// The toolbox creates its one ToolBoxTabs; each tab keeps the toolbox and each item keeps its
    /// owning collection, so Activate and Delete change state that the toolbox and the tests read.
    /// The enumerators yield each element's Proxy rather than the plain object, so a caller walking
    /// a collection through the proxy keeps getting interface proxies.
    /// </summary>
    public sealed class ToolBox : StandInObject
    {
        public ToolBox()
            : base(typeof(EnvDTE.ToolBox))
        {
            this.ToolBoxTabs = new ToolBoxTabs(this);
        }

        public ToolBoxTabs ToolBoxTabs { get; }

        public ToolBoxTab ActiveTab { get; internal set; }
    }

    public sealed class ToolBoxTabs : StandInObject
    {
        private readonly ToolBox _toolBox;

        internal ToolBoxTabs(ToolBox toolBox)
            : base(typeof(EnvDTE.ToolBoxTabs))
        {
            this._toolBox = toolBox;
        }

        public List<ToolBoxTab> Tabs { get; } = new List<ToolBoxTab>();

        public ToolBoxTab Add(string name)
        {
            ToolBoxTab tab = new ToolBoxTab(this._toolBox, name);
            this.Tabs.Add(tab);
            return tab;
        }

        public IEnumerator GetEnumerator()
        {
            return this.Tabs.Select(t => t.Proxy).ToList().GetEnumerator();
        }
    }

    public sealed class ToolBoxTab : StandInObject
    {
        private readonly ToolBox _toolBox;

        internal ToolBoxTab(ToolBox toolBox, string name)
            : base(typeof(EnvDTE.ToolBoxTab))
        {
            this._toolBox = toolBox;
            this.Name = name;
            this.ToolBoxItems = new ToolBoxItems();
        }

        public string Name { get; }

        public ToolBoxItems ToolBoxItems { get; }

        public void Activate()
        {
            this._toolBox.ActiveTab = this;
        }

        public void Delete()
        {
            this._toolBox.ToolBoxTabs.Tabs.Remove(this);
            if (this._toolBox.ActiveTab == this)
            {
                this._toolBox.ActiveTab = null;
            }
        }
    }

    public sealed class ToolBoxItems : StandInObject
    {
        internal ToolBoxItems()
            : base(typeof(EnvDTE.ToolBoxItems))
        {
        }

        public List<ToolBoxItem> Items { get; } = new List<ToolBoxItem>();

        public int Count
        {
            get { return this.Items.Count; }
        }

        public ToolBoxItem Add(string name, object data, vsToolBoxItemFormat format)
        {
            ToolBoxItem item = new ToolBoxItem(this, name, data, format);
            this.Items.Add(item);
            return item;
        }

        public ToolBoxItem Item(object index)
        {
            return this.Items[(int)index - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return this.Items.Select(i => i.Proxy).ToList().GetEnumerator();
        }
    }

    public sealed class ToolBoxItem : StandInObject
    {
        private readonly ToolBoxItems _collection;

        internal ToolBoxItem(ToolBoxItems collection, string name, object data, vsToolBoxItemFormat format)
            : base(typeof(EnvDTE.ToolBoxItem))
        {
            this._collection = collection;
            this.Name = name;
            this.Data = data;
            this.Format = format;
        }

        public string Name { get; }

        public object Data { get; }

        public vsToolBoxItemFormat Format { get; }

        public void Delete()
        {
            this._collection.Items.Remove(this);
        }
    }
}
