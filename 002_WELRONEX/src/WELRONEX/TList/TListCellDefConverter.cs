/*
 * Lets a property grid expand a cell definition: it reports that sub-properties exist, then
 * returns the value's own properties, filtered by the attributes the grid passes in.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	public class TListCellDefConverter : System.ComponentModel.TypeConverter
	{
		[return: MarshalAs (UnmanagedType.U1)]
	public override bool GetPropertiesSupported (System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.PropertyDescriptorCollection GetProperties (System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] filter)
		{
			return System.ComponentModel.TypeDescriptor.GetProperties(value, filter);
		}
	}
}
