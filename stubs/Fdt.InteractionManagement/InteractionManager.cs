// Stand-in for Fdt.InteractionManagement.InteractionManager of the DTM Common Component: loads the
// assembly a DynamicClassReference names (by its name, else as <DtmRootPath>/<name>.dll), creates
// the class and keeps it until disposed. An empty DtmRootPath is set to the folder the assembly
// came from. Initialize(true) also resolves assemblies a DTM needs from the root paths seen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cynorix.ClrExtension;
using Fdt.Dtm;
using Fdt.Dtm.Ui;
using Fdt.InteractionManagement.Configuration;

namespace Fdt.InteractionManagement
{
    public class InteractionManager : IInteractionManager, IDisposable
    {
        private readonly List<object> _loadedObjects = new List<object>();
        private readonly List<string> _dtmRootPaths = new List<string>();
        private readonly object _lock = new object();
        private bool _initialized;

        public InteractionManager()
            : this(new InteractionManagerConfiguration())
        {
        }

        public InteractionManager(InteractionManagerConfiguration configuration)
        {
        }

        public void Initialize(bool resolveFromDtmRootPaths)
        {
            if (resolveFromDtmRootPaths)
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveFromDtmRootPaths;
            }

            _initialized = true;
        }

        public IDtm LoadDtm(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return Load<IDtm>(objectLoadingInfo);
        }

        public IDtmInfoBuilder LoadDtmInfoBuilder(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return Load<IDtmInfoBuilder>(objectLoadingInfo);
        }

        public IDtmUiFunction LoadDtmUiFunction(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return Load<IDtmUiFunction>(objectLoadingInfo);
        }

        public IStaticFunction LoadStaticFunction(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return Load<IStaticFunction>(objectLoadingInfo);
        }

        public void Dispose()
        {
            List<object> loadedObjects;
            lock (_lock)
            {
                loadedObjects = new List<object>(_loadedObjects);
                _loadedObjects.Clear();
            }

            foreach (var disposable in loadedObjects.OfType<IDisposable>())
            {
                disposable.Dispose();
            }

            // Removing a handler that was never added does nothing.
            AppDomain.CurrentDomain.AssemblyResolve -= ResolveFromDtmRootPaths;
        }

        private T Load<T>(DtmObjectLoadingInfo objectLoadingInfo)
        {
            if (!_initialized)
            {
                throw new InvalidOperationException("The interaction manager is not initialized.");
            }

            if (objectLoadingInfo == null)
            {
                throw new ArgumentNullException("objectLoadingInfo");
            }

            DynamicClassReference classReference = objectLoadingInfo.DtmObjectRef;
            Assembly assembly = LoadAssembly(classReference.Assembly.AssemblyName, objectLoadingInfo.DtmRootPath);
            Type type = assembly.GetType(classReference.ClassName, true);
            if (!typeof(T).IsAssignableFrom(type))
            {
                throw new InvalidCastException(string.Format("{0} does not implement {1}.", type.FullName, typeof(T).FullName));
            }

            if (string.IsNullOrEmpty(objectLoadingInfo.DtmRootPath))
            {
                objectLoadingInfo.DtmRootPath = Path.GetDirectoryName(assembly.Location);
            }

            var instance = (T)Activator.CreateInstance(type);
            lock (_lock)
            {
                _loadedObjects.Add(instance);
                if (!_dtmRootPaths.Contains(objectLoadingInfo.DtmRootPath))
                {
                    _dtmRootPaths.Add(objectLoadingInfo.DtmRootPath);
                }
            }

            return instance;
        }

        private static Assembly LoadAssembly(string assemblyName, string dtmRootPath)
        {
            try
            {
                return Assembly.Load(assemblyName);
            }
            catch (FileNotFoundException)
            {
                if (string.IsNullOrEmpty(dtmRootPath))
                {
                    throw;
                }

                return Assembly.LoadFrom(Path.Combine(dtmRootPath, new AssemblyName(assemblyName).Name + ".dll"));
            }
        }

        private Assembly ResolveFromDtmRootPaths(object sender, ResolveEventArgs args)
        {
            string fileName = new AssemblyName(args.Name).Name + ".dll";
            lock (_lock)
            {
                foreach (var dtmRootPath in _dtmRootPaths)
                {
                    string path = Path.Combine(dtmRootPath, fileName);
                    if (File.Exists(path))
                    {
                        return Assembly.LoadFrom(path);
                    }
                }
            }

            return null;
        }
    }
}
