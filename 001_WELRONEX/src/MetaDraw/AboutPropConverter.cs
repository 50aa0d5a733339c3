using System;
using System.ComponentModel;
using System.Globalization;

namespace WELRONEX.MetaDraw
{
	/// <summary>
	/// Shows the value of MetaDraw.About in the property grid as the version it encodes: 10212 is
	/// 1.2.12, the version MDStreamHeader writes.
	/// </summary>
	public class AboutPropConverter : TypeConverter
	{
		/// <see cref="TypeConverter.ConvertTo" />
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if ((destinationType == typeof(string)) && (value is int))
			{
				int		iVersion = (int)value;

				return String.Format("Version {0}.{1}.{2}", iVersion / 10000, (iVersion / 100) % 100, iVersion % 100);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
