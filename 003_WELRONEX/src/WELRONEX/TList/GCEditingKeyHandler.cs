/*
 * Handler signature that takes the sender and a GCEditingKeyArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCEditingKeyHandler(object sender, GCEditingKeyArgs e);
}
