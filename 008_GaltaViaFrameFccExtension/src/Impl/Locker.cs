using System.Threading;

namespace GaltaVia.FrameFccExtension.Impl
{
    /// <summary>
    /// Wraps a Monitor on a private root so the held state can be read through IsLocked without
    /// entering the monitor.
    /// </summary>
    class Locker
    {
        private volatile bool _mSyncLocked;
        private object m_syncRoot = new object();

        public Locker()
        {}
        public void Lock()
        {
            // The flag is set once the monitor is held, so a waiter's Lock cannot be undone by the
            // holder's Unlock.
            Monitor.Enter(m_syncRoot);
            _mSyncLocked = true;
        }

        public void Unlock()
        {
            // Unlock only exits when the flag is set, so calling it without a Lock does nothing
            // instead of throwing.
            if (_mSyncLocked)
            {
                _mSyncLocked = false;
                Monitor.Exit(m_syncRoot);
            }
        }

        public bool IsLocked
        {
            get
            {
                return _mSyncLocked;
            }
        }
    }
}
