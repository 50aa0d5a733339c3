/*
 * Handler signature that takes the sender and a BeforeItemDeactivateArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void BeforeItemDeactivateHandler(object sender, BeforeItemDeactivateArgs e);
}
