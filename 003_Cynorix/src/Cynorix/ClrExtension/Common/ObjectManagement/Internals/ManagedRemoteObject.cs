using System;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// Table entry for an object of the other side. The proxy is held weakly: once nobody on this
    /// side uses it, the table's collector releases the object on the other side.
    /// </summary>
    internal class ManagedRemoteObject : ManagedObject
    {
        private WeakReference _remoteProxy;

        public ManagedRemoteObject(ObjectReference reference, Object remoteProxy, String tableId)
            : base(reference, tableId)
        {
            _remoteProxy = new WeakReference(remoteProxy);
        }

        public Boolean IsAlive
        {
            get { return _remoteProxy.IsAlive; }
        }

        public override Object GetObject()
        {
            return _remoteProxy.Target;
        }

        public void RestoreRemoteProxy(ObjectReference reference, Object remoteProxy)
        {
            _remoteProxy = new WeakReference(remoteProxy);
        }

        public override Boolean Release(out WeakReference remoteProxyWeakReference)
        {
            remoteProxyWeakReference = _remoteProxy;
            return true;
        }
    }
}
