using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace WELRONEX.MetaDraw
{
	public partial class MDPicture
	{
		/// <summary>
		/// Wraps a picture the engine holds; no managed image is kept.
		/// </summary>
		internal unsafe MDPicture(TMObject* pData)
		{
			Init();
			m_pData = pData;
		}

		/// <summary>
		/// Wraps a container of pictures the engine holds; a container is a picture object too.
		/// </summary>
		internal unsafe MDPicture(TMContainer* pData)
			: this((TMObject*)pData)
		{
		}

		/// <summary>
		/// Restores the type and the image written by GetObjectData.
		/// </summary>
		protected MDPicture(SerializationInfo info, StreamingContext context)
		{
			Init();
			m_eType = (PictureType)info.GetValue("Type", typeof(PictureType));
			m_pImage = info.GetValue("Image", typeof(object));
		}

		/// <summary>
		/// Loads an icon from a .ico file and any other file as an image; a file that cannot be
		/// read throws.
		/// </summary>
		public void FromFile(string fileName)
		{
			object		pImage;

			if (String.Compare(Path.GetExtension(fileName), ".ico", StringComparison.OrdinalIgnoreCase) == 0)
			{
				pImage = new Icon(fileName);
			}
			else
			{
				pImage = Image.FromFile(fileName);
			}
			Dispose();
			m_pImage = pImage;
			m_eType = Func.GetTypeFromImage(pImage);
		}

		/// <summary>
		/// Releases the picture held; the picture is then empty with type None.
		/// </summary>
		public void Dispose()
		{
			IDisposable	pImage = m_pImage as IDisposable;

			if (pImage != null)
			{
				pImage.Dispose();
			}
			Init();
		}

		/// <summary>
		/// The text the property grid shows for the picture.
		/// </summary>
		public string GetTypeAsString()
		{
			return ((m_eType == PictureType.None) ? "(None)" : m_eType.ToString());
		}

		/// <see cref="ISerializable.GetObjectData" />
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Type", m_eType);
			info.AddValue("Image", m_pImage);
		}
	}
}
