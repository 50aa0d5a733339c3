/*
 * Single-member contract that switches redrawing on or off through an int flag.
 */
namespace WELRONEX.TList
{
	public interface IRedrawMG
	{
		void SetRedraw(int bRedraw);
	}
}
