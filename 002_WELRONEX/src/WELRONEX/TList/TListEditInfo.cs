/*
 * Gives access to the editor attached to a cell definition. One XEditObjectsSinkMG instance
 * implements all five editor sink interfaces. Each accessor first checks that Style matches the
 * requested editor, reporting 20134 otherwise, then hands that same sink to a fresh wrapper. The
 * Get and Create helpers forward m_pCellDefMG and a class descriptor from Module to the native
 * cell definition; the Create forms also pass the EditInfoStyle number for that editor.
 */
using System;

namespace WELRONEX.TList
{
	public partial class TListEditInfo : CSinkHolderMG
	{
		/// <summary>
		/// Implementing every editor sink interface lets one object be cast to whichever interface
		/// the requested wrapper's constructor takes.
		/// </summary>
		private class XEditObjectsSinkMG : ICheckboxSinkMG, ITextboxSinkMG, ISpinSinkMG, IComboboxSinkMG, IDateTimeSinkMG
		{
			private TListEditInfo m_pOwner = null;

			public XEditObjectsSinkMG (TListEditInfo pOwner)
			{
				m_pOwner = pOwner;
			}

			/// <summary>
			/// Redraw requests from editors are ignored here.
			/// </summary>
			public virtual void SetRedraw (int redraw)
			{
			}

			public virtual CSinkHolderMG GetSinkHolderMG ()
			{
				return m_pOwner;
			}
		}

		private TListCellDef m_pCellDefMG = null;

		private TListEditInfo.XEditObjectsSinkMG m_pEditObjectSinkMG = null;

		private void GenerateException (ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		/// <summary>
		/// Reports 20242 when no cell definition is attached.
		/// </summary>
		private void IsValidOleCellDef ()
		{
			if (m_pCellDefMG == null) {
				GenerateException(20242);
			}
		}

		protected override object GetThisAsCObject ()
		{
			return this;
		}

		public TListCombobox Combobox {
			get {
				if (Style != EditInfoStyle.Combobox) {
					GenerateException(20134);
				}
				// The cast holds because the sink class implements IComboboxSinkMG; each access
				// builds a new TListCombobox over the same sink.
				return new TListCombobox((IComboboxSinkMG)m_pEditObjectSinkMG);
			}
		}

		public TListCheckbox Checkbox {
			get {
				if (Style != EditInfoStyle.Checkbox) {
					GenerateException(20134);
				}
				return new TListCheckbox((ICheckboxSinkMG)m_pEditObjectSinkMG);
			}
		}

		public TListSpin Spin {
			get {
				if (Style != EditInfoStyle.Spin) {
					GenerateException(20134);
				}
				return new TListSpin((ISpinSinkMG)m_pEditObjectSinkMG);
			}
		}

		public TListTextbox Textbox {
			get {
				if (Style != EditInfoStyle.Textbox) {
					GenerateException(20134);
				}
				return new TListTextbox((ITextboxSinkMG)m_pEditObjectSinkMG);
			}
		}

		public TListDateTime DateTime {
			get {
				if (Style != EditInfoStyle.DateTime) {
					GenerateException(20134);
				}
				return new TListDateTime((IDateTimeSinkMG)m_pEditObjectSinkMG);
			}
		}

		private unsafe CEdObjCheckbox* GetCheckboxX () {
			return Module.CellDef_GetCheckbox(m_pCellDefMG, Module.CheckboxClass);
		}

		private unsafe CEdObjCheckbox* CreateCheckboxX () {
			// Unlike GetCheckboxX, this also passes the EditInfoStyle number as a third argument.
			return Module.CellDef_CreateCheckbox(m_pCellDefMG, Module.CheckboxClass, (int)EditInfoStyle.Checkbox);
		}

		private unsafe CEdObjTextbox* GetTextboxX () {
			return Module.CellDef_GetTextbox(m_pCellDefMG, Module.TextboxClass);
		}

		private unsafe CEdObjTextbox* CreateTextboxX () {
			return Module.CellDef_CreateTextbox(m_pCellDefMG, Module.TextboxClass, (int)EditInfoStyle.Textbox);
		}

		private unsafe CEdObjSpin* GetSpinX () {
			return Module.CellDef_GetSpin(m_pCellDefMG, Module.SpinClass);
		}

		private unsafe CEdObjSpin* CreateSpinX () {
			return Module.CellDef_CreateSpin(m_pCellDefMG, Module.SpinClass, (int)EditInfoStyle.Spin);
		}

		private unsafe CEdObjCombobox* GetComboboxX () {
			return Module.CellDef_GetCombobox(m_pCellDefMG, Module.ComboboxClass);
		}

		private unsafe CEdObjCombobox* CreateComboboxX () {
			return Module.CellDef_CreateCombobox(m_pCellDefMG, Module.ComboboxClass, (int)EditInfoStyle.Combobox);
		}

		private unsafe CEdObjDateTime* GetDateTimeX () {
			return Module.CellDef_GetDateTime(m_pCellDefMG, Module.DateTimeClass);
		}

		private unsafe CEdObjDateTime* CreateDateTimeX () {
			return Module.CellDef_CreateDateTime(m_pCellDefMG, Module.DateTimeClass, (int)EditInfoStyle.DateTime);
		}
	}
}
