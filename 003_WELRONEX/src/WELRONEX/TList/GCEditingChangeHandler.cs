/*
 * Handler signature that takes the sender and a GCEditingChangeArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCEditingChangeHandler(object sender, GCEditingChangeArgs e);
}
