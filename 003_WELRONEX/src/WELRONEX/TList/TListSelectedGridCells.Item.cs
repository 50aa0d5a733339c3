namespace WELRONEX.TList
{
  public partial class TListSelectedGridCells
  {
    /// <summary>
    /// The lIndex-th selected cell; a nonzero native status (no such selected cell) is raised.
    /// </summary>
    public unsafe TListGridCell Item(int lIndex)
    {
      int lRow = 0;
      int lCol = 0;
      ThrowIfError(TListNative.getsel_cell(GetGridEx(), lIndex, &lRow, &lCol));
      return m_pTLGridMG.GetCellData(lRow, lCol);
    }
  }
}
