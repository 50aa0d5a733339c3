/*
 * Exposes the native row selection of one grid. Each member checks the stored TListGrid for null
 * inline, reporting TL_E_INVALID_GRID_OBJECT, and then passes the grid's native pointer to a
 * TListNative routine. Status codes other than TL_OK from Add, Remove and Clear are handed to
 * TListNative.TList_ThrowException. The indexer returns TListRowDef entries by forwarding to Item.
 */
#region Using Directives 

using System;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace WELRONEX.TList
{
	/// <summary>
	/// Used to Access the Grid Selection Information
	/// </summary>
  [DefaultProperty("Item")]
  public partial class TListSelectedGridRows
  {
    #region Private Data
		private const ushort TL_OK                    = 0;
		private const ushort TL_E_INVALID_GRID_OBJECT = 20242;

		/// <summary>
		/// Supplied by the internal constructor; every member reads it and none replaces it.
		/// </summary>
		private TListGrid m_pTLGrid            = null;    //  The Grid Object Associated with this Instance

		#region WELRONEX INTERNAL USE ONLY
    ///////////////////////////////////////////////////////////////////////
    // This constructor is used internally by WELRONEX.  Do not use this constructor!
    internal TListSelectedGridRows(TListGrid pTLGrid)
    {
			m_pTLGrid = pTLGrid;						
    }

    #endregion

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
      get 
      {
				// This null check comes before the dereference, so a missing grid is reported by
				// its error code.
				if (m_pTLGrid == null)
					GenerateException(TL_E_INVALID_GRID_OBJECT);

				return TListNative.sel_rws_cnt(m_pTLGrid.GetGridEx()); 
			}
    }
    #endregion  //  Public Properties

    #region Public Methods
    /// <summary>
    /// lRow is passed straight to add_sel_rw; any range or duplicate handling is done by the native
    /// routine's status.
    /// </summary>
    public unsafe void Add(int lRow)
    {
			if (m_pTLGrid == null)
				GenerateException(TL_E_INVALID_GRID_OBJECT);

			ushort errCode = TL_OK;
			errCode = TListNative.add_sel_rw(m_pTLGrid.GetGridEx(), lRow);
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    /// <summary>
    /// lIndex goes to rmv_sel_rw unchanged after the grid check.
    /// </summary>
    public unsafe void Remove(int lIndex)
    {
			if (m_pTLGrid == null)
				GenerateException(TL_E_INVALID_GRID_OBJECT);

			ushort errCode = TL_OK;
			errCode = TListNative.rmv_sel_rw(m_pTLGrid.GetGridEx(), lIndex);
			if (errCode != TL_OK)
        GenerateException(errCode);
    }

    /// <summary>
    /// Empties the selection through clr_sel_rw, and a non-OK status is raised.
    /// </summary>
    public unsafe void Clear()
    {
      if (m_pTLGrid == null)
        GenerateException(TL_E_INVALID_GRID_OBJECT);

      ushort errCode = TL_OK;
			errCode = TListNative.clr_sel_rw(m_pTLGrid.GetGridEx());
			if (errCode != TL_OK)
        GenerateException(errCode);
    }
    #endregion  //  Public Methods

    #region  Public Undocumented methods
    /// <summary>
    /// The custom name keeps the indexer's property separate from the Item method it calls.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("ItemIndexer")]
    public TListRowDef this[int lIndex]
    {
      get 
      {
        return Item(lIndex);
      }
    }
    #endregion //  Public Undocumented methods
    #endregion PUBLIC INTERFACE

    #region ATL SUPPORT ROUTINES
    /// <summary>
    /// Returns the grid passed to the constructor, which may be null.
    /// </summary>
    public TListGrid Grid
    {
      get {return m_pTLGrid;}
    }

    #endregion  //  ATL SUPPORT ROUTINES
  }
}
