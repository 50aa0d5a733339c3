/*
 * Wraps the native combobox editor of a cell. Getters read fields directly from fixed byte offsets
 * of the native object (20 through 52) and return a per-property default when GetComboboxX yields
 * null. Setters validate first, then call CreateComboboxX and forward the value through the
 * matching Module.Combobox_Set function. The edit-area min and max setters read the opposite bound
 * through its own getter, so the pair is only kept ordered when that bound is positive. Items
 * hands this class's items sink to a new TListComboItems on each access.
 */
namespace WELRONEX.TList
{
	public partial class TListCombobox : CSinkHolderMG
	{
		/// <summary>
		/// Sink given to item collections: it ignores redraw requests and only reports this
		/// combobox as the holder, so items reach their owner through it.
		/// </summary>
		private class XComboItemsSinkMG : IComboItemsSinkMG
		{
			private TListCombobox m_pOwner = null;

			public XComboItemsSinkMG (TListCombobox pOwner)
			{
				m_pOwner = pOwner;
			}

			public virtual void SetRedraw (int redraw)
			{
			}

			public virtual CSinkHolderMG GetSinkHolderMG ()
			{
				return m_pOwner;
			}
		}

		/// <summary>
		/// Only bits 0x0002, 0x0100, 0x0200, 0x0400 and 0x0800 may be set in Options; any other
		/// bit, for example 0x0001, is reported as 20244.
		/// </summary>
		private const int InvalidOptionsMask = ~0x0F02;

		private TListCombobox.XComboItemsSinkMG m_pComboItemsSinkMG = null;

		private unsafe CEdObjCombobox* m_pComboboxX = null;

		private bool m_bObjectCreated = false;

		private void GenerateException (ushort errCode)
		{
			Module.TList_ThrowException(errCode);
		}

		private IComboboxSinkMG GetParentSinkMG ()
		{
			return GetSinkMG() as IComboboxSinkMG;
		}

		private IComboItemsSinkMG GetComboItemsSinkMG ()
		{
			return m_pComboItemsSinkMG;
		}

		protected override object GetThisAsCObject ()
		{
			return this;
		}

		public unsafe ComboboxStyle Style {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				// These raw offsets mirror the native object's layout and must change together
				// with it; with no native object the style reads as 0.
				int style = pCombobox != null ? *(int*)((byte*)pCombobox + 20) : 0;
				return (ComboboxStyle)style;
			}
			set {
				// Valid styles are 0, 1 and 2; 3 is rejected with 20244.
				if ((int)value < 0 || (int)value >= 3) {
					GenerateException(20244);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetStyle(pCombobox, (int)value);
				}
			}
		}

		public TListComboItems Items {
			get {
				// A new wrapper is built on each access, so two reads of Items give different
				// objects over the same sink.
				return new TListComboItems(GetComboItemsSinkMG());
			}
		}

		public unsafe ComboboxOptions Options {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				int options = pCombobox != null ? *(int*)((byte*)pCombobox + 32) : 0;
				return (ComboboxOptions)options;
			}
			set {
				if (((int)value & InvalidOptionsMask) != 0) {
					GenerateException(20244);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetOptions(pCombobox, (int)value);
				}
			}
		}

		public unsafe int DropDownWidth {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 24) : -2;
			}
			set {
				// -2 is the lowest accepted width and also what the getter returns when no native
				// object exists.
				if (value < -2) {
					GenerateException(20244);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetDropDownWidth(pCombobox, value);
				}
			}
		}

		public unsafe int DropDownMaxHeight {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 28) : -1;
			}
			set {
				if (value < -1) {
					GenerateException(20244);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetDropDownMaxHeight(pCombobox, value);
				}
			}
		}

		public unsafe int DropDownItemHeight {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 36) : -1;
			}
			set {
				// Accepts -2, -1 or any positive height; 0 is rejected.
				if (value < -2 || value == 0) {
					GenerateException(20244);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetDropDownItemHeight(pCombobox, value);
				}
			}
		}

		public unsafe int EditAreaMinWidth {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 40) : -1;
			}
			set {
				if (value < -1) {
					GenerateException(20244);
				}
				// The check against the maximum applies only when that maximum is positive. With
				// max 100, a minimum of 150 is reported as 20136. With max -1 (also the value read
				// when no native object exists), any minimum of at least -1 passes.
				if (value > EditAreaMaxWidth && EditAreaMaxWidth > 0) {
					GenerateException(20136);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetEditAreaMinWidth(pCombobox, value);
				}
			}
		}

		public unsafe int EditAreaMaxWidth {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 44) : -1;
			}
			set {
				if (value < -1 || value == 0) {
					GenerateException(20244);
				}
				// A value of -1 skips the check against the minimum; otherwise, with min 50, a
				// maximum of 40 is reported as 20137.
				if (value < EditAreaMinWidth && value > -1) {
					GenerateException(20137);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetEditAreaMaxWidth(pCombobox, value);
				}
			}
		}

		public unsafe int EditAreaMinHeight {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 48) : -1;
			}
			set {
				if (value < -1) {
					GenerateException(20244);
				}
				// Same ordering rule as the width pair, applied to heights.
				if (value > EditAreaMaxHeight && EditAreaMaxHeight > 0) {
					GenerateException(20136);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetEditAreaMinHeight(pCombobox, value);
				}
			}
		}

		public unsafe int EditAreaMaxHeight {
			get {
				CEdObjCombobox* pCombobox = GetComboboxX();
				return pCombobox != null ? *(int*)((byte*)pCombobox + 52) : -1;
			}
			set {
				if (value < -1 || value == 0) {
					GenerateException(20244);
				}
				if (value < EditAreaMinHeight && value > -1) {
					GenerateException(20137);
				}
				CEdObjCombobox* pCombobox = CreateComboboxX();
				if (pCombobox != null) {
					Module.Combobox_SetEditAreaMaxHeight(pCombobox, value);
				}
			}
		}
	}
}
