using System;

namespace WELRONEX.TList
{
	///<summary>
	///Args for the ExpandCollapse event. This event occurs when expand/collapse action of an item is confirmed.
	///</summary>
    public delegate void ExpandCollapseHandler(Object sender, ExpandCollapseArgs e);
}
