/*
 * Holds up to ten owner objects in insertion order and hands them back by index;
 * CSinkHolderMG.InsertAndGetData appends to it while walking the sink chain.
 */
namespace WELRONEX.TList
{
	internal struct CCellOwnersChain
	{
		private int m_iCount;

		private object[] m_cobjChain;

		public CCellOwnersChain()
		{
			m_iCount = 0;
			m_cobjChain = new object[10];
		}

		public int InsertCellOwner(object pObject)
		{
			bool result = true;
			if (m_iCount < 10)
			{
				int iCount = m_iCount;
				checked
				{
					m_cobjChain[iCount] = pObject;
					m_iCount++;
				}
			}
			else
			{
				result = false;
			}
			// Returns 1 when the object was stored and 0 when the chain already holds ten, in
			// which case the object is not kept.
			return (!result) ? ((byte)0) : ((byte)1);
		}

		public object GetCellOwner(int iIndex)
		{
			object result = null;
			// An index out of range gives null instead of throwing.
			if (iIndex >= 0 && iIndex < m_iCount)
			{
				result = m_cobjChain[iIndex];
			}
			return result;
		}

		public int GetCount()
		{
			return m_iCount;
		}
	}
}
