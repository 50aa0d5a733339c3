/*
 * Provides a design-time drop-down editor that shows a CheckedListBoxEx for the current value and
 * returns the edited value only when the list reports a change.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace WELRONEX.TList
{
	public class EnumFlagsEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a context instance or a provider, the value comes back unchanged and no
			// drop-down is shown.
			if (context == null || context.Instance == null || provider == null)
			{
				return value;
			}
			IWindowsFormsEditorService windowsFormsEditorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if (windowsFormsEditorService != null)
			{
				CheckedListBoxEx checkedListBoxEx = new CheckedListBoxEx(value);
				windowsFormsEditorService.DropDownControl(checkedListBoxEx);
				// Closing the drop-down without a change keeps the original value; the list box is
				// disposed either way.
				if (checkedListBoxEx.IsChanged())
				{
					value = checkedListBoxEx.EditValue;
				}
				checkedListBoxEx.Dispose();
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				// The drop-down style is offered only when there is an instance to edit.
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
}
