/*
 * Raw pointer access for a sink to its combo item collection, through get and create methods.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IComboItemsSinkMG.
    /// </summary>
    interface IComboItemsSinkMG : CSinkMG
    {
        unsafe CEdObjComboItems* GetComboItemsX();
        unsafe CEdObjComboItems* CreateComboItemsX();
    }
}
