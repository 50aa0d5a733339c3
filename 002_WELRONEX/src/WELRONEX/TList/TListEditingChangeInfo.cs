/*
 * Exposes a native edit-change record to handlers: Value and OldValue convert its new and old
 * variants with Module.hkh and ValueType reads its variant type, giving null, null and eNoChange
 * when there is no record.
 */
using System;
namespace WELRONEX.TList
{
	public class TListEditingChangeInfo
	{
		#region Properties
		public unsafe object Value
		{
			get
			{
				Object value = null;
				if((UInt32)0 != (UInt32) m_pEditChanges)
				{
					value = Module.hkh(&m_pEditChanges->NewValue);
				}
				return value;
			}
		}
		public unsafe EditChangeType ValueType
		{
			get
			{
				return (UInt32)0 != (UInt32)m_pEditChanges ? (EditChangeType) m_pEditChanges->VariantType : EditChangeType.eNoChange;
			}
		}
		public unsafe Object OldValue
		{
			get
			{
				Object value = null;
				if((UInt32)0 != (UInt32) m_pEditChanges)
				{
					value = Module.hkh(&m_pEditChanges->OldValue);
				}
				return value;
			}
		}	
		#endregion		
		private unsafe CEditChanges* m_pEditChanges;
	}
}
