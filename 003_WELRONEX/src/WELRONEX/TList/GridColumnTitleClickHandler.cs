/*
 * Handler signature that takes the sender and a GridColTitleClickArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GridColumnTitleClickHandler(object sender, GridColTitleClickArgs e);
}
