// Stand-in for GaltaVia.FrameShellApplication.ContainerService of the frame shell.
using System;
using System.Collections.Generic;
using System.Threading;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell's service container: services are registered by their contract type.</summary>
    public class ContainerService : IContainerService
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public SynchronizationContext UIExecutionContext { get; set; }

        public void Register<T>(T service)
        {
            lock (_services)
            {
                _services[typeof(T)] = service;
            }
        }

        /// <summary>The registered service, or null (default) when none is registered.</summary>
        public T Resolve<T>()
        {
            lock (_services)
            {
                object service;
                return _services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
            }
        }
    }
}
