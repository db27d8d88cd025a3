// Stand-in for Fdt.InteractionManagement.InteractionManager of the DTM Common Component: loads the
// assembly a DynamicClassReference names (by its name, else as <DtmRootPath>/<name>.dll), creates
// the class and keeps it until disposed. An empty DtmRootPath is set to the folder the assembly
// came from. Initialize(true) also resolves assemblies a DTM needs from the root paths seen.
// A DTM whose class is a device model of the DTM framework is created as the Common Component does:
// its DTM component for the loading info's device type (none named: the DTM's only one) and system tag, with the DTM's configuration
// (the class marked DtmConfiguration among the assemblies of its root path), then the device model
// with that component; the component is the IDtm handed back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cynorix.ClrExtension;
using Fdt.Dtm;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.Ui;
using Fdt.InteractionManagement.Configuration;
using SydaRio.DtmManager.FdtIntegration;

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
            bool deviceModel = typeof(T) == typeof(IDtm) && typeof(DeviceModelBase).IsAssignableFrom(type);
            if (!deviceModel && !typeof(T).IsAssignableFrom(type))
            {
                throw new InvalidCastException(string.Format("{0} does not implement {1}.", type.FullName, typeof(T).FullName));
            }

            if (string.IsNullOrEmpty(objectLoadingInfo.DtmRootPath))
            {
                objectLoadingInfo.DtmRootPath = Path.GetDirectoryName(assembly.Location);
            }

            T instance;
            if (deviceModel)
            {
                IDtmConfiguration configuration = LoadDtmConfiguration(objectLoadingInfo.DtmRootPath);
                // A loader that names no device type (001's worker) gets the DTM's only device type.
                TypeConfiguration deviceType = objectLoadingInfo.DtmTypeId == Guid.Empty && configuration.GetDeviceTypes(null).Count() == 1
                    ? configuration.GetDeviceTypes(null).Single()
                    : configuration.GetDeviceType(objectLoadingInfo.DtmTypeId);
                if (deviceType == null)
                {
                    throw new ArgumentException("The DTM does not support the device type " + objectLoadingInfo.DtmTypeId + ".", "objectLoadingInfo");
                }

                var component = new DtmComponent(configuration, deviceType.Identity.Id, objectLoadingInfo.DtmSystemTag, deviceType.Identity.Name, null);
                Activator.CreateInstance(type, component);
                instance = (T)(object)component;
            }
            else
            {
                instance = (T)Activator.CreateInstance(type);
            }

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

        private static IDtmConfiguration LoadDtmConfiguration(string dtmRootPath)
        {
            foreach (string file in Directory.GetFiles(dtmRootPath, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    // Native libraries and assemblies whose types do not all load hold no DTM configuration.
                    continue;
                }

                Type configurationType = types.FirstOrDefault(candidate => candidate.IsDefined(typeof(DtmConfigurationAttribute), false));
                if (configurationType != null)
                {
                    var configuration = (IDtmConfiguration)Activator.CreateInstance(configurationType);
                    configuration.Initialize(dtmRootPath, null, null);
                    return configuration;
                }
            }

            throw new FileNotFoundException("No DTM configuration in " + dtmRootPath + ".");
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
