/*
 * Gives managed collections a common ICollection base. Derived classes override Count and
 * GetItem_Coll, and CopyTo reads items through them by index. Enumeration is handed to a
 * CCollectionEnumeratorMG built over this collection. The collection reports itself as
 * unsynchronized and uses itself as SyncRoot.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	

	/// <summary>
	/// Base class of the managed collections.
	/// </summary>

	public abstract partial class CCollectionMG : CSinkHolderMG, ICollection
	{
		protected CCollectionMG()
		{ }

		internal virtual int GetModificationStamp()
		{
			return 0;
		}

		#region ICollection Members

		public virtual bool IsSynchronized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return false; }
		}

		public virtual object SyncRoot
		{
			get { return this; }
		}

		public virtual void CopyTo(Array array, int index)
		{
			if ((array == null))
			{
				throw new System.ArgumentNullException();
			}
			if ((index < 0))
			{
				throw new System.ArgumentOutOfRangeException();
			}
			int i;
			int iCount = Count;
			// The array must be one-dimensional and have room for every item starting at index.
			// For example, Count 3 with index 2 needs array.Length of at least 5; anything else
			// throws ArgumentException.
			if ((iCount + index <= array.Length && array.Rank <= 1))
			{
				i = 0;
				if ((i < iCount))
				{
					do
					{
						((IList)array)[i + index] = GetItem_Coll(i);
						i++;
					} while ((i < iCount));
				}
			}
			else
			{
				throw new System.ArgumentException();
			}
		}
		#endregion

		public virtual IEnumerator GetEnumerator()
		{
			return new CCollectionEnumeratorMG(this);
		}
	}
}
