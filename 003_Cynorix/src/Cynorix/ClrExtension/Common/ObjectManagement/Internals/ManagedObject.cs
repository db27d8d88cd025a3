using System;
using System.Threading;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// One entry of the object table: an object of this side handed to the other side, or a proxy
    /// for an object of the other side, with the number of references the other side holds.
    /// </summary>
    internal abstract class ManagedObject
    {
        private readonly String _tableId;
        private Int32 _referenceCount;

        protected ManagedObject(ObjectReference reference, String tableId)
        {
            Reference = reference;
            _tableId = tableId;
            _referenceCount = 1;
        }

        public ObjectReference Reference { get; private set; }

        public Int32 ReferenceCount
        {
            get { return _referenceCount; }
        }

        public abstract Object GetObject();

        /// <summary>
        /// Drops what the entry holds once it left the table; true when a proxy is handed back to
        /// be watched until it is collected.
        /// </summary>
        public abstract Boolean Release(out WeakReference remoteProxyWeakReference);

        public void IncreaseReferenceCount()
        {
            Interlocked.Increment(ref _referenceCount);
        }

        /// <summary>
        /// Returns the count left.
        /// </summary>
        public Int32 DecreaseReferenceCount(Int32 referenceCount)
        {
            return Interlocked.Add(ref _referenceCount, -referenceCount);
        }

        public void TraceOperation(String operation)
        {
            ManagedObjectTable.TraceManagedObject(_tableId, Reference, operation, this is ManagedLocalObject, GetObject()?.GetType());
        }
    }
}
