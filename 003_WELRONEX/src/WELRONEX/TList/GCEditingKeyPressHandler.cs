/*
 * Handler signature that takes the sender and a GCEditingKeyPressArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GCEditingKeyPressHandler(object sender, GCEditingKeyPressArgs e);
}
