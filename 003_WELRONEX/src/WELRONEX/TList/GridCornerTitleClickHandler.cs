/*
 * Handler signature for corner title clicks, which reuses GridCellClickArgs as its argument type.
 */
namespace WELRONEX.TList
{
	public delegate void GridCornerTitleClickHandler(object sender, GridCellClickArgs e);
}
