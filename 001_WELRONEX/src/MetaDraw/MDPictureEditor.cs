/*
 * Modal editor for MDPicture properties. EditValue asks for a file and returns a new MDPicture
 * loaded from it, or the incoming value if none is chosen. PaintValue draws the picture's bitmap,
 * metafile or icon into the grid's preview rectangle.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WELRONEX.MetaDraw
{

	/// <summary>
	/// Summary description for MDPictureEditor.
	/// </summary>
	public class MDPictureEditor : UITypeEditor
	{
		public override System.Object EditValue(System.ComponentModel.ITypeDescriptorContext context,
			IServiceProvider provider,
			object value)
		{
			object						pPicture = value;

			if ((provider != null) &&
				(context != null))
			{
				IWindowsFormsEditorService	pService = provider.GetService(typeof(IWindowsFormsEditorService))
					as IWindowsFormsEditorService;

				// The editor service is only checked for presence; the file dialog is shown
				// directly rather than through it.
				if (pService != null)
				{
					MDPicture					pTemp;

					pTemp = SelectFromFile();
					// A cancelled dialog yields null, so the existing value is returned.
					if (pTemp != null)
					{
						pPicture = pTemp;
					}
				}
			}
			return pPicture;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Returning true makes the grid call PaintValue for the preview box.
			return true;
		}

		public override void PaintValue(PaintValueEventArgs args)
		{
			MDPicture			pPicture = args.Value as MDPicture;

			if (pPicture != null)
			{
				Rectangle			sRectangle = args.Bounds;
				Rectangle			sNewRect;

				sNewRect = sRectangle;
				{
					Graphics		pGraphics;

					pGraphics = args.Graphics;
					// Any other type, including None, draws nothing and leaves the preview blank.
					switch (pPicture.Type)
					{
					case PictureType.Bitmap:
					case PictureType.Metafile:
					case PictureType.EnhMetafile:
						// The image is scaled to fill the whole preview bounds; its aspect ratio
						// is not kept.
						pGraphics.DrawImage(pPicture.Image, sNewRect);
						break;
					case PictureType.Icon:
						pGraphics.DrawIcon(pPicture.Icon, sNewRect);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Select the picture from a file.
		/// </summary>
		private MDPicture SelectFromFile()
		{
			OpenFileDialog		pDialog;
			MDPicture			pPicture = null;

			pDialog = new OpenFileDialog();
			if (pDialog != null)
			{
				// The filter string alternates display text and patterns separated by '|', and the
				// combined "All Pictures" entry comes first so it is the default.
				pDialog.Filter = "All Pictures|*.bmp;*.dib;*.ico;*gif;*.jpeg;*.jpg;*.jfif" +
					";*.png;*.tif;*.wmf;*.emf;*.mdp;*.dxf"+
					"|MetaDraw Picture (*.mdp)|*.mdp" +
					"|Windows Bitmap (*.bmp)|*.bmp;*.dib" +
					"|Windows Icon (*.ico)|*.ico" +
					"|GIF (*.gif)|*.gif" +
					"|JPEG//JFIF (*.jpeg;*.jpg;*.jfif)|*.jpeg;*.jpg;*.jfif" +
					"|PNG (*.png)|*.png" +
					"|TIFF (*.tif)|*.tif;*.tiff" +
					"|Windows Metafiles (*.wmf,*.emf)|*.wmf;*.emf" +
					"|AutoCAD DXF (*.dxf)|*.dxf" +
					"|All Files (*.*)|*.*";
				if (pDialog.ShowDialog() == DialogResult.OK)
				{
					// The constructor loads the chosen file through MDPicture.FromFile.
					pPicture = new MDPicture(pDialog.FileName);
				}
			}
			return pPicture;
		}
	}
}
