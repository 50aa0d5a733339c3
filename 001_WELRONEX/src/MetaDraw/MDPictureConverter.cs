using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters.Binary;

namespace WELRONEX.MetaDraw
{
	/// <summary>
	/// Type converter used to display the MDPicture
	/// as a string.
	/// </summary>
	public class MDPictureConverter : TypeConverter
	{
		/// <summary>
		/// Convert the object to a string representation or
		/// pass it on for conversion by the native converter
		/// </summary>
		/// <see cref="System.ComponentModel.TypeConverter.ConvertTo">
		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture,
			object value,
			Type destinationType)
		{
			// Only conversion to a string is handled here; every other target type goes to the
			// base converter.
			if (destinationType == typeof(string))
			{
				MDPicture	pPicture = value as MDPicture;

				// A value that is null or not an MDPicture is shown as "(None)".
				return ((pPicture == null) ? "(None)" : pPicture.GetTypeAsString());
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
