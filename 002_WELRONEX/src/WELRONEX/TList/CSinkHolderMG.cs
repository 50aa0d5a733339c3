/*
 * Holds at most one sink and walks the chain of holders. InsertAndGetData records each holder in a
 * CCellOwnersChain, then moves on to the holder behind the connected sink, until the chain is full
 * or no further holder exists.
 */
namespace WELRONEX.TList
{
	public abstract class CSinkHolderMG
	{
		private CSinkMG m_pSink;

		internal CSinkHolderMG()
		{
			m_pSink = null;
		}

		internal virtual unsafe int InsertAndGetData(object pObject, ref CCellOwnersChain cellChain, CDataProvidersChain* dpChain)
		{
			int num = cellChain.InsertCellOwner(pObject);
			if (num != 0)
			{
				CSinkMG cSinkMG = GetSinkMG();
				if (cSinkMG != null)
				{
					CSinkHolderMG sinkHolderMG = cSinkMG.GetSinkHolderMG();
					if (sinkHolderMG != null)
					{
						// The next holder records the object from GetThisAsCObject. A full chain
						// makes InsertCellOwner return 0, which ends the walk and is passed back
						// up.
						num = sinkHolderMG.InsertAndGetData(sinkHolderMG.GetThisAsCObject(), ref cellChain, dpChain);
					}
				}
			}
			return num;
		}

		internal void ConnectSink(CSinkMG pSink)
		{
			// Connecting replaces any earlier sink.
			DisconnectSink();
			m_pSink = pSink;
		}

		internal void DisconnectSink()
		{
			m_pSink = null;
		}

		internal CSinkMG GetSinkMG()
		{
			return m_pSink;
		}

		protected abstract object GetThisAsCObject();
	}
}
