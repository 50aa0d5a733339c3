/*
 * Sink that returns the level definition collection, looked up or created, plus the TTList
 * pointer.
 */
namespace WELRONEX.TList
{
	internal interface ILevelDefsSinkMG : CSinkMG
	{
		unsafe CLevelDefs* GetLevelDefs();
		unsafe CLevelDefs* GetOrCreateLevelDefs();
		unsafe TTList* GetTList();
	}
}
