/*
 * Sink that gets or creates the combobox item collection as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface IComboItemsSinkMG : CSinkMG
	{
		unsafe CEdObjComboItems* GetComboItemsX();
		unsafe CEdObjComboItems* CreateComboItemsX();
	}
}
