/*
 * Handler signature that takes the sender and a BeforeGCDeactivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void BeforeGCDeactivateHandler(object sender, BeforeGCDeactivateArgs e);
}
