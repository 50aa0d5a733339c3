/*
 * Holds pointers of types CTLTreeItem, TMarkList, CTListGrid, CLevelDefs, CPictureList, CCellDef
 * and CTltpDProxy for package-internal getters, plus a flag telling whether they were loaded. Only
 * that flag survives serialization.
 */
using System;
using System.Runtime.Serialization;

namespace WELRONEX {
namespace TList {

///////////////////////////////////////
//  TListInternalData object
/////////////////////////////////////// 

[Serializable]
public partial class TListInternalData : ISerializable
{
	private unsafe CTLTreeItem*		m_pTListTreeItem;
	private unsafe TMarkList*		m_pMarkList;
	private unsafe CTListGrid*		m_pTreeGrid;
	private unsafe CLevelDefs*		m_pLevelDefs;
	private unsafe CPictureList*	m_pPictureList;
	private unsafe CCellDef*		m_pDefItemCell;
	private unsafe CTltpDProxy*		m_pTltpDProxy;
	private bool					m_bLoaded;

	//////////////////////////////////
	// package internal use only

	internal unsafe CTLTreeItem* GetTListTreeItem()
	{
		return m_pTListTreeItem;
	}

	internal unsafe TMarkList* GetMarkList()
	{
		return m_pMarkList;
	}

	internal unsafe CTListGrid* GetTreeGrid()
	{
		return m_pTreeGrid;
	}

	internal unsafe CLevelDefs* GetLevelDefs()
	{
		return m_pLevelDefs;
	}

	internal unsafe CPictureList* GetPictureList()
	{
		return m_pPictureList;
	}

	internal unsafe CCellDef* GetDefItemCell()
	{
		return m_pDefItemCell;
	}

	internal unsafe CTltpDProxy* GetTltpDProxy()
	{
		return m_pTltpDProxy;
	}

	internal bool IsLoaded()
	{
		return m_bLoaded;
	}

	// The native tables belong to this process, so only whether they were loaded is kept.
	protected TListInternalData(SerializationInfo pInfo, StreamingContext Context)
	{
		// Every pointer field keeps its default of null here, so a deserialized instance can
		// report IsLoaded as true while all its getters return null.
		m_bLoaded = pInfo.GetBoolean("Loaded");
	}

	public virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
	{
		pInfo.AddValue("Loaded", m_bLoaded);
	}
}


}	// end of namespace TList
}	// end of namespace WELRONEX
