using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// Resolves the assembly-qualified type names of messages. An assembly already loaded under
    /// the same simple name is used whatever its version, so names written by another CLR
    /// resolve too. Throws when the type cannot be found.
    /// </summary>
    internal static class TypeParser
    {
        private static readonly Dictionary<String, Type> _cache = new Dictionary<String, Type>();
        private static readonly object _cacheLock = new object();

        public static Type GetType(String typeName)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }

            lock (_cacheLock)
            {
                if (_cache.TryGetValue(typeName, out var cached))
                {
                    return cached;
                }
            }

            Type type = Type.GetType(typeName, ResolveAssembly, ResolveType, true);
            lock (_cacheLock)
            {
                _cache[typeName] = type;
            }

            return type;
        }

        private static Assembly ResolveAssembly(AssemblyName assemblyName)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => String.Equals(a.GetName().Name, assemblyName.Name, StringComparison.OrdinalIgnoreCase));
            return loaded ?? Assembly.Load(assemblyName);
        }

        private static Type ResolveType(Assembly assembly, String name, Boolean ignoreCase)
        {
            return assembly == null ? Type.GetType(name, false, ignoreCase) : assembly.GetType(name, false, ignoreCase);
        }
    }
}
