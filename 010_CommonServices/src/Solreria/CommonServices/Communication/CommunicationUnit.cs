/*
 * Provides the state machine behind a communication unit. Its state, last error, partner and
 * timeouts live in an Entity guarded by the inherited SynchRoot reader/writer lock. PrepareToWork
 * and PrepareToRelease queue a Task on the unit's TaskPool whose body marks a pending state and
 * calls the overridable DoUserPrepare or DoUserRelease. The task's done or timed-out callback then
 * sets the final state. Hook exceptions are stored as LastError rather than thrown, and every
 * state change made through StateInt raises CommunicationStateChanged synchronously, which is how
 * callers learn the outcome.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using CommonServices.Enterprise.Data;


namespace CommonServices.Communication
{
	/// <summary>
	/// Defines the base functionality of the Communication units (Master and Client)
	/// </summary>
	[ComVisible(true)]
	public abstract class CommunicationUnit : DataComponent, IController
	{
		/// <summary>
		/// Represents unit's configuration
		/// </summary>
		/// <remarks>
		/// Usefull for Suspending/Resuming the Data Exchange
		/// </remarks>
		public class Entity : ICloneable
		{
			#region Private Properties
			/// <summary>
			/// State defaults to Offline and both timeouts start at -1. The timeouts are copied
			/// onto each queued prepare or release task.
			/// </summary>
			public Exception LastError;
			public CommunicationStatesEnum State = CommunicationStatesEnum.Offline;
			public object CommuniationPartner;
			public int PrepareCommunicationTimeOut = -1;
			public int PrepareResponseTimeOut = -1;
			#endregion

			#region Public Methods
			public Entity()
			{
			}

			/// <summary>
			/// Creates the runtime type of this instance, so a derived Entity clones to its own
			/// type and needs a public parameterless constructor. Only the five fields declared
			/// here are copied, and LastError and the partner are shared references.
			/// </summary>
			public virtual object Clone()
			{
				CommunicationUnit.Entity ent = (CommunicationUnit.Entity)Activator.CreateInstance(GetType());

				// Copy all public fields and properties.
				ent.State = this.State;
				ent.LastError = this.LastError;
				ent.CommuniationPartner = this.CommuniationPartner;
				ent.PrepareCommunicationTimeOut = this.PrepareCommunicationTimeOut;
				ent.PrepareResponseTimeOut = this.PrepareResponseTimeOut;

				return ent;
			}
			#endregion
		}

		/// <summary>
		/// Passed as the timeout to every SynchRoot acquire in this class.
		/// </summary>
		private const int c_ReaderLockTimeOut = -1;
		private const int c_WriterLockTimeOut = -1;

		#region Private Properties
		private readonly string m_Id;
		#endregion

		#region Public Properties
		/// <summary>
		/// Runs the prepare and release tasks. The constructors that take no pool argument create
		/// one allowing a single asynchronous task.
		/// </summary>
		public readonly TaskPool m_TaskPool;
		#endregion

		#region IController Properties
		string IController.Id
		{
			get { return m_Id; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The parameterless and entity-only constructors give the unit a fresh GUID as its id.
		/// </summary>
		public CommunicationUnit()
			: base(new Entity())
		{
			m_Id = Guid.NewGuid().ToString();
			m_TaskPool = new TaskPool(1, true);
		}

		public CommunicationUnit(string id, TaskPool taskPool)
			: this(new Entity(), id, taskPool)
		{
		}

		public CommunicationUnit(string id, int maxAsynchronousTasks)
			: this(id, new TaskPool(maxAsynchronousTasks, true))
		{
		}

		protected CommunicationUnit(object entity)
			: base(entity)
		{
			m_Id = Guid.NewGuid().ToString();
			m_TaskPool = new TaskPool(1, true);
		}

		/// <summary>
		/// The id and pool are used as given; the id is what IController.Id and Name return.
		/// </summary>
		protected CommunicationUnit(object entity, string id, TaskPool taskPool)
			: base(entity)
		{
			m_Id = id;
			if (m_TaskPool != null)
				m_TaskPool.Dispose();
			m_TaskPool = taskPool;
		}

		protected CommunicationUnit(object entity, string id, int maxAsynchronousTasks)
			: this(entity, id, new TaskPool(maxAsynchronousTasks, true))
		{
		}
		#endregion

		#region IController Members
		/// <summary>
		/// Online and Defered return true with nothing queued. Offline and Uncertain store the
		/// partner and build a prepare task; any other state throws. The reader lock is released in
		/// finally before AddTask, so queuing happens outside the lock. The result is AddTask's,
		/// not the outcome of preparing, which arrives later through the state event.
		/// </summary>
		bool IController.PrepareToWork(object communicationPartner)
		{
			CommunicationStatesEnum lastState = CommunicationStatesEnum.Uncertain;
			Task cTask = null;
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				lockAcquired = true;
				lastState = StateInt;
				switch (lastState)
				{
					case CommunicationStatesEnum.Online:
						return true;

					case CommunicationStatesEnum.Defered:
						// Data channel defered
						return true;

					case CommunicationStatesEnum.Offline:
					case CommunicationStatesEnum.Uncertain:
						{
							CommunicationUnit.Entity entity = (CommunicationUnit.Entity)m_entity;
							entity.CommuniationPartner = communicationPartner;

							cTask = new Task(Guid.NewGuid().ToString(),
								new TaskProcedure(DoPrepareToWork),
								entity.CommuniationPartner,
								true,
								this,
								new TaskProcedure(PrepareToWorkDone),
								new TaskTimedOutProcedure(PrepareToWorkTimedOut));
							cTask.TaskTimeOut = entity.PrepareCommunicationTimeOut;
							cTask.ResponseTimeOut = entity.PrepareResponseTimeOut;
						}
						break;

					default:
						throw new Exception("Communicatiion unit is not in Offline/Uncertain state!");
				}
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseReaderLock();
			}

			bool bRet = m_TaskPool.AddTask(cTask);
			return bRet;
		}

		int IController.PrepareCommunicationTimeOut
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				int rslt = ((CommunicationUnit.Entity)m_entity).PrepareCommunicationTimeOut;
				SynchRoot.ReleaseReaderLock();
				return rslt;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((CommunicationUnit.Entity)m_entity).PrepareCommunicationTimeOut = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		int IController.PrepareResponseTimeOut
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				int rslt = ((CommunicationUnit.Entity)m_entity).PrepareResponseTimeOut;
				SynchRoot.ReleaseReaderLock();
				return rslt;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((CommunicationUnit.Entity)m_entity).PrepareResponseTimeOut = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Defered returns true at once. Otherwise the method sleeps 10 ms and calls AbortAllTask
		/// on the pool. It then queues a release task that gets the stored partner and the same two
		/// timeouts as a prepare task. The result is AddTask's, not whether the release succeeded.
		/// </summary>
		bool IController.PrepareToRelease()
		{
			if (StateInt == CommunicationStatesEnum.Defered)
				return true;

			// Waiting for pending tasks
			Thread.Sleep(10);

			m_TaskPool.AbortAllTask(true, this);
			Task cTask = null;
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				lockAcquired = true;
				CommunicationUnit.Entity entity = (CommunicationUnit.Entity)m_entity;
				cTask = new Task(Guid.NewGuid().ToString(),
								new TaskProcedure(DoPrepareToRelease),
								entity.CommuniationPartner,
								true,
								this,
								new TaskProcedure(PrepareToReleaseDone),
								new TaskTimedOutProcedure(PrepareToReleaseTimedOut));
				cTask.TaskTimeOut = entity.PrepareCommunicationTimeOut;
				cTask.ResponseTimeOut = entity.PrepareResponseTimeOut;
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseReaderLock();
			}

			bool bRet = m_TaskPool.AddTask(cTask);
			return bRet;
		}

		void IController.AbortActions()
		{
			m_TaskPool.AbortAllTask(true, this);
		}

		bool IController.Suspend()
		{
			return false;
		}

		bool IController.Resume()
		{
			return false;
		}

		/// <summary>
		/// Writes Defered straight into the entity instead of going through StateInt, so no
		/// CommunicationStateChanged event is raised. From then on PrepareToWork and
		/// PrepareToRelease return true without queuing.
		/// </summary>
		void IController.Defer()
		{
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				lockAcquired = true;
				((CommunicationUnit.Entity)m_entity).State = CommunicationStatesEnum.Defered;
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseWriterLock();
			}
		}

		object IController.CommunicationPartner
		{
			get { return ((CommunicationUnit.Entity)m_entity).CommuniationPartner; }
			set { ((CommunicationUnit.Entity)m_entity).CommuniationPartner = value; }
		}

		private CommunicationStateChangedEventHandler m_CommunicationStateChanged;
		/// <summary>
		/// Lock-free add and remove. Each pass combines a snapshot with the handler and swaps it in
		/// only if the field still holds that snapshot; if another thread changed it in between,
		/// the loop retries with the newer value.
		/// </summary>
		public event CommunicationStateChangedEventHandler CommunicationStateChanged
		{
			add
			{
				CommunicationStateChangedEventHandler oldHandler = m_CommunicationStateChanged;
				CommunicationStateChangedEventHandler assumedHandler;
				do
				{
					assumedHandler = oldHandler;
					CommunicationStateChangedEventHandler newHandler =
						(CommunicationStateChangedEventHandler)Delegate.Combine(assumedHandler, value);
					oldHandler = Interlocked.CompareExchange<CommunicationStateChangedEventHandler>(
						ref m_CommunicationStateChanged, newHandler, assumedHandler);
				} while (oldHandler != assumedHandler);
			}
			remove
			{
				CommunicationStateChangedEventHandler oldHandler = m_CommunicationStateChanged;
				CommunicationStateChangedEventHandler assumedHandler;
				do
				{
					assumedHandler = oldHandler;
					CommunicationStateChangedEventHandler newHandler =
						(CommunicationStateChangedEventHandler)Delegate.Remove(assumedHandler, value);
					oldHandler = Interlocked.CompareExchange<CommunicationStateChangedEventHandler>(
						ref m_CommunicationStateChanged, newHandler, assumedHandler);
				} while (oldHandler != assumedHandler);
			}
		}

		/// <summary>
		/// Invokes a local copy, so a concurrent remove cannot null the field between the check and
		/// the call. Every state change in this class reaches here while its caller holds the
		/// writer lock, so handlers run under that lock.
		/// </summary>
		private void FireStateChanged(CommunicationStateEventArgs e)
		{
			CommunicationStateChangedEventHandler handler = m_CommunicationStateChanged;
			if (handler != null)
				handler(this, e);
		}

		CommunicationStatesEnum IController.State
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				CommunicationStatesEnum rslt = ((CommunicationUnit.Entity)m_entity).State;
				SynchRoot.ReleaseReaderLock();
				return rslt;
			}
		}

		Exception IController.Error
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				Exception rslt = ((CommunicationUnit.Entity)m_entity).LastError;
				SynchRoot.ReleaseReaderLock();
				return rslt;
			}
		}

		private CommunicationStatesEnum StateInt
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				CommunicationStatesEnum rslt = ((CommunicationUnit.Entity)m_entity).State;
				SynchRoot.ReleaseReaderLock();
				return rslt;
			}
			// Opens an edit with BeginEdit(true) only when none is open, and ends only the edit it
			// opened. The event is raised from finally after EndEdit whenever the entity was read.
			// For example, DoPrepareToWork starting from Offline raises it with OnlinePending as
			// the new value, Offline as the replaced state, and the cleared null error.
			set
			{
				CommunicationStatesEnum lastState = value;
				Exception error = null;
				bool hasNoTransaction = !IsEditing;
				Entity entity = null;
				CommunicationStatesEnum tempState = CommunicationStatesEnum.Uncertain;

				try
				{
					if (hasNoTransaction)
						BeginEdit(true);

					entity = (CommunicationUnit.Entity)m_entity;
					tempState = entity.State;
					error = entity.LastError;
					entity.State = value;
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					if (hasNoTransaction)
						EndEdit();

					if (entity != null)
						FireStateChanged(new CommunicationStateEventArgs(lastState, tempState, error));
				}
			}
		}
		#endregion

		private void TempFire(Object state)
		{
			CommunicationStateEventArgs CSParams = (CommunicationStateEventArgs)state;
			FireStateChanged(CSParams);
		}

		#region IManager Properties
		public override string Name
		{
			get { return m_Id; }
			set { /* read-only */ }
		}
		#endregion

		#region User-Defined Methods
		/// <summary>
		/// User-Defined method is called once the State Machine is ready to enter the Bussy state.
		/// </summary>		
		protected virtual void DoUserPrepare(object commCtx)
		{
		}

		/// <summary>
		/// User-Defived method is called once the State Machine is ready to enter the Release state.
		/// </summary>		
		protected virtual void DoUserRelease(object commCtx)
		{
		}
		#endregion

		#region Task Handling
		/// <summary>
		/// Task body for preparing. It clears LastError and enters OnlinePending under the writer
		/// lock, then releases the lock before calling DoUserPrepare. Any exception, from the hook
		/// or from a handler of the pending event, is stored as LastError instead of escaping.
		/// prepareLockHeld tells the catch whether the writer lock is still held and must be
		/// released.
		/// </summary>
		private void DoPrepareToWork(object commCtx)
		{
			bool prepareLockHeld = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				prepareLockHeld = true;
				((CommunicationUnit.Entity)m_entity).LastError = null;
				StateInt = CommunicationStatesEnum.OnlinePending;
				SynchRoot.ReleaseWriterLock();
				prepareLockHeld = false;
				DoUserPrepare(commCtx);
			}
			catch (Exception exp)
			{
				if (prepareLockHeld)
					SynchRoot.ReleaseWriterLock();
				bool lockAcquired = false;
				try
				{
					SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
					lockAcquired = true;
					((CommunicationUnit.Entity)m_entity).LastError = exp;
				}
				finally
				{
					if (lockAcquired)
						SynchRoot.ReleaseWriterLock();
				}
			}
		}

		/// <summary>
		/// Done callback of the prepare task. No error gives Online, an OperationCanceledException
		/// gives Offline, and any other error gives Uncertain, from which PrepareToWork will accept
		/// a new attempt.
		/// </summary>
		private void PrepareToWorkDone(object commCtx)
		{
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				lockAcquired = true;
				if (((IController)this).Error == null)
				{
					StateInt = CommunicationStatesEnum.Online;
				}
				else if (((IController)this).Error is OperationCanceledException)
				{
					StateInt = CommunicationStatesEnum.Offline;
				}
				else
				{
					StateInt = CommunicationStatesEnum.Uncertain;
				}
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Timeout callback: records a TimeOutException and returns to Offline, which is the case
		/// CommunicationManager retries.
		/// </summary>
		private void PrepareToWorkTimedOut(ITask task)
		{
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				lockAcquired = true;
				((CommunicationUnit.Entity)m_entity).LastError = new TimeOutException();
				StateInt = CommunicationStatesEnum.Offline;
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Follows the same pattern as DoPrepareToWork for release. It clears the error, enters
		/// OfflinePending, releases the lock, runs DoUserRelease, and stores any exception as
		/// LastError.
		/// </summary>
		private void DoPrepareToRelease(object commCtx)
		{
			try
			{
				bool lockAcquired = false;
				try
				{
					SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
					lockAcquired = true;
					((CommunicationUnit.Entity)m_entity).LastError = null;
					StateInt = CommunicationStatesEnum.OfflinePending;
				}
				finally
				{
					if (lockAcquired)
						SynchRoot.ReleaseWriterLock();
				}
				DoUserRelease(commCtx);
			}
			catch (Exception exp)
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((CommunicationUnit.Entity)m_entity).LastError = exp;
				SynchRoot.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// No error clears the partner and gives Offline. A cancellation leaves the unit Online,
		/// and any other error gives Uncertain.
		/// </summary>
		private void PrepareToReleaseDone(object commCtx)
		{
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				lockAcquired = true;
				if (((IController)this).Error == null)
				{
					((CommunicationUnit.Entity)m_entity).CommuniationPartner = null;
					StateInt = CommunicationStatesEnum.Offline;
				}
				else if (((IController)this).Error is OperationCanceledException)
				{
					StateInt = CommunicationStatesEnum.Online;
				}
				else
				{
					StateInt = CommunicationStatesEnum.Uncertain;
				}
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// A release that times out records a TimeOutException and reports Online, so the unit is
		/// treated as still working.
		/// </summary>
		private void PrepareToReleaseTimedOut(ITask task)
		{
			bool lockAcquired = false;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				lockAcquired = true;
				((CommunicationUnit.Entity)m_entity).LastError = new TimeOutException();
				StateInt = CommunicationStatesEnum.Online;
			}
			finally
			{
				if (lockAcquired)
					SynchRoot.ReleaseWriterLock();
			}
		}
		#endregion
	}
}
