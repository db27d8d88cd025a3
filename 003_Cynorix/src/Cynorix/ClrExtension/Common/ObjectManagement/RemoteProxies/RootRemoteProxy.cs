using System.Reflection;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Cynorix.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    /// <summary>
    /// Base of the proxies for the objects a frame loads from the other side (DTM, DTM info
    /// builder, user interface function, static function); the table counts them as roots.
    /// </summary>
    internal abstract class RootRemoteProxy : RemoteProxyBase
    {
        protected RootRemoteProxy(ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation, MethodInfo[] methods)
            : base(objectReference, managedObjectTable, remoteInvocation, methods)
        {
        }
    }
}
