using System;

namespace WELRONEX.MetaDraw
{
	/// <summary>
	/// Marks the MetaDraw properties that SaveProperties writes and LoadProperties reads back.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class MDSerializableAttribute : Attribute
	{
	}
}
