/*
 * Handler signature that takes the sender and a GRActivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GRActivateHandler(object sender, GRActivateArgs e);
}
