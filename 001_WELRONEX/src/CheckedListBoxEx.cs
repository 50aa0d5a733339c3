/*
 * Edits a flags-enum value as a 64-bit integer in a checked list. The EditValue setter lists one
 * item per enum member, UpdateListBox turns the integer into check states, and OnItemCheck folds
 * each click back into it. While the m_iProcess counter is above zero, OnItemCheck ignores
 * changes, so check states set by code do not feed back. m_bChanged records an edit and is cleared
 * by Escape.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELRONEX
{
	/// <summary>
	/// Summary description for CheckedListBoxEx.
	/// </summary>
	internal partial class CheckedListBoxEx : CheckedListBox
	{
		protected bool					m_bChanged;
		protected long					m_uEditValue;
		protected System.Type			m_pType;
		private int						m_iProcess;

		public CheckedListBoxEx(object value)
		{
			CheckOnClick = true;
			BorderStyle = BorderStyle.None;
			EditValue = value;
		}

		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			if (m_iProcess <= 0)
			{
				long				uField;
				long				uTemp;

				m_iProcess++;
				try
				{
					uTemp = GetItemValue(ice.Index);
					uField = m_uEditValue;
					// A zero-valued member clears every bit and stays checked. Otherwise the
					// item's bits are set or cleared; for example, value 0101 with item 0010
					// checked gives 0111.
					if (uTemp == 0)
					{
						uField = 0;
						ice.NewValue = CheckState.Checked;
					}
					else if (ice.NewValue == CheckState.Checked)
					{
						uField |= uTemp;
					}
					else
					{
						uField &= ~uTemp;
					}
					// The list is only redrawn when the value really changed, because checking a
					// multi-bit item also changes other items' states.
					if (m_uEditValue != uField)
					{
						m_bChanged = true;
						m_uEditValue = uField;
						UpdateListBox();
					}
				}
				finally
				{
					m_iProcess--;
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				m_bChanged = false;
			}
			return base.ProcessDialogKey(keyData);
		}

		public long GetItemValue(int idx)
		{
			// Each item's text is a member name, so the value is read back from that static enum
			// field and widened to long.
			return Convert.ToInt64(m_pType.GetField(Items[idx].ToString()).GetValue(null));
		}

		public void UpdateListBox()
		{
			long			u;
			long			uField;
			int				i;
			CheckState		eState;

			m_iProcess++;
			i = Items.Count;
			if (i > 0)
			{
				do
				{
					i--;
					u = GetItemValue(i);
					uField = m_uEditValue & u;
					// A partly covered multi-bit member shows as Indeterminate; for example, value
					// 0001 with member 0011 overlaps in 0001 only. A zero member is checked only
					// when the whole value is zero.
					if (uField != 0)
					{
						if (uField == u)
						{
							eState = CheckState.Checked;
						}
						else
						{
							eState = CheckState.Indeterminate;
						}
					}
					else if (u == m_uEditValue)
					{
						eState = CheckState.Checked;
					}
					else
					{
						eState = CheckState.Unchecked;
					}
					SetItemCheckState(i, eState);
				} while (i > 0);
			}
			m_iProcess--;
		}

		#region Properties

		public object EditValue
		{
			get
			{
				return Enum.ToObject(m_pType, m_uEditValue);
			}
			set
			{
				Array			pValues;
				int				i;

				Items.Clear();
				// A null value leaves the list empty but keeps the previous type and value.
				if (value != null)
				{
					m_bChanged = false;
					m_uEditValue = Convert.ToInt64(value);
					m_pType = value.GetType();

					// Set to 1 so the item additions below are not treated as clicks; it is back
					// at 0 before UpdateListBox.
					m_iProcess = 1;
					BeginUpdate();
					pValues = Enum.GetValues(m_pType);
					i = 0;
					if (i < pValues.Length)
					{
						do
						{
							Items.Add(pValues.GetValue(i).ToString());
							i++;
						} while (i < pValues.Length);
					}
					EndUpdate();
					m_iProcess--;
					UpdateListBox();
				}
			}
		}

		#endregion

		#region Functions

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsChanged()
		{
			return m_bChanged;
		}
		#endregion
	}
}
