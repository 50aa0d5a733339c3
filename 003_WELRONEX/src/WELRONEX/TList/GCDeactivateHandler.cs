/*
 * Handler signature that takes the sender and a GCDeactivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCDeactivateHandler(object sender, GCDeactivateArgs e);
}
