/*
 * Resolves each deserialized type from its type name alone and ignores the assembly name stored in
 * the stream.
 */
using System; 
using System.Runtime.Serialization; 
using System.Runtime.Serialization.Formatters; 

namespace WELRONEX.MetaDraw
{
	class AssemblyVersionBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			return Type.GetType(typeName);
		}
	}
}
