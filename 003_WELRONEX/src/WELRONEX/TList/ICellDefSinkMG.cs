/*
 * Sink that returns a CCellDef pointer, either looking it up or creating it on demand.
 */
namespace WELRONEX.TList
{
	internal interface ICellDefSinkMG : CSinkMG
	{
		unsafe CCellDef* GetOrCreateCellDef();
		unsafe CCellDef* GetCellDef();
	}
}
