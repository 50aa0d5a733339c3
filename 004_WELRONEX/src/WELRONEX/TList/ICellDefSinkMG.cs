/*
 * Raw pointer access for a sink to a cell definition, with a get-or-create variant.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface ICellDefSinkMG.
    /// </summary>
    interface ICellDefSinkMG : CSinkMG
    {
        unsafe CCellDef* GetOrCreateCellDef();
        unsafe CCellDef* GetCellDef();
    }
}
