/*
 * Runs queued callbacks on a capped set of background threads that share one queue and one lock.
 * QueueUserWorkItem adds an item and then either starts a new thread or wakes one waiting thread.
 * Each thread loops: it takes the next item, or waits on the lock as idle while the queue is
 * empty. Dispose sets a flag, clears the queue and wakes all waiters so they return.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Cynorix.FrameComponent.Utilities
{
    /// <summary>
    /// A named group of at most a given number of background threads working off a queue of
    /// work items; a thread is started only when no thread of the group is idle.
    /// </summary>
    internal sealed class ThreadGroup : IDisposable
    {
        private readonly String _name;
        private readonly Int32 _maxThreads;
        private readonly Queue<KeyValuePair<WaitCallback, Object>> _workItems = new Queue<KeyValuePair<WaitCallback, Object>>();
        private readonly object _lock = new object();
        private Int32 _threadCount;
        private Int32 _idleThreads;
        private Boolean _disposed;

        public ThreadGroup(String name, Int32 maxThreads)
        {
            if (maxThreads < 1)
            {
                throw new ArgumentOutOfRangeException("maxThreads");
            }

            _name = name;
            _maxThreads = maxThreads;
        }

        public void QueueUserWorkItem(WaitCallback callback, Object state)
        {
            lock (_lock)
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException(_name);
                }

                _workItems.Enqueue(new KeyValuePair<WaitCallback, Object>(callback, state));
                // With maxThreads 2 and both threads busy, the pulse below finds no waiter. The
                // item then stays queued until a busy thread finishes its callback and loops back
                // to dequeue it.
                if (_idleThreads == 0 && _threadCount < _maxThreads)
                {
                    _threadCount++;
                    // Threads are named with a count starting at 1, for example "name 1" and then
                    // "name 2".
                    new Thread(Work) { IsBackground = true, Name = _name + " " + _threadCount }.Start();
                }
                else
                {
                    Monitor.Pulse(_lock);
                }
            }
        }

        /// <summary>
        /// Queued items not yet started are dropped; items running finish on their own.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                _disposed = true;
                _workItems.Clear();
                Monitor.PulseAll(_lock);
            }
        }

        private void Work()
        {
            while (true)
            {
                KeyValuePair<WaitCallback, Object> workItem;
                lock (_lock)
                {
                    // The condition is checked again after each wake, because another thread may
                    // have taken the item first.
                    while (_workItems.Count == 0 && !_disposed)
                    {
                        _idleThreads++;
                        Monitor.Wait(_lock);
                        _idleThreads--;
                    }

                    if (_disposed)
                    {
                        return;
                    }

                    workItem = _workItems.Dequeue();
                }

                // The callback runs outside the lock, so other threads can enqueue and dequeue
                // while it runs.
                workItem.Key(workItem.Value);
            }
        }
    }
}
