/*
 * Exposes a value's attribute name, read from native memory, and its item index, taken from the
 * parent sink found by casting the connected sink to IValueSinkMG.
 */
namespace WELRONEX.TList
{
	public partial class TListValue : CSinkHolderMG
	{
		private unsafe CAttribute* m_pAttribute;

		private unsafe CValue* m_pValue;

		private IValueSinkMG GetParentSink()
		{
			return GetSinkMG() as IValueSinkMG;
		}

		protected override object GetThisAsCObject()
		{
			return this;
		}

		public unsafe string Name => Module1.NativeToString(m_pAttribute->m_pName);

		public int ItemIndex
		{
			get
			{
				int result;
				if (GetParentSink() != null)
				{
					IValueSinkMG parentSink = GetParentSink();
					result = parentSink.GetItemIndex();
				}
				else
				{
					// -1 when no sink is connected or the sink does not implement IValueSinkMG.
					result = -1;
				}
				return result;
			}
		}
	}
}
