/*
 * Enumerates a CCollectionMG by index, taking Count once at construction and fetching items
 * through GetItem_Coll. MoveNext and Reset throw once the collection reports itself modified, and
 * with a null collection all three members throw.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public class CCollectionEnumeratorMG : IEnumerator
	{
		private CCollectionMG m_pMappedColl;

		private int m_lCurr;

		private int m_lCount;

		public CCollectionEnumeratorMG(CCollectionMG pMappedColl)
		{
			m_pMappedColl = pMappedColl;
			// -1 marks the position before the first item, so Current throws until MoveNext has
			// run.
			m_lCurr = -1;
			if (m_pMappedColl != null)
			{
				m_lCount = m_pMappedColl.Count;
			}
			else
			{
				m_lCount = -1;
			}
		}

		object IEnumerator.Current => get_Current();

		public virtual object get_Current()
		{
			if (m_lCurr != -1 && m_lCurr < m_lCount && m_pMappedColl != null)
			{
				return m_pMappedColl.GetItem_Coll(m_lCurr);
			}
			throw new InvalidOperationException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			if (m_pMappedColl != null && !m_pMappedColl.IsModified())
			{
				// The position stops at the count, so calls after the end keep returning false and
				// the position does not keep growing.
				if (m_lCurr < m_lCount)
				{
					m_lCurr++;
				}
				return m_lCurr < m_lCount;
			}
			throw new InvalidOperationException();
		}

		public virtual void Reset()
		{
			if (m_pMappedColl != null && !m_pMappedColl.IsModified())
			{
				m_lCurr = -1;
				return;
			}
			throw new InvalidOperationException();
		}
	}
}
