/*
 * Handler signature that takes the sender and an AutoDropRequestArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void AutoDropRequestHandler(object sender, AutoDropRequestArgs e);
}
