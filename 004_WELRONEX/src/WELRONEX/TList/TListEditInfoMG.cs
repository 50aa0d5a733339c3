/*
 * Gives access to one cell def's editing controls. Each typed accessor first checks that Style
 * matches its kind, throwing otherwise, and then returns a new wrapper built on a single shared
 * sink. That sink implements all five edit-object sink interfaces and points back to this object.
 * The private Get/Create helpers pass the cell def and the matching edit attribute to Module1 to
 * find or create the native edit object.
 */
using System;
using System.Windows.Forms;

namespace WELRONEX.TList
{
public partial class TListEditInfo : CSinkHolderMG
{
	/// <summary>
	/// Keeps the owning cell def for all native edit-object calls and builds the one sink that
	/// every accessor hands out.
	/// </summary>
	internal TListEditInfo(
		TListCellDef pCellDefMG)
	{
		m_pCellDefMG = pCellDefMG;
		// The sink takes this instance as its owner, so every wrapper built from it reports this
		// TListEditInfo through GetSinkHolderMG.
		m_pEditObjectSinkMG = new XEditObjectsSinkMG(this);
	}

	//IsValidOleCellDef - check m_pCellDefMG. If not exist - raise error
    private void GenerateException(UInt16 errCode) {
		Module1.TList_ThrowException(errCode);
	}

	/// <summary>
	/// Throws 20242 when no cell def is attached; nothing is returned.
	/// </summary>
	private void IsValidOleCellDef() {
		if (m_pCellDefMG == null) {
			Module1.TList_ThrowException(20242);
		}
	}

	protected override Object GetThisAsCObject(){
		return (Object)this;
	}	

    private TListCellDef m_pCellDefMG;   
	private XEditObjectsSinkMG m_pEditObjectSinkMG; 

#region Implementation of Public Properties: CWelronexTListCellDef

//additional properties (not showed in HelpFile)
	public TListCombobox Combobox{
        get {
			// A mismatched kind throws 20134. For example, reading Checkbox while Style is Textbox
			// fails instead of returning a wrapper.
			if(Style != EditInfoStyle.Combobox){
				Module1.TList_ThrowException(20134);
			}
			// The "as" cast cannot give null here, because XEditObjectsSinkMG implements every one
			// of the five sink interfaces.
			return new TListCombobox(m_pEditObjectSinkMG as IComboboxSinkMG);
		}
	}
	public TListCheckbox Checkbox{
		get {
			if(Style != EditInfoStyle.Checkbox){
				Module1.TList_ThrowException(20134);
			}
			return new TListCheckbox(m_pEditObjectSinkMG as ICheckboxSinkMG);
		}
	}
	public TListSpin Spin{
		get {
			if(Style != EditInfoStyle.Spin){
				Module1.TList_ThrowException(20134);
			}
			return new TListSpin(m_pEditObjectSinkMG as ISpinSinkMG);
		}
	}
	public TListTextbox Textbox{
		get{
			if(Style != EditInfoStyle.Textbox){
				Module1.TList_ThrowException(20134);
			}
			return new TListTextbox(m_pEditObjectSinkMG as ITextboxSinkMG);
		}
	}
	public TListDateTime DateTime{
		get{
			if(Style != EditInfoStyle.DateTime){
				Module1.TList_ThrowException(20134);
			}
			return new TListDateTime(m_pEditObjectSinkMG as IDateTimeSinkMG);
		}
	}

//Unmanaged functions that work with CCellDef
	unsafe private CEdObjCheckbox* GetCheckboxX()
	{
		// Get helpers only look up an existing edit object under the kind's attribute; the
		// matching Create helper also passes a kind code as its third argument.
		return Module1.GetCheckboxEditObject(m_pCellDefMG, Module1.CheckboxEditAttribute);
	}
	unsafe private CEdObjCheckbox* CreateCheckboxX()
	{
		return Module1.CreateCheckboxEditObject(m_pCellDefMG, Module1.CheckboxEditAttribute, 1); //1 - checkbox
	}
	unsafe private CEdObjTextbox* GetTextboxX()
	{
		return Module1.GetTextboxEditObject(m_pCellDefMG, Module1.TextboxEditAttribute);
	}
	unsafe private CEdObjTextbox* CreateTextboxX()
	{
		return Module1.CreateTextboxEditObject(m_pCellDefMG, Module1.TextboxEditAttribute, 0); //0 - textbox
	}
	unsafe private CEdObjSpin* GetSpinX()
	{
		return Module1.GetSpinEditObject(m_pCellDefMG, Module1.SpinEditAttribute);
	}
	unsafe private CEdObjSpin* CreateSpinX()
	{
		// The third argument is the per-kind code for the native edit object, given as written.
		return Module1.CreateSpinEditObject(m_pCellDefMG, Module1.SpinEditAttribute, 3);
	}
	unsafe private CEdObjCombobox* GetComboboxX()
	{
		return Module1.GetComboboxEditObject(m_pCellDefMG, Module1.ComboboxEditAttribute);
	}
	unsafe private CEdObjCombobox* CreateComboboxX()
	{
		return Module1.CreateComboboxEditObject(m_pCellDefMG, Module1.ComboboxEditAttribute, 2);
	}
	unsafe private CEdObjDateTime* GetDateTimeX()
	{
		return Module1.GetDateTimeEditObject(m_pCellDefMG, Module1.DateTimeEditAttribute);
	}
	unsafe private CEdObjDateTime* CreateDateTimeX()
	{
		return Module1.CreateDateTimeEditObject(m_pCellDefMG, Module1.DateTimeEditAttribute, 4);
	}
#endregion

//Object sink
	private class XEditObjectsSinkMG: 
		ICheckboxSinkMG,
		ITextboxSinkMG,
		ISpinSinkMG,
		IComboboxSinkMG,
		IDateTimeSinkMG
	{
		private TListEditInfo m_pOwner = null;

		public XEditObjectsSinkMG(
			TListEditInfo pOwner)
		{
			m_pOwner = pOwner;
		}
		
		/// <summary>
		/// Redraw requests from the edit objects are ignored, while GetSinkHolderMG hands back the
		/// owning TListEditInfo.
		/// </summary>
		public virtual void SetRedraw(Int32 a) {}
		public virtual CSinkHolderMG GetSinkHolderMG(){ return m_pOwner as CSinkHolderMG; }
	}
}

}
