/*
 * Edits an enum value as a bit mask through a checked list. The EditValue setter lists every
 * member name of the value's type and stores the value as a long. UpdateListBox then sets each
 * item's check state from that mask, and OnItemCheck folds user clicks back into it. A shared
 * counter makes OnItemCheck ignore the checks that UpdateListBox sets itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELRONEX.TList
{
	internal class CheckedListBoxEx : CheckedListBox
	{
		protected bool m_bChanged;
		protected long m_uEditValue;
		protected Type m_pType;
		/// <summary>
		/// Re-entry counter. While it is above zero, item checks come from code and leave the mask
		/// alone.
		/// </summary>
		private int m_iProcess;

		public CheckedListBoxEx(object value)
		{
			base.CheckOnClick = true;
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.EditValue = value;
		}

		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			long uEditValue;
			long itemValue;
			int iProcess = this.m_iProcess;
			if (iProcess <= 0)
			{
				iProcess = iProcess + 1;
				this.m_iProcess = iProcess;
				try
				{
					itemValue = this.GetItemValue(ice.Index);
					uEditValue = this.m_uEditValue;
					// A member worth zero clears the whole mask and stays checked. Any other
					// member sets or clears its own bits; for example, mask 5 with 4 unchecked
					// gives 1.
					if (itemValue == (long)0)
					{
						uEditValue = (long)0;
						ice.NewValue = CheckState.Checked;
					}
					else if (ice.NewValue == CheckState.Checked)
					{
						uEditValue = uEditValue | itemValue;
					}
					else
					{
						long num = ~itemValue;
						uEditValue = uEditValue & num;
					}
					if (this.m_uEditValue != uEditValue)
					{
						this.m_bChanged = true;
						this.m_uEditValue = uEditValue;
						this.UpdateListBox();
					}
				}
				finally
				{
					this.m_iProcess = this.m_iProcess - 1;
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.m_bChanged = false;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Maps an item back to its value by looking up the enum field whose name matches the item
		/// text.
		/// </summary>
		public long GetItemValue(int idx)
		{
			System.Reflection.FieldInfo field = this.m_pType.GetField(base.Items[idx].ToString());
			return System.Convert.ToInt64(field.GetValue(null));
		}

		public void UpdateListBox()
		{
			this.m_iProcess = this.m_iProcess + 1;
			int count = base.Items.Count;
			if (count > 0)
			{
				do
				{
					count--;
					long itemValue = this.GetItemValue(count);
					long num = this.m_uEditValue;
					long num1 = num & itemValue;
					// With mask 3, item 1 is Checked and item 6 is Indeterminate, since it shares
					// only bit 2. Item 0 is Checked only when the mask is 0.
					CheckState newValue = (num1 == (long)0 ? !(itemValue == num) ? CheckState.Unchecked : CheckState.Checked : (num1 != itemValue ? CheckState.Indeterminate : CheckState.Checked));
					this.SetItemCheckState(count, newValue);
				}
				while (count > 0);
			}
			this.m_iProcess = this.m_iProcess - 1;
		}

		public object EditValue
		{
			get
			{
				return Enum.ToObject(this.m_pType, this.m_uEditValue);
			}
			set
			{
				base.Items.Clear();
				if (value != null)
				{
					this.m_bChanged = false;
					this.m_uEditValue = System.Convert.ToInt64(value);
					this.m_pType = value.GetType();
					// Holds the counter at one while the items are added, then resets it before
					// the check states are synced.
					this.m_iProcess = 1;
					this.BeginUpdate();
					Array values = Enum.GetValues(this.m_pType);
					for (int i = 0; i < values.Length; i++)
					{
						base.Items.Add(values.GetValue(i).ToString());
					}
					this.EndUpdate();
					this.m_iProcess = 0;
					this.UpdateListBox();
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsChanged()
		{
			return this.m_bChanged;
		}
	}
}
