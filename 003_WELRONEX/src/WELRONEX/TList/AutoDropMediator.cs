/*
 * Carries out an automatic drop onto a TListWin for one incoming data object. RequestDrop runs
 * first during the drag: it resolves the target row from the drop point, records it with the
 * control's drop mode in a shared target record, and fires the drop-request event. PerformDrop
 * later reuses that same record. It validates the source and target, removes the source data on a
 * move, and copies the data to the target. Redraw is suspended for that time. Failures are not
 * thrown to the caller; they are reported through the source record's ErrorCode.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;


	internal class AutoDropMediator
	{
		private TListWin m_pTListMG;
		private AutoDropTargetInfo m_pDropTargetInfo;
		

		#region Construction/Destruction


		public AutoDropMediator(TListWin pTListMG, IDataObject pDataObject)
		{
			m_pTListMG = pTListMG;
			m_pDropTargetInfo = new AutoDropTargetInfo(pDataObject);
		}
		
		#endregion
		
		/// <summary>
		/// ddEffect is passed by reference so the request event can change the effect the caller
		/// will use. Without a control or target record, the method returns false and the event is
		/// not fired.
		/// </summary>
		public bool RequestDrop(DragDropEffects ddAllowedEffect, 
							ref DragDropEffects ddEffect, Point ptDrop)
		{
			TListWin pTListMG = m_pTListMG;
			if (pTListMG != null && m_pDropTargetInfo != null)
			{
			
				// Resolving the row from the point also updates the control's drop target. The
				// resulting index is stored in the shared record that PerformDrop reads later.
				int iTargetIndex = pTListMG.UpdateDropTargetByXY(ptDrop);
				m_pDropTargetInfo.TargetIndex = iTargetIndex; 
				m_pDropTargetInfo.TargetDropMode = m_pTListMG.AutoDropMode;

				return m_pTListMG.Fire_AutoDropRequest(m_pDropTargetInfo, 
					ddAllowedEffect, ref ddEffect, ptDrop);

			}

			return false;
		}
		
		public void PerformDrop(DragDropEffects ddEffect)
		{

			try
			{
				TListWin   pTListMG = m_pTListMG;
				if (pTListMG != null && m_pDropTargetInfo != null)
				{
					// Redraw is turned off before any data moves so the rows are not repainted
					// half-way through. The finally block turns it back on, even after an
					// exception.
					pTListMG.Redraw = false;

					if (CheckIfSourceAndTargetValid(ddEffect))
					{
						// The source is cleared before the copy. ClearSourceIfMove may rewrite
						// TargetIndex, so the copy below must read the target record only after
						// it.
						ClearSourceIfMove(ddEffect);
						
						AutoDDDataMediator pDataMed = new AutoDDDataMediator(m_pTListMG);
						AutoDragSourceInfo pSourceInfo =  m_pTListMG.AutoDD_GetSourceInfo();
						if (pDataMed != null)
						{
							pDataMed.CopyDataToTarget(pSourceInfo, m_pDropTargetInfo);
							
						}		

					}	
				}		
			}
			catch(Exception pE)			
			{
				// An exception from clearing or copying is swallowed here and recorded as
				// CannotTransferData on the source record, if one exists.
				TListWin pTListMG = m_pTListMG;
				if (pTListMG != null)
				{
					AutoDragSourceInfo pSource = pTListMG.AutoDD_GetSourceInfo();
					if (pSource != null)
					{
						pSource.ErrorCode = (int)AutoDDError.CannotTransferData;
					
					}
				}
			}
			finally
			{
				TListWin pTListMG = m_pTListMG;
				if (pTListMG != null)
				{
					pTListMG.Redraw = true;
				}
			}
		}		


		/// <summary>
		/// Returns false and sets ErrorCode to CannotMoveData or CannotTransferData when the drop must not proceed;
		/// any exception also yields false.
		/// </summary>
		protected bool CheckIfSourceAndTargetValid(DragDropEffects ddEffect)
		{
			bool bValid = true;
			try
			{
				TListWin pTListMG = m_pTListMG;
				if (pTListMG != null)
				{
					AutoDropTargetInfo pTargetInfo = m_pDropTargetInfo;
				
					if (pTargetInfo != null)
					{
					
						int iTargetIndex = pTargetInfo.TargetIndex;

						AutoDragSourceInfo pSourceInfo =  pTListMG.AutoDD_GetSourceInfo();

						//Move
						if (pSourceInfo != null && ((ddEffect & (DragDropEffects.Move)) != 0))
						{
							// Only a move within the same control is checked for validity. The
							// check is done by comparing this control's hash code with the one
							// stored in the target record.
							if (pTListMG.GetHashCode() == m_pDropTargetInfo.TListHashCode && 
								!m_pTListMG.AutoDD_IsMoveOperationValid(pSourceInfo.SourceIndex, iTargetIndex))
							{
								pSourceInfo.ErrorCode = (int)AutoDDError.CannotMoveData;
								bValid = false;
							}
						}
					
						//lets make sure that the target isn't virtual
						if (m_pTListMG.AutoDD_IsItemVirtual(iTargetIndex))
						{
							pSourceInfo.ErrorCode = (int)AutoDDError.CannotTransferData;
							bValid = false;
						}
					}
				}
			}
			catch(Exception pE)			
			{
				AutoDragSourceInfo pSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();
					if (pSourceInfo != null)
					{
						pSourceInfo.ErrorCode = (int)AutoDDError.CannotTransferData;
					}
				
				return false;
			}
		
			return bValid;
		}

		
		protected	void ClearSourceIfMove(DragDropEffects ddEffect)
		{
			try
			{		
			        
				TListWin pTListMG = m_pTListMG;
			    if (pTListMG != null && m_pDropTargetInfo != null && 
					(ddEffect & (DragDropEffects.Move)) != 0 && 
					pTListMG.AutoDragMode != 0)
				{
					pTListMG = m_pTListMG;
				    if (pTListMG.AutoDD_GetSourceInfo() != null)
					{

						// The target's bookmark is taken before the source rows are removed,
						// because removing them can change row indexes.
						int iTargetIndex =m_pDropTargetInfo.TargetIndex;


						int iTargetBM = pTListMG.ItemBM(iTargetIndex);

						AutoDDDataMediator	pDataMed = new AutoDDDataMediator(m_pTListMG);

						if (pDataMed != null)
						{
							pDataMed.ClearDataFromSource(m_pTListMG.AutoDD_GetSourceInfo());
						}
					
						// The target index is refreshed from the bookmark so that the later copy
						// lands on the same row the user dropped on, even if rows above it were
						// removed.
						iTargetIndex = m_pTListMG.IndexByBM(iTargetBM);
						m_pDropTargetInfo.TargetIndex = iTargetIndex; 	
					}
				}		
			}
			catch(Exception pE)			
			{
				TListWin pTListMG = m_pTListMG;
				if (pTListMG.AutoDD_GetSourceInfo() != null)
				{
					pTListMG.AutoDD_GetSourceInfo().ErrorCode = (int)AutoDDError.CannotTransferData;
				}
			}

		}
	}
}
