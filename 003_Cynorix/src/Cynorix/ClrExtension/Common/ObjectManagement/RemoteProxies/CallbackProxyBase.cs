/*
 * Lets a delegate of the other side be called here as an ordinary delegate. CreateDelegate
 * compiles a lambda of the delegate's own type that boxes its arguments and calls InvokeCallback.
 * InvokeCallback sends them as a remote Invoke call using the base's argument wrapping, result
 * checking and value resolution, so a remote exception is thrown to the local caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Stands for a delegate of the other side; <see cref="CreateDelegate"/> gives a delegate of
    /// the same type whose calls go back to it.
    /// </summary>
    internal class CallbackProxyBase : RemoteProxyBase
    {
        private readonly Type _delegateType;

        /// <summary>
        /// No method table is passed on, since calls reach this proxy through InvokeCallback, not
        /// the base's indexed Invoke.
        /// </summary>
        public CallbackProxyBase(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation, Type delegateType)
            : base(objectReference, managedObjectTable, remoteInvocation, null)
        {
            _delegateType = delegateType;
        }

        public Delegate CreateDelegate()
        {
            var invoke = _delegateType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            // For a Func<Int32, String> this builds (Int32 a) => (String)this.InvokeCallback(new
            // Object[] { (Object)a }).
            Expression body = Expression.Call(
                Expression.Constant(this),
                typeof(CallbackProxyBase).GetMethod("InvokeCallback", BindingFlags.Instance | BindingFlags.NonPublic),
                Expression.NewArrayInit(typeof(Object), parameters.Select(p => Expression.Convert(p, typeof(Object)))));
            // A void delegate's lambda discards the Object result; otherwise the conversion casts
            // or unboxes it.
            if (invoke.ReturnType != typeof(void))
            {
                body = Expression.Convert(body, invoke.ReturnType);
            }

            return Expression.Lambda(_delegateType, body, parameters).Compile();
        }

        private Object InvokeCallback(Object[] arguments)
        {
            var invoke = _delegateType.GetMethod("Invoke");
            var parameters = invoke.GetParameters();
            // ParameterTypes stays null for a parameterless delegate, matching the base, which
            // sets them only when there are parameters.
            var method = new MethodReference(MethodType.Delegate, invoke.Name)
            {
                Interface = _delegateType.AssemblyQualifiedName,
                ParameterTypes = parameters.Length == 0 ? null : parameters.Select(p => p.ParameterType.AssemblyQualifiedName).ToList(),
            };
            var carriers = new List<ParameterCarrier>();
            for (var i = 0; i < parameters.Length; i++)
            {
                carriers.Add(WrapArgument(parameters[i].ParameterType, arguments[i]));
            }

            var result = CheckResult(RemoteInvocation.InvokeMethod(ObjectReference, method, carriers));
            return invoke.ReturnType == typeof(void) ? null : ResolveValue(result.ReturnValue, invoke.ReturnType);
        }
    }
}
