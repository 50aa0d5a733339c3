/*
 * Holds a hit-test answer that is fixed at construction: the location kind, the item index and a
 * grid cell.
 */
using System;
namespace WELRONEX.TList
{
	public class TListHitTestResult
	{
		#region Constructors
		internal TListHitTestResult(
			HitTestLocation eLocation,
			int lItemIndex,
			TListGridCell pGridCell)
		{
			m_lItemIndex = lItemIndex;
			m_eLocation = eLocation;
			m_pGridCell = pGridCell;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Only suppresses finalization; it releases nothing.
		/// </summary>
		protected virtual void __dtor()
		{
			GC.SuppressFinalize(this);
		}
		#endregion
		#region TListHitTestResult Properties
		public HitTestLocation Location
		{
			get{return m_eLocation;}
		}
		public int ItemIndex
		{
			get{return m_lItemIndex;}
		}

		public TListGridCell GridCell
		{
			get{return m_pGridCell;}
		}
		#endregion
		private int m_lItemIndex;
		private HitTestLocation m_eLocation;
		private TListGridCell m_pGridCell;
	}
}
