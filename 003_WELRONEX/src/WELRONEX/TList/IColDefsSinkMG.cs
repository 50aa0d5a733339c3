/*
 * Sink that returns the column definition collection, looked up or created, along with its
 * TListGrid.
 */
namespace WELRONEX.TList
{
	internal interface IColDefsSinkMG : CSinkMG
	{
		unsafe CColDefs* GetColDefs();
		unsafe CColDefs* GetOrCreateColDefs();
		TListGrid GetOleGrid();
	}
}
