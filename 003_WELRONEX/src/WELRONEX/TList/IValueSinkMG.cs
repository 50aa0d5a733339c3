/*
 * Sink for one item's values keyed by attribute: get, get-or-create, delete after set, and the
 * item's index.
 */
namespace WELRONEX.TList
{
	internal interface IValueSinkMG : CSinkMG
	{
		unsafe CValue* GetValue(CAttribute* pAttribute);
		unsafe CValue* GetOrCreateValue(CAttribute* pAttribute);
		int GetItemIndex();
		unsafe void DeleteValueAfterSet(CAttribute* pAttribute);
	}
}
