/*
 * Handler signature that takes the sender and a BeforeGRDeactivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void BeforeGRDeactivateHandler(object sender, BeforeGRDeactivateArgs e);
}
