/*
 * Handler signature that takes the sender and a GCEditingRequestArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCEditingRequestHandler(object sender, GCEditingRequestArgs e);
}
