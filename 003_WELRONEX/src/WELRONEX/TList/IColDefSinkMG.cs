/*
 * Sink that exposes a TListGrid on top of CSinkMG.
 */
namespace WELRONEX.TList
{
	internal interface IColDefSinkMG : CSinkMG
	{
		TListGrid GetOleGrid();
	}
}
