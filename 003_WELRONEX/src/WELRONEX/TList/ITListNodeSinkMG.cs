/*
 * Sink that adds only a TListWin accessor to CSinkMG.
 */
namespace WELRONEX.TList
{
	internal interface ITListNodeSinkMG : CSinkMG
	{
		TListWin GetTListWin();
	}
}
