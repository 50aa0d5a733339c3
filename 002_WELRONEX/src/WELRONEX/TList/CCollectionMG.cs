/*
 * Serves as the base for collections exposed through ICollection. Subclasses supply get_Count and
 * GetItem_Coll, and the base builds CopyTo and enumeration on top of them. A modified flag, set
 * through SetModified, makes active enumerators throw.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public abstract class CCollectionMG : CSinkHolderMG, ICollection
	{
		/// <summary>
		/// While this is true, enumerators refuse MoveNext and Reset.
		/// </summary>
		protected bool m_bModified;

		internal abstract object GetItem_Coll(int lIndex);

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool IsModified()
		{
			return m_bModified;
		}

		internal void SetModified([MarshalAs(UnmanagedType.U1)] bool bModify)
		{
			m_bModified = bModify;
		}

		public abstract int get_Count();

		int ICollection.Count => get_Count();

		bool ICollection.IsSynchronized => get_IsSynchronized();

		object ICollection.SyncRoot => get_SyncRoot();

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool get_IsSynchronized()
		{
			return false;
		}

		public virtual object get_SyncRoot()
		{
			// The collection itself serves as the sync root; it does not claim to be synchronized.
			return this;
		}

		public virtual void CopyTo(Array array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException();
			}
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			int num = get_Count();
			// Needs room for all items from index onward in a one-dimensional array.
			if (num <= array.Length - index && array.Rank <= 1)
			{
				checked
				{
					// Item i lands at array[i + index]. Example: 3 items with index 2 need an
					// array length of at least 5, otherwise ArgumentException is thrown.
					for (int i = 0; i < num; i++)
					{
						array.SetValue(GetItem_Coll(i), i + index);
					}
				}
				return;
			}
			throw new ArgumentException();
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new CCollectionEnumeratorMG(this);
		}
	}
}
