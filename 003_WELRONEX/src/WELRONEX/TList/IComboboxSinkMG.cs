/*
 * Sink that gets or creates the combobox editor object as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface IComboboxSinkMG : CSinkMG
	{
		unsafe CEdObjCombobox* GetComboboxX();
		unsafe CEdObjCombobox* CreateComboboxX();
	}
}
