using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Util
{
    /// <summary>
    /// Lets a BinaryFormatter build only the types that a file of the program holds. A listed
    /// type from one of the program's own assemblies allows every type of that assembly; from the
    /// core library only the listed type itself is allowed. Anything else throws.
    /// </summary>
    public sealed class AllowedTypesBinder : SerializationBinder
    {
        private readonly Type[] _allowed;

        public AllowedTypesBinder(params Type[] allowed)
        {
            _allowed = allowed;
        }

        /// <summary>
        /// Assemblies are matched by simple name only, so the version and public key token in the
        /// stored name are ignored.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            var requestedName = new AssemblyName(assemblyName).Name;
            foreach (var allowed in _allowed)
            {
                if (allowed.Assembly.GetName().Name != requestedName)
                    continue;
                var type = allowed.Assembly == typeof(object).Assembly
                    ? (allowed.FullName == typeName ? allowed : null)
                    : allowed.Assembly.GetType(typeName);
                if (type != null)
                    return type;
            }
            throw new SerializationException("Otillåten typ i filen: " + typeName);
        }
    }
}
