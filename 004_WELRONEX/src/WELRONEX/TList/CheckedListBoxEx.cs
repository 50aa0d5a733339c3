/*
 * Edits a flags enum value as a checked list. Assigning EditValue adds one item per enum member
 * name and checks items from the value's bits. Toggling an item in OnItemCheck sets or clears its
 * bits in m_uEditValue, then UpdateListBox recomputes the state of every item. The counter
 * m_iProcess makes OnItemCheck ignore the check changes the list makes itself, and m_bChanged
 * records whether a user toggle changed the value, with Escape resetting it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace WELRONEX.TList
{
    /// <summary>
    /// Item text is the enum member name, which GetItemValue maps back to its number.
    /// </summary>
    class CheckedListBoxEx : CheckedListBox
    {
        protected bool m_bChanged;
        /// <summary>
        /// The current value as a 64-bit integer; all bit operations use it, and EditValue converts
        /// it back to the enum type.
        /// </summary>
        protected Int64 m_uEditValue;
        protected Type m_pType;
        /// <summary>
        /// Reentrancy counter; while it is above zero the list is setting checks itself, and
        /// OnItemCheck leaves the value alone.
        /// </summary>
        private int m_iProcess;

        public CheckedListBoxEx(object value)
        {
            CheckOnClick = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            EditValue = value;
        }

        //
        // проверка/не проверка одного enum значения.
        //
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            Int64 uNew;
            Int64 uItemValue;

            if (m_iProcess <= 0)
            {
                m_iProcess++;
                try
                {
                    uItemValue = GetItemValue(ice.Index);
                    uNew = m_uEditValue;
                    if (uItemValue == 0) // если это enum значения "none", то сбросить любые его значения.
                    {
                        uNew = 0;
                        // Forcing NewValue keeps the zero item checked even when the user clicks
                        // it off.
                        ice.NewValue = CheckState.Checked;
                    }
                    else if (ice.NewValue == CheckState.Checked)
                        uNew |= uItemValue;
                    else
                        uNew &= ~uItemValue;
                    // Example: value 0x30 with an item worth 0x20 unchecked gives 0x30 & ~0x20 =
                    // 0x10, which differs, so it is stored and all checks are redrawn.
                    if (m_uEditValue != uNew) // если значения отличаются
                    {
                        m_bChanged = true; // если да, то поменять значение и update.
                        m_uEditValue = uNew;
                        UpdateListBox();
                    }
                }
                finally
                {
                    // Decrementing in finally means an exception during the update cannot leave
                    // later clicks ignored.
                    m_iProcess--;
                }
            }
        }

        //
        // переопределение диалогового ключа, если тот Escape, выставляем отмену.
        //
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape marks the edit as unchanged, so IsChanged reports false after a cancel.
            if (keyData == Keys.Escape)
                m_bChanged = false;
            return (base.ProcessDialogKey(keyData));
        }

        //
        // получить значение элемента.
        //
        public Int64 GetItemValue(int idx)
        {
            // Reads the static field named by the item text from the enum type and converts it to
            // Int64, so item texts must match member names exactly.
            return (Convert.ToInt64(m_pType.GetField(Items[idx].ToString()).GetValue(null)));
        }

        //
        // обновление CheckBox'а.
        //
        public void UpdateListBox()
        {
            CheckState chkState;
            Int64 uItemValue;
            long uField;

            // Raised so the SetItemCheckState calls below do not feed back into OnItemCheck.
            m_iProcess++;
            int i = Items.Count;

            if (i > 0)
            {
                do
                {
                    i--;
                    uItemValue = GetItemValue(i);
                    // Full overlap gives Checked and partial overlap gives Indeterminate; for
                    // example value 0x10 against member 0x30 overlaps as 0x10, so Indeterminate. A
                    // zero member is Checked only when the value is zero.
                    uField = m_uEditValue & uItemValue;
                    if (uField != 0)
                    {
                        if (uField == uItemValue)
                            chkState = CheckState.Checked;
                        else
                            chkState = CheckState.Indeterminate;
                    }
                    else
                        if (uItemValue == m_uEditValue)
                        chkState = CheckState.Checked;
                    else
                        chkState = CheckState.Unchecked;
                    SetItemCheckState(i, chkState);
                } while (i > 0);
            }
            m_iProcess--;
        }

        //
        // EditValue like an EditInfo
        //
        public Object EditValue
        {
            get
            {
                return (Enum.ToObject(m_pType, m_uEditValue));
            }
            set
            {
                // Items are cleared even for null, which leaves an empty list while the previous
                // type and value stay in place.
                Items.Clear();
                if (value != null)
                {
                    m_bChanged = false;
                    m_uEditValue = Convert.ToInt64(value);
                    m_pType = value.GetType();
                    // Check events are ignored while items are added; the counter returns to 0
                    // before UpdateListBox, which raises it again on its own.
                    m_iProcess = 1;
                    BeginUpdate();
                    int i;
                    Array array = Enum.GetValues(m_pType);
                    i = 0;
                    if (i < array.Length)
                    {
                        do
                        {
                            Items.Add(array.GetValue(i).ToString());
                            i++;
                        } while (i < array.Length);
                    }
                    EndUpdate();
                    m_iProcess = 0;
                    UpdateListBox();
                }
            }
        }

        //
        // проврка изменения состояния CheckedListBox.
        //
        public bool IsChanged()
        {
            // True only after a user toggle changed the value with no Escape afterwards; assigning
            // EditValue resets it.
            return m_bChanged;
        }
    }
}
