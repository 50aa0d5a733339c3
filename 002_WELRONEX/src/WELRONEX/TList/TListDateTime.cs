/*
 * Exposes the settings of the native date-time editor. Each getter calls GetDateTimeX and then
 * reads m_pDateTimeX, so that call is expected to fill the field. The settings sit in a props
 * block at byte offset 20 of the native object. Its data holds options at 0, format at 4, the max
 * and min variants at 8 and 24, and the format string value at 40. Only Format and Options can be
 * written, and both go through CreateDateTimeX.
 */
using System;

namespace WELRONEX.TList
{
	public partial class TListDateTime : CSinkHolderMG
	{
		/// <summary>
		/// Allowed option bits are 0x020, 0x400 and 0x800; any other bit is reported as 20244.
		/// </summary>
		private const int InvalidOptionsMask = ~0xC20;

		private unsafe CEdObjDateTime* m_pDateTimeX = null;

		private bool m_bObjectCreated = false;

		private void GenerateException (ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		private IDateTimeSinkMG GetParentSinkMG ()
		{
			return GetSinkMG() as IDateTimeSinkMG;
		}

		protected override object GetThisAsCObject ()
		{
			return this;
		}

		public unsafe DateTimeFormat Format {
			get {
				GetDateTimeX();
				int format = -1;
				if (m_pDateTimeX != null) {
					byte* pData = (byte*)Module.DateTimeProps_GetData((DateTimeProps*)((byte*)m_pDateTimeX + 20));
					format = *(int*)(pData + 4);
				}
				return (DateTimeFormat)format;
			}
			set {
				// Accepts -1 through 7.
				if ((int)value < -1 || (int)value >= 8) {
					GenerateException(20244);
				}
				CreateDateTimeX();
				if (m_pDateTimeX != null) {
					Module.DateTime_SetFormat(m_pDateTimeX, (int)value);
				}
			}
		}

		public unsafe DateTimeOptions Options {
			get {
				GetDateTimeX();
				int options = 0;
				if (m_pDateTimeX != null) {
					byte* pData = (byte*)Module.DateTimeProps_GetData((DateTimeProps*)((byte*)m_pDateTimeX + 20));
					options = *(int*)pData;
				}
				return (DateTimeOptions)options;
			}
			set {
				if (((int)value & InvalidOptionsMask) != 0) {
					GenerateException(20244);
				}
				CreateDateTimeX();
				if (m_pDateTimeX != null) {
					Module.DateTime_SetOptions(m_pDateTimeX, (int)value);
				}
			}
		}

		public unsafe DateTime Max {
			get {
				// With no native object, or when the variant converts to null, the result stays
				// default(DateTime).
				DateTime result = default(DateTime);
				GetDateTimeX();
				if (m_pDateTimeX != null) {
					byte* pData = (byte*)Module.DateTimeProps_GetData((DateTimeProps*)((byte*)m_pDateTimeX + 20));
					object max = Module.VariantToObject((CVariant*)(pData + 8));
					if (max != null) {
						result = (DateTime)max;
					}
				}
				return result;
			}
		}

		public unsafe DateTime Min {
			get {
				DateTime result = default(DateTime);
				GetDateTimeX();
				if (m_pDateTimeX != null) {
					byte* pData = (byte*)Module.DateTimeProps_GetData((DateTimeProps*)((byte*)m_pDateTimeX + 20));
					object min = Module.VariantToObject((CVariant*)(pData + 24));
					if (min != null) {
						result = (DateTime)min;
					}
				}
				return result;
			}
		}

		public unsafe string FormatString {
			get {
				GetDateTimeX();
				if (m_pDateTimeX == null) {
					return null;
				}
				byte* pData = (byte*)Module.DateTimeProps_GetData((DateTimeProps*)((byte*)m_pDateTimeX + 20));
				// The integer stored at offset 40 is passed to Module.ToManagedString to produce
				// the string.
				return Module.ToManagedString(*(int*)(pData + 40));
			}
		}
	}
}
