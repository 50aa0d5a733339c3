namespace WELRONEX.TList
{
  public partial class TListSelectedGridRows
  {
    /// <summary>
    /// The lIndex-th selected row; a negative native result means there is none and raises 20245.
    /// </summary>
    public unsafe TListRowDef Item(int lIndex)
    {
      if (m_pTLGrid == null)
        GenerateException(TL_E_INVALID_GRID_OBJECT);

      CTListGrid* pGrid = m_pTLGrid.GetGridEx();
      int lRow = TListNative.getsel_rw(pGrid, lIndex);
      if (lRow < 0)
        GenerateException(20245);
      return new TListRowDef((CTLTreeItem*)EXT.ITEMROW(pGrid, lRow), m_pTLGrid);
    }
  }
}
