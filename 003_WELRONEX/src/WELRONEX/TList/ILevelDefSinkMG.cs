/*
 * Sink for level definitions addressed by indent, in get and get-or-create forms, plus the TTList
 * pointer.
 */
namespace WELRONEX.TList
{
	internal interface ILevelDefSinkMG : CSinkMG
	{
		unsafe CLevelDef* GetOrCreateLevelDef(int lIndent);
		unsafe CLevelDef* GetLevelDef(int lIndent);
		unsafe TTList* GetTList();
	}
}
