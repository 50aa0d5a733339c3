/*
 * Handler signature that takes the sender and an ExpandCollapseArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void ExpandCollapseHandler(object sender, ExpandCollapseArgs e);
}
