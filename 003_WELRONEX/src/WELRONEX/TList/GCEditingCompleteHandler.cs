/*
 * Handler signature that takes the sender and a GCEditingCompleteArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCEditingCompleteHandler(object sender, GCEditingCompleteArgs e);
}
