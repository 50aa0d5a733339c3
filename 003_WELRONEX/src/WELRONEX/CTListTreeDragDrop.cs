/*
 * Runs automatic drag and drop for a TListWin. RequestDrag gets an AutoDragSourceInfo from
 * AutoDDDataMediator.CreateSourceInfo, which picks the source and registers it with the list: the
 * selection in multi-select mode, otherwise the item under the drag start point. CopyDataToSource
 * then fills the info's data object with a tree buffer, text and the list's hash code, and only
 * after that does the request event fire. PerformDrag takes the registered info back from the
 * list, runs DoDragDrop, removes the source items after a Move and fires the completion event. On
 * the drop side, CopyDataToTarget pastes the buffer at the target index. Failures are kept as
 * error codes on the source info instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WELRONEX {
namespace TList {
//////////////////////////////////
// AutoDragSourceInfo object
//////////////////////////////////

public class AutoDragSourceInfo
{
	private AutoDragSourceType	m_eSourceType;
	private int					m_lSourceIndex;
	/// <summary>
	/// All payload lives in this data object, and the buffer, text and hash code properties are
	/// views over it, each access going through a fresh DataObjectWrapper.
	/// </summary>
	private IDataObject			m_pDataObject;
	/// <summary>
	/// Stays 0 unless a mediator step fails, and ClearDataFromSource skips any info whose code is
	/// nonzero.
	/// </summary>
	private ushort				m_errCode;

	public AutoDragSourceType SourceType
	{
		get { return m_eSourceType; }
	}

	public int SourceIndex
	{
		get { return m_lSourceIndex; }
	}

	public TListTreeBuffer DataBuffer 
	{
		get 
		{
			TListTreeBuffer		treeBuffer = null;

			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null) && (dataObject.IsBufferDataAvailable()) )
				{
					treeBuffer = dataObject.GetBufferData();
				}
			}

			return treeBuffer;
		}
		set
		{
			DataBufferInternally = value;
			// ClearDataFromSource only handles the two automatic types, so marking the source as
			// user-defined keeps it from removing list items after a Move.
			m_eSourceType = AutoDragSourceType.UserDefined ;
		}
	}

	public string DataText 
	{
		get 
		{
			string	strText = null;

			IDataObject	pDataObject = m_pDataObject;	
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null) && (dataObject.IsTextDataAvailable()) )
				{
					strText = dataObject.GetTextData();
				}
			}

			return strText;
		}
		set
		{
			IDataObject	pDataObject = m_pDataObject;	
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if (dataObject != null)
				{
					dataObject.SetTextData(value);
				}
			}
		}
	}

	public int TListHashCode 
	{
		get 
		{
			int	hashCode = 0;

			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null ) && (dataObject.IsHashCodeAvailable()) )
				{
					hashCode = dataObject.GetHashCode();
				}
			}

			return hashCode;
		}
		set
		{
			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if (dataObject != null)
				{
					dataObject.SetHashCode(value);
				}
			}
		}
	}

	public IDataObject DataObject 
	{
		get { return m_pDataObject; }
	}


	//////////////////////////////////
	// package internal use only
	internal AutoDragSourceInfo()
	{
		Clear();
		// Each source info starts with its own empty DataObject, so instances made here never have
		// a null data object.
		m_pDataObject = new DataObject();
	}


	internal void Clear()
	{
		m_eSourceType = AutoDragSourceType.None;
		// -1 marks no source index, matching the None type.
		m_lSourceIndex = -1;
		m_errCode = 0;
	}
	
	internal void SetSourceType(AutoDragSourceType sourceType)
	{
		m_eSourceType = sourceType;
	}

	internal void SetSourceIndex(int sourceIndex)
	{
		m_lSourceIndex = sourceIndex;
	}
	
	internal ushort ErrorCode
	{
		get { return m_errCode; }
		set { m_errCode = value; }
	}
	
	internal TListTreeBuffer DataBufferInternally 
	{
		set 
		{
			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if (dataObject != null)
				{
					dataObject.SetBufferData(value);
				}
			}
		}
	}
}


//////////////////////////////////
// AutoDropTargetInfo object
//////////////////////////////////

public class AutoDropTargetInfo
{
	private int			m_lTargetIndex;
	private AutoDropMode	m_eDropMode;
	private IDataObject	m_pDataObject;

	public int TargetIndex 
	{
		get { return m_lTargetIndex; }
		set { m_lTargetIndex = value; }
	}

	public AutoDropMode TargetDropMode 
	{
		get { return m_eDropMode; }
		set { m_eDropMode = value; }
	}

	public TListTreeBuffer DataBuffer 
	{
		get 
		{
			TListTreeBuffer treeBuffer = null;

			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null) && (dataObject.IsBufferDataAvailable()) )
				{
					treeBuffer = dataObject.GetBufferData();
				}
			}

			return treeBuffer;
		}
	}

	public string DataText 
	{
		get 
		{
			string	strText = null;

			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null) && (dataObject.IsTextDataAvailable()) )
				{
					strText = dataObject.GetTextData();
				}
			}
			
			return strText;
		}
	}

	public IDataObject DataObject 
	{
		get { return m_pDataObject; }
	}

	public int TListHashCode 
	{
		get 
		{
			int	hashCode = 0;

			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if ( (dataObject != null ) && (dataObject.IsHashCodeAvailable()) )
				{
					hashCode = dataObject.GetHashCode();
				}
			}

			return hashCode;
		}
		set
		{
			IDataObject	pDataObject = m_pDataObject;
			if (pDataObject != null)
			{
				DataObjectWrapper  dataObject = new DataObjectWrapper(pDataObject);
				if (dataObject != null)
				{
					dataObject.SetHashCode(value);
				}
			}
		}
	}


	//////////////////////////////////
	// package internal use only
	internal AutoDropTargetInfo(IDataObject pDataObject)
	{
		// The drop may deliver a data object with none of the list formats, and then DataBuffer
		// and DataText return null.
		m_pDataObject = pDataObject;
		m_lTargetIndex = -1;
		m_eDropMode = AutoDropMode.None;
	}
}



//////////////////////////////////
// AutoDDDataMediator object
//////////////////////////////////

internal class AutoDDDataMediator
{
	//  private variables
	private TListWin m_pTListMG;
		
	//  constructor
	public AutoDDDataMediator(TListWin pTListMG)
	{
		m_pTListMG = pTListMG;
	}


	//////////////////////////////////
	public AutoDragSourceInfo CreateSourceInfo()
	{
		AutoDragSourceInfo pDragInfo = null;

		TListWin pTListMG = m_pTListMG;
		if (pTListMG != null)
		{
			AutoDragSourceType	sourceType;
			int					sourceIndex;

			pDragInfo = new AutoDragSourceInfo();
			if (pDragInfo != null)
			{
				if (pTListMG.MultiSelect != MultiSelect.None)
				{
					sourceType = AutoDragSourceType.Auto_Selection;
					// In this mode SourceIndex holds the selection count, not an item index, so
					// three selected items give 3.
					sourceIndex = pTListMG.SelItemCount;
				}
				else
				{
					Point ptStart = pTListMG.GetDDStartPoint();
					// The coordinates are cut to short for the hit test. A negative result means
					// no item lies under the start point, and the source type becomes None.
					sourceIndex = pTListMG.GetItemByXY((short)ptStart.X, (short)ptStart.Y, FindByXYOptions.Item);
					if (sourceIndex < 0)
						sourceType = AutoDragSourceType.None;
					else
						sourceType = AutoDragSourceType.Auto_Index;
				}
				
				pDragInfo.SetSourceType(sourceType);
				pDragInfo.SetSourceIndex(sourceIndex);
					
				// hand it off to the main TListWin so that event can be fired
				pTListMG.AutoDD_SetSourceInfo(pDragInfo);
			}
		}

		return pDragInfo;
	}
	
	public bool CopyDataToSource(AutoDragSourceInfo pDragSourceInfo)
	{
		bool bSuccess = true;

		try
		{
			if ( (m_pTListMG != null) && (pDragSourceInfo != null) )
			{
				TListTreeBuffer treeBuffer = null;
				string			strText = null;

				// Only the two automatic types copy list items. For None or UserDefined both
				// values stay null, and the setters below skip nulls, which leaves any data
				// already in the data object unchanged.
				if (pDragSourceInfo.SourceType == AutoDragSourceType.Auto_Selection)
				{
					treeBuffer = m_pTListMG.ItemsToBuffer(-4 , ItemsCopyStyle.ItemWithChildren);
					strText    = m_pTListMG.ItemsToString(-4 , ItemsCopyStyle.ItemWithChildren);
				}
				
				if (pDragSourceInfo.SourceType == AutoDragSourceType.Auto_Index)
				{
					treeBuffer = m_pTListMG.ItemsToBuffer(pDragSourceInfo.SourceIndex, ItemsCopyStyle.ItemWithChildren);
					strText    = m_pTListMG.ItemsToString(pDragSourceInfo.SourceIndex, ItemsCopyStyle.ItemWithChildren);
				}
				
				pDragSourceInfo.DataBufferInternally = treeBuffer; 
				pDragSourceInfo.DataText	 = strText;  
				// The hash code is written for every source type, but a list hash of 0 is not
				// stored at all.
				pDragSourceInfo.TListHashCode = m_pTListMG.GetHashCode();
			}
		}
		catch (System.Exception )
		{
			if (pDragSourceInfo != null)
				pDragSourceInfo.ErrorCode = 20128; // error during source copying

			bSuccess = false;
		}

		return bSuccess;
	}

	public void CopyDataToTarget(AutoDragSourceInfo pDragSourceInfo, AutoDropTargetInfo pDropTargetInfo)
	{
		try
		{
			if ( (m_pTListMG != null) && (pDropTargetInfo != null) )
			{
				TListTreeBuffer treeBuffer = pDropTargetInfo.DataBuffer;

				if (treeBuffer != null)
				{
					ItemsPasteMethod method = ItemsPasteMethod.AddAsChildren;
					// Drop modes not listed, such as None, keep the AddAsChildren default.
					switch (pDropTargetInfo.TargetDropMode)
					{
						case AutoDropMode.AsChildItem:
							method = ItemsPasteMethod.AddAsChildren;
							break;
						case AutoDropMode.BeforeItem:
							method = ItemsPasteMethod.InsertBefore;
							break;
						case AutoDropMode.AfterItem:
							method = ItemsPasteMethod.InsertAfter;
							break;
					}

					m_pTListMG.ItemsFromBuffer((int)pDropTargetInfo.TargetIndex, method, treeBuffer);

					// After the paste, the target index becomes the list's current index.
					m_pTListMG.ListIndex	 = pDropTargetInfo.TargetIndex;
				}
			}
		}
		catch (System.Exception )
		{
			// A paste failure sets an error on the source info passed in, and ClearDataFromSource
			// then leaves the dragged items in place when given that same info.
			if (pDragSourceInfo != null)
				pDragSourceInfo.ErrorCode = 20131; // error during target paste
		}
		
	}
	
	public void ClearDataFromSource(AutoDragSourceInfo pDragSourceInfo)
	{
		try
		{
			TListWin pTListMG = m_pTListMG;	
			// Once removal succeeds, the source type is reset to None, so a second call with the
			// same info removes nothing.
			if ( (pTListMG != null) && (pDragSourceInfo != null) && (pDragSourceInfo.ErrorCode == 0) )
			{
				switch (pDragSourceInfo.SourceType)
				{
					case AutoDragSourceType.Auto_Index:
					{
						pTListMG.RemoveItem( pDragSourceInfo.SourceIndex );
						pDragSourceInfo.SetSourceType(AutoDragSourceType.None);
						break;
					}
						 
					case AutoDragSourceType.Auto_Selection:
					{
						// Selection positions are read from last to first, so a count of 3 reads
						// positions 2, 1 and 0. Each is mapped to an item index by
						// get_SelItemIndex, and -1 is skipped.
						for (int ii = pTListMG.SelItemCount; ii > 0 ; )
						{
							int item = --ii;
							int index = m_pTListMG.get_SelItemIndex(item);
							if (index != -1)
								m_pTListMG.RemoveItem(index);
						}

						pDragSourceInfo.SetSourceType(AutoDragSourceType.None);
						break;
					}
				} 
			}
		}
		catch (System.Exception )
		{
			// An exception during removal is discarded and leaves the source type unchanged.
			;
		}
	}
}




//////////////////////////////////
// AutoDragMediator object
//////////////////////////////////

internal class AutoDragMediator
{
	//  private variables
	private TListWin m_pTListMG;
		
	//  constructor
	public AutoDragMediator(TListWin pTListMG)
	{
		m_pTListMG = pTListMG;
	}

	
	public bool RequestDrag(ref DragDropEffects ddAllowedEffect)
	{
		bool	bDragRequestDenied = false;
		
		try
		{
			TListWin pTListMG = m_pTListMG;
			if (pTListMG != null)
			{
				AutoDDDataMediator pDataMediator = new AutoDDDataMediator(pTListMG);
				if (pDataMediator != null)
				{
					AutoDragSourceInfo pDragSourceInfo = pDataMediator.CreateSourceInfo();
					if ( (pDragSourceInfo != null) && (pDataMediator.CopyDataToSource(pDragSourceInfo)) )
					{
						Point ptStart = pTListMG.GetDDStartPoint();
						// The returned flag is true when the handler denied the drag, and the
						// handler may change ddAllowedEffect through ref.
						bDragRequestDenied = pTListMG.Fire_AutoDragRequest(pDragSourceInfo, ref ddAllowedEffect, ptStart);
					}
				}
			}
		}
		catch (System.Exception )
		{
			// An exception gives false, and so does a failure to build or fill the source info,
			// since the event is then never fired.
			bDragRequestDenied = false;
		}

		return bDragRequestDenied;
	}
	
	
	public void PerformDrag(DragDropEffects ddAllowedEffect)
	{
		TListWin pTListMG = m_pTListMG;

		if (pTListMG != null)
		{
			AutoDragSourceInfo pDragSourceInfo = pTListMG.AutoDD_GetSourceInfo();
			if (pDragSourceInfo != null)
			{
				DragDropEffects ddDoneEffect = pTListMG.DoDragDrop(pDragSourceInfo.DataObject, ddAllowedEffect);
					
				// Items are removed only when the drop reported exactly Move and Move was allowed,
				// so a combined result such as Move|Copy does not count.
				if ( ((ddDoneEffect & ddAllowedEffect) != 0) && (ddDoneEffect == DragDropEffects.Move) )
				{
					AutoDDDataMediator pDataMediator = new AutoDDDataMediator(m_pTListMG);
					// AutoDragMode None turns off the removal, even after a Move.
					if ( (pDataMediator != null) && (m_pTListMG.AutoDragMode != AutoDragMode.None) )
						pDataMediator.ClearDataFromSource(pDragSourceInfo);
				}

				// The completion event fires whatever the drop result, including None for a
				// cancelled drag.
				pTListMG.Fire_AutoDragComplete(pDragSourceInfo, ddDoneEffect);
			}
		}
	}
}
}	// end of namespace TList
}	// end of namespace WELRONEX
