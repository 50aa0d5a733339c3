using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Security;
using System.Drawing.Design;


namespace WELRONEX.MetaDraw
{
	[Serializable]
	[Editor(typeof(WELRONEX.MetaDraw.MDPictureEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[TypeConverter(typeof(WELRONEX.MetaDraw.MDPictureConverter))]
	public partial class MDPicture : ISerializable
	{

		/// <summary>
		/// Member m_eType, type of picture embedded
		/// </summary>
		private PictureType m_eType;

		/// <summary>
		/// Member m_pImage, the embedded picture
		/// </summary>
		private object m_pImage;

		/// <summary>
		/// Member m_pData. The native counterpart to this category.
		/// </summary>
		private unsafe TMObject* m_pData;

		/// <summary>
		/// Initialize MDPicture with picture from file.
		/// </summary>
		/// <param name="fileName"></param>
		public MDPicture(string fileName)
		{
			Init();
			FromFile(fileName);
		}

		/// <summary>
		/// Initialize MDPicture with a picture.
		/// </summary>
		/// <param name="image">picture this MDPicture shall contain.</param>
		public MDPicture(object image)
		{
			// An object that is not a recognized picture gives an empty picture with type None and
			// no image kept.
			Init();
			m_eType = Func.GetTypeFromImage(image);
			if (m_eType != PictureType.None)
			{
				m_pImage = image;
			}
		}

		/// <summary>
		/// Initialize the mDPicture without a picture.
		/// </summary>
		public MDPicture()
		{
			Init();
		}

		/// <summary>
		/// Initialize the object
		/// </summary>
		protected unsafe void Init()
		{
			m_eType = PictureType.None;
			m_pImage = null;
			m_pData = null;
		}

		/// <summary>
		/// get the type of the picture
		/// </summary>
		/// <value>type of the embedded picture</value>
		[DefaultValue(typeof(PictureType), "None")]
		[Category("Picture")]
		[Description("Determines the type of the embedded picture")]
		public PictureType Type
		{
			get
			{
				return m_eType;
			}
		}

		/// <summary>
		/// get or set the bitmap or metafile
		/// </summary>
		/// <value>Embedded picture</value>
		public Image Image
		{
			get
			{
				// A type that is not Bitmap, Metafile or EnhMetafile gets switched to Bitmap
				// before the cast, and the cast returns null when the object is not an Image.
				if ((m_eType != PictureType.Bitmap) &&
					(m_eType != PictureType.Metafile) &&
					(m_eType != PictureType.EnhMetafile) )
				{
					m_eType = PictureType.Bitmap;
				}
				return m_pImage as Image;
			}
			set
			{
				Dispose();
				m_pImage = value;
				m_eType = Func.GetTypeFromImage(value);
			}
		}

		public Icon Icon
		{
			get
			{
				if (m_eType == PictureType.Icon)
				{
					return m_pImage as Icon;
				}
				return null;
			}
			// Releases the old content first; assigning null leaves the picture empty with type
			// None.
			set
			{
				Dispose();
				m_pImage = value;
				m_eType = ((null == value) ? PictureType.None : PictureType.Icon);
			}
		}
	}
}
