/*
 * Handler signature that takes the sender and a GridCellClickArgs instance.
 */
namespace WELRONEX.TList
{
	public delegate void GridCellClickHandler(object sender, GridCellClickArgs e);
}
