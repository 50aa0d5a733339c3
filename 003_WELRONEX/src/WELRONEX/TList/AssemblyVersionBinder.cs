/*
 * A serialization binder that resolves types by type name alone and ignores the assembly name it
 * is given.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
namespace WELRONEX.TList
{
	internal class AssemblyVersionBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			return Type.GetType(typeName);
		}
	}
}
