// Stand-in for the COM registry through which the OEM FDT container runtime starts FDT 1.2 DTMs by
// ProgId. There is no COM registry here: a ProgId names the public .NET class of an FDT 1.2 DTM
// that COM registration registers under it (its ProgId attribute, else its full name), looked up
// in the loaded assemblies and then in the assemblies of the program folder, where the DTMs are
// installed here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace OEMFDTContainer.Runtime.Impl
{
    internal static class ComClasses
    {
        /// <summary>
        /// The DTM class registered under the ProgId, or null. Assemblies named like the start of the
        /// ProgId ("Fdt.NI" for "Fdt.NI.CommunicationBoard") are looked in first.
        /// </summary>
        public static Type FindDtmClass(string progId)
        {
            Type found = AppDomain.CurrentDomain.GetAssemblies().Select(a => Find(a, progId)).FirstOrDefault(t => t != null);
            IEnumerable<string> files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                .OrderByDescending(f => progId.StartsWith(Path.GetFileNameWithoutExtension(f) + ".", StringComparison.OrdinalIgnoreCase));
            foreach (string file in files)
            {
                if (found != null)
                {
                    break;
                }
                try
                {
                    found = Find(Assembly.LoadFrom(file), progId);
                }
                catch (Exception)
                {
                    // Native libraries and assemblies that do not load register no DTM.
                }
            }
            return found;
        }

        private static Type Find(Assembly assembly, string progId)
        {
            Type[] types;
            try
            {
                types = assembly.IsDynamic ? new Type[0] : assembly.GetExportedTypes();
            }
            catch (Exception)
            {
                return null;
            }
            return types.FirstOrDefault(t => ProgId(t) == progId && IsDtm(t));
        }

        private static bool IsDtm(Type type)
        {
            try
            {
                return type.IsClass && !type.IsAbstract && typeof(Jigfdt.Fdt100.IDtm).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                // A class whose fields need an assembly that is not here (WPF on Mono) is no DTM to start.
                return false;
            }
        }

        private static string ProgId(Type type)
        {
            var attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
            return attribute == null ? type.FullName : attribute.Value;
        }
    }
}
