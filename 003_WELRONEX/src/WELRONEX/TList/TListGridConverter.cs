#region Using Directives 

using System;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace WELRONEX.TList

{
  /// <summary>
  ///   Type converter that exposes the properties of a grid object
  /// </summary>
  public class TListGridConverter : TypeConverter
  {
    /// <summary>
    /// Returns the grid's own properties so a property grid can expand them.
    /// </summary>
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] filter)
    {
      return TypeDescriptor.GetProperties(value, filter);
    }
    /// <summary>
    /// Must return true, or designers will not call GetProperties.
    /// </summary>
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      return true;
    }
  }
}
