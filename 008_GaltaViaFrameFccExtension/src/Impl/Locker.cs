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
            // The flag is set before Enter, so IsLocked reports true while a caller is still
            // waiting to get the monitor.
            _mSyncLocked = true;
            Monitor.Enter(m_syncRoot);
        }

        public void Unlock()
        {
            // Unlock only exits when the flag is set, so calling it without a Lock does nothing
            // instead of throwing.
            if (_mSyncLocked)
            {
                Monitor.Exit(m_syncRoot);
                _mSyncLocked = false;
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
