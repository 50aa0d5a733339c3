/*
 * Handler signature that takes the sender and a GRDeactivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GRDeactivateHandler(object sender, GRDeactivateArgs e);
}
