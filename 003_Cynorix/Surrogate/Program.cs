using System;
using System.Threading;
using System.Windows.Threading;
using Cynorix.ClrExtension.Common.Proxy;

namespace Cynorix.ClrExtension.Surrogate
{
    /// <summary>
    /// Start of the surrogate program. SurrogateProcess starts it with the channel id, the language
    /// name and the DPI awareness text; only the id is read here, the culture follows in the
    /// requests. It serves the channel until the host releases the shutdown semaphore.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string id = args[0];
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            using (var shutdownSignal = Semaphore.OpenExisting("ShutdownSurrogateProcess_" + id))
            using (var service = new ObjectManagerService(id, dispatcher))
            {
                service.Start();
                using (var startedSignal = Semaphore.OpenExisting("SurrogateProcessStarted_" + id))
                {
                    startedSignal.Release();
                }

                // This thread runs the dispatcher that client windows live on until shutdown.
                ThreadPool.RegisterWaitForSingleObject(shutdownSignal, (state, timedOut) => dispatcher.InvokeShutdown(), null, Timeout.Infinite, true);
                Dispatcher.Run();
            }
        }
    }
}
