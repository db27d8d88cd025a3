namespace Cynorix.ClrExtension.Common.ObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using Cynorix.ClrExtension.Common.Exceptions;
    using Cynorix.ClrExtension.Common.Messages;
    using Cynorix.ClrExtension.Common.Messages.PassThroughInvocation;
    using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
    using Cynorix.ClrExtension.Common.ObjectManagement.Internals;
    using Cynorix.ClrExtension.Common.ObjectManagement.PassThroughInvocation;
    using Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies;
    using Fdt;
    /// <summary>
    /// Manages the creation of interface proxies in all the CLR's Domains per Process.
    /// </summary>
    internal class ManagedObjectTable : IGenericInvocation, IManagedObjectTable, IDisposable, IPassThroughInvoker
    {
        #region Fields

        /// <summary>
        /// Used as the WaitOne timeout in CollectUnreferencedProxies, so it is in milliseconds;
        /// with the default of 1000 a collection pass runs about once a second.
        /// </summary>
        private const int DefaultProxyCollectionSpan = 1000;
        private readonly int _proxyCollectionSpan;

        /// <summary>
        /// Guards only the three async-call dictionaries; the object table, root set, keep-alive
        /// list and empty timestamp use _managedObjectsLock instead.
        /// </summary>
        private readonly object _asyncCallsLock = new object();
        /// <summary>
        /// First eight characters of a fresh Guid; it is handed to every ManagedLocalObject and
        /// ManagedRemoteObject this table creates and to trace calls, so entries can be told apart
        /// per table.
        /// </summary>
        private readonly string _id;
        /// <summary>
        /// Built with ObjectReferenceEqualityComparer, so two distinct ObjectReference instances
        /// that the comparer treats as equal address the same entry. Read and written under
        /// _managedObjectsLock, except in HasObjects.
        /// </summary>
        private readonly Dictionary<ObjectReference, ManagedObject> _managedObjects;
        /// <summary>
        /// Holds references added as roots: local objects registered through the public generic
        /// AddLocalObject, and remote entries whose proxy is a RootRemoteProxy. Once the last root
        /// is removed while other entries remain, NeedExtraGc turns true.
        /// </summary>
        private readonly HashSet<ObjectReference> _rootObjects;
        private readonly object _managedObjectsLock;
        private readonly IGenericInvocation _remoteInvocation;
        /// <summary>
        /// Objects pinned through KeepAlive; this list holds strong references to them until
        /// AllowCollection removes them.
        /// </summary>
        private readonly List<object> _keepAliveObjects;

        private readonly Thread _collectorThread;
        private readonly AutoResetEvent _stopCollectEvent;
        private readonly GcOrdinator _gcOrdinator;

        /// <summary>
        /// Asynchronous calls this side started on the remote side, keyed by the proxy's Id; an
        /// entry is added by AddAsyncCall and removed when InvokeAsyncCallback receives its
        /// completion.
        /// </summary>
        private readonly Dictionary<Guid, AsyncResultRemoteProxy> _outgoingAsyncCalls;
        /// <summary>
        /// IAsyncResult values returned by local Begin methods, keyed by the call's
        /// AsyncResultReference; cancel reads an entry, while the end call reads and removes it.
        /// </summary>
        private readonly Dictionary<Guid, IAsyncResult> _incomingAsyncCalls;
        /// <summary>
        /// For async calls relayed to another table, maps the call's Guid to the invocation that
        /// relayed it, so progress, completion callbacks and cancellation are sent back along the
        /// same route.
        /// </summary>
        private readonly Dictionary<Guid, IGenericInvocation> _passThroughAsyncCalls;
        /// <summary>
        /// DateTime.MinValue while the table holds entries; set to DateTime.Now at the moment the
        /// last entry is removed.
        /// </summary>
        private DateTime _lastEmptyTime;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ManagedObjectTable"/> class.
        /// </summary>
        /// <param name="remoteInvocation">A service to invoke remote methods.</param>
        /// <param name="proxyCollectionSpan">Span interval for collecting remote proxies.</param>
        public ManagedObjectTable(IGenericInvocation remoteInvocation, int proxyCollectionSpan = DefaultProxyCollectionSpan)
        {
            // Read by the collector thread as its wait interval, so it must be set before that
            // thread starts at the end of this constructor.
            _proxyCollectionSpan = proxyCollectionSpan;
            // The "D" format lays a Guid out as 8-4-4-4-12 hex groups, so the short id is the
            // first group of eight hex digits.
            _id = GetShortId(Guid.NewGuid());
            var message = string.Format(CultureInfo.InvariantCulture, "New instance created in {0} CLR{1} with type defined in {2}.", AppDomain.CurrentDomain.FriendlyName, Environment.Version.Major, GetType().Assembly.GetName().Name);
            this.TraceMot(message);
            this._remoteInvocation = remoteInvocation;
            // All collections are created before the collector thread starts, because that thread
            // reads _managedObjects on its first pass.
            this._managedObjects = new Dictionary<ObjectReference, ManagedObject>(new ObjectReferenceEqualityComparer());
            this._rootObjects = new HashSet<ObjectReference>();
            this._keepAliveObjects = new List<object>();
            this._managedObjectsLock = new object();

            // GcOrdinator gets a delegate rather than a value, so each time it calls it, it reads
            // the current NeedExtraGc under the table lock.
            this._gcOrdinator = new GcOrdinator(() => this.NeedExtraGc);

            this._outgoingAsyncCalls = new Dictionary<Guid, AsyncResultRemoteProxy>();
            this._incomingAsyncCalls = new Dictionary<Guid, IAsyncResult>();
            this._passThroughAsyncCalls = new Dictionary<Guid, IGenericInvocation>();
            this._stopCollectEvent = new AutoResetEvent(false);
            // IsBackground is false, so this thread keeps the process running until Dispose
            // signals and joins it. It also copies the creating thread's UI culture.
            this._collectorThread = new Thread(this.CollectUnreferencedProxies)
            {
                IsBackground = false,
                Priority = ThreadPriority.BelowNormal,
                Name = "Proxy Garbage Collector",
                CurrentUICulture = Thread.CurrentThread.CurrentUICulture,
            };
            // The thread runs from construction on; every instance must be disposed to end it.
            this._collectorThread.Start();
        }

        #endregion

        /// <summary>
        /// Occurs when all root objects removed and no object left in table.
        /// </summary>
        public event Action<DateTime> TableBecomeEmpty;

        #region IManagedObjectTable Members

        /// <summary>
        /// Returns a value indicating whether the table has any objects.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "The source code is shared in other projects, and this property is used in other projects.")]
        public bool HasObjects
        {
            get
            {
                // Counts every entry, local and remote; unlike the other accessors it reads the
                // count without taking _managedObjectsLock.
                return this._managedObjects.Count > 0;
            }
        }

        /// <summary>
        /// Returns a value indicating whether the table has remote objects.
        /// </summary>
        public bool HasRemoteObjects
        {
            get
            {
                lock (this._managedObjectsLock)
                {
                    // Scans every entry under the lock, so the cost grows with the table size.
                    return this._managedObjects.Any(static pair => pair.Value is ManagedRemoteObject);
                }
            }
        }

        /// <summary>
        /// Returns the service interface used to invoke remote methods locally.
        /// </summary>
        public IGenericInvocation LocalInvocation
        {
            get
            {
                // The table itself handles calls arriving from the other side through its explicit
                // IGenericInvocation members, so it is returned as the local endpoint.
                return this;
            }
        }

        public DateTime LastEmptyTime
        {
            get
            {
                // Taken under the lock because AddManagedObject and RemoveManagedObjectFromTable
                // write this value from other threads.
                lock (this._managedObjectsLock)
                {
                    return this._lastEmptyTime;
                }
            }
        }

        /// <summary>
        /// Actually DisposeObject, but be avoid to conflict with IDisposable.
        /// </summary>
        void IGenericInvocation.InvokeDispose(ObjectReference target)
        {
            ManagedObject managedObject;
            // Only the lookup runs under the lock; DisposeInnerObject runs after it is released,
            // so a slow dispose does not hold up other table operations.
            lock (this._managedObjectsLock)
            {
                if (!this._managedObjects.TryGetValue(target, out managedObject))
                {
                    throw new RemoteCallException("InvokeDispose lost target");
                }
            }

            // Only local objects can be disposed through this path; an entry holding a remote
            // proxy raises NotSupportedException. The entry stays in the table afterwards, since
            // only a release removes it.
            var localObject = managedObject as ManagedLocalObject;
            if (localObject == null)
            {
                throw new NotSupportedException("Logic of MangedObjectTable changed, need to update.");
            }

            managedObject.TraceOperation("InvokeDispose");
            try
            {
                // Any exception from the inner dispose reaches the caller as a RemoteCallException
                // with the original as its inner exception.
                localObject.DisposeInnerObject();
            }
            catch (Exception e)
            {
                throw new RemoteCallException("Dispose local object failed.", e);
            }
        }

        /// <summary>
        /// Releases the object.
        /// </summary>
        /// <param name="target">The target.</param>
        void IGenericInvocation.Release(ObjectReference target, int referenceCount)
        {
            TraceManagedObject(this._id, target, "Release");
            // referenceCount is the number of references the other side returns at once;
            // ReleaseObject subtracts it from the entry's count.
            this.ReleaseObject(target, referenceCount);
        }

        /// <summary>
        /// Invoke a method with the given name on the object with the given type and id.
        /// </summary>
        /// <param name="target">The target object.</param>
        /// <param name="method">The method to invoke.</param>
        /// <param name="parameterCarriers">The parameters to pass to the to be invoked method.</param>
        /// <returns>An invoke result containing the return value and the out/ref parameters that may have been changed.</returns>
        InvokeResult IGenericInvocation.InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            // Completion callbacks and progress reports are addressed by the async call's Guid in
            // target.Id rather than by a table entry, so they are routed before any table lookup.
            if (method.MethodType == MethodType.AsyncEndCallback)
            {
                return this.InvokeAsyncCallback(target);
            }

            if (method.MethodType == MethodType.AsyncProgress)
            {
                return this.InvokeAsyncProgress(target, parameterCarriers);
            }

            ManagedObject managedObject;
            bool findTarget;
            lock (this._managedObjectsLock)
            {
                findTarget = this._managedObjects.TryGetValue(target, out managedObject);
            }

            // A disconnect request for an object that has already left the table is accepted with
            // an empty result; any other call to an unknown target throws with a message naming
            // the method and the target's id.
            if (!findTarget)
            {
                if (method.MethodType == MethodType.EventDisconnectRequest)
                {
                    return new InvokeResult();
                }

                var exceptionMsg = BuildMissingTargetMessage(target, method);
                TraceManagedObject(this._id, target, exceptionMsg);
                throw new RemoteCallException(exceptionMsg);
            }

            object[] parameters;
            // When the entry holds a proxy that belongs to a different ManagedObjectTable, the
            // call goes straight to that table with the carriers untouched, and nothing is
            // resolved here. Disconnect requests never take this shortcut.
            if (method.MethodType != MethodType.EventDisconnectRequest)
            {
                if (managedObject.GetObject() is RemoteProxyBase remoteProxy && remoteProxy.ManagedObjectTable != this)
                {
                    return this.ShortCutInvokeMethod(remoteProxy, method, parameterCarriers);
                }
            }
            // A null carrier list becomes an empty argument array; otherwise each carrier is
            // turned into a value in order, which may create or reuse proxies and raise their
            // reference counts.
            parameters = parameterCarriers != null ? parameterCarriers.Select(this.ResolveParameterValue).ToArray() : new object[0];
            return this.InvokeMethod(method, managedObject, parameters);
        }

        private static string BuildMissingTargetMessage(ObjectReference target, MethodReference method)
        {
            // For example, Interface "IFoo" and Name "Bar" give "Invoke method IFoo.Bar lost
            // target <type full name>[<id>]."; with an empty Interface only "Bar" appears.
            var type = TypeParser.GetType(target.ImplementedInterface);
            var invokeInterface = string.IsNullOrEmpty(method.Interface) ? method.Name : method.Interface + "." + method.Name;
            var exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Invoke method {0} lost target {1}[{2}].", invokeInterface, type.FullName, target.Id);
            return exceptionMsg;
        }

        private object ResolveParameterValue(ParameterCarrier parameterCarrier)
        {
            // A null carrier gives a null argument. Reference carriers go through
            // GetOrAddRemoteObject, which returns the original object for a local entry or a proxy
            // for a remote one. Callback proxies are turned into a delegate so that the target
            // method receives a callable delegate. Any other carrier is deserialized by
            // ParameterCarrier.Resolve.
            object parameter;
            if (parameterCarrier == null)
            {
                parameter = null;
            }
            else if (parameterCarrier.IsObjectReference == true)
            {
                parameter = this.GetOrAddRemoteObject(parameterCarrier.ResolveObjectReference());
                if (parameter is CallbackProxyBase callbackProxy)
                {
                    parameter = callbackProxy.CreateDelegate();
                }
            }
            else
            {
                parameter = ParameterCarrier.Resolve(parameterCarrier);
            }
            return parameter;
        }

        /// <summary>
        /// Dispatches on MethodType; a type with no case here leaves invokeInfo null, and that null
        /// is returned.
        /// </summary>
        private InvokeResult InvokeMethod(MethodReference method, ManagedObject targetObject, object[] parameters)
        {
            InvokeResult invokeInfo = null;
            switch (method.MethodType)
            {
                case MethodType.Method:
                    invokeInfo = this.InvokeSynchroneousMethod(targetObject, method, parameters);
                    break;

                case MethodType.PropertyGet:
                    invokeInfo = this.InvokePropertyGet(targetObject, method);
                    break;

                case MethodType.PropertySet:
                    // The count is checked before parameters[0] is read; the reported argument
                    // name refers to the carriers of the public InvokeMethod.
                    if (parameters.Length != 1)
                    {
                        throw new ArgumentException("For MethodReferences of type PropertySet exactly 1 parameter must be passed in.", "parameterCarriers");
                    }

                    invokeInfo = this.InvokePropertySet(targetObject, method, parameters[0]);
                    break;

                case MethodType.EventRaised:
                    // Static because it only acts on the target's own proxy and does not touch
                    // table state.
                    invokeInfo = InvokeEvent(targetObject, method, parameters);
                    break;

                case MethodType.AsyncBegin:
                    invokeInfo = this.InvokeAsyncBeginMethod(targetObject, method, parameters);
                    break;

                case MethodType.AsyncEnd:
                    invokeInfo = this.InvokeAsyncEndMethod(targetObject, method);
                    break;

                case MethodType.CancelAsync:
                    invokeInfo = this.InvokeAsyncCancelMethod(targetObject, method);
                    break;

                case MethodType.Delegate:
                    invokeInfo = this.InvokeDelegate(targetObject, parameters);
                    break;
            }
            return invokeInfo;
        }

        private InvokeResult InvokeAsyncCancelMethod(ManagedObject targetObject, MethodReference method)
        {
            // A call relayed from another table is cancelled by forwarding the request along the
            // stored route with no carriers. Otherwise the stored incoming IAsyncResult, or null
            // if none is found, becomes the only argument of the named local cancel method. The
            // entry is left in place, so a later end call can still find it.
            IGenericInvocation passThroughInvocation = null;
            lock (this._asyncCallsLock)
            {
                if (this._passThroughAsyncCalls.ContainsKey(method.AsyncResultReference))
                {
                    passThroughInvocation = this._passThroughAsyncCalls[method.AsyncResultReference];
                }
            }
            if (passThroughInvocation != null)
            {
                return passThroughInvocation.InvokeMethod(targetObject.Reference, method, null);
            }
            IAsyncResult asyncResult = null;
            lock (this._asyncCallsLock)
            {
                if (this._incomingAsyncCalls.ContainsKey(method.AsyncResultReference))
                {
                    asyncResult = this._incomingAsyncCalls[method.AsyncResultReference];
                }
            }
            return this.InvokeSynchroneousMethod(targetObject, method, new[] {asyncResult});
        }

        private InvokeResult InvokeAsyncProgress(ObjectReference reference, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            // For progress the reference's Id is the async call's Guid. A relayed call gets a
            // fresh AsyncProgress MethodReference with the carriers passed on unchanged.
            IGenericInvocation passThroughInvocation = null;
            lock (this._asyncCallsLock)
            {
                if (this._passThroughAsyncCalls.ContainsKey(reference.Id))
                {
                    passThroughInvocation = this._passThroughAsyncCalls[reference.Id];
                }
            }
            if (passThroughInvocation != null)
            {
                return passThroughInvocation.InvokeMethod(reference, new MethodReference(MethodType.AsyncProgress), parameterCarriers);
            }
            AsyncResultRemoteProxy remoteAsyncResult = null;
            lock (_asyncCallsLock)
            {
                if (_outgoingAsyncCalls.ContainsKey(reference.Id))
                {
                    remoteAsyncResult = this._outgoingAsyncCalls[reference.Id];
                }
            }
            // The first carrier is reported only when it resolves to a ProgressInfo; unknown Guids
            // and other payloads are dropped, and an empty result is returned either way.
            if (remoteAsyncResult != null)
            {
                var progressParameterCarrier = parameterCarriers.FirstOrDefault();
                if (progressParameterCarrier != null)
                {
                    if (ParameterCarrier.Resolve(progressParameterCarrier) is ProgressInfo progressInfo)
                    {
                        remoteAsyncResult.ReportProgress(progressInfo);
                    }
                }
            }
            return new InvokeResult();
        }

        private InvokeResult InvokeAsyncEndMethod(ManagedObject targetObject, MethodReference method)
        {
            // The entry is removed together with the read, so an IAsyncResult reaches End only
            // once; a second end call with the same Guid passes null.
            IAsyncResult asyncResult = null;
            lock (this._asyncCallsLock)
            {
                if (this._incomingAsyncCalls.ContainsKey(method.AsyncResultReference))
                {
                    asyncResult = this._incomingAsyncCalls[method.AsyncResultReference];
                    this._incomingAsyncCalls.Remove(method.AsyncResultReference);
                }
            }

            // The named End method is found by reflection like any method; its return value and
            // out/ref values become the result.
            return this.InvokeSynchroneousMethod(targetObject, method, new[] {asyncResult});
        }

        private InvokeResult InvokeAsyncCallback(ObjectReference reference)
        {
            // A relayed call's completion is passed on with no carriers along the route stored
            // when it began.
            IGenericInvocation passThroughInvocation = null;
            lock (this._asyncCallsLock)
            {
                if (this._passThroughAsyncCalls.ContainsKey(reference.Id))
                {
                    passThroughInvocation = this._passThroughAsyncCalls[reference.Id];
                }
            }

            if (passThroughInvocation != null)
            {
                return passThroughInvocation.InvokeMethod(reference, new MethodReference(MethodType.AsyncEndCallback), null);
            }

            // The outgoing entry is removed while it is read, so a second completion for the same
            // Guid finds nothing and throws below.
            AsyncResultRemoteProxy remoteAsyncResult = null;
            lock (this._asyncCallsLock)
            {
                var id = reference.Id;
                if (this._outgoingAsyncCalls.ContainsKey(id))
                {
                    remoteAsyncResult = this._outgoingAsyncCalls[id];
                    this._outgoingAsyncCalls.Remove(id);
                }
            }

            if (remoteAsyncResult == null)
            {
                throw new ArgumentException("Invalid guid used in remote async callback.");
            }

            // The proxy is marked completed only after it has left the dictionary and the lock is
            // released.
            remoteAsyncResult.SetCompleted(true);
            return new InvokeResult();
        }

        #endregion

        public ObjectReference AddLocalObject<TInterface>(TInterface localObject)
        {
            // Only reference-typed arguments are checked for null; a value-type argument always
            // passes and is boxed.
            if (!typeof(TInterface).IsValueType && localObject == null)
            {
                throw new ArgumentNullException("localObject");
            }

            // Registers the object as a root under TInterface and returns the reference to send to
            // the other side. An object already wrapped for that interface gets its count raised
            // and keeps its existing reference.
            return this.AddLocalObject(localObject, typeof(TInterface), true).Reference;
        }

        public void AddLocalObject(Object localObject, ObjectReference objectReference)
        {
            // Registers an object under a reference chosen by the caller, not as a root. Adding
            // the same instance again under that reference raises its count; a different object or
            // a remote entry under that reference throws. The instance comparison uses reference
            // equality on object.
            lock (this._managedObjectsLock)
            {
                if (!this._managedObjects.TryGetValue(objectReference, out var managedObject))
                {
                    var localManagedObject = new ManagedLocalObject(localObject, objectReference, this._id);
                    this.AddManagedObject(localManagedObject, false);
                }
                else if (managedObject is ManagedLocalObject && localObject == managedObject.GetObject())
                {
                    managedObject.IncreaseReferenceCount();
                }
                else
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Could not add the specified local object, another managed object was already registered with same reference: {0}", objectReference));
                }
            }
        }

        /// <summary>
        ///  Returns a local object with the given reference.
        /// </summary>
        /// <typeparam name="TInterface">The interface of the local requested object.</typeparam>
        /// <param name="objectReference">The reference of the local object requested.</param>
        /// <returns>
        ///  The local object with the given refererence if found and its type is TInterface, otherwise default(TInterface);
        /// </returns>
        public TInterface GetObject<TInterface>(ObjectReference objectReference)
        {
            // Returns default(TInterface) when the reference is unknown or its object is not a
            // TInterface, so null for reference types. Works for local and remote entries alike
            // and never changes a reference count.
            var result = default(TInterface);
            lock (this._managedObjectsLock)
            {
                if (this._managedObjects.TryGetValue(objectReference, out var managedObject))
                {
                    var realObject = managedObject.GetObject();
                    if (realObject is TInterface)
                    {
                        result = (TInterface)realObject;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets a readonly collection of all the objects in the <see cref="ManagedObjectTable"/>.
        /// </summary>
        /// <returns>A readonly collection of <see cref="ManagedObject"/> instances.</returns>
        public ReadOnlyCollection<ManagedObject> GetAllObjects()
        {
            lock (this._managedObjectsLock)
            {
                // The values are copied while the lock is held, so later adds and removals do not
                // change the returned list; the ManagedObject instances in it are still the live
                // ones.
                return new ReadOnlyCollection<ManagedObject>(this._managedObjects.Values.ToList());
            }
        }

        public void KeepAlive(object o)
        {
            lock (this._managedObjectsLock)
            {
                // Contains and Remove on a List use Equals and scan linearly. Adding an object
                // already present does nothing, and a single AllowCollection call unpins it.
                if (!this._keepAliveObjects.Contains(o))
                {
                    this._keepAliveObjects.Add(o);
                }
            }
        }

        public void AllowCollection(object o)
        {
            lock (this._managedObjectsLock)
            {
                if (this._keepAliveObjects.Contains(o))
                {
                    this._keepAliveObjects.Remove(o);
                }
            }
        }

        public void AddAsyncCall(AsyncResultRemoteProxy asyncCall)
        {
            lock (this._asyncCallsLock)
            {
                // Dictionary.Add throws ArgumentException when the Id is already present. The
                // entry stays until InvokeAsyncCallback receives the completion for that Id.
                this._outgoingAsyncCalls.Add(asyncCall.Id, asyncCall);
            }
        }

        public object GetOrAddRemoteObject(ObjectReference reference)
        {
            // Three outcomes. A local entry returns the original local object with its count
            // unchanged, so a reference that comes back to its owner resolves to the real object.
            // A remote entry returns its proxy and raises its count. An unknown reference gets a
            // new proxy and entry, which becomes a root if the factory produced a RootRemoteProxy.
            lock (this._managedObjectsLock)
            {
                if (this._managedObjects.TryGetValue(reference, out var managedObject))
                {
                    var remoteObject = managedObject.GetObject();
                    if (!(managedObject is ManagedRemoteObject managedProxy))
                    {
                        return remoteObject;
                    }
                    // A null object means the entry outlived its proxy; a new proxy is created
                    // from the same reference and stored back into the entry before the count is
                    // raised.
                    if (remoteObject == null)
                    {
                        remoteObject = RemoteProxyFactory.CreateRemoteProxy(reference, this, this._remoteInvocation);
                        managedProxy.RestoreRemoteProxy(reference, remoteObject);
                    }
                    managedObject.IncreaseReferenceCount();
                    return remoteObject;
                }
                var newRemoteObject = RemoteProxyFactory.CreateRemoteProxy(reference, this, this._remoteInvocation);
                managedObject = new ManagedRemoteObject(reference, newRemoteObject, this._id);
                this.AddManagedObject(managedObject, newRemoteObject is RootRemoteProxy);
                return newRemoteObject;
            }
        }

        public void ForceRemoveRemoteObject(ObjectReference reference)
        {
            // The lookup takes the lock, but the removal runs after it with force set, which skips
            // the IsAlive check. A missing entry and a local entry raise different messages.
            ManagedObject managedObjectBase;
            ManagedRemoteObject managedObject = null;
            lock (this._managedObjectsLock)
            {
                if (this._managedObjects.TryGetValue(reference, out managedObjectBase))
                {
                    managedObject = managedObjectBase as ManagedRemoteObject;
                }
            }
            if (managedObject == null)
            {
                if (managedObjectBase == null)
                {
                    throw new InvalidOperationException("Missing target object.");
                }
                throw new InvalidOperationException("Target object is not a ManagedRemoteObject.");
            }
            this.RemoveManagedRemoteObject(managedObject, true);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods")]
        private void ReleaseObject(ObjectReference reference, int referenceCount)
        {
            // The count is lowered under the lock. Any count left over keeps the entry; reaching
            // zero removes it. For example, a count of 3 released by 2 leaves 1, and a further
            // release of 1 removes the entry. An unknown reference is silently ignored.
            ManagedObject managedObject = null;
            lock (this._managedObjectsLock)
            {
                if (this._managedObjects.TryGetValue(reference, out managedObject))
                {
                    managedObject.TraceOperation("ReleaseObject " + referenceCount.ToString());
                    if (managedObject.DecreaseReferenceCount(referenceCount) > 0)
                    {
                        return;
                    }
                    // This runs while _managedObjectsLock is still held, so root handling, the
                    // forced GC trigger and TableBecomeEmpty handlers all run under that lock on
                    // this path.
                    this.RemoveManagedObjectFromTable(reference);
                }
            }
            // Release runs after the lock is released; when it yields a weak reference to the
            // proxy, the GcOrdinator is given it.
            if (managedObject != null && managedObject.Release(out var remoteProxyWeakReference))
            {
                this._gcOrdinator.RegisterObjectToCollect(remoteProxyWeakReference);
            }
        }

        public ParameterCarrier WrapArgument<TArgumentType>(TArgumentType argument)
        {
            ParameterCarrier carrier = null;

            // A null reference-typed argument is sent as a null carrier without touching the
            // table.
            if (!typeof(TArgumentType).IsValueType && argument == null)
            {
                return null;
            }

            // Interfaces and every delegate type travel by reference: the argument is registered
            // as a non-root local object, or an existing wrapper's count is raised. All other
            // values are serialized by ParameterCarrier.Create.
            if (typeof(TArgumentType).IsInterface || typeof(Delegate).IsAssignableFrom(typeof(TArgumentType)))
            {
                carrier = new ParameterCarrier(this.AddLocalObject(argument, typeof(TArgumentType), false).Reference);
            }
            else
            {
                carrier = ParameterCarrier.Create(argument);
            }

            return carrier;
        }

        /// <summary>
        /// Releases resources used by the object.
        /// </summary>
        public void Dispose()
        {
            // Raises the collector's priority to Normal before signalling it to stop.
            this._collectorThread.Priority = ThreadPriority.Normal;
            this.TraceMot("Signal CollectUnreferencedProxies thread to stop.");
            // Signal _collectorThread to stop
            this._stopCollectEvent.Set();
            // The join must come before Close, because the collector waits on this event and
            // waiting on a closed handle throws ObjectDisposedException.
            this._collectorThread.Join();
            this.TraceMot("After CollectUnreferencedProxies thread stopped.");
            this._stopCollectEvent.Close();

            lock (this._managedObjectsLock)
            {
                // Entries are dropped without a remote release and without raising
                // TableBecomeEmpty.
                this._managedObjects.Clear();
            }
            this.TraceMot("Disposed.");
        }

        #region Private Methods

        private static bool MethodMemberFilter(MemberInfo memberInfo, object filterCriteria)
        {
            // Used as a MemberFilter for Type.FindMembers, so the criteria arrive as object and
            // must be a MethodReference.
            if (!(filterCriteria is MethodReference methodReference))
            {
                throw new ArgumentException("Invalid filter criteria.", "filterCriteria");
            }

            if (memberInfo.Name == methodReference.Name)
            {
                if (memberInfo is MethodInfo methodInfo)
                {
                    var methodInfoParameters = methodInfo.GetParameters();
                    // A null ParameterTypes matches only a parameterless overload; otherwise the
                    // counts must be equal and each type must match by position.
                    if (methodReference.ParameterTypes == null)
                    {
                        if (methodInfoParameters.Length == 0)
                        {
                            return true;
                        }
                    }
                    else if (methodInfoParameters.Length == methodReference.ParameterTypes.Count)
                    {
                        // Test each parameter here and return false if a parameter doesn't match. Then go hunting for the method with the next name.
                        for (var i = 0; i < methodInfoParameters.Length; i++)
                        {
                            var parameterType = TypeParser.GetType(methodReference.ParameterTypes[i]);
                            // By-ref markers are removed on both sides, so a declared ref int or
                            // out int matches a listed Int32 and the reverse.
                            if (parameterType.HasElementType && parameterType.IsByRef)
                            {
                                parameterType = parameterType.GetElementType();
                            }
                            var checkParameterType = methodInfoParameters[i].ParameterType;
                            if (checkParameterType.HasElementType && checkParameterType.IsByRef)
                            {
                                checkParameterType = checkParameterType.GetElementType();
                            }
                            if (checkParameterType != parameterType)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool PropertyMemberFilter(MemberInfo memberInfo, object filterCriteria)
        {
            // Matches on name alone, so an indexer's parameter list is not compared.
            if (!(filterCriteria is MethodReference))
            {
                throw new ArgumentException("Invalid filter criteria.", "filterCriteria");
            }

            return (memberInfo.Name == ((MethodReference)filterCriteria).Name);
        }

        private static InvokeResult CreateInvokeResult(Exception exception)
        {
            // Wraps the exception as data in the result, so the other side gets it back as a reply
            // instead of the call throwing here.
            return new InvokeResult(ExceptionInfo.Create(exception));
        }

        private static InvokeResult InvokeEvent(ManagedObject target, MethodReference method, object[] parameters)
        {
            // Only proxy targets raise events; for a local target the cast yields null and the
            // call does nothing, though an empty result is still returned.
            var remoteProxy = target.GetObject() as RemoteProxyBase;
            remoteProxy?.RaiseEvent(method.Name, parameters);
            return new InvokeResult();
        }

        private static MemberInfo[] FindInterfaceMembers(Type interfaceType, MemberTypes memberType, BindingFlags bindingAttr, MemberFilter filter, object filterCriteria)
        {
            // Members declared directly on the type are tried first. If there are none, each
            // interface from GetInterfaces is searched recursively, and the first non-empty hit
            // wins. An empty array means nothing was found; the callers then throw because they
            // require exactly one match.
            var filteredMembers = interfaceType.FindMembers(memberType, bindingAttr, filter, filterCriteria);
            if (filteredMembers.Length > 0)
            {
                return filteredMembers;
            }

            // If the member type couldn't be found look in all the implemented interface types as well ...
            foreach (var implementedType in interfaceType.GetInterfaces())
            {
                filteredMembers = FindInterfaceMembers(implementedType, memberType, bindingAttr, filter, filterCriteria);
                if (filteredMembers.Length > 0)
                {
                    return filteredMembers;
                }
            }

            // Argh! Interface not found! We can't continue. To avoid NULL pointers here we return an empty array.
            return new MemberInfo[] {};
        }

        /// <summary>
        /// Connects the events of the remote client to the specified target object. Note this may only be done once the remote proxy object has already been created and is available.
        /// </summary>
        /// <param name="target">The target.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We have return any exception information to the remote invoker.")]
        private InvokeResult ConnectRemoteEvents(ManagedLocalObject target)
        {
            // Failures while connecting events are reported back as exception info in the result
            // instead of being thrown.
            try
            {
                target.ConnectEvents(this._remoteInvocation);
                return new InvokeResult();
            }
            catch (Exception e)
            {
                return CreateInvokeResult(e);
            }
        }

        private static string GetShortId(Guid id)
        {
            return id.ToString("D").Substring(0, 8);
        }

        internal static void TraceManagedObject(string tableId, ObjectReference reference, string operation, bool? isLocal = null, Type localObjectType = null)
        {
        }

        private void TraceMot(string log)
        {
        }

        /// <summary>
        /// Under one lock, so two threads cannot create two wrappers for the same object. A proxy
        /// already in the table returns its own entry with its count unchanged. Otherwise an
        /// existing wrapper for the same object and interface gets its count raised. Only then is a
        /// new ManagedLocalObject created with a fresh reference.
        /// </summary>
        private ManagedObject AddLocalObject(object localObject, Type interfaceType, bool isRootObject)
        {
            ManagedObject managedObject;
            lock (this._managedObjectsLock)
            {
                /* If the argument is a RemoteProxyBase, it means the local client called 
                * back with a remote proxy object! We must not wrap remote proxy objects!!!
                */
                var remoteProxy = localObject as RemoteProxyBase;
                if ((remoteProxy != null) && this._managedObjects.TryGetValue(remoteProxy.ObjectReference, out managedObject))
                {
                    return managedObject;
                }

                var existingWrapper = this.FindLocalObjectForInterface(localObject, interfaceType);
                if (existingWrapper != null)
                {
                    existingWrapper.IncreaseReferenceCount();
                    return existingWrapper;
                }

                managedObject = new ManagedLocalObject(localObject, interfaceType, this._id);
                this.AddManagedObject(managedObject, isRootObject);
            }
            return managedObject;
        }

        /// <summary>
        /// True when no roots remain but entries do. For example, roots {A} and entries {A, B}:
        /// removing A leaves roots empty and entries {B}, so this turns true.
        /// </summary>
        private bool NeedExtraGc
        {
            get
            {
                lock (this._managedObjectsLock)
                {
                    return this._rootObjects.Count == 0 && this._managedObjects.Count != 0;
                }
            }
        }

        private void AddManagedObject(ManagedObject managedObject, bool isRootObject)
        {
            lock (this._managedObjectsLock)
            {
                // Dictionary.Add throws if the comparer already finds an entry with this
                // reference. Any addition marks the table non-empty by resetting the empty
                // timestamp.
                this._managedObjects.Add(managedObject.Reference, managedObject);
                if (isRootObject)
                {
                    this._rootObjects.Add(managedObject.Reference);
                }
                this._lastEmptyTime = DateTime.MinValue;
            }
        }

        private void RemoveManagedObjectFromTable(ObjectReference reference)
        {
            bool emptyAfterRemove;
            lock (this._managedObjectsLock)
            {
                // Removing an unknown reference is a no-op. A forced GC is requested only when the
                // removed entry was a root and NeedExtraGc holds afterwards.
                this._managedObjects.Remove(reference);
                TraceManagedObject(this._id, reference, "Removed");
                if (this._rootObjects.Contains(reference))
                {
                    this._rootObjects.Remove(reference);
                    if (this.NeedExtraGc)
                    {
                        this._gcOrdinator.TriggerForceGc();
                    }
                }
                emptyAfterRemove = this._managedObjects.Count == 0;
                if (emptyAfterRemove)
                {
                    this._lastEmptyTime = DateTime.Now;
                }
            }
            // Raised after this method's own lock block ends. Both callers shown hold
            // _managedObjectsLock around the call, though, so handlers still run while the raising
            // thread holds that lock.
            if (emptyAfterRemove)
            {
                this.TableBecomeEmpty?.Invoke(this._lastEmptyTime);
            }
        }

        private ManagedLocalObject FindLocalObjectForInterface(object localObject, Type interfaceType)
        {
            lock (this._managedObjectsLock)
            {
                // Linear scan matching the instance by reference equality; the first match in
                // dictionary enumeration order is returned.
                foreach (var keyValuePair in this._managedObjects)
                {
                    if (keyValuePair.Value is ManagedLocalObject managedObject && managedObject.LocalObject == localObject)
                    {
                        /* This local object had been added before in local object table.
                         * If interface type is null and we did not remote we reuse old references.
                         */
                        var interfaceTypeFits = true;
                        // When either the requested interface or the stored interface name is
                        // null, the wrapper is reused whatever its interface. Otherwise the stored
                        // name is resolved with Type.GetType and must equal the requested type.
                        if (interfaceType != null && managedObject.Reference.ImplementedInterface != null)
                        {
                            interfaceTypeFits = Type.GetType(managedObject.Reference.ImplementedInterface) == interfaceType;
                        }

                        if (interfaceTypeFits)
                        {
                            return managedObject;
                        }
                    }
                }
            }

            return null;
        }

        private InvokeResult CreateInvokeResult(object returnValue, Type returnType, ParameterInfo[] parameterInfos, object[] parameterValues)
        {
            // The return value is wrapped according to its declared type, so interface results
            // become references to new or reused local objects.
            var returnCarrier = this.CreateParameterCarrier(returnValue, returnType);

            List<ParameterCarrier> parameterCarriers = null;
            if (parameterInfos != null && parameterValues != null)
            {
                // Only ref and out parameters produce carriers, in declaration order, read from
                // the argument array that Invoke and DynamicInvoke update in place. For Foo(int a,
                // out string b, ref IBar c) two carriers result: b by value and c as a registered
                // IBar object. With no by-ref parameters the list stays null.
                for (var i = 0; i < parameterInfos.Length; ++i)
                {
                    if (parameterInfos[i].ParameterType.IsByRef && parameterInfos[i].ParameterType.HasElementType)
                    {
                        if (parameterCarriers == null)
                        {
                            parameterCarriers = new List<ParameterCarrier>();
                        }
                        parameterCarriers.Add(this.CreateParameterCarrier(parameterValues[i], parameterInfos[i].ParameterType.GetElementType()));
                    }
                }
            }
            return new InvokeResult(returnCarrier, parameterCarriers);
        }

        private ParameterCarrier CreateParameterCarrier(object parameterValue, Type parameterType)
        {
            ParameterCarrier carrier = null;
            // A null value gives a null carrier whatever its declared type. The choice below
            // depends on the declared type, except for the UI control check, which tests the
            // runtime object.
            if (parameterValue != null)
            {
                // Arguments or return values which are interfaces are to be replaced with "this" object, as well as inner objects of generic types.
                if (parameterType.IsInterface)
                {
                    carrier = new ParameterCarrier(this.AddLocalObject(parameterValue, parameterType, false).Reference);
                }
                else if (parameterType.IsGenericType && parameterType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
                {
                    // Key and Value are read by reflection because the pair's type arguments are
                    // only known at run time. Each is wrapped recursively by its declared type, so
                    // an interface-typed key or value travels by reference.
                    var keyValuePairCarrier = new KeyValuePairCarrier();
                    keyValuePairCarrier.KeyValuePairType = parameterType.AssemblyQualifiedName;

                    var keyPropertyInfo = parameterType.GetProperty("Key");
                    var key = keyPropertyInfo.GetGetMethod().Invoke(parameterValue, null);
                    keyValuePairCarrier.Key = this.CreateParameterCarrier(key, keyPropertyInfo.PropertyType);

                    var valuePropertyInfo = parameterType.GetProperty("Value");
                    var value = valuePropertyInfo.GetGetMethod().Invoke(parameterValue, null);
                    keyValuePairCarrier.Value = this.CreateParameterCarrier(value, valuePropertyInfo.PropertyType);

                    carrier = ParameterCarrier.Create(keyValuePairCarrier);
                }
                else if (parameterValue is System.Windows.Forms.Control ||
                            parameterValue is System.Windows.UIElement)
                {
                    // Almost everything can be a IUiControl (WinForms - all Controls, WPF - all UIElements)
                    carrier = new ParameterCarrier(this.AddLocalObject(parameterValue, typeof(IUiControl), false).Reference);
                }
                else
                {
                    carrier = ParameterCarrier.Create(parameterValue);
                }
            }

            return carrier;
        }

        /// <summary>
        /// Invokes an asynchronous begin method on the target local object.
        /// </summary>
        /// <param name="target">The local target object.</param>
        /// <param name="method">The method to be called.</param>
        /// <param name="parameters">The parameters to be passed to the method.</param>
        /// <returns>An invoke result containing the return value and the out/ref parameters that may have been changed.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Right")]
        private InvokeResult InvokeAsyncBeginMethod(ManagedObject target, MethodReference method, object[] parameters)
        {
            // The interceptor is bound to this table, the remote invocation and the call's Guid,
            // so the callbacks it produces reach the caller under that Guid.
            var asyncCallbackInterceptor = new AsyncCallbackInterceptor(this, this._remoteInvocation, method.AsyncResultReference);

            // Find the interceptor callback. We need to replace it with our own callback (delegate). We also set the "conversed" reference.
            // We need to do that by looping through. There's *no* other safe method to find the AsyncCallback because if somebody says Begin(myCallback, ...) the
            // parameter at index 0 is not necessarily *the* AsyncCallback!
            for (var i = 0; i < method.ParameterTypes.Count; i++)
            {
                // ParameterTypes and parameters are matched by index. Each AsyncCallback,
                // ProgressCallback or ProgressCallback<T> position is overwritten with an
                // interceptor delegate, and whatever value the caller sent there is discarded.
                var paramTypeName = method.ParameterTypes[i];
                var paramType = TypeParser.GetType(paramTypeName);
                if (paramType == typeof(AsyncCallback))
                {
                    parameters[i] = asyncCallbackInterceptor.GetAsyncCallback();
                }

                if (paramType == typeof(ProgressCallback))
                {
                    parameters[i] = asyncCallbackInterceptor.GetProgressCallback();
                }

                if (paramType.IsGenericType && (paramType.GetGenericTypeDefinition() == typeof(ProgressCallback<>)))
                {
                    parameters[i] = asyncCallbackInterceptor.GetProgressCallback(paramType.GetGenericArguments()[0]);
                }
            }

            // Members are looked up on method.Interface when it is given, else on the target's
            // implemented interface. Zero or several matches throw InvalidOperationException
            // instead of being reported in the result.
            var interfaces = FindInterfaceMembers(string.IsNullOrEmpty(method.Interface) ? TypeParser.GetType(target.Reference.ImplementedInterface) : TypeParser.GetType(method.Interface), MemberTypes.Method, BindingFlags.Instance | BindingFlags.Public, MethodMemberFilter, method);
            InvokeResult result;
            if (interfaces.Length == 1 && interfaces[0] is MethodInfo)
            {
                var methodInfo = (MethodInfo)interfaces[0];

                // Call it!
                var targetObject = target.GetObject();
                try
                {
                    // Exceptions here, including a TargetInvocationException from Invoke, are
                    // reported as they are. The other invoke paths unwrap the inner exception.
                    var asyncResult = methodInfo.Invoke(targetObject, parameters) as IAsyncResult;
                    if (asyncResult == null)
                    {
                        result = CreateInvokeResult(new InvalidOperationException(string.Format(
                            CultureInfo.InvariantCulture, "The call to the asynchronous begin method {0} returned NULL.", methodInfo.Name)));
                    }
                    else
                    {
                        // Put the object in the list of incoming calls so the end call (and possibly others) can find it!
                        lock (_asyncCallsLock)
                        {
                            // A duplicate Guid makes Add throw, and the catch below returns that
                            // as exception info.
                            this._incomingAsyncCalls.Add(method.AsyncResultReference, asyncResult);
                        }
                        // The IAsyncResult itself is not sent back; the caller already holds the
                        // Guid that the end call uses to find it.
                        result = new InvokeResult();
                    }
                }
                catch (Exception e)
                {
                    result = CreateInvokeResult(e);
                }
            }
            else
            {
                throw new InvalidOperationException("The method to be invoked could not be found.");
            }

            return result;
        }

        private InvokeResult InvokePropertyGet(ManagedObject target, MethodReference method)
        {
            // Found like methods but filtered by name only. The getter's value is wrapped with the
            // property's declared type, so an interface-valued property registers the returned
            // object as a local object.
            var interfaces = FindInterfaceMembers(string.IsNullOrEmpty(method.Interface) ? TypeParser.GetType(target.Reference.ImplementedInterface) : TypeParser.GetType(method.Interface), MemberTypes.Property, BindingFlags.Instance | BindingFlags.Public, PropertyMemberFilter, method);
            if (interfaces.Length == 1 && interfaces[0] is PropertyInfo)
            {
                var property = (PropertyInfo)interfaces[0];
                var retValType = property.PropertyType;
                var methodInfo = property.GetGetMethod();
                var targetObject = target.GetObject();
                object returnValue = null;
                Exception exception = null;
                try
                {
                    returnValue = methodInfo.Invoke(targetObject, null);
                }
                catch (TargetInvocationException exc)
                {
                    // The inner exception is reported when present, so the other side sees the
                    // property's own exception rather than the reflection wrapper.
                    exception = exc.InnerException ?? exc;
                }
                return exception == null ? this.CreateInvokeResult(returnValue, retValType, null, null) : CreateInvokeResult(exception);
            }
            else
            {
                throw new InvalidOperationException("The property to be invoked could not be found.");
            }
        }

        private InvokeResult InvokePropertySet(ManagedObject target, MethodReference method, object value)
        {
            // Unlike the getter and method paths, this lookup always uses the target's implemented
            // interface and ignores method.Interface.
            var interfaces = FindInterfaceMembers(TypeParser.GetType(target.Reference.ImplementedInterface), MemberTypes.Property, BindingFlags.Instance | BindingFlags.Public, PropertyMemberFilter, method);
            if (interfaces.Length == 1 && interfaces[0] is PropertyInfo)
            {
                var property = (PropertyInfo)interfaces[0];
                var retValType = property.PropertyType;
                var methodInfo = property.GetSetMethod();
                var targetObject = target.GetObject();
                object returnValue = null;
                Exception exception = null;
                try
                {
                    returnValue = methodInfo.Invoke(targetObject, new[] { value });
                }
                catch (TargetInvocationException exc)
                {
                    exception = exc.InnerException ?? exc;
                }
                // A setter returns void, so Invoke yields null and a successful set gives a result
                // with a null return carrier.
                return exception == null ? this.CreateInvokeResult(returnValue, retValType, null, null) : CreateInvokeResult(exception);
            }
            else
            {
                throw new InvalidOperationException("The method to be invoked could not be found.");
            }
        }

        /// <summary>
        /// Invokes a synchroneous (blocking) method on the target local object.
        /// </summary>
        /// <param name="target">The local target object.</param>
        /// <param name="method">The method to be called.</param>
        /// <param name="parameters">The parameters to be passed to the method.</param>
        /// <returns>An invoke result containing the return value and the out/ref parameters that may have been changed.</returns>
        private InvokeResult InvokeSynchroneousMethod(ManagedObject target, MethodReference method, object[] parameters)
        {
            // The cast runs before any dispatch, so a target that is not a local entry raises
            // InvalidCastException.
            var managedLocalObject = (ManagedLocalObject)target;
            switch (method.Name)
            {
                // Names starting with '#' are handled here and never reach reflection.
                case "#GetControlSize":
                    return this.InvokeGetControlSizeMethod(target);

                case "#ConnectRemoteEvents":
                    return this.ConnectRemoteEvents(managedLocalObject);
                default:
                    break;
            }
            var interfaces = FindInterfaceMembers(string.IsNullOrEmpty(method.Interface) ? TypeParser.GetType(target.Reference.ImplementedInterface) : TypeParser.GetType(method.Interface), MemberTypes.Method, BindingFlags.Instance | BindingFlags.Public, MethodMemberFilter, method);
            if (interfaces.Length == 1 && interfaces[0] is MethodInfo)
            {
                var methodInfo = (MethodInfo)interfaces[0];
                var retValType = methodInfo.ReturnType;

                // Call it!
                var targetObject = target.GetObject();
                object returnValue = null;
                Exception exception = null;
                try
                {
                    // Invoke writes out and ref results back into parameters, and
                    // CreateInvokeResult reads them from there.
                    returnValue = methodInfo.Invoke(targetObject, parameters);
                }
                catch (TargetInvocationException exc)
                {
                    exception = exc.InnerException ?? exc;
                }
                return exception == null ? this.CreateInvokeResult(returnValue, retValType, methodInfo.GetParameters(), parameters) : CreateInvokeResult(exception);
            }
            else
            {
                throw new InvalidOperationException("The method to be invoked could not be found.");
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        private InvokeResult InvokeGetControlSizeMethod(ManagedObject target)
        {
            // Stays Size.Empty, that is 0 by 0, when the target is null, is not a UI control, or
            // no positive size can be found.
            Size controlSize = Size.Empty;
            var targetObject = target.GetObject();
            if (targetObject != null)
            {
                if (targetObject is System.Windows.Forms.Control c)
                {
                    //try get "PreferredSize" for WinForms, but if it returns a 0 dimension (height or width)
                    //fallback to size dimensions
                    controlSize = c.PreferredSize.Height > 0 && c.PreferredSize.Width > 0 ? c.PreferredSize : c.Size;
                }
                else if (targetObject is System.Windows.UIElement element)
                {
                    //try get "PreferredSize" for WPF, but if it returns a 0 dimension (height or width)
                    //fallback to UserControl, witch may have width and height set
                    element.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
                    // The element is measured with unlimited space, and its desired size is
                    // truncated toward zero; for example 120.7 by 40.2 becomes 120 by 40.
                    if (element.DesiredSize.Height > 0 && element.DesiredSize.Width > 0)
                    {
                        var desiredSize = element.DesiredSize;
                        controlSize = new System.Drawing.Size((int)desiredSize.Width, (int)desiredSize.Height);
                    }
                    else if (element is System.Windows.Controls.UserControl)
                    {
                        var userControl = (System.Windows.Controls.UserControl)element;
                        // As a last resort, a UserControl with explicit positive Width and Height
                        // is used; NaN means the size was not set.
                        if (!(double.IsNaN(userControl.Width) || double.IsNaN(userControl.Height)) && userControl.Width > 0 && userControl.Height > 0)
                        {
                            var width = (int)userControl.Width;
                            var height = (int)userControl.Height;
                            controlSize = new System.Drawing.Size(width, height);
                        }
                    }
                }
            }
            return CreateInvokeResult(controlSize, typeof(System.Drawing.Size), null, null);
        }

        private InvokeResult ShortCutInvokeMethod(RemoteProxyBase remoteProxy, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            // The proxy's owning table must also implement IPassThroughInvoker. That table
            // forwards the call over its own remote channel, and this table's remote invocation is
            // passed as the route for callbacks.
            var passThroughInvoker = remoteProxy.ManagedObjectTable as IPassThroughInvoker;
            if (passThroughInvoker == null)
            {
                throw new RemoteCallException("RemoteInvocation does not implement IPassThroughInvoker");
            }

            var passThroughResult = passThroughInvoker.PassThroughInvoke(remoteProxy.ObjectReference, method, parameterCarriers, this._remoteInvocation);
            // The handler processes the pass-through result against this table before the plain
            // InvokeResult is returned.
            var handler = new PassThroughResultHandler(this);
            handler.Hanlde(passThroughResult);

            return passThroughResult.Result;
        }

        private InvokeResult InvokeDelegate(ManagedObject target, object[] parameters)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // Only delegate entries can be invoked this way; any other object throws
            // ArgumentException.
            var targetObject = target.GetObject() as Delegate;
            if (targetObject == null)
            {
                throw new ArgumentException("Target must be a delegate.", "target");
            }

            object returnValue = null;
            Exception exception = null;
            try
            {
                // DynamicInvoke updates parameters in place for by-ref parameters, and the
                // delegate's method signature then decides how the return value and out values are
                // wrapped.
                returnValue = targetObject.DynamicInvoke(parameters);
            }
            catch (TargetInvocationException exc)
            {
                exception = exc.InnerException ?? exc;
            }
            return exception == null ? CreateInvokeResult(returnValue, targetObject.Method.ReturnType, targetObject.Method.GetParameters(), parameters) : CreateInvokeResult(exception);
        }

        /// <summary>
        /// Search for proxies from server side, which are not referenced from client any more.
        /// </summary>
        private void CollectUnreferencedProxies()
        {
            this.TraceMot("New CollectUnreferencedProxies thread started.");
            // WaitOne returns false on timeout, which triggers a pass, and true once Dispose sets
            // the event, which ends the loop.
            while (!this._stopCollectEvent.WaitOne(this._proxyCollectionSpan, true))
            {
                /* We put all the remote objects with reference count = 0 in a list.
                 * Then we check for every object if it's still really dead while holding
                 * and _managedObjectsLock, after that, we remove the object.
                 */
                var garbageObjects = this.GetUnreferencedRemoteObjects();
                this.RemoveUnreferencedRemoteObjects(garbageObjects);
            }
            this.TraceMot("CollectUnreferencedProxies thread stopped.");
        }

        private IEnumerable<ManagedRemoteObject> GetUnreferencedRemoteObjects()
        {
            lock (this._managedObjectsLock)
            {
                // ToList runs inside the lock, so the dictionary is never enumerated after the
                // lock is released.
                return this._managedObjects.Values.OfType<ManagedRemoteObject>().Where(it => !it.IsAlive).ToList();
            }
        }

        private void RemoveUnreferencedRemoteObjects(IEnumerable<ManagedRemoteObject> remoteObjects)
        {
            // Each candidate is checked again during removal, because its proxy may have been
            // revived since the snapshot was taken.
            foreach (var remoteObject in remoteObjects)
            {
                this.RemoveManagedRemoteObject(remoteObject);
            }
        }

        /// <summary>
        /// Removes the given remote object from the <see cref="ManagedObjectTable"/> so that
        /// it can be destroyed by the Garbage Collector.
        /// </summary>
        /// <param name="remoteObject">The remote object to be removed.</param>
        /// <remarks>
        /// The given remote object will only be invalidated if it is not being used anymore (this happens with the help of WeakReference).
        /// When invalidated, it will release all of the depending objects too (these objects themselves may release ... and so on) ...
        /// </remarks>
        private void RemoveManagedRemoteObject(ManagedRemoteObject remoteObject, bool force = false)
        {
            // A quick check outside the lock skips live proxies; it is repeated under the lock
            // because GetOrAddRemoteObject can restore a proxy in between. With force set, both
            // checks are bypassed.
            if (!force && remoteObject.IsAlive)
            {
                return;
            }

            WeakReference remoteProxyWeakReference;
            lock (this._managedObjectsLock)
            {
                var isAlive = remoteObject.IsAlive;
                if (isAlive && !force)
                {
                    return;
                }
                remoteObject.TraceOperation("RemoveManagedRemoteObject" + (isAlive ? " by Force" : ""));
                this.RemoveManagedObjectFromTable(remoteObject.Reference);
            }

            // Release runs after the lock is released; a returned weak reference is handed to the
            // GcOrdinator.
            if (remoteObject.Release(out remoteProxyWeakReference))
            {
                this._gcOrdinator.RegisterObjectToCollect(remoteProxyWeakReference);
            }

            /* All of this happens after the remote proxy and all references (like parameters, etc.) have been
             * decoupled from this object table. So here we can be sure the objects will get released if there are no other
             * references active in the program using this library. Note that this also holds for all of the objects that are
             * used/referenced/... by (other) objects living *behind* this remote proxy ... (which are their parameters, fields, ...)
             */
            try
            {
                // Sends the entry's current ReferenceCount, so the remote side drops every
                // reference this table held. A failure is caught and not rethrown, so the
                // collector thread keeps running.
                this._remoteInvocation.Release(remoteObject.Reference, remoteObject.ReferenceCount);
            }
            catch (Exception exception)
            {
                var releaseLogEx = new StringBuilder();
                releaseLogEx.AppendLine(string.Format(CultureInfo.InvariantCulture, "### ManagedObjectTable ### Failed to release remote object '{0}' with reference count: '{1}'.",remoteObject.Reference, remoteObject.ReferenceCount));
                releaseLogEx.AppendLine(string.Format(CultureInfo.InvariantCulture, "Error Message: {0}",exception.Message));
                releaseLogEx.AppendLine(exception.StackTrace);
            }
        }
        #endregion

        #region IPassThroughInvoker Members

        /// <summary>
        /// Called by another table whose proxy targets an entry of this one; this table forwards
        /// the call over its own remote channel.
        /// </summary>
        PassThroughResult IPassThroughInvoker.PassThroughInvoke(ObjectReference objectReference, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers, IGenericInvocation callbackInvocation)
        {
            // Finish AsyncBeginMethod request.
            if (method.MethodType == MethodType.AsyncBegin)
            {
                // The route back is registered before forwarding, so a completion or progress
                // report for this Guid that arrives during the begin call can already be relayed.
                // A duplicate Guid makes Add throw before anything is forwarded.
                lock (this._asyncCallsLock)
                {
                    this._passThroughAsyncCalls.Add(method.AsyncResultReference, callbackInvocation);
                }
            }

            var invokeResult = this._remoteInvocation.InvokeMethod(objectReference, method, parameterCarriers);

            // Start AsyncEndMethod request.
            var passThroughResultBuilder = new PassThroughResultBuilder(this);
            // The builder converts the raw result against this table before it goes back to the
            // calling table.
            var passThroughResult = passThroughResultBuilder.Build(invokeResult);

            // The route is removed only after a forwarded end call returns; if forwarding throws,
            // neither this removal nor any cleanup of the begin entry takes place.
            if (method.MethodType == MethodType.AsyncEnd)
            {
                lock (this._asyncCallsLock)
                {
                    if (this._passThroughAsyncCalls.ContainsKey(method.AsyncResultReference))
                    {
                        this._passThroughAsyncCalls.Remove(method.AsyncResultReference);
                    }
                }
            }

            return passThroughResult;
        }

        void IPassThroughInvoker.PassThroughDispose(ObjectReference objectReference)
        {
            // Dispose is forwarded straight to the remote side without consulting or changing the
            // table.
            this._remoteInvocation.InvokeDispose(objectReference);
        }
        #endregion
    }
}
