/*
 * Turns calls on a proxy into remote calls and their results back into local values. The emitted
 * proxy passes a method index and its boxed arguments to Invoke, which classifies the method,
 * wraps the arguments through the object table, sends a MethodReference with the carriers, writes
 * by-ref results back into the array and resolves the return value. Event accessors are handled
 * here: handlers are kept per event name under a lock, the first subscription asks the other side
 * once to forward events, and RaiseEvent calls the stored handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt;

namespace Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Base of the proxies that stand on this side for objects of the other side. The generated
    /// proxy of an interface hands every interface call to <see cref="Invoke"/>, which sends it as
    /// a remote call; event subscriptions stay here and are raised by the table when the other
    /// side reports the event.
    /// </summary>
    internal abstract class RemoteProxyBase
    {
        /// <summary>
        /// Open generic method, closed per call in WrapArgument so the table wraps each argument as
        /// its declared type.
        /// </summary>
        private static readonly MethodInfo WrapArgumentMethod = typeof(IManagedObjectTable).GetMethod("WrapArgument");

        /// <summary>
        /// Indexed like the emitted proxy's methods: index i in the generated code names
        /// _methods[i].
        /// </summary>
        private readonly MethodInfo[] _methods;
        /// <summary>
        /// One combined delegate per event name; an entry may hold null after its last handler is
        /// removed.
        /// </summary>
        private readonly Dictionary<String, Delegate> _eventHandlers = new Dictionary<String, Delegate>();
        private readonly object _eventsLock = new object();
        /// <summary>
        /// Set on the first subscription to any event, so the connect call goes out once per proxy.
        /// </summary>
        private Boolean _eventsConnected;

        protected RemoteProxyBase(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation, MethodInfo[] methods)
        {
            ObjectReference = objectReference;
            ManagedObjectTable = managedObjectTable;
            RemoteInvocation = remoteInvocation;
            _methods = methods;
        }

        public ObjectReference ObjectReference { get; private set; }

        public IManagedObjectTable ManagedObjectTable { get; private set; }

        protected IGenericInvocation RemoteInvocation { get; private set; }

        public void RaiseEvent(String eventName, Object[] parameters)
        {
            Delegate handler;
            lock (_eventsLock)
            {
                _eventHandlers.TryGetValue(eventName, out handler);
            }

            // The handler is read under the lock and called outside it, so a handler may subscribe
            // or unsubscribe without deadlocking; DynamicInvoke wraps its exceptions in
            // TargetInvocationException.
            if (handler != null)
            {
                handler.DynamicInvoke(parameters);
            }
        }

        /// <summary>
        /// Called by the generated proxy for the interface method at the given index; by-ref
        /// values are written back into the argument array.
        /// </summary>
        protected Object Invoke(Int32 methodIndex, Object[] arguments)
        {
            var method = _methods[methodIndex];
            var name = method.Name;
            // The text after the add_ or remove_ prefix is the event name, e.g. add_Changed gives
            // Changed.
            if (method.IsSpecialName && name.StartsWith("add_", StringComparison.Ordinal))
            {
                AddEventHandler(name.Substring(4), (Delegate)arguments[0]);
                return null;
            }

            if (method.IsSpecialName && name.StartsWith("remove_", StringComparison.Ordinal))
            {
                RemoveEventHandler(name.Substring(7), (Delegate)arguments[0]);
                return null;
            }

            var parameters = method.GetParameters();
            var methodType = GetMethodType(method, parameters);
            // Property accessors are sent by property name, get_Name and set_Name both becoming
            // Name, and without parameter types.
            var memberName = methodType == MethodType.PropertyGet || methodType == MethodType.PropertySet ? name.Substring(4) : name;
            var reference = new MethodReference(methodType, memberName) { Interface = method.DeclaringType.AssemblyQualifiedName };
            if (methodType != MethodType.PropertyGet && methodType != MethodType.PropertySet && parameters.Length > 0)
            {
                reference.ParameterTypes = parameters.Select(p => p.ParameterType.AssemblyQualifiedName).ToList();
            }

            AsyncResultRemoteProxy asyncResult = null;
            // A Begin call keeps its callback, progress callback and state locally in a new async
            // result identified by a fresh Guid.
            if (methodType == MethodType.AsyncBegin)
            {
                asyncResult = CreateAsyncResult(parameters, arguments);
                reference.AsyncResultReference = asyncResult.Id;
                // Registered before the call goes out, so a completion arriving early finds it.
                ManagedObjectTable.AddAsyncCall(asyncResult);
            }
            else if (methodType == MethodType.AsyncEnd || methodType == MethodType.CancelAsync)
            {
                // End and Cancel expect the IAsyncResult that a Begin on this side returned; its
                // id tells the other side which call is meant.
                reference.AsyncResultReference = ((AsyncResultRemoteProxy)arguments[0]).Id;
            }

            var carriers = new List<ParameterCarrier>();
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameterType = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                // Out parameters and the slots the other side fills itself get a null carrier, so
                // carrier positions still match parameter positions; a by-ref value is wrapped as
                // its element type.
                if (parameters[i].IsOut || IsReplacedOnOtherSide(methodType, parameters, i))
                {
                    carriers.Add(null);
                }
                else
                {
                    carriers.Add(WrapArgument(parameterType, arguments[i]));
                }
            }

            var result = CheckResult(RemoteInvocation.InvokeMethod(ObjectReference, reference, carriers));

            // OutParameters holds one carrier per by-ref parameter, ref and out alike, in order:
            // for M(Int32 a, ref String b, out Int32 c), entry 0 goes to arguments[1] and entry 1
            // to arguments[2].
            if (result.OutParameters != null)
            {
                var outIndex = 0;
                for (var i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        arguments[i] = ResolveValue(result.OutParameters[outIndex++], parameters[i].ParameterType.GetElementType());
                    }
                }
            }

            // A Begin call returns its local async result whatever return value the other side
            // sent.
            if (asyncResult != null)
            {
                return asyncResult;
            }

            // A null return value becomes the default of a value type, e.g. 0 for Int32, so the
            // emitted unboxing does not meet null.
            return method.ReturnType == typeof(void) ? null : ResolveValue(result.ReturnValue, method.ReturnType);
        }

        /// <summary>
        /// A missing result counts as an empty success; a reported exception is rebuilt with
        /// ToException and thrown to the local caller.
        /// </summary>
        protected static InvokeResult CheckResult(InvokeResult result)
        {
            if (result == null)
            {
                return new InvokeResult();
            }

            if (result.Exception != null)
            {
                throw result.Exception.ToException();
            }

            return result;
        }

        /// <summary>
        /// An exception thrown by the table's WrapArgument arrives wrapped in
        /// TargetInvocationException, as with any MethodInfo.Invoke.
        /// </summary>
        protected ParameterCarrier WrapArgument(Type parameterType, Object argument)
        {
            return (ParameterCarrier)WrapArgumentMethod.MakeGenericMethod(parameterType).Invoke(ManagedObjectTable, new[] { argument });
        }

        /// <summary>
        /// Turns a carrier of the other side into a value of this side: references become proxies
        /// (delegates for callbacks), key/value pairs are rebuilt, null becomes the default of a
        /// value type.
        /// </summary>
        protected Object ResolveValue(ParameterCarrier carrier, Type type)
        {
            Object value;
            if (carrier == null)
            {
                value = null;
            }
            else if (carrier.IsObjectReference)
            {
                // A reference to a delegate of the other side resolves to a CallbackProxyBase,
                // which is swapped for a real delegate of that type.
                value = ManagedObjectTable.GetOrAddRemoteObject(carrier.ResolveObjectReference());
                if (value is CallbackProxyBase callbackProxy)
                {
                    value = callbackProxy.CreateDelegate();
                }
            }
            else
            {
                value = ParameterCarrier.Resolve(carrier);
                if (value is KeyValuePairCarrier keyValuePairCarrier)
                {
                    // Key and value are resolved recursively with the pair's generic arguments,
                    // e.g. KeyValuePair<String, IDtm> gets a String key and a proxy value.
                    var keyValuePairType = Internals.TypeParser.GetType(keyValuePairCarrier.KeyValuePairType);
                    var genericArguments = keyValuePairType.GetGenericArguments();
                    value = Activator.CreateInstance(keyValuePairType, ResolveValue(keyValuePairCarrier.Key, genericArguments[0]), ResolveValue(keyValuePairCarrier.Value, genericArguments[1]));
                }
            }

            // void is excluded because System.Void counts as a value type but cannot be created.
            if (value == null && type.IsValueType && type != typeof(void))
            {
                value = Activator.CreateInstance(type);
            }

            return value;
        }

        /// <summary>
        /// Order matters: accessors are recognised before the name patterns. Begin must return
        /// IAsyncResult, and End or Cancel must take exactly one IAsyncResult, so an EndUpdate()
        /// without parameters stays a plain Method.
        /// </summary>
        private static MethodType GetMethodType(MethodInfo method, ParameterInfo[] parameters)
        {
            var name = method.Name;
            if (method.IsSpecialName && name.StartsWith("get_", StringComparison.Ordinal))
            {
                return MethodType.PropertyGet;
            }

            if (method.IsSpecialName && name.StartsWith("set_", StringComparison.Ordinal))
            {
                return MethodType.PropertySet;
            }

            if (name.StartsWith("Begin", StringComparison.Ordinal) && typeof(IAsyncResult).IsAssignableFrom(method.ReturnType))
            {
                return MethodType.AsyncBegin;
            }

            var takesAsyncResult = parameters.Length == 1 && parameters[0].ParameterType == typeof(IAsyncResult);
            if (takesAsyncResult && name.StartsWith("End", StringComparison.Ordinal))
            {
                return MethodType.AsyncEnd;
            }

            if (takesAsyncResult && name.StartsWith("Cancel", StringComparison.Ordinal))
            {
                return MethodType.CancelAsync;
            }

            return MethodType.Method;
        }

        /// <summary>
        /// The other side puts its own callbacks and async result in these places, so nothing is
        /// sent for them; the async state stays on this side in the async result.
        /// </summary>
        private static Boolean IsReplacedOnOtherSide(MethodType methodType, ParameterInfo[] parameters, Int32 index)
        {
            var parameterType = parameters[index].ParameterType;
            if (methodType == MethodType.AsyncEnd || methodType == MethodType.CancelAsync)
            {
                return true;
            }

            if (methodType != MethodType.AsyncBegin)
            {
                return false;
            }

            // For Begin the skipped slots are any AsyncCallback, any progress callback and a last
            // parameter of type Object, the async state; for End and Cancel the async result goes
            // as AsyncResultReference instead.
            return parameterType == typeof(AsyncCallback) || IsProgressCallback(parameterType) || (index == parameters.Length - 1 && parameterType == typeof(Object));
        }

        private static Boolean IsProgressCallback(Type type)
        {
            return type == typeof(ProgressCallback) || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ProgressCallback<>));
        }

        /// <summary>
        /// Reads the same positions that IsReplacedOnOtherSide leaves out, so what is not sent is
        /// kept here.
        /// </summary>
        private static AsyncResultRemoteProxy CreateAsyncResult(ParameterInfo[] parameters, Object[] arguments)
        {
            AsyncCallback callback = null;
            Delegate progressCallback = null;
            Object asyncState = null;
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameterType = parameters[i].ParameterType;
                if (parameterType == typeof(AsyncCallback))
                {
                    callback = (AsyncCallback)arguments[i];
                }
                else if (IsProgressCallback(parameterType))
                {
                    progressCallback = (Delegate)arguments[i];
                }
                else if (i == parameters.Length - 1 && parameterType == typeof(Object))
                {
                    asyncState = arguments[i];
                }
            }

            return new AsyncResultRemoteProxy(Guid.NewGuid(), callback, progressCallback, asyncState);
        }

        private void AddEventHandler(String eventName, Delegate handler)
        {
            Boolean connect;
            lock (_eventsLock)
            {
                // Delegate.Combine with a null first argument returns the handler itself, so the
                // first handler needs no special case.
                _eventHandlers.TryGetValue(eventName, out var existing);
                _eventHandlers[eventName] = Delegate.Combine(existing, handler);
                connect = !_eventsConnected;
                _eventsConnected = true;
            }

            // The connect call is made outside the lock so the remote round trip does not block
            // other subscribers or RaiseEvent.
            if (connect)
            {
                // The other side forwards the events of its object from now on.
                CheckResult(RemoteInvocation.InvokeMethod(ObjectReference, new MethodReference(MethodType.Method, "#ConnectRemoteEvents"), null));
            }
        }

        private void RemoveEventHandler(String eventName, Delegate handler)
        {
            lock (_eventsLock)
            {
                if (_eventHandlers.TryGetValue(eventName, out var existing))
                {
                    // Delegate.Remove returns null when the last handler goes, and RaiseEvent then
                    // skips the entry; an unknown event name is ignored.
                    _eventHandlers[eventName] = Delegate.Remove(existing, handler);
                }
            }
        }
    }
}
