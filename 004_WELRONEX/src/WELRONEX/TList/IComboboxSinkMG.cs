/*
 * Raw pointer access for a sink to its combobox editor, through get and create methods.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IComboboxSinkMG.
    /// </summary>
    interface IComboboxSinkMG : CSinkMG
    {
        unsafe CEdObjCombobox* GetComboboxX();
        unsafe CEdObjCombobox* CreateComboboxX();
    }
}
