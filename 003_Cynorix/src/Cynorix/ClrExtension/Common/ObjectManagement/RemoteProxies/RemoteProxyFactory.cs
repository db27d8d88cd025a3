using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Cynorix.ClrExtension.Common.ObjectManagement.Internals;
using Fdt.Dtm;
using Fdt.Dtm.Ui;

namespace Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Creates the proxy for an object of the other side from its reference: a callback proxy
    /// for a delegate, otherwise an instance of a class emitted once per interface that derives
    /// from <see cref="RemoteProxyBase"/> (or <see cref="RootRemoteProxy"/> for the objects a
    /// frame loads) and implements the interface and all its base interfaces.
    /// </summary>
    internal static class RemoteProxyFactory
    {
        private const String DynamicAssemblyName = "Cynorix.RemoteProxies.Dynamic";

        /// <summary>
        /// An interface assignable to any of these gets RootRemoteProxy as base class.
        /// </summary>
        private static readonly Type[] RootInterfaces = { typeof(IDtm), typeof(IDtmInfoBuilder), typeof(IDtmUiFunction), typeof(IStaticFunction) };
        /// <summary>
        /// Signature of both the emitted constructor and the base constructor it calls;
        /// CreateRemoteProxy passes its arguments in this order.
        /// </summary>
        private static readonly Type[] ConstructorParameters = { typeof(ObjectReference), typeof(IManagedObjectTable), typeof(IGenericInvocation), typeof(MethodInfo[]) };

        private static readonly Dictionary<Type, KeyValuePair<Type, MethodInfo[]>> ProxyTypes = new Dictionary<Type, KeyValuePair<Type, MethodInfo[]>>();
        private static readonly object ProxyTypesLock = new object();
        /// <summary>
        /// Created on first use inside EmitProxyType, which runs only under ProxyTypesLock.
        /// </summary>
        private static ModuleBuilder _moduleBuilder;

        public static Object CreateRemoteProxy(ObjectReference reference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
        {
            Type type = TypeParser.GetType(reference.ImplementedInterface);
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                return new CallbackProxyBase(reference, managedObjectTable, remoteInvocation, type);
            }

            if (!type.IsInterface)
            {
                throw new NotSupportedException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "No remote proxy can be made for {0}, which is neither an interface nor a delegate.", type.FullName));
            }

            var proxyType = GetProxyType(type);
            // The method array goes to the constructor so the base can map the indices baked into
            // the emitted code back to MethodInfo.
            return Activator.CreateInstance(proxyType.Key, reference, managedObjectTable, remoteInvocation, proxyType.Value);
        }

        private static KeyValuePair<Type, MethodInfo[]> GetProxyType(Type interfaceType)
        {
            lock (ProxyTypesLock)
            {
                // Emitting inside the lock keeps two threads from building two types for the same
                // interface.
                if (!ProxyTypes.TryGetValue(interfaceType, out var proxyType))
                {
                    proxyType = EmitProxyType(interfaceType);
                    ProxyTypes.Add(interfaceType, proxyType);
                }

                return proxyType;
            }
        }

        private static KeyValuePair<Type, MethodInfo[]> EmitProxyType(Type interfaceType)
        {
            if (_moduleBuilder == null)
            {
                var assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(DynamicAssemblyName), AssemblyBuilderAccess.Run);
                _moduleBuilder = assemblyBuilder.DefineDynamicModule(DynamicAssemblyName);
            }

            var baseType = RootInterfaces.Any(root => root.IsAssignableFrom(interfaceType)) ? typeof(RootRemoteProxy) : typeof(RemoteProxyBase);
            // The Guid in N form, 32 hex digits, keeps type names unique within the module.
            var typeBuilder = _moduleBuilder.DefineType(
                DynamicAssemblyName + ".Proxy_" + Guid.NewGuid().ToString("N"),
                TypeAttributes.NotPublic | TypeAttributes.Sealed | TypeAttributes.Class,
                baseType,
                new[] { interfaceType });

            // The base class must have a non-public instance constructor taking exactly
            // ConstructorParameters.
            var baseConstructor = baseType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, ConstructorParameters, null);
            var constructor = typeBuilder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, ConstructorParameters);
            var il = constructor.GetILGenerator();
            // Passes this and the four arguments to the base constructor; the fifth needs Ldarg_S,
            // as short forms stop at Ldarg_3.
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldarg_2);
            il.Emit(OpCodes.Ldarg_3);
            il.Emit(OpCodes.Ldarg_S, (byte)4);
            il.Emit(OpCodes.Call, baseConstructor);
            il.Emit(OpCodes.Ret);

            var invoke = typeof(RemoteProxyBase).GetMethod("Invoke", BindingFlags.Instance | BindingFlags.NonPublic);
            // The interface's own methods come first, then those of every base interface; a
            // method's position here is the index baked into its body. Properties and events
            // appear as their accessor methods.
            var methods = new[] { interfaceType }.Concat(interfaceType.GetInterfaces()).SelectMany(t => t.GetMethods()).ToArray();
            for (var index = 0; index < methods.Length; index++)
            {
                EmitMethod(typeBuilder, methods[index], index, invoke);
            }

            return new KeyValuePair<Type, MethodInfo[]>(typeBuilder.CreateType(), methods);
        }

        /// <summary>
        /// Emits the explicit implementation of one interface method: box the arguments into an
        /// array, call Invoke with the method's index, copy by-ref values back, unbox the result.
        /// </summary>
        private static void EmitMethod(TypeBuilder typeBuilder, MethodInfo method, Int32 index, MethodInfo invoke)
        {
            var parameterTypes = method.GetParameters().Select(p => p.ParameterType).ToArray();
            // Named DeclaringType.Name and kept private, like an explicit implementation;
            // DefineMethodOverride below binds it to the interface method.
            var methodBuilder = typeBuilder.DefineMethod(
                method.DeclaringType.FullName + "." + method.Name,
                MethodAttributes.Private | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual | MethodAttributes.Final,
                method.ReturnType,
                parameterTypes);
            var il = methodBuilder.GetILGenerator();
            var arguments = il.DeclareLocal(typeof(Object[]));
            il.Emit(OpCodes.Ldc_I4, parameterTypes.Length);
            il.Emit(OpCodes.Newarr, typeof(Object));
            il.Emit(OpCodes.Stloc, arguments);
            // For Int32 TryGet(String key, out IDtm dtm) this fills { key, dtm }, calls Invoke,
            // copies entry 1 back through the out reference and returns the unboxed Int32.
            for (var i = 0; i < parameterTypes.Length; i++)
            {
                var elementType = parameterTypes[i].IsByRef ? parameterTypes[i].GetElementType() : parameterTypes[i];
                il.Emit(OpCodes.Ldloc, arguments);
                il.Emit(OpCodes.Ldc_I4, i);
                // Argument 0 is this, so parameter i is argument i + 1.
                il.Emit(OpCodes.Ldarg, (short)(i + 1));
                if (parameterTypes[i].IsByRef)
                {
                    // A by-ref argument is an address; Ldobj loads the value it points to.
                    il.Emit(OpCodes.Ldobj, elementType);
                }

                if (elementType.IsValueType)
                {
                    il.Emit(OpCodes.Box, elementType);
                }

                il.Emit(OpCodes.Stelem_Ref);
            }

            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldc_I4, index);
            il.Emit(OpCodes.Ldloc, arguments);
            il.Emit(OpCodes.Call, invoke);

            LocalBuilder result = null;
            // A void method drops Invoke's Object result; otherwise Unbox_Any casts or unboxes it,
            // and the value waits in a local until the by-ref values are written back.
            if (method.ReturnType == typeof(void))
            {
                il.Emit(OpCodes.Pop);
            }
            else
            {
                result = il.DeclareLocal(method.ReturnType);
                il.Emit(OpCodes.Unbox_Any, method.ReturnType);
                il.Emit(OpCodes.Stloc, result);
            }

            // Invoke may have replaced by-ref entries in the array; each is unboxed and stored
            // through the caller's reference.
            for (var i = 0; i < parameterTypes.Length; i++)
            {
                if (!parameterTypes[i].IsByRef)
                {
                    continue;
                }

                var elementType = parameterTypes[i].GetElementType();
                il.Emit(OpCodes.Ldarg, (short)(i + 1));
                il.Emit(OpCodes.Ldloc, arguments);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(OpCodes.Unbox_Any, elementType);
                il.Emit(OpCodes.Stobj, elementType);
            }

            if (result != null)
            {
                il.Emit(OpCodes.Ldloc, result);
            }

            il.Emit(OpCodes.Ret);
            typeBuilder.DefineMethodOverride(methodBuilder, method);
        }
    }
}
