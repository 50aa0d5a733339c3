/*
 * Reports that the value's properties are supported and returns them through TypeDescriptor,
 * filtered by the given attributes, so a designer can expand the value into its properties.
 */
namespace WELRONEX.TList
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Summary description for TListGridConverter.
	/// </summary>
	public partial class TListGridConverter : TypeConverter
	{
		[return:MarshalAs(UnmanagedType.U1)]
		public override bool GetPropertiesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context, Object value, Attribute[] filter )
		{
 
			// The filter is passed straight through; a null filter leaves the value's properties
			// unfiltered.
			PropertyDescriptorCollection propCol =TypeDescriptor.GetProperties(value, filter);
			
			return propCol;
		}
	}
}
