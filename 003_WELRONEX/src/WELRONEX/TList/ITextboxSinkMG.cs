/*
 * Sink that gets or creates the textbox editor object as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface ITextboxSinkMG : CSinkMG
	{
		unsafe CEdObjTextbox* GetTextboxX();
		unsafe CEdObjTextbox* CreateTextboxX();
	}
}
