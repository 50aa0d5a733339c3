/*
 * Exposes the native column selection of one grid. Position lookups go through getsel_col and are
 * then resolved against the grid's ColDefs, so an entry is returned as a TListColDef and not as a
 * raw index. Add, Remove and Clear call native routines that return a ushort status, and any
 * non-TL_OK status goes to TListNative.TList_ThrowException.
 */
#region Using Directives 

using System;
using System.Windows.Forms;
using System.ComponentModel;


#endregion

namespace WELRONEX.TList
{
  /// <summary>
    ///   Very simple class to store Selected Column. 
  /// </summary>
  [DefaultProperty("Item")]
  public class TListSelectedGridColumns
  {
    #region Private Data
		private const ushort TL_OK                    = 0;
		private const ushort TL_E_INVALID_GRID_OBJECT = 20242;
		/// <summary>
		/// Used when a requested selection position is negative or the native lookup returns no
		/// column.
		/// </summary>
		private const ushort TL_E_INVALID_PARAMETER   = 20245;

		private TListGrid m_pTLGridMG        = null;    //  The Grid Object Associated with this Instance
    #endregion Private Data

    #region WELRONEX INTERNAL USE ONLY
    ///////////////////////////////////////////////////////////////////////
    // This constructor is used internally by WELRONEX.  Do not use this constructor!
    internal TListSelectedGridColumns(TListGrid pTLGridMG)
    {
			m_pTLGridMG = pTLGridMG;						
    }

    /// <summary>
    /// Checks for a null grid first, so the native routines never receive a pointer taken from a
    /// missing grid.
    /// </summary>
    unsafe private CTListGrid* GetGridEx()
    {
			if (m_pTLGridMG == null)
				GenerateException(TL_E_INVALID_GRID_OBJECT);

			return m_pTLGridMG.GetGridEx();
    }
    #endregion
    #region Error Code Helpers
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

    #region PUBLIC INTERFACE
    #region Public Properties

    public unsafe int Count
    {
			get { return TListNative.getsel_col_cnt(GetGridEx()); }
    }
		#endregion
		#region Public Methods

		/// <summary>
		/// Two-step lookup: getsel_col turns a selection position into a column index, and that
		/// index is used on the grid's ColDefs. For example, if position 0 maps to column 3, the
		/// result is ColDefs[3].
		/// </summary>
		public unsafe TListColDef Item(int lIndex)
    {
      // Negative positions are rejected before any native call.
      if (lIndex < 0)
			  GenerateException(TL_E_INVALID_PARAMETER);

			int sTemp = 0;
			sTemp = TListNative.getsel_col(GetGridEx(), lIndex);

			// A negative native result means that position holds no selected column.
			if (sTemp < 0)
				GenerateException(TL_E_INVALID_PARAMETER);

			TListColDefs pTLColDefs = m_pTLGridMG.ColDefs;

     // If the grid has no column definitions, null is returned instead of an error.
     return ((pTLColDefs != null) ? pTLColDefs[sTemp] : null);
    }

		#endregion  //  Public Methods

    #region Public undocumented Methods
    /// <summary>
    /// Renamed so the indexer's generated property does not collide with the Item method above,
    /// which it simply calls.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("ItemIndexer")]
    public TListColDef this[int lIndex]
    {
      get 
      {
        return Item(lIndex);
      }
    }
    #endregion //  Public undocumented Methods
    #region Selection Methods

    /// <summary>
    /// Only the string-attribute form exists here; the attribute is converted, then stored through
    /// set_sel_col_id.
    /// </summary>
    public unsafe void Add(String pstrColAttr)
    {
      ushort errCode = TL_OK;
			errCode = TListNative.set_sel_col_id(GetGridEx(), TListNative.GetAttributeFromStringMG(pstrColAttr));

			if (errCode != TL_OK)
        GenerateException(errCode);
    }
    /// <summary>
    /// lIndex goes to rmv_sel_col as given; a failure status comes back as an exception.
    /// </summary>
    public unsafe void Remove(int lIndex)
    {
			ushort errCode = TL_OK;
			errCode = TListNative.rmv_sel_col(GetGridEx(), lIndex);
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    public unsafe void Clear()
    {
      ushort errCode = TL_OK;
			errCode = TListNative.clr_sel_col(GetGridEx());
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    #endregion Selection Methods

    #endregion PUBLIC INTERFACE

    #region ATL SUPPORT ROUTINES

    public TListGrid Grid
    {
      get {return m_pTLGridMG;}
    }

    #endregion  //  ATL SUPPORT ROUTINES
  }
}
