/*
 * Handler signature that takes the sender and an AutoDragRequestArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void AutoDragRequestHandler(object sender, AutoDragRequestArgs e);
}
