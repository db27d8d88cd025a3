using System;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Interfaces
{
    /// <summary>
    /// What a remote proxy needs from the table it belongs to.
    /// </summary>
    internal interface IManagedObjectTable
    {
        Object GetOrAddRemoteObject(ObjectReference reference);

        ParameterCarrier WrapArgument<TArgumentType>(TArgumentType argument);

        void AddAsyncCall(AsyncResultRemoteProxy asyncCall);
    }
}
