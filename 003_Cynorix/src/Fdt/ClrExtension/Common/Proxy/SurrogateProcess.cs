/*
 * Each load first makes sure the helper is running, then asks the channel for a reference and
 * turns it into a local proxy through the ManagedObjectTable. IGenericInvocation calls coming back
 * from the helper are routed to that table's local invocation. Start-up runs under
 * _shutdownSyncLock: Connect launches the helper with id, language and DPI arguments and waits on
 * a named semaphore, and only then is the table created. Shutdown is driven by a timer that the
 * table's empty event starts; it closes everything once the empty state has lasted long enough. An
 * unexpected helper exit raises Crashed and closes the same way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Ui;
using Fdt.FrameComponent.Utilities.NativeMethods;


namespace Cynorix.ClrExtension.Common.Proxy
{
    /// <summary>
    /// Owns the helper process lifetime: starts it lazily on the first load, relays calls in both
    /// directions, and shuts it down once the object table has stayed empty for the grace period.
    /// It is the object loader that the extension proxy hands out for one target and configuration.
    /// </summary>
    internal class SurrogateProcess : IGenericInvocation, IObjectLoader
    {
        /// <summary>
        /// Five seconds after the local managedObjectTable becomes empty,
        /// the surrogate process is about to shutdown.
        /// </summary>
        private const int ShutdownAfterEmptyPeriod = 5000;
  
        /// <summary>
        /// Guards start, timer-driven shutdown, the empty event and Dispose against each other; the
        /// timer callback runs on a thread-pool thread.
        /// </summary>
        private readonly object _shutdownSyncLock = new object();

        private readonly string _surrogateProcessPath;
        private readonly SurrogateConfiguration _surrogateConfiguration;
        /// <summary>
        /// Both the table and the channel are null while the helper is not running, and a null
        /// _surrogateManager is the test CheckStartSurrogate uses.
        /// </summary>
        private ManagedObjectTable _managedObjectTable;
        private ObjectManagerServiceChannel _surrogateManager;
        /// <summary>
        /// Non-null only between Connect and Disconnect; the exit handler uses this to tell a crash
        /// from a requested stop.
        /// </summary>
        private Semaphore _shutdownSignal;
        private Timer _shutdownTimer;
        private CultureInfo _currentCulture;
        /// <summary>
        /// Time carried by the latest TableBecomeEmpty event, compared in ShutdownTimerCallback
        /// against the table's own LastEmptyTime.
        /// </summary>
        private DateTime _lastTableEmptyTimeFromEvent;

        public SurrogateProcess(string surrogateProcessPath, SurrogateConfiguration surrogateConfiguration)
        {
            _surrogateProcessPath = surrogateProcessPath;
            _surrogateConfiguration = surrogateConfiguration;
            // Kept so that a culture set before the helper starts is still sent when Connect runs.
            _currentCulture = Thread.CurrentThread.CurrentUICulture;
            // Created stopped, with infinite due time and period; only
            // HandleManagedObjectTableBecomeEmpty starts it.
            _shutdownTimer = new Timer(ShutdownTimerCallback, null, Timeout.Infinite, Timeout.Infinite);
        }

        public event ObjectLoaderCrashedEventHandler Crashed;

        public IDtm LoadDtm(DtmObjectLoadingInfo objectLoadingInfo)
        {
            // GetOrAddRemoteObject wraps the returned reference in a proxy, and the cast throws
            // InvalidCastException if that proxy is not an IDtm; the other loads follow the same
            // pattern.
            CheckStartSurrogate();
            var dtmProxyRef = _surrogateManager.LoadDtm(objectLoadingInfo);
            return (IDtm)_managedObjectTable.GetOrAddRemoteObject(dtmProxyRef);
        }

        public IDtmInfoBuilder LoadDtmInfoBuilder(DtmObjectLoadingInfo objectLoadingInfo)
        {
            CheckStartSurrogate();
            var dtmInfoProxyRef = _surrogateManager.LoadDtmInfoBuilder(objectLoadingInfo);
            return (IDtmInfoBuilder)_managedObjectTable.GetOrAddRemoteObject(dtmInfoProxyRef);
        }

        public IDtmUiFunction LoadDtmUi(DtmObjectLoadingInfo objectLoadingInfo)
        {
            CheckStartSurrogate();
            var uiProxyRef = _surrogateManager.LoadDtmUi(objectLoadingInfo);
            return (IDtmUiFunction)_managedObjectTable.GetOrAddRemoteObject(uiProxyRef);
        }

        public IStaticFunction LoadStaticFunction(DtmObjectLoadingInfo objectLoadingInfo)
        {
            CheckStartSurrogate();
            var proxyRef = _surrogateManager.LoadStaticFunction(objectLoadingInfo);
            return (IStaticFunction)_managedObjectTable.GetOrAddRemoteObject(proxyRef);
        }

        public void ChangeCulture(CultureInfo culture)
        {
            // Stored even when no helper runs, so that the next Connect applies it.
            _currentCulture = culture;
            if (_surrogateManager != null)
            {
                _surrogateManager.ChangeCulture(culture);
            }
        }

        public IntPtr CreateClientWindow(ObjectReference dtmUiFunctionRef)
        {
            if (_surrogateManager == null)
            {
                throw new InvalidOperationException();
            }
            CheckStartSurrogate();
            return _surrogateManager.CreateClientWindow(dtmUiFunctionRef);
        }

        public void CloseClientWindow(ObjectReference dtmUiFunctionRef)
        {
            if (_surrogateManager == null)
            {
                throw new InvalidOperationException();
            }
            _surrogateManager.CloseClientWindow(dtmUiFunctionRef);
        }

        IDtm IObjectLoader.CreateDtmProxy(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return LoadDtm(objectLoadingInfo);
        }

        IDtmInfoBuilder IObjectLoader.CreateDtmInfoBuilderProxy(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return LoadDtmInfoBuilder(objectLoadingInfo);
        }

        IDtmUiFunction IObjectLoader.CreateDtmUiFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return LoadDtmUi(objectLoadingInfo);
        }

        IStaticFunction IObjectLoader.CreateStaticFunctionProxy(DtmObjectLoadingInfo objectLoadingInfo)
        {
            return LoadStaticFunction(objectLoadingInfo);
        }

        /// <summary>
        /// The control is a window of the helper; its handle is what the frame receives.
        /// </summary>
        Object IObjectLoader.CreateDtmUiFunctionControl(IDtmUiFunction dtmUiFunction)
        {
            // Only proxies deriving from RemoteProxyBase are accepted, because their
            // ObjectReference is what the helper knows; others throw InvalidCastException.
            return CreateClientWindow(((RemoteProxyBase)dtmUiFunction).ObjectReference);
        }

        void IObjectLoader.CloseDtmUiFunctionControl(IDtmUiFunction dtmUiFunction)
        {
            CloseClientWindow(((RemoteProxyBase)dtmUiFunction).ObjectReference);
        }

        void IGenericInvocation.InvokeDispose(ObjectReference target)
        {
            // Calls from the helper target objects living in this process, so they go to the
            // table's LocalInvocation.
            _managedObjectTable.LocalInvocation.InvokeDispose(target);
        }

        void IGenericInvocation.Release(ObjectReference target, Int32 referenceCount)
        {
            _managedObjectTable.LocalInvocation.Release(target, referenceCount);
        }

        InvokeResult IGenericInvocation.InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterEnvelopes)
        {
            return _managedObjectTable.LocalInvocation.InvokeMethod(target, method, parameterEnvelopes);
        }


        public void Dispose()
        {
            // Runs under the lock so a timer tick cannot close at the same time. The timer is
            // disposed and nulled last, so a later empty event finds it null and does nothing.
            lock(_shutdownSyncLock)
            {
                CloseSurrogate();
                if (_shutdownTimer != null)
                {
                    _shutdownTimer.Dispose();
                    _shutdownTimer = null;
                }
            }
        }

        #region Surrogate Start, Stop

        private void Connect()
        {
            // The same string names both semaphores, is the first command-line argument and is the
            // channel id, which is how the two processes find each other.
            var id = Guid.NewGuid().ToString("D");
            // Initial count 0 and maximum 1; the only Release on it in this class is the single
            // one in Disconnect.
            _shutdownSignal = new Semaphore(0, 1, "ShutdownSurrogateProcess_" + id);
            // Starts at zero, so WaitOne below blocks until the other process releases it.
            using (var waitForProcessStartingSignal = new Semaphore(0, 1, "SurrogateProcessStarted_" + id))
            {
                string languageId = Thread.CurrentThread.CurrentUICulture.Name;
                // Keeps the language argument non-empty; arguments are separated by spaces, so an
                // empty name would leave the command line one token short.
                if (string.IsNullOrEmpty(languageId))
                    languageId = CultureInfo.InvariantCulture.TwoLetterISOLanguageName;

                string dpiAwareness = GetDpiAwareness();

                // The command line has the form "id language dpi", for example a GUID, then en-US,
                // then PerMonitorDpiAware, and is formatted with the invariant culture.
                var p = Process.Start(new ProcessStartInfo(_surrogateProcessPath, string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", id, languageId, dpiAwareness)));
                // register child process
                _surrogateConfiguration.ChildProcessManager?.RegisterChildProcess(p);
                // Exited fires only with EnableRaisingEvents set to true.
                p.EnableRaisingEvents = true;
                p.Exited += HandleSurrogateProcessExitedEvent;
                // Blocks until the helper signals that it has started; a helper that exits before
                // signalling ends the wait with an exception instead of blocking this call.
                while (!waitForProcessStartingSignal.WaitOne(1000))
                {
                    if (p.HasExited)
                        throw new InvalidOperationException("The surrogate process exited before signalling its start.");
                }
                waitForProcessStartingSignal.Close();
            }

            // The channel is created only after the helper has signalled. Then Connect, Initialize
            // and ChangeCulture run in that order, because requests need an open connection.
            _surrogateManager = new ObjectManagerServiceChannel(id, this);
            _surrogateManager.Connect();
            _surrogateManager.Initialize(_surrogateConfiguration);
            _surrogateManager.ChangeCulture(_currentCulture);
        }

        private void HandleSurrogateProcessExitedEvent(object sender, EventArgs e)
        {
            var process = sender as Process;
            if (process == null)
                return;

            // Disconnect nulls _shutdownSignal, so an exit after a normal close skips this block.
            // Only an exit while still connected counts as a crash, and Crashed subscribers run
            // before the table and channel are torn down.
            if (_shutdownSignal != null)
            {
                Crashed?.Invoke(this);
                CloseSurrogate();
            }
        }

        private void Disconnect()
        {
            if (_surrogateManager != null)
            {
                // The channel is disconnected before the shutdown semaphore is released and
                // disposed afterwards; with no channel, all of these steps are skipped.
                _surrogateManager.Disconnect();
               
                _shutdownSignal.Release(1);
                _shutdownSignal.Close();
                _shutdownSignal = null;

                _surrogateManager.Dispose();
                _surrogateManager = null;
            }
        }

        private void StartSurrogate()
        {
            Connect();

            // The table is built on the connected channel, so its remote proxies send their calls
            // through it.
            _managedObjectTable = new ManagedObjectTable(_surrogateManager, 1000);

            // This subscription is the only way the shutdown timer gets started.
            _managedObjectTable.TableBecomeEmpty += HandleManagedObjectTableBecomeEmpty;
        }

 
        private void HandleManagedObjectTableBecomeEmpty(DateTime time)
        {
            lock (_shutdownSyncLock)
            {
                _lastTableEmptyTimeFromEvent = time;

                if (_shutdownTimer != null)
                {
                    // A due time of 0 runs the first check at once, then every 5000 ms. That first
                    // tick returns early because the grace period has not yet passed.
                    _shutdownTimer.Change(0, SurrogateProcess.ShutdownAfterEmptyPeriod);
                }
            }
        }

        private void CloseSurrogate()
        {
            // Only stops further ticks; the timer object stays, so a later start can run the
            // shutdown check again.
            if (_shutdownTimer != null)
                _shutdownTimer.Change(Timeout.Infinite, Timeout.Infinite);

            if (_managedObjectTable != null)
            {
                // Unsubscribed before Dispose so the old table can no longer start the timer for a
                // helper that is going away.
                _managedObjectTable.TableBecomeEmpty -= HandleManagedObjectTableBecomeEmpty;

                _managedObjectTable.Dispose();
                _managedObjectTable = null;
            }

            Disconnect();
        }

        private void CheckStartSurrogate()
        {
            lock (_shutdownSyncLock)
            {
                // The lock keeps two threads doing a first load at the same time from launching
                // two helpers.
                if (_surrogateManager == null)
                {
                    StartSurrogate();
                }
            }

        }

        private void ShutdownTimerCallback(Object state)
        {
            lock (_shutdownSyncLock)
            {
                // Already closed, by a crash or an earlier tick, so there is nothing to check.
                if (_managedObjectTable == null)
                {
                    return;
                }
                DateTime lastEmptyTime = _managedObjectTable.LastEmptyTime;
                // A LastEmptyTime of DateTime.MinValue stops the ticks until the next
                // TableBecomeEmpty event restarts them.
                if (lastEmptyTime == DateTime.MinValue)
                {
                    if (_shutdownTimer != null)
                        _shutdownTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }
                else
                {
                    // Waits if the table's LastEmptyTime is newer than the event recorded, or if
                    // less than 5000 ms have passed. For example, with the event at t=0 a tick at
                    // t=0 sees 0 ms and returns, while the tick near t=5 s proceeds once 5000 ms
                    // have elapsed.
                    if (lastEmptyTime > _lastTableEmptyTimeFromEvent || (DateTime.Now - lastEmptyTime).TotalMilliseconds < SurrogateProcess.ShutdownAfterEmptyPeriod)
                    {
                        return;
                    }

                    bool close = false;
                    // With ForceShutdown it is enough that no remote objects remain; otherwise the
                    // table must hold no objects at all.
                    if (_surrogateConfiguration.ForceShutdown)
                    {
                        // shutdown when no remote  objects
                        if (!_managedObjectTable.HasRemoteObjects)
                            close = true;
                    }
                    else
                    {
                        // shutdown when table is empty
                        if (!_managedObjectTable.HasObjects)
                            close = true;
                    }

                    if (close)
                    {
                        // Closing from a tick stops the timer but keeps it, so a later load that
                        // restarts the helper can arm it again.
                        CloseSurrogate();
                    }
                }
            }
        }
        #endregion

        #region DPI

        private static string GetDpiAwareness()
        {
            var version = Environment.OSVersion.Version;
            // The strings returned here are passed to the helper as its third command-line
            // argument.
            if (version.Major == 6 && version.Minor < 2)
            {
                // windows version < 8
                // DPI-aware is an application-wide setting
                if (User32.IsProcessDPIAware())
                    return "IsDpiAware";
                else
                    return "NotDpiAware";
            }
            else if ((version.Major == 6 && version.Minor >= 2) || (version.Major > 6))
            {
                // windows version >= 8
                // There can be a different awareness value for each monitor (appcustom settings)
                ProcessDpiAwareness processDpiAwareness;
                if (!Shcore.SafeGetProcessDpiAwareness(out processDpiAwareness))
                {
                    // old version of SHCore.dll -> fallback to application-wide setting
                    if (User32.IsProcessDPIAware())
                        return "IsDpiAware";
                    else
                        return "NotDpiAware";
                }
                else
                {
                    // An awareness value outside these three cases falls through to the final
                    // "NotDpiAware".
                    switch(processDpiAwareness)
                    {
                        case ProcessDpiAwareness.Process_DPI_Unaware: return "DpiUnaware"; 
                        case ProcessDpiAwareness.Process_System_DPI_Aware: return "SystemDpiAware";
                        case ProcessDpiAwareness.Process_Per_Monitor_DPI_Aware: return "PerMonitorDpiAware";
                    }
                }
            }
            // Also the result for Windows major versions below 6, which neither branch above
            // handles.
            return "NotDpiAware";
        }
        #endregion
        
    }
}
