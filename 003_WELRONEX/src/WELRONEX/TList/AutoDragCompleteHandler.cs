/*
 * Handler signature that takes the sender and an AutoDragCompleteArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void AutoDragCompleteHandler(object sender, AutoDragCompleteArgs e);
}
