using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace WELRONEX.TList
{
    /// <summary>
    /// Summary description for CheckedListBoxEx.
    /// 
    /// modified for use in TListWin
    /// </summary>
    internal class CheckedListBoxEx : CheckedListBox
    {
        protected bool m_bChanged;
        /// <summary>
        /// Re-entrancy counter. While it is above zero, OnItemCheck ignores check events, including
        /// the ones SetItemCheckState raises from UpdateListBox.
        /// </summary>
        int m_iProcess;
        protected long m_uEditValue;
        protected Type m_pType;

        /// <summary>
        /// EditValue will return an enum of the same type as what was passed in.
        /// This is required for property grid support for value editing.  If not
        /// supported, you will potentially get a type mismatch exception.
        /// </summary>
        public Object EditValue
        {
            get
            {
                return Enum.ToObject(m_pType, m_uEditValue);
            }
            set
            {
                // The list is cleared before the null test, so a null value leaves an empty list
                // while m_pType and m_uEditValue keep their previous contents.
                Items.Clear();
                if (value == null)
                {
                    return;
                }

                m_bChanged = false;

                // The value is kept as a long whatever the enum's underlying type. m_pType must be
                // an enum type, or Enum.GetValues below throws.
                m_uEditValue = Convert.ToInt64(value);
                m_pType = value.GetType();
                m_iProcess = 1;

                BeginUpdate();
                Array enums = Enum.GetValues(m_pType);
                int Index;

                if (0 < enums.Length)
                {
                    Index = 0;
                    do
                    {
                        // Add a list of enum choices to the control
                        this.Items.Add(enums.GetValue(Index).ToString());
                        Index++;
                    } while (Index < enums.Length);
                }
                EndUpdate();
                m_iProcess = 0;
                // Runs with m_iProcess back at 0; UpdateListBox raises the counter itself while it
                // sets the boxes.
                UpdateListBox();
            }
        }

		/// <summary>
		/// Call IsChanged to see if the value concurrent with the list
		/// was changed.  This is necessary by the Editor Service that
		/// needs to know if there are no changes.
		/// </summary>
		/// <returns>Returns true(changed) or false(not changed)</returns>
		public bool IsChanged()
		{
			return m_bChanged;
		}

		/// <summary>
		/// An OnItemCheck call is made when a check box item is clicked on
		/// with the mouse.
		/// </summary>
		/// <param name="ice"></param>
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			// Set up a flag to make sure between the updating of the value
			// in the list, that we don't get called again.
			if( m_iProcess <= 0)
			{
				m_iProcess++;
				
				try
				{
					long iCurValue = GetItemValue(ice.Index);
					long iNewValue = m_uEditValue;

					// A zero-valued item clears every flag and is forced to Checked, so clicking
					// it can never uncheck it.
					if( iCurValue == 0)
					{
						iNewValue = 0;
						ice.NewValue = CheckState.Checked;
					}
					else
					{
						if( ice.NewValue == CheckState.Checked )
						{
							// Example: with the value at 0x5, checking item 0x2 gives 0x7;
							// unchecking item 0x4 instead gives 0x1.
							iNewValue |= iCurValue;
						}
						else
						{
							iNewValue &= ~iCurValue;
						}
					}

					// Only a real change marks the list as changed. UpdateListBox runs while
					// m_iProcess is still raised, so its own check changes do not come back here.
					if( m_uEditValue != iNewValue )
					{
						
						m_bChanged = true;
						m_uEditValue = iNewValue;
						UpdateListBox();
					}
				}
				finally
				{
					m_iProcess--;
				}
			}
		}

		/// <summary>
		/// Check for an escape key being hit, in which case we don't want
		/// to act like the user changed anything.
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
            // Escape only clears the changed flag; m_uEditValue keeps any toggles already made.
            if (keyData == Keys.Escape) m_bChanged = false;

            // Let the listbox use the keystroke its normally
            // designed to use
            return base.ProcessDialogKey(keyData);
		}

        /// <summary>
        /// This function is used to return the current value for the enum
        /// that exists in the index specified.
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public long GetItemValue(int idx)
        {
            // The item text must name a public field of m_pType. If it does not, fld is null and
            // the next line throws.
            FieldInfo fld = m_pType.GetField(Items[idx].ToString());
            Object o = fld.GetValue(null);
            return Convert.ToInt64(o);
        }
        /// <summary>
        /// This function will run through the listbox to update the value in
        /// the EditValue and set the checkboxes appropriately based on that
        /// value.
        /// </summary>
        public void UpdateListBox()
        {
            CheckState state;
            m_iProcess++;
            int idx;

            // Walks from the last item to the first; an empty list sets nothing.
            idx = Items.Count;
            if (0 < idx)
            {
                do
                {
                    idx--;
                    long value = GetItemValue(idx);
                    // Example with the value at 0x3: item 0x1 becomes Checked, item 0x6 overlaps
                    // only in 0x2 and becomes Indeterminate, and item 0x4 becomes Unchecked.
                    long check = m_uEditValue & value;
                    if(check != 0)
                    {
                        if (check == value)
                            state = CheckState.Checked;
                        else
                            state = CheckState.Indeterminate;
                    }
                    else
                    {
                        // A zero-valued item shares no bits with anything, so it is Checked only
                        // when the whole value is 0.
                        if (value == m_uEditValue)
                            state = CheckState.Checked;
                        else
                            state = CheckState.Unchecked;
                    }
                    SetItemCheckState(idx, state);
                } while (0 < idx);  // loop condition
            }
            m_iProcess--;
        }
    }
}
