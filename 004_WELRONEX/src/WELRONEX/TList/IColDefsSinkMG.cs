/*
 * Column definitions as raw pointers with get and get-or-create methods, plus a grid getter.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IColDefsSinkMG.
    /// </summary>
    interface IColDefsSinkMG : CSinkMG
    {
        unsafe CColDefs* GetColDefs();
        unsafe CColDefs* GetOrCreateColDefs();
        TListGrid GetOleGrid();
    }
}
