/*
 * Serialization binder that resolves each type from its type name alone through Type.GetType and
 * ignores the assembly name it is given.
 */
namespace WELRONEX.TList
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    internal class AssemblyVersionBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType(typeName); 
        }
    }
}
