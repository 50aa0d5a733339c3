using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace WELRONEX.TList
{
  [Guid("10f513c9-8b09-4acd-aea1-ad3e33a79551")]
  public partial class TListGridConverter
  {
		/// <summary>
		/// Adds string as a source type on top of the base converter's default behaviour; the
		/// other part of this class lets designers show the grid as an expandable property.
		/// </summary>
		override public Boolean CanConvertFrom(ITypeDescriptorContext context,
														 Type srcType)
		 {
      
      return srcType == typeof(String) ||
                   base.CanConvertFrom(context,srcType);
		 }
  }
}
