/*
 * Drop-down editor for flag enums that shows a CheckedListBoxEx built from the current value. It
 * takes the edited value only if the list reports a change.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace WELRONEX
{

	public class EnumFlagsEditor: UITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
			System.IServiceProvider provider,
			object value)
		{
			// Without an instance or a provider the value passes through unchanged, matching
			// GetEditStyle's fallback.
			if ((context == null) ||
				(context.Instance == null) ||
				(provider == null) )
			{
				return value;
			}
			IWindowsFormsEditorService	pService = provider.GetService(typeof(IWindowsFormsEditorService))
				as IWindowsFormsEditorService;

			if (pService != null)
			{
				CheckedListBoxEx	pListBox = new CheckedListBoxEx(value);

				pService.DropDownControl(pListBox);

				// Pressing Escape clears the change flag, so the original value is kept.
				if (pListBox.IsChanged())
				{
					value = pListBox.EditValue;
				}
				pListBox.Dispose();
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			if ((context != null) &&
				(context.Instance != null) )
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
}
