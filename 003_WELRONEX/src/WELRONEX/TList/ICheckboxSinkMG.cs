/*
 * Sink that gets or creates the checkbox editor object as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface ICheckboxSinkMG : CSinkMG
	{
		unsafe CEdObjCheckbox* GetCheckboxX();
		unsafe CEdObjCheckbox* CreateCheckboxX();
	}
}
