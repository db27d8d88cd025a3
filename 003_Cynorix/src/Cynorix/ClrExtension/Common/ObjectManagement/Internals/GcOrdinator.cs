using System;
using System.Collections.Generic;
using System.Threading;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Internals
{
    /// <summary>
    /// Forces a garbage collection when the table asks for one, so that proxies nobody uses any
    /// more die and their objects on the other side get released; it watches released proxies
    /// until they are collected.
    /// </summary>
    internal class GcOrdinator
    {
        private readonly Func<bool> _needExtraGc;
        private readonly List<WeakReference> _objectsToCollect = new List<WeakReference>();
        private readonly object _lock = new object();
        private bool _collectionQueued;

        public GcOrdinator(Func<bool> needExtraGc)
        {
            _needExtraGc = needExtraGc;
        }

        public void RegisterObjectToCollect(WeakReference objectReference)
        {
            if (objectReference == null)
            {
                return;
            }

            lock (_lock)
            {
                _objectsToCollect.RemoveAll(it => !it.IsAlive);
                if (objectReference.IsAlive)
                {
                    _objectsToCollect.Add(objectReference);
                }
            }
        }

        /// <summary>
        /// Queues one collection at a time; it runs only if the table still needs it then.
        /// </summary>
        public void TriggerForceGc()
        {
            lock (_lock)
            {
                if (_collectionQueued)
                {
                    return;
                }

                _collectionQueued = true;
            }

            ThreadPool.QueueUserWorkItem(Collect);
        }

        private void Collect(object state)
        {
            try
            {
                bool watchedAlive;
                lock (_lock)
                {
                    watchedAlive = _objectsToCollect.Exists(it => it.IsAlive);
                }

                if (watchedAlive || _needExtraGc())
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
            finally
            {
                lock (_lock)
                {
                    _objectsToCollect.RemoveAll(it => !it.IsAlive);
                    _collectionQueued = false;
                }
            }
        }
    }
}
