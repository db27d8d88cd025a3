// Stand-in for System.ServiceProcess.ServiceController of the .NET Framework: the Windows service
// manager is replaced by a table held in this process, where every named service starts Stopped.
using System.Collections.Generic;
using System.Threading;

namespace System.ServiceProcess
{
    public class ServiceController : IDisposable
    {
        private static readonly Dictionary<string, ServiceControllerStatus> services = new Dictionary<string, ServiceControllerStatus>(StringComparer.OrdinalIgnoreCase);

        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
            lock (services)
            {
                // Every name is accepted and starts Stopped, whereas the real class throws on
                // Status for a service that is not installed.
                if (!services.ContainsKey(name))
                    services[name] = ServiceControllerStatus.Stopped;
            }
        }

        public string DisplayName
        {
            get { return name; }
        }

        public ServiceControllerStatus Status
        {
            // Read live here; the real class caches it until Refresh.
            get { lock (services) return services[name]; }
        }

        public void Start()
        {
            lock (services)
            {
                if (services[name] != ServiceControllerStatus.Stopped)
                    throw new InvalidOperationException("Cannot start service " + name + " on computer '.'.");
                services[name] = ServiceControllerStatus.Running;
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        public void Dispose()
        {
        }
    }
}
