/*
 * Modal property editor whose button opens the about box of the MetaDraw being edited. The value
 * itself is returned unchanged, and the grid is asked to paint a preview.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace WELRONEX.MetaDraw
{
	public class AboutPropEditor : UITypeEditor
	{
		/// <see cref="UITypeEditor.EditValue" />
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Instances of any other type get no dialog; the value still comes back as given.
			MetaDraw	pDraw = context.Instance as MetaDraw;

			if (pDraw != null)
			{
				pDraw.ShowAboutBox();
			}
			return value;
		}

		/// <see cref="UITypeEditor.GetEditStyle" />
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <see cref="System.Drawing.Design.UITypeEditor.GetPaintValueSupported" />
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
