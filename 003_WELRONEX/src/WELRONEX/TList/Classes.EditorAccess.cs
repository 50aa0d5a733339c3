namespace WELRONEX.TList
{
	// The editor wrappers reach their native editor object through the parent sink: Get looks up
	// the object the cell already has and may give null; Create makes it when it is missing.

	public partial class TListComboItem
	{
		/// <summary>
		/// Gets the object afresh on each call and overwrites the cached field, which becomes null
		/// when there is no parent sink.
		/// </summary>
		private unsafe CEdObjComboItem* GetComboItemX()
		{
			IComboItemSinkMG pSink = this.GetParentSinkMG();
			this.m_pComboItemX = (pSink != null) ? pSink.GetComboItemX(this.m_pCellValueMG) : null;
			return this.m_pComboItemX;
		}

		/// <summary>
		/// m_bObjectCreated is true only when the sink returned an object, and false again after a
		/// failed attempt.
		/// </summary>
		private unsafe CEdObjComboItem* CreateComboItemX()
		{
			IComboItemSinkMG pSink = this.GetParentSinkMG();
			this.m_pComboItemX = (pSink != null) ? pSink.CreateComboItemX(this.m_pCellValueMG) : null;
			this.m_bObjectCreated = this.m_pComboItemX != null;
			return this.m_pComboItemX;
		}
	}

	public partial class TListCombobox
	{
		private unsafe CEdObjCombobox* GetComboboxX()
		{
			IComboboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pComboboxX = (pSink != null) ? pSink.GetComboboxX() : null;
			return this.m_pComboboxX;
		}

		private unsafe CEdObjCombobox* CreateComboboxX()
		{
			IComboboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pComboboxX = (pSink != null) ? pSink.CreateComboboxX() : null;
			this.m_bObjectCreated = this.m_pComboboxX != null;
			return this.m_pComboboxX;
		}
	}

	public partial class TListSpin
	{
		private unsafe CEdObjSpin* GetSpinX()
		{
			ISpinSinkMG pSink = this.GetParentSinkMG();
			this.m_pSpinX = (pSink != null) ? pSink.GetSpinX() : null;
			return this.m_pSpinX;
		}

		private unsafe CEdObjSpin* CreateSpinX()
		{
			ISpinSinkMG pSink = this.GetParentSinkMG();
			this.m_pSpinX = (pSink != null) ? pSink.CreateSpinX() : null;
			this.m_bObjectCreated = this.m_pSpinX != null;
			return this.m_pSpinX;
		}
	}

	public partial class TListDateTime
	{
		private unsafe CEdObjDateTime* GetDateTimeX()
		{
			IDateTimeSinkMG pSink = this.GetParentSinkMG();
			this.m_pDateTimeX = (pSink != null) ? pSink.GetDateTimeX() : null;
			return this.m_pDateTimeX;
		}

		private unsafe CEdObjDateTime* CreateDateTimeX()
		{
			IDateTimeSinkMG pSink = this.GetParentSinkMG();
			this.m_pDateTimeX = (pSink != null) ? pSink.CreateDateTimeX() : null;
			this.m_bObjectCreated = this.m_pDateTimeX != null;
			return this.m_pDateTimeX;
		}
	}

	public partial class TListCheckbox
	{
		/// <summary>
		/// The sink is connected before the created flag is cleared, so no editor object counts as
		/// created at first.
		/// </summary>
		internal TListCheckbox(ICheckboxSinkMG pParentSinkMG)
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
		}

		private unsafe CEdObjCheckbox* GetCheckboxX()
		{
			ICheckboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pCheckboxX = (pSink != null) ? pSink.GetCheckboxX() : null;
			return this.m_pCheckboxX;
		}

		private unsafe CEdObjCheckbox* CreateCheckboxX()
		{
			ICheckboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pCheckboxX = (pSink != null) ? pSink.CreateCheckboxX() : null;
			this.m_bObjectCreated = this.m_pCheckboxX != null;
			return this.m_pCheckboxX;
		}
	}

	public partial class TListTextbox
	{
		/// <summary>
		/// The sink is connected before the created flag is cleared, so no editor object counts as
		/// created at first.
		/// </summary>
		internal TListTextbox(ITextboxSinkMG pParentSinkMG)
		{
			this.ConnectSink(pParentSinkMG);
			this.m_bObjectCreated = false;
		}

		private unsafe CEdObjTextbox* GetTextboxX()
		{
			ITextboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pTextboxX = (pSink != null) ? pSink.GetTextboxX() : null;
			return this.m_pTextboxX;
		}

		private unsafe CEdObjTextbox* CreateTextboxX()
		{
			ITextboxSinkMG pSink = this.GetParentSinkMG();
			this.m_pTextboxX = (pSink != null) ? pSink.CreateTextboxX() : null;
			this.m_bObjectCreated = this.m_pTextboxX != null;
			return this.m_pTextboxX;
		}
	}
}

namespace WELRONEX.TList
{
	// The editing settings are values of the cell definition the edit info belongs to.
	public partial class TListEditInfo
	{
		/// <summary>
		/// Every accessor calls IsValidOleCellDef before touching the cell definition. The second
		/// argument to GetIntByAttribute is Textbox here, Default, 0 and Disabled in the others.
		/// </summary>
		public unsafe EditInfoStyle Style
		{
			get
			{
				this.IsValidOleCellDef();
				return (EditInfoStyle)this.m_pCellDefMG.GetIntByAttribute((CAttribute*)Module1.AttrEditStyle, (int)EditInfoStyle.Textbox);
			}
			set
			{
				this.IsValidOleCellDef();
				this.m_pCellDefMG.SetIntByAttribute((CAttribute*)Module1.AttrEditStyle, (int)value);
			}
		}

		public unsafe EditableMode Editable
		{
			get
			{
				this.IsValidOleCellDef();
				return (EditableMode)this.m_pCellDefMG.GetIntByAttribute((CAttribute*)Module1.AttrEditable, (int)EditableMode.Default);
			}
			set
			{
				this.IsValidOleCellDef();
				this.m_pCellDefMG.SetIntByAttribute((CAttribute*)Module1.AttrEditable, (int)value);
			}
		}

		public unsafe EditableOptions EditableStartOptions
		{
			get
			{
				this.IsValidOleCellDef();
				return (EditableOptions)this.m_pCellDefMG.GetIntByAttribute((CAttribute*)Module1.AttrEditableStartOptions, 0);
			}
			set
			{
				this.IsValidOleCellDef();
				this.m_pCellDefMG.SetIntByAttribute((CAttribute*)Module1.AttrEditableStartOptions, (int)value);
			}
		}

		public unsafe EditableNavigation KeyboardNavigationWhileEditing
		{
			get
			{
				this.IsValidOleCellDef();
				return (EditableNavigation)this.m_pCellDefMG.GetIntByAttribute((CAttribute*)Module1.AttrKeyboardNavigation, (int)EditableNavigation.Disabled);
			}
			set
			{
				this.IsValidOleCellDef();
				this.m_pCellDefMG.SetIntByAttribute((CAttribute*)Module1.AttrKeyboardNavigation, (int)value);
			}
		}
	}
}
