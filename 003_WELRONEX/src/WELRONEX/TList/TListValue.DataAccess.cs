using System;

namespace WELRONEX.TList
{
	public partial class TListValue
	{
		/// <summary>
		/// pValue may be null; the value is then looked up through the sink each time it is used.
		/// </summary>
		internal unsafe TListValue(IValueSinkMG pParentSinkMG, CAttribute* pAttribute, CValue* pValue)
		{
			ConnectSink(pParentSinkMG);
			m_pAttribute = pAttribute;
			m_pValue = pValue;
		}

		private unsafe CValue* GetValue()
		{
			if (m_pValue == null && GetParentSink() != null)
			{
				return GetParentSink().GetValue(m_pAttribute);
			}
			return m_pValue;
		}

		/// <summary>
		/// Null when the item has no value for the attribute. Assigning null removes the value.
		/// </summary>
		public unsafe object Data
		{
			get
			{
				CValue* pValue = GetValue();
				return pValue != null ? TListNative.VariantToObject(Module1.GetVariant(pValue)) : null;
			}
			set
			{
				IValueSinkMG pSink = GetParentSink();
				if (pSink == null)
				{
					return;
				}
				if (value == null)
				{
					pSink.DeleteValueAfterSet(m_pAttribute);
					m_pValue = null;
					return;
				}
				CValue* pValue = pSink.GetOrCreateValue(m_pAttribute);
				if (pValue != null)
				{
					ulong* pvData = stackalloc ulong[2];
					pvData[0] = pvData[1] = 0;
					Module1.ksd((CVariant*)pvData, value);
					EXT.CSETN(pValue, (CVariant*)pvData);
					Module1.ksb((CVariant*)pvData);
				}
			}
		}
	}
}
