/*
 * Handler signature that takes the sender and a GCActivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCActivateHandler(object sender, GCActivateArgs e);
}
