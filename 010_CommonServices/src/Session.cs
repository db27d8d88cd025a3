/*
 * Models a session that accepts task requests and, when built with children, also controls nested
 * sessions, forming a tree. A parent's AddSession links the child, opens it and reports it upward.
 * While Opened, requests go straight to the controller's request pool in Asynchronous mode, or
 * collect in a batch in Transactional mode, which TransactionEnd seals and TransactionStart
 * submits as one request. Task handlers keep the list of unfinished requests current. Close works
 * from the leaves up: child sessions first, then this session's own requests, all under one
 * ReaderWriterLock.
 */
using System;
using System.Collections;
using System.Threading;
using System.Diagnostics;

namespace CommonServices
{
	/// <summary>
	/// Базовый класс сессии, реализующий интерфейс ISession
	/// </summary>
	public class Session : ISession, ISessionController
	{

		/// <summary>
		/// Guards state, mode, tag, batch and children. A thread that holds the writer lock may
		/// acquire it again, or take the reader lock. This lets locked methods read Mode or call
		/// PushRequest.
		/// </summary>
		private ReaderWriterLock m_Locker = new ReaderWriterLock ();

		public const int c_ReaderLockTimeOut = -1; //-1 - infinite
		public const int c_WriterLockTimeOut = -1; //-1 - infinite

		/// <summary>
		/// Assigned by the parent's AddSession; PushRequest and Close reach the request pool
		/// through it.
		/// </summary>
		internal ISessionController m_Controller;

		/// <summary>
		/// Tasks handed to the pool and not yet finished, keyed by TaskId; tasks collected into a
		/// batch are never entered here.
		/// </summary>
		readonly NamedCollection m_Requests = new NamedCollection ();
		readonly string m_SessionId;
		private SessionStatesEnum m_State;
		private SessionModeEnum m_Mode;

		/// <summary>
		/// Batch filled in Transactional mode; null before the first TransactionBegin and again
		/// after TransactionStart submits it.
		/// </summary>
		private BulkTask m_BulkTask;

		private object m_Tag;
		private object m_Recipient;

		/// <summary>
		/// hasChilds decides whether the ISessionController members work; without it the child
		/// collection stays null and each of them throws NotSupportedException. The task handlers
		/// are built once and kept, so the same delegate instances can later be detached with -=.
		/// </summary>
		public Session (object recipient, bool hasChilds)
		{
			m_SessionId = Guid.NewGuid ().ToString ();
			m_State = SessionStatesEnum.New;
			if (hasChilds) 
			{
				m_ChildSessions = new NamedCollection ();
			}
			m_Recipient = recipient;
			m_ehTaskStarting = new TaskEventHandler (OnTaskStarting);
			m_ehTaskFinished = new TaskEventHandler (OnTaskFinished);
		}
		#region ISession Members
		/// <summary>
		/// Read without the lock because the id is readonly and fixed by the constructor.
		/// </summary>
		string ISession.SessionId
		{
			get
			{
				return m_SessionId;
			}
		}

		ISessionController ISession.Controller
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				ISessionController result = m_Controller;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}

		SessionStatesEnum ISession.State
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				SessionStatesEnum result = m_State;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}

		SessionModeEnum ISession.Mode
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				SessionModeEnum result = m_Mode;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}

		bool ISession.TransactionBegin()
		{
			bool releaseRequired = false;
			bool result = false;
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				// Only an Opened session can begin a transaction; each call starts a fresh batch
				// with its own GUID id.
				if (this.m_State == SessionStatesEnum.Opened)
				{
					m_Mode = SessionModeEnum.Transactional;
					m_BulkTask = new BulkTask (Guid.NewGuid ().ToString (), null, true, null);
					result = true;
				}
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
			return result;
		}

		bool ISession.TransactionEnd()
		{
			bool releaseRequired = false;
			bool result = false;
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				// Reading Mode takes the reader lock again, which is allowed because this thread
				// already holds the writer lock.
				if (this.m_State == SessionStatesEnum.Opened && ((ISession)this).Mode == SessionModeEnum.Transactional)
				{
					// Marking the batch Pending lets TransactionStart accept it; the mode moves back
					// to Asynchronous.
					m_BulkTask.State = TaskWorkStateEnum.Pending;
					m_Mode = SessionModeEnum.Asynchronous;
					result = true;
				}
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
			return result;
		}
		bool ISession.TransactionStart()
		{
			bool releaseRequired = false;
			bool result = false;
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				// TransactionStart succeeds only once TransactionEnd has set the mode back to
				// Asynchronous.
				if (this.m_State == SessionStatesEnum.Opened && ((ISession)this).Mode == SessionModeEnum.Asynchronous &&
					m_BulkTask != null && m_BulkTask.State == TaskWorkStateEnum.Pending)
				{
					// The batch is pushed as one request while in Asynchronous mode, so it
					// goes straight to the pool rather than back into itself.
					result = ((ISession)this).PushRequest (m_BulkTask);
					// With the batch cleared, a further TransactionStart returns false until a new
					// TransactionBegin and TransactionEnd pair builds another.
					m_BulkTask = null;
				}
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
			return result;
		}


		int ISession.Count
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				// Counts only requests sent to the pool and not yet finished; batched tasks are
				// not included.
				int count = m_Requests.Count;
				m_Locker.ReleaseReaderLock ();
				return count;
			}
		}

		object ISession.Tag
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				object result = m_Tag;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
			set
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				m_Tag = value;
				m_Locker.ReleaseWriterLock ();
			}
		}



		bool ISession.PushRequest (ITask requestDescriptor)
		{
			bool releaseRequired = false;
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				// New, Suspended or Closed sessions refuse the request before any handler is
				// attached.
				if (this.m_State != SessionStatesEnum.Opened)
				{
					return false;
				}
				bool result = true;
				requestDescriptor.TaskStarting += m_ehTaskStarting;
				requestDescriptor.TaskFinished += m_ehTaskFinished;
				if (((ISession)this).Mode == SessionModeEnum.Asynchronous)
				{
					// Recorded before AddTask so the entry already exists when the task can
					// finish; taken out again if the pool refuses it or throws.
					m_Requests.Add (requestDescriptor.TaskId, requestDescriptor);
					try
					{
						result = ((ISession)this).Controller.RequestPool.AddTask (requestDescriptor);
					}
					catch (Exception ex)
					{
						// Pool exceptions are stored on the task instead of propagating, and the
						// push reports false.
						requestDescriptor.UnhandledException = ex;
						result = false;
					}
					if (!result)
					{
						m_Requests.Remove (requestDescriptor.TaskId);
					}
				}
				else if (((ISession)this).Mode == SessionModeEnum.Transactional)
				{
					try
					{
						((ITaskContainer)m_BulkTask).Enqueue (requestDescriptor);
					}
					catch (Exception ex)
					{
						requestDescriptor.UnhandledException = ex;
						result = false;
					}
				}
				// Handlers are detached on failure so a task the session did not accept never
				// calls back into it.
				if (!result)
				{
					requestDescriptor.TaskFinished -= m_ehTaskFinished;
					requestDescriptor.TaskStarting -= m_ehTaskStarting;
				}
				return result;
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
		}

		void ISession.Open ()
		{
			m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
			// Sets Opened from any current state; the parent's AddSession calls this after linking
			// the child.
			m_State = SessionStatesEnum.Opened;
			m_Locker.ReleaseWriterLock ();
		}

		void ISession.Suspend ()
		{
			m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
			// While Suspended, PushRequest and all three transaction methods return false; Resume
			// restores Opened.
			m_State = SessionStatesEnum.Suspended;
			m_Locker.ReleaseWriterLock ();
		}
		void ISession.Resume ()
		{
			m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
			m_State = SessionStatesEnum.Opened;
			m_Locker.ReleaseWriterLock ();
		}


		#endregion

		/// <summary>
		/// Child sessions are closed and removed first, and only if all succeed are this session's
		/// requests aborted. The session becomes Closed and drops its recipient only when no
		/// request remains; a false result leaves the state unchanged, so Close can be called
		/// again.
		/// </summary>
		public virtual bool Close (bool Forced)
		{
			bool releaseRequired = false;
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				bool result = true;
				if (this.m_ChildSessions != null)
				{
					result = ((ISessionController)this).CloseAllSessions (Forced, true);
				}

				if (result)
				{
					// Ids the pool will not abort stay in the list and make the result false.
					// Example: three requests with one refusal leave Count at 1, and Close returns
					// false.
					foreach (string requestId in m_Requests)
					{
						if (((ISession)this).Controller.RequestPool.AbortTask (requestId, Forced))
						{
							m_Requests.Remove (requestId);
						}
					}
					result = m_Requests.Count == 0;
				}
				if (result)
				{
					m_State = SessionStatesEnum.Closed;
					m_Recipient = null;
				}
				return result;
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
		}

		object ISession.Recipient
		{
			get
			{
				// Read without the lock; a successful Close sets it to null.
				return m_Recipient;
			}
		}

		#region ISynchroRoot Members
		public ReaderWriterLock SynchRoot
		{
			get
			{
				return m_Locker;
			}
		}
		#endregion

		#region ISessionRegistry Members 
		public event TaskEventHandler TaskFinished;
		
		public event TaskEventHandler TaskStarting;
		

		readonly TaskEventHandler m_ehTaskStarting;
		readonly TaskEventHandler m_ehTaskFinished; 
		
		/// <summary>
		/// Removing the id does nothing for batched tasks, which were never recorded. Both handlers
		/// are detached before TaskFinished subscribers run.
		/// </summary>
		protected virtual void OnTaskFinished(ITask task)
		{
			m_Requests.Remove (task.TaskId);
			task.TaskFinished -= m_ehTaskFinished;
			task.TaskStarting -= m_ehTaskStarting;
			if (TaskFinished != null) TaskFinished (task);
		}

		protected virtual void OnTaskStarting(ITask task)
		{ 
			if (TaskStarting != null) TaskStarting (task);
		}
		#endregion

		/// <summary>
		/// Counts direct children plus, recursively, the descendants of every child that is a
		/// controller. A child built without children throws NotSupportedException, which is
		/// ignored, so it counts only once. Example: two children, one holding three childless
		/// sessions, gives 2 + 3 = 5.
		/// </summary>
		int ISessionController.Count
		{
			get
			{
				bool releaseRequired = false;
				if (m_ChildSessions == null)
				{
					throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
				}
				try
				{
					m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
					releaseRequired = true;
					int result = (m_ChildSessions != null) ? m_ChildSessions.Count : 0;
					if (m_ChildSessions != null)
					{
						foreach (object o in m_ChildSessions.Values)
						{
							if (o is ISessionController)
							{
								try
								{
									result += ((ISessionController)o).Count;
								}
								catch (NotSupportedException)
								{ }
							}
						}
					}
					return result;
				}
				finally
				{
					if (releaseRequired)
					{
						m_Locker.ReleaseReaderLock ();
					}
				}
			}
		}

		/// <summary>
		/// Looks among direct children first, then searches each child controller depth-first and
		/// stops at the first match; returns null when no session in the tree has the id.
		/// </summary>
		ISession ISessionController.this[string sessionId]
		{
			get
			{
				bool releaseRequired = false;
				if (m_ChildSessions == null)
				{
					throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
				}
				try
				{
					m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
					releaseRequired = true;
					ISession result = (ISession)m_ChildSessions[sessionId];
					if (result == null)
					{
						foreach (object o in m_ChildSessions.Values)
						{
							if (o is ISessionController)
							{
								try
								{
									result = ((ISessionController)o)[sessionId];
								}
								catch (NotSupportedException)
								{
									result = null;
								}
								if (result != null)
								{
									break;
								}
							}
						}
					}
					return result;
				}
				finally
				{
					if (releaseRequired)
					{
						m_Locker.ReleaseReaderLock ();
					}
				}
			}
		}

		void ISessionController.AddSession(ISession session)
		{
			bool releaseRequired = false;
			if (m_ChildSessions == null)
			{
				throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
			}
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				// The controller link is set only for Session instances; other ISession
				// implementations are still opened and reported.
				m_ChildSessions.Add (session.SessionId, session);
				if (session is Session)
				{
					((Session)session).m_Controller = this;
				}

				session.Open ();
				OnSessionAdded (session);
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
		}

		bool ISessionController.RemoveSession(string sessionId)
		{
			bool releaseRequired = false;
			if (m_ChildSessions == null)
			{
				throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
			}
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				bool result = false;
				ISession session = (ISession)m_ChildSessions[sessionId];
				// A direct child is removed only once Closed. Otherwise the id is passed to each
				// child controller in turn until one reports a removal, so a direct child that is
				// still open leads to a false result.
				if (session != null && session.State == SessionStatesEnum.Closed)
				{
					m_ChildSessions.Remove (sessionId);
					result = true;
					OnSessionRemoved (session);
				}
				else
				{
					foreach (object o in m_ChildSessions.Values)
					{
						if (o is ISessionController)
						{
							try
							{
								result = ((ISessionController)o).RemoveSession (sessionId);
							}
							catch (NotSupportedException)
							{ }
						}
						if (result)
						{
							break;
						}
					}
				}
				return result;
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
		}

		bool ISessionController.CloseAllSessions(bool Forced, bool autoremove)
		{
			bool releaseRequired = false;
			if (m_ChildSessions == null)
			{
				throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
			}
			try
			{
				m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
				releaseRequired = true;
				bool result = true;
				foreach (ISession session in m_ChildSessions.Values)
				{
					// Close sits left of && so every child is closed even after an earlier
					// failure. Example: if child A fails and B succeeds, B is still closed and the
					// result is false. Values returns an array copy, so removing children inside
					// the loop is allowed.
					result = (session.Close (Forced)) && result;
					if (autoremove)
					{
						result = ((ISessionController)this).RemoveSession (session.SessionId) && result;
					}
				}
				return result;
			}
			finally
			{
				if (releaseRequired)
				{
					m_Locker.ReleaseWriterLock ();
				}
			}
		}

		ArrayList ISessionController.Sessions
		{
			get
			{
				bool releaseRequired = false;
				if (m_ChildSessions == null)
				{
					throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
				}
				try
				{
					m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
					releaseRequired = true;
					// Flattens the tree in pre-order: each child is followed by all of its own
					// descendants.
					ArrayList result = new ArrayList ();
					if (m_ChildSessions != null)
					{
						foreach (object o in m_ChildSessions.Values)
						{
							result.Add (o);
							if (o is ISessionController)
							{
								try
								{
									result.AddRange (((ISessionController)o).Sessions);
								}
								catch (NotSupportedException)
								{ }
							}
						}
					}
					return result;
				}
				finally
				{
					if (releaseRequired)
					{
						m_Locker.ReleaseReaderLock ();
					}
				}
			}
		}

		TaskPool ISessionController.RequestPool
		{
			get
			{
				if (m_ChildSessions == null)
				{
					throw new NotSupportedException ("This session does not support ISessionController, because was constructed with hasChilds=false!");
				}
				// Each Session in the chain forwards to its own controller, so the pool comes from
				// the first controller up the tree that is not a Session.
				return ((ISession)this).Controller.RequestPool;
			}
			set
			{
				throw new NotSupportedException ("Session object does not support changing of the request pool!");
			}
		}

		public event SessionEventHandler SessionAdded;

		public event SessionEventHandler SessionRemoved;

#region RequestPoolChanged Declaration
		public event EventHandler RequestPoolChanged;

		protected virtual void OnRequestPoolChanged()
		{
			if (RequestPoolChanged != null)
			{
				// Listener exceptions are caught and written to Trace instead of reaching the
				// caller.
				try
				{
					RequestPoolChanged (this, new EventArgs ());
				}
				catch(Exception exc)
				{
					Trace.WriteLine (new Exception ("One of the listener throw exception", exc));
				}
			}
		}
		#endregion

		/// <summary>
		/// Null when built with hasChilds false; every ISessionController member checks it before
		/// taking the lock.
		/// </summary>
		private readonly NamedCollection m_ChildSessions;

		protected virtual void OnSessionRemoved(ISession session)
		{
			// Notices climb the tree. A Session controller repeats this check for its own
			// controller, and a SessionManager receives the notice. This session's SessionRemoved
			// fires only when its controller is neither, for example when it was never added to a
			// controller.
			if (m_Controller is Session)
			{
				((Session)m_Controller).OnSessionRemovedInternal (session);
				return;
			}
			if (m_Controller is SessionManager)
			{
				((SessionManager)m_Controller).OnSessionRemovedInternal (session);
				return;
			}
			if (SessionRemoved != null) SessionRemoved (session);
		}

		protected virtual void OnSessionAdded(ISession session)
		{
			// Follows the same upward route as OnSessionRemoved, so SessionAdded fires only on a
			// session whose controller is neither a Session nor a SessionManager.
			if (m_Controller is Session)
			{
				((Session)m_Controller).OnSessionAddedInternal (session);
				return;
			}
			if (m_Controller is SessionManager)
			{
				((SessionManager)m_Controller).OnSessionAddedInternal (session);
				return;
			}
			if (SessionAdded != null) SessionAdded (session);
		}


		internal void OnSessionAddedInternal(ISession session)
		{
			OnSessionAdded (session);
		}

		internal void OnSessionRemovedInternal(ISession session)
		{
			OnSessionRemoved (session);
		}
	}
}
