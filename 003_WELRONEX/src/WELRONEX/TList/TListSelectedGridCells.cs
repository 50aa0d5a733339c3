/*
 * Wraps the native cell selection of one grid, reached through the owning TListGrid. Each member
 * fetches the native grid pointer via GetGridEx and calls a TListNative routine on it. Mutating
 * calls return a ushort status, and any value other than TL_OK is passed to
 * TListNative.TList_ThrowException, so callers get exceptions instead of codes.
 */
#region Using Directives 

using System;
using System.Windows.Forms;


#endregion

namespace WELRONEX.TList
{
	/// <summary>
	/// Used to Access the Grid Selection Information
	/// </summary>
  public partial class TListSelectedGridCells
  {
    #region Private Data
		/// <summary>
		/// Status meaning success; each mutating call compares its native result against this.
		/// </summary>
		private const ushort TL_OK                    = 0;
		private const ushort TL_E_INVALID_GRID_OBJECT = 20242;

		/// <summary>
		/// Set once by the internal constructor; every native call and the Grid property depend on
		/// it.
		/// </summary>
		private TListGrid m_pTLGridMG        = null;    //  The Grid Object Associated with this Instance

    #endregion Private Data

    #region WELRONEX INTERNAL USE ONLY
    ///////////////////////////////////////////////////////////////////////
    // This constructor is used internally by WELRONEX.  Do not use this constructor!
    internal TListSelectedGridCells(TListGrid pTLGridMG)
    {
			m_pTLGridMG = pTLGridMG;						
    }

    #endregion

    #region Error Code Helpers
    /// <summary>
    /// Hands the status to the native exception helper; the callers here continue with nothing
    /// further after calling it.
    /// </summary>
    private void GenerateException(ushort errCode)
    {
      TListNative.TList_ThrowException(errCode);
    }
    
    private void ThrowIfError(ushort errCode)
    {
      if (TL_OK != errCode)
        GenerateException(errCode);
    }
    #endregion    //  Error Code Helpers

    /// <summary>
    /// A null grid is reported as TL_E_INVALID_GRID_OBJECT before the grid is asked for its native
    /// pointer.
    /// </summary>
    unsafe private CTListGrid* GetGridEx()
    {
			if (m_pTLGridMG == null)
				GenerateException(TL_E_INVALID_GRID_OBJECT);

			return m_pTLGridMG.GetGridEx();
    }
    #region PUBLIC INTERFACE
    #region Public Properties

    public unsafe int Count
    {
			get { return TListNative.getsel_cell_cnt(GetGridEx()); }
    }

    #endregion  //  Public Properties
		#region Public Methods
    #region Public undocumented interface
    /// <summary>
    /// The indexer forwards to the Item method, so renaming its generated property keeps it from
    /// clashing with that method's name.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("ItemIndexer")]
    public TListGridCell this[int lIndex]
    {
      get 
      {
        return Item(lIndex);
      }
    }
    #endregion //  Public undocumented interface

		/// <summary>
		/// The column is given as a string attribute, which GetAttributeFromStringMG converts into
		/// the value the integer overload passes directly.
		/// </summary>
		public unsafe void Add(int lRow, String pstrColAttr)
    {
      ushort errCode = TL_OK;
			errCode = TListNative.add_sel_cell(GetGridEx(), lRow, TListNative.GetAttributeFromStringMG(pstrColAttr));

			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    public unsafe void Add(int lRow, int lColumnIndex)
    {
			ushort errCode = TL_OK;
			errCode = TListNative.add_sel_cell(GetGridEx(), lRow, lColumnIndex);

			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    /// <summary>
    /// lIndex is passed unchanged to rmv_sel_cell, and the native side decides what it indexes.
    /// </summary>
    public unsafe void Remove(int lIndex)
    {
			ushort errCode = TL_OK;
			errCode = TListNative.rmv_sel_cell(GetGridEx(), lIndex);
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    public unsafe void Clear()
    {
      ushort errCode = TL_OK;
			errCode = TListNative.clr_sel_cell(GetGridEx());
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

		#endregion
    #endregion PUBLIC INTERFACE

    #region ATL SUPPORT ROUTINES

    public TListGrid Grid
    {
      get {return m_pTLGridMG;}
    }

    #endregion  //  ATL SUPPORT ROUTINES
  }
}
