/*
 * Raw pointer access for a sink to its checkbox editor object, through get and create methods.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface ICheckboxSinkMG.
    /// </summary>
    interface ICheckboxSinkMG : CSinkMG
    {
        unsafe CEdObjCheckbox* GetCheckboxX();
        unsafe CEdObjCheckbox* CreateCheckboxX();
    }
}
