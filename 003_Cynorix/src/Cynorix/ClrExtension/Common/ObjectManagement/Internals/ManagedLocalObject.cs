using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// Table entry for an object of this side that the other side calls through its reference.
    /// </summary>
    internal class ManagedLocalObject : ManagedObject
    {
        private readonly object _eventsLock = new object();
        private Boolean _eventsConnected;

        public ManagedLocalObject(Object localObject, ObjectReference reference, String tableId)
            : base(reference, tableId)
        {
            LocalObject = localObject;
        }

        public ManagedLocalObject(Object localObject, Type interfaceType, String tableId)
            : this(localObject, new ObjectReference(interfaceType), tableId)
        {
        }

        public Object LocalObject { get; private set; }

        public override Object GetObject()
        {
            return LocalObject;
        }

        public override Boolean Release(out WeakReference remoteProxyWeakReference)
        {
            // The table held the object strongly; leaving the table is all its release needs.
            remoteProxyWeakReference = null;
            return false;
        }

        public void DisposeInnerObject()
        {
            var disposable = LocalObject as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Subscribes to every event of the referenced interface; each raise is sent to the other
        /// side as an EventRaised call on this object's reference. Connecting twice does nothing.
        /// </summary>
        public void ConnectEvents(IGenericInvocation remoteInvocation)
        {
            lock (_eventsLock)
            {
                if (_eventsConnected)
                {
                    return;
                }

                Type interfaceType = TypeParser.GetType(Reference.ImplementedInterface);
                foreach (var type in new[] { interfaceType }.Concat(interfaceType.GetInterfaces()))
                {
                    foreach (var eventInfo in type.GetEvents())
                    {
                        eventInfo.AddEventHandler(LocalObject, CreateForwarder(eventInfo, remoteInvocation));
                    }
                }

                _eventsConnected = true;
            }
        }

        private Delegate CreateForwarder(EventInfo eventInfo, IGenericInvocation remoteInvocation)
        {
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var forward = Expression.Call(
                Expression.Constant(this),
                typeof(ManagedLocalObject).GetMethod("ForwardEvent", BindingFlags.Instance | BindingFlags.NonPublic),
                Expression.Constant(remoteInvocation, typeof(IGenericInvocation)),
                Expression.Constant(eventInfo.DeclaringType.AssemblyQualifiedName),
                Expression.Constant(eventInfo.Name),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            return Expression.Lambda(eventInfo.EventHandlerType, forward, parameters).Compile();
        }

        private void ForwardEvent(IGenericInvocation remoteInvocation, String interfaceName, String eventName, Object[] arguments)
        {
            var method = new MethodReference(MethodType.EventRaised, eventName) { Interface = interfaceName };
            var carriers = new List<ParameterCarrier>();
            foreach (var argument in arguments)
            {
                if (argument != null && ReferenceEquals(argument, LocalObject))
                {
                    // The sender travels as this object's own reference, which the other side
                    // resolves to its proxy; it counts as one more reference held there.
                    IncreaseReferenceCount();
                    carriers.Add(new ParameterCarrier(Reference));
                }
                else
                {
                    carriers.Add(ParameterCarrier.Create(argument));
                }
            }

            var result = remoteInvocation.InvokeMethod(Reference, method, carriers);
            if (result != null && result.Exception != null)
            {
                throw result.Exception.ToException();
            }
        }
    }
}
