/*
 * Exposes the limits and options of the native spin editor. Getters call GetSpinX, read m_pSpinX
 * afterwards, and then read a props block at byte offset 20. That block's data holds the max, min
 * and step variants at 0, 16 and 32 and the option bits at 48. Only Options is writable, through
 * CreateSpinX.
 */
namespace WELRONEX.TList
{
	public partial class TListSpin : CSinkHolderMG
	{
		/// <summary>
		/// Allowed bits are 0x01, 0x08, 0x20, 0x40 and 0x80.
		/// </summary>
		private const int InvalidOptionsMask = ~0xE9;

		private unsafe CEdObjSpin* m_pSpinX = null;

		private bool m_bObjectCreated = false;

		private void GenerateException (ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		private ISpinSinkMG GetParentSinkMG ()
		{
			return GetSinkMG() as ISpinSinkMG;
		}

		protected override object GetThisAsCObject ()
		{
			return this;
		}

		public unsafe object Max {
			get {
				GetSpinX();
				if (m_pSpinX == null) {
					return null;
				}
				byte* pData = (byte*)Module.SpinProps_GetData((SpinProps*)((byte*)m_pSpinX + 20));
				return Module.VariantToObject((CVariant*)pData);
			}
		}

		public unsafe object Min {
			get {
				GetSpinX();
				if (m_pSpinX == null) {
					return null;
				}
				byte* pData = (byte*)Module.SpinProps_GetData((SpinProps*)((byte*)m_pSpinX + 20));
				return Module.VariantToObject((CVariant*)(pData + 16));
			}
		}

		public unsafe object Step {
			get {
				GetSpinX();
				if (m_pSpinX == null) {
					return null;
				}
				byte* pData = (byte*)Module.SpinProps_GetData((SpinProps*)((byte*)m_pSpinX + 20));
				return Module.VariantToObject((CVariant*)(pData + 32));
			}
		}

		public unsafe SpinOptions Options {
			get {
				GetSpinX();
				// With no native object, Options reads as 32 (0x20), which is itself an allowed
				// bit.
				int options = 32;
				if (m_pSpinX != null) {
					byte* pData = (byte*)Module.SpinProps_GetData((SpinProps*)((byte*)m_pSpinX + 20));
					options = *(int*)(pData + 48);
				}
				return (SpinOptions)options;
			}
			set {
				if (((int)value & InvalidOptionsMask) != 0) {
					GenerateException(20244);
				}
				CreateSpinX();
				if (m_pSpinX != null) {
					Module.Spin_SetOptions(m_pSpinX, (int)value);
				}
			}
		}
	}
}
