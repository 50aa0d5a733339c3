/*
 * Sink contract that adds GetSinkHolderMG to the redraw switch inherited from IRedrawMG.
 */
namespace WELRONEX.TList
{
	public interface CSinkMG : IRedrawMG
	{
		CSinkHolderMG GetSinkHolderMG();
	}
}
