/*
 * Keeps a registry of sessions keyed by session id, where an entry may itself be a session
 * controller, so lookups, counts, listings and removals fall through to nested controllers in
 * collection order. One ReaderWriterLock guards both the registry and the task pool reference:
 * queries take the reader lock, while adds, removals, closing, pool replacement and disposal take
 * the writer lock. Derived classes get the same lock through SynchRoot. Adding a session links it
 * back to this manager, opens it and raises SessionAdded, and removing it raises SessionRemoved.
 * Nested controllers that throw NotSupportedException are skipped.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;

namespace CommonServices
{
    #region class SessionManager

    /// <summary>
    /// The class resposible for managin sessions
    /// </summary>
    public class SessionManager : ISessionController, IDisposable
    {
        /// <summary>
        /// -1 makes every Acquire call in this class wait with no timeout instead of throwing.
        /// </summary>
        private const int c_ReaderLockTimeOut = -1;
        private const int c_WriterLockTimeOut = -1;
      
        /// <summary>
        /// License is needed to Dispose object properly
        /// </summary>
        private System.ComponentModel.License m_License = null;
        /// <summary>
        /// Values are sessions or nested controllers, keyed by session id. CloseAllSessions casts
        /// every value to ISession, so nested controllers stored here must also implement ISession.
        /// </summary>
        private readonly NamedCollection m_Sessions = new NamedCollection();
        private ReaderWriterLock m_Locker;
        private TaskPool m_TaskPool = null;
        private bool m_bDisposed = false;
        
        #region ctor 

        /// <summary>
        /// Only creates the lock. Both public constructors chain here, so the lock exists before
        /// any pool is assigned.
        /// </summary>
        protected SessionManager()
        {
            m_Locker = new ReaderWriterLock();
        }

        public SessionManager(int MaxRunningRequests, bool TaskPoolAutomatic)
            : this()
        {
            // Builds a pool owned by this manager from the given limits.
            m_TaskPool = new TaskPool(MaxRunningRequests, TaskPoolAutomatic);
        }

        public SessionManager(TaskPool RequestPool)
            : this()
        {
            // Shares the caller's pool instead of creating one.
            m_TaskPool = RequestPool;
        }
        #endregion //ctor

        #region interface ISessionController

        int ISessionController.Count
        {
            get
            {
                int nCount;
                try
                {
                    m_Locker.AcquireReaderLock(SessionManager.c_ReaderLockTimeOut);
                    // Direct entries are counted first, then each nested controller adds its own
                    // total. For example, two direct entries, one of them a controller holding
                    // three sessions, give 2 + 3 = 5.
                    nCount = m_Sessions.Count;
                    foreach (object obj in m_Sessions.Values)
                    {
                        if (obj is ISessionController)
                        {
                            try
                            {
                                nCount += ((ISessionController)obj).Count;
                            }
                            catch (NotSupportedException) { }
                        }
                    }
                }
                finally
                {
                    m_Locker.ReleaseReaderLock();
                }
                return nCount;
            }
        }

        ISession ISessionController.this[string sessionId]
        {
            get
            {
                ISession session;
                try
                {
                    m_Locker.AcquireReaderLock(SessionManager.c_ReaderLockTimeOut);
                    session = (ISession)m_Sessions[sessionId];
                    if (session == null)
                    {
                        // On a miss, nested controllers are searched in collection order and the
                        // first non-null hit ends the loop. A controller that does not support
                        // lookup counts as a miss.
                        foreach (object obj in m_Sessions.Values)
                        {
                            if (obj is ISessionController)
                            {
                                try
                                {
                                    session = ((ISessionController)obj)[sessionId];
                                }
                                catch (NotSupportedException) 
                                {
                                    session = null;         // avoid incorrect result
                                }
                                
                                if (session != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    m_Locker.ReleaseReaderLock();
                }
                return session;
            }
        }

        void ISessionController.AddSession(ISession session)
        {
            try
            {
                // The writer lock is held through Open and the SessionAdded handlers, so those
                // handlers run while all readers and writers are blocked.
                m_Locker.AcquireWriterLock(SessionManager.c_ReaderLockTimeOut);
                m_Sessions.Add(session.SessionId, session);
                // Only concrete Session instances receive the back-reference to this manager.
                if (session is Session)
                {
                    ((Session)session).m_Controller = this;
                }
                session.Open();
                OnSessionAdded(session);
            }
            finally
            {
                m_Locker.ReleaseWriterLock();
            }
        }

        bool ISessionController.RemoveSession(string sessionId)
        {

            try
            {
                m_Locker.AcquireWriterLock(SessionManager.c_ReaderLockTimeOut);
                bool Success = false;

                ISession session= (ISession)m_Sessions[sessionId];
                // Only a closed session is removed directly. An open session, or an id not found
                // here, falls through to the nested controllers, so an open direct session yields
                // false unless some child removes the same id.
                if (session != null && session.State == SessionStatesEnum.Closed)
                {
                    m_Sessions.Remove(sessionId);
                    Success = true;
                    OnSessionRemoved(session);
                }
                else
                {
                    foreach (object obj in m_Sessions.Values)
                    {
                        if (obj is ISessionController)
                        {
                            try
                            {
                                Success = ((ISessionController)obj).RemoveSession(sessionId);
                            }
                            catch (NotSupportedException) { }
                        }
                        if (Success)
                        {
                            break;
                        }
                    }
                }
                return Success;
            }
            finally
            {
                m_Locker.ReleaseWriterLock();
            }
        }

        bool ISessionController.CloseAllSessions(bool Forced, bool autoremove)
        {
            try
            {
                m_Locker.AcquireWriterLock(SessionManager.c_ReaderLockTimeOut);
                bool Success = true;
                ISession session;
                foreach (object obj in m_Sessions.Values)
                {
                    session = (ISession)obj;
                    // The non-short-circuit & keeps calling Close on every session after one
                    // fails. With results false then true, Success ends false, yet both sessions
                    // were asked to close.
                    Success = session.Close(Forced) & Success;
                    if (autoremove)
                    {
                        // RemoveSession takes the writer lock again on the same thread, which
                        // ReaderWriterLock allows as a nested acquisition.
                        Success = ((ISessionController)this).RemoveSession(session.SessionId) & Success;
                    }
                }
                return Success;
            }
            finally
            {
                m_Locker.ReleaseWriterLock();
            }
        }

        ArrayList ISessionController.Sessions
        {
            get
            {
                ArrayList list;
                try
                {
                    m_Locker.AcquireReaderLock(SessionManager.c_ReaderLockTimeOut);
                    // A fresh list is returned so callers can enumerate it after the reader lock
                    // is released. Each entry is followed directly by the flattened sessions of
                    // that entry when it is a nested controller.
                    list = new ArrayList();
                    foreach (object obj in m_Sessions.Values)
                    {
                        list.Add(obj);
                        if (obj is ISessionController)
                        {
                            try
                            {
                                list.AddRange(((ISessionController)obj).Sessions);
                            }
                            catch (NotSupportedException) { }
                        }
                    }
                }
                finally
                {
                    m_Locker.ReleaseReaderLock();
                }
                return list;
            }
        }

        TaskPool ISessionController.RequestPool
        {
            get
            {
                // The reference is read under the reader lock so it cannot be observed halfway
                // through a swap by the setter.
                m_Locker.AcquireReaderLock(SessionManager.c_ReaderLockTimeOut);
                TaskPool RequestPool = m_TaskPool;
                m_Locker.ReleaseReaderLock();
                return RequestPool;
            }
            set
            {
                try
                {
                    m_Locker.AcquireWriterLock(SessionManager.c_ReaderLockTimeOut);
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }
                    else
                        if (m_TaskPool.IsStarted)
                        {
                            throw new ApplicationException("Can not reprlace the pool because the existing pool is busy!");
                        }
                    // Assigning the same pool again changes nothing and raises no event.
                    if (!System.Object.ReferenceEquals(m_TaskPool, value))
                    {
                        m_TaskPool = value;
                        OnRequestPoolChanged();
                    }
                }
                finally
                {
                    m_Locker.ReleaseWriterLock();
                }
            }
        }
        #endregion //interface ISessionController

        /// <summary>
        /// If a derived class need to synchronize,
        /// it has to use this property.
        /// </summary>
        public ReaderWriterLock SynchRoot
        {
            // Returns the lock used by every method here, so derived code that takes it is
            // serialized with registry operations.
            get
            {
                return m_Locker;
            }
        }
        #region events

        public event SessionEventHandler SessionAdded;
        public event SessionEventHandler SessionRemoved;
        public event EventHandler RequestPoolChanged;

        protected virtual void OnRequestPoolChanged()
        {
            // Listener exceptions are caught and traced so a failing handler cannot break the
            // setter that raised the event. Handlers after the failing one in the invocation list
            // are not called.
            if (RequestPoolChanged != null)
            {
                try
                {
                    RequestPoolChanged(this, new EventArgs());
                }
                catch (Exception e)
                {
                    Trace.WriteLine(new Exception("One of the listener throw exception", e));
                }
            }
        }

        protected virtual void OnSessionRemoved(ISession session)
        {
            // Unlike the pool event, exceptions from these handlers propagate. When raised from
            // AddSession or RemoveSession they pass through while the writer lock is held, and
            // those methods' finally blocks release it.
            if (SessionRemoved != null)
            {
                SessionRemoved(session);
            }
        }

        protected virtual void OnSessionAdded(ISession session)
        {
            if (SessionAdded != null)
            {
                SessionAdded(session);
            }
        }

        internal void OnSessionAddedInternal(ISession session)
        {
            // These internal entry points let other types in the assembly raise the session events
            // through the overridable On methods.
            OnSessionAdded(session);
        }
        internal void OnSessionRemovedInternal(ISession session)
        {
            OnSessionRemoved(session);
        }
        #endregion //events

        #region IDisposable

        public void Dispose()
        {
            try
            {
                // Disposal runs under the writer lock so it cannot overlap registry operations.
                m_Locker.AcquireWriterLock(SessionManager.c_ReaderLockTimeOut);
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            finally
            {
                m_Locker.ReleaseWriterLock();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops.
            if (!m_bDisposed)
            {
                // The license is released only on explicit disposal. From the finalizer it is left
                // alone, because it may already have been finalized.
                if (disposing)
                {
                    if (m_License != null)
                    {
                        m_License.Dispose();
                    }
                }

                m_bDisposed = true;
            }
        }

        ~SessionManager()
        {
            // Runs only if Dispose was never called, since Dispose suppresses finalization. It
            // takes no lock.
            Dispose(false);
        }
        #endregion //IDisposable
    }
    #endregion //class SessionManager
}
