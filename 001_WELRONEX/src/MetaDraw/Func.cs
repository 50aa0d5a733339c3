using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace WELRONEX.MetaDraw
{
	/// <summary>
	/// Helper functions for the pictures.
	/// </summary>
	internal static class Func
	{
		/// <summary>
		/// The picture type of a bitmap, metafile or icon; anything else, null included, gives None.
		/// </summary>
		public static PictureType GetTypeFromImage(object image)
		{
			Metafile	pMetafile = image as Metafile;

			if (image is Bitmap)
			{
				return PictureType.Bitmap;
			}
			if (image is Icon)
			{
				return PictureType.Icon;
			}
			if (pMetafile != null)
			{
				return (pMetafile.GetMetafileHeader().IsWmf() ? PictureType.Metafile : PictureType.EnhMetafile);
			}
			return PictureType.None;
		}
	}
}
