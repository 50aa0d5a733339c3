/*
 * Handler signature that takes the sender and a GridRowTitleClickArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GridRowTitleClickHandler(object sender, GridRowTitleClickArgs e);
}
