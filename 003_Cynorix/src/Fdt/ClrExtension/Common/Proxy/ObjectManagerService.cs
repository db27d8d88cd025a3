/*
 * Serves the host over a pipe named by the given id. Requests reach HandleRequest: loads go
 * through the interaction manager, window requests through the UI dispatcher, and calls on loaded
 * objects to the table's local invocation. The table is built with this service, whose
 * IGenericInvocation members each send a synchronous request to the host. An InitializeRequest
 * must come before any load, since it creates the interaction manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Threading;
using System.Xml;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Cynorix.ClrExtension.Common.ObjectManagement.Internals;
using Cynorix.ClrExtension.Common.Transporters;
using Fdt.Dtm.Ui;
using Fdt.FrameComponent.Utilities.DtmUiHosting;
using Fdt.InteractionManagement;
using Fdt.InteractionManagement.Configuration;


namespace Cynorix.ClrExtension.Common.Proxy
{
    /// <summary>
    /// Server end of the channel, in the surrogate process: answers the requests of
    /// <see cref="ObjectManagerServiceChannel"/> by loading DTM objects through an interaction
    /// manager into its object table, hands calls on them to that table, and sends the calls its
    /// objects make on objects of the host back over the channel.
    /// </summary>
    internal class ObjectManagerService : TransporterBase, IGenericInvocation
    {
        /// <summary>
        /// The pipe name, which is the id SurrogateProcess passes on the command line.
        /// </summary>
        private readonly string _id;
        private readonly ManagedObjectTable _managedObjectTable;
        /// <summary>
        /// Client windows are created and closed on the thread of this dispatcher.
        /// </summary>
        private readonly Dispatcher _uiDispatcher;
        /// <summary>
        /// Keyed with a value comparer, so the reference in a close request finds the one from the
        /// create request; locked because CreateClientWindow fills it on the UI thread while
        /// CloseClientWindow reads it on the calling thread.
        /// </summary>
        private readonly Dictionary<ObjectReference, WpfHost> _hosts = new Dictionary<ObjectReference, WpfHost>(new ObjectReferenceEqualityComparer());
        private ITransportServerChannel _serverChannel;
        private IInteractionManager _interactionManager;

        public ObjectManagerService(string id, Dispatcher uiDispatcher)
        {
            _id = id;
            _uiDispatcher = uiDispatcher;
            _managedObjectTable = new ManagedObjectTable(this);
        }

        /// <summary>
        /// Opens the pipe; listening begins once the host has connected.
        /// </summary>
        public void Start()
        {
            _serverChannel = GetChannelProvider().CreateServerChannel();
            _serverChannel.Start(_id);
            StartListening(_serverChannel);
        }

        /// <summary>
        /// Each IGenericInvocation member sends one request and waits for the host's matching
        /// response.
        /// </summary>
        void IGenericInvocation.InvokeDispose(ObjectReference target)
        {
            var request = new DisposeRequest() { Target = target };
            ExecuteSynchroneousRequest<DisposeRequest, DisposeResponse>(request);
        }

        void IGenericInvocation.Release(ObjectReference target, Int32 referenceCount)
        {
            var request = new ReleaseRequest() { Target = target, ReferenceCount = referenceCount };
            ExecuteSynchroneousRequest<ReleaseRequest, ReleaseResponse>(request);
        }

        InvokeResult IGenericInvocation.InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            var request = new InvokeMethodRequest(target, method, parameterCarriers);
            // Only the InvokeResult is returned; a remote exception inside it is left for the
            // caller to rethrow.
            return ExecuteSynchroneousRequest<InvokeMethodRequest, InvokeMethodResponse>(request).InvokeResult;
        }

        /// <summary>
        /// Each load answers the reference first and then the root path, because loading may
        /// resolve the path that is sent back with it.
        /// </summary>
        protected override TransporterResponse HandleRequest(TransporterRequest request)
        {
            // Calls from the host are carried out by the table's local side, which holds the
            // loaded objects.
            IGenericInvocation localInvocation = _managedObjectTable.LocalInvocation;
            switch (request)
            {
                case InvokeMethodRequest invokeMethodRequest:
                    return new InvokeMethodResponse
                    {
                        InvokeResult = localInvocation.InvokeMethod(invokeMethodRequest.Target, invokeMethodRequest.Method, invokeMethodRequest.ParameterCarriers)
                    };
                case ReleaseRequest releaseRequest:
                    localInvocation.Release(releaseRequest.Target, releaseRequest.ReferenceCount);
                    return new ReleaseResponse();
                case DisposeRequest disposeRequest:
                    localInvocation.InvokeDispose(disposeRequest.Target);
                    return new DisposeResponse();
                case InitializeRequest initializeRequest:
                    Initialize(initializeRequest.SurrogateConfiguration);
                    return new InitializeResponse();
                // The load cases use the interaction manager that InitializeRequest creates, so
                // that request has to be handled first.
                case LoadDtmRequest loadDtmRequest:
                    return new LoadDtmResponse
                    {
                        DtmReference = Load(loadDtmRequest.LoadingInfo, loadDtmRequest.UiCulture, _interactionManager.LoadDtm),
                        ResolvedDtmRootPath = loadDtmRequest.LoadingInfo.DtmRootPath
                    };
                case LoadDtmUiRequest loadDtmUiRequest:
                    return new LoadDtmUiResponse
                    {
                        DtmUiReference = Load(loadDtmUiRequest.LoadingInfo, loadDtmUiRequest.UiCulture, _interactionManager.LoadDtmUiFunction),
                        ResolvedDtmRootPath = loadDtmUiRequest.LoadingInfo.DtmRootPath
                    };
                // Info builder and static function loads pass no culture, so they run under the
                // thread's current UI culture.
                case LoadDtmInfoBuilderRequest loadDtmInfoBuilderRequest:
                    return new LoadDtmInfoBuilderResponse
                    {
                        DtmInfoReference = Load(loadDtmInfoBuilderRequest.LoadingInfo, null, _interactionManager.LoadDtmInfoBuilder),
                        ResolvedDtmRootPath = loadDtmInfoBuilderRequest.LoadingInfo.DtmRootPath
                    };
                case LoadStaticFunctionRequest loadStaticFunctionRequest:
                    return new LoadStaticFunctionResponse
                    {
                        StaticFunctionReference = Load(loadStaticFunctionRequest.LoadingInfo, null, _interactionManager.LoadStaticFunction),
                        ResolvedDtmRootPath = loadStaticFunctionRequest.LoadingInfo.DtmRootPath
                    };
                case CreateClientWindowRequest createClientWindowRequest:
                    return new CreateClientWindowResponse { WindowHandle = CreateClientWindow(createClientWindowRequest.DtmUiFunction) };
                case CloseClientWindowRequest closeClientWindowRequest:
                    CloseClientWindow(closeClientWindowRequest.DtmUiFunction);
                    return new CloseClientWindowResponse();
                case ChangeCultureRequest changeCultureRequest:
                    // Sets the default UI culture for threads of this process that have not set
                    // their own; the culture Load sets applies only during one load.
                    CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(changeCultureRequest.CultureName);
                    return new ChangeCultureResponse();
            }

            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_serverChannel != null)
                {
                    _serverChannel.Shutdown();
                    _serverChannel = null;
                }

                // The interaction manager is disposed only if its implementation is IDisposable;
                // the table is disposed last.
                var interactionManager = _interactionManager as IDisposable;
                if (interactionManager != null)
                {
                    interactionManager.Dispose();
                }

                _managedObjectTable.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The interaction manager is made from the configuration's serialized form, or with the
        /// default configuration when the host sent none.
        /// </summary>
        private void Initialize(SurrogateConfiguration surrogateConfiguration)
        {
            var configuration = new InteractionManagerConfiguration();
            if (!string.IsNullOrEmpty(surrogateConfiguration.InteractionManagerConfiguration))
            {
                using (var reader = XmlReader.Create(new StringReader(surrogateConfiguration.InteractionManagerConfiguration)))
                {
                    // The string must hold an InteractionManagerConfiguration as
                    // DataContractSerializer XML.
                    configuration = (InteractionManagerConfiguration)new DataContractSerializer(typeof(InteractionManagerConfiguration)).ReadObject(reader);
                }
            }

            _interactionManager = new InteractionManager(configuration);
            _interactionManager.Initialize(true);
        }

        /// <summary>
        /// Loads under the UI culture the request carries, if any, and adds the object to the
        /// table as a root under the interface it was loaded as.
        /// </summary>
        private ObjectReference Load<TInterface>(DtmObjectLoadingInfo objectLoadingInfo, string uiCulture, Func<DtmObjectLoadingInfo, TInterface> load)
        {
            // The saved culture is restored in finally, so a load that throws still leaves the
            // thread's UI culture as it was.
            CultureInfo threadCulture = Thread.CurrentThread.CurrentUICulture;
            if (uiCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(uiCulture);
            }

            try
            {
                return _managedObjectTable.AddLocalObject(load(objectLoadingInfo));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = threadCulture;
            }
        }

        private long CreateClientWindow(ObjectReference dtmUiFunctionRef)
        {
            // The object is looked up on the calling thread; only creating the control and its
            // host runs on the UI dispatcher, which Invoke waits for.
            var dtmUiControlFunction = _managedObjectTable.GetObject<IDtmUiControlFunction>(dtmUiFunctionRef);
            return _uiDispatcher.Invoke(() =>
            {
                WpfHost host = WpfHost.WrapDtmUiControl(dtmUiControlFunction.CreateControl(), GetType().Name);
                lock (_hosts)
                {
                    // A second window for the same UI function reference makes Add throw, and
                    // Dispatcher.Invoke passes that exception to the caller.
                    _hosts.Add(dtmUiFunctionRef, host);
                }

                // The handle travels as Int64 in CreateClientWindowResponse.
                return host.HwndSourceHandle.ToInt64();
            });
        }

        private void CloseClientWindow(ObjectReference dtmUiFunctionRef)
        {
            WpfHost host;
            lock (_hosts)
            {
                // An unknown reference makes the indexer throw KeyNotFoundException; a known one
                // is removed before its host is disposed on the UI thread.
                host = _hosts[dtmUiFunctionRef];
                _hosts.Remove(dtmUiFunctionRef);
            }

            _uiDispatcher.Invoke(host.Dispose);
        }
    }
}
