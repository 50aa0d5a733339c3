/*
 * Sink that gets or creates the spin editor object as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface ISpinSinkMG : CSinkMG
	{
		unsafe CEdObjSpin* GetSpinX();
		unsafe CEdObjSpin* CreateSpinX();
	}
}
