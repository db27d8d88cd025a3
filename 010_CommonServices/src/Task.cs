using System.Threading;
using System.Collections.Specialized;

namespace CommonServices
{
	#region using

	using System;
	using System.Collections;
	using System.Reflection;
	using CommonServices.Diagnostics;
	using CommonServices.Enterprise.Data;
	using System.ComponentModel;
    #endregion

	#region Task

	/// <summary>
	/// Represents the behavior of the Task (regardless of its composition).
	/// </summary>
	public class Task : DataComponent, ITask
	{
		#region Protected Members

		/// <summary>
		/// Holds the Manual reset event that should be set asyncronously when
		/// the task is finished
		/// </summary>
		private ManualResetEvent m_WaitTaskFinishedEvent;

        #endregion

		#region Private Members

		/// <summary>
		/// A timeout of -1 makes every lock acquisition wait indefinitely.
		/// </summary>
		internal const int c_ReaderLockTimeOut = -1;
		internal const int c_WriterLockTimeOut = -1;
		private readonly TaskProcedure m_ResponseProc = null;

		private readonly TaskProcedure m_TaskProc;
		private readonly MethodInfo m_TaskMethod;
		private readonly object m_TaskMethodOwner;
		private readonly string m_TaskId;
		private readonly object m_TaskInfo;
	    private readonly bool m_CanTerminate;
		private readonly TaskTimedOutProcedure m_TimedOutProc=null;
	    private object m_Initiator;

	    #endregion

		#region Public Events

		/// <summary>
	    /// Raised when the Task is Finished
	    /// </summary>
	    public event TaskEventHandler TaskFinished;

		/// <summary>
		/// Raised when the Task is Starting
		/// </summary>
		public event TaskEventHandler TaskStarting;

		public delegate void TaskLifeEventHandler(TaskLifeEventArgs e);
		
		public static event TaskLifeEventHandler TaskBorn;

		#endregion
		
	    #region Task Life Event Raisers

		/// <summary>
		/// Raises the TaskLifeEvent Event.
		/// </summary>
		/// <param name="e"></param>
		private  static void RaiseTaskBorn(TaskLifeEventArgs e)
		{
			if(TaskBorn!=null)
				TaskBorn(e);
		}

		/// <summary>
		/// Raises the TaskFinished Event.
		/// </summary>
		public void OnTaskFinished()
		{
			// The wait handle is set before subscribers run, so a thread waiting on it may resume
			// while TaskFinished handlers are still executing.
			m_WaitTaskFinishedEvent.Set();
			if(TaskFinished!=null)
				TaskFinished(this);
		}

		/// <summary>
		/// Raises the TaskStarting Event.
		/// </summary>
		public void OnTaskStarting()
		{
			if(TaskStarting!=null)
				TaskStarting(this);
		}

		#endregion
		
		#region Contstructors

		/// <summary>
		/// Every public and protected constructor chains here, so TaskBorn fires once per task,
		/// before the derived constructor body has assigned the procedure or method.
		/// </summary>
		public Task(string TaskId, object taskInfo, bool CanTerminate, object initiator) : base(new Entity())
		{
			((Entity)m_entity).State = TaskWorkStateEnum.Pending;
			((Entity)m_entity).TaskTimeOut = -1 ;
			((Entity)m_entity).ResponseTimeOut = -1;
			this.m_TaskId = TaskId;
			m_TaskInfo = taskInfo;
			m_CanTerminate = CanTerminate;
		    m_Initiator = initiator;
            m_WaitTaskFinishedEvent=new ManualResetEvent(false);
            RaiseTaskBorn(new TaskLifeEventArgs(this));
   		}

		/// <summary>
		/// General Task Constructor. Uses the specific task finished codes
		/// to know when the process has finished..
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="TaskProcedure"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		public Task(
			string TaskId,TaskProcedure TaskProcedure,object taskInfo, 
			bool CanTerminate, object initiator)
			: this(TaskId, taskInfo, CanTerminate, initiator)
		{
			m_TaskProc=TaskProcedure;
			m_TaskMethod=null;
			m_TaskMethodOwner=null;
		}
		   
		/// <summary>
		/// General Task Constructor. Uses Reflection to know when the process 
		/// has finished.
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="TaskMethod"></param>
		/// <param name="Client"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		public Task(
			string TaskId,MethodInfo TaskMethod,object Client,object taskInfo
			, bool CanTerminate, object initiator) : this(TaskId, taskInfo, CanTerminate, initiator)
		{
			m_TaskProc=null;
			m_TaskMethod=TaskMethod;
			m_TaskMethodOwner = Client;
		}

		/// <summary>
		/// General Task Constructor. Uses the specific task finished codes
		/// to know when the process has finished..
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="TaskProcedure"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		/// <param name="ResponseProcedure"></param>
		/// <param name="TimedOutProcedure"></param>
		public Task(
			string TaskId,
			TaskProcedure TaskProcedure,
			object taskInfo, 
			bool CanTerminate, object initiator, TaskProcedure ResponseProcedure, TaskTimedOutProcedure TimedOutProcedure)
			: this(TaskId, taskInfo, CanTerminate, initiator)
		{
			m_TaskProc=TaskProcedure;
			m_TaskMethod=null;
			m_TaskMethodOwner=null;
			m_ResponseProc = ResponseProcedure;
			m_TimedOutProc = TimedOutProcedure;
		}

		/// <summary>
		/// Protected Constructor. This mainly to be used by the Bulk Task to
		/// set its initial state to Initializing.
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		protected Task(
			string TaskId,object taskInfo, bool CanTerminate, 
			TaskWorkStateEnum initialSate, object initiator) : 
			this(TaskId, taskInfo, CanTerminate, initiator)
		{
			((Entity)m_entity).State=initialSate;
		}

		/// <summary>
		/// Protected Constructor. This mainly to be used by the Bulk Task to
		/// set its initial state to Initializing.
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="TaskProcedure"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		protected Task(
			string TaskId,TaskProcedure TaskProcedure,object taskInfo, 
			bool CanTerminate, TaskWorkStateEnum initialSate, object initiator) : 
			this(TaskId, taskInfo, CanTerminate, initialSate, initiator)
		{
			m_TaskProc=TaskProcedure;
			m_TaskMethod=null;
			m_TaskMethodOwner=null;
		}

		/// <summary>
		/// Protected Constructor. This mainly to be used by the Bulk Task to
		/// set its initial state to Initializing.
		/// </summary>
		/// <param name="TaskId"></param>
		/// <param name="TaskMethod"></param>
		/// <param name="taskInfo"></param>
		/// <param name="CanTerminate"></param>
		protected Task(
			string TaskId,MethodInfo TaskMethod,object Client,object taskInfo
			, bool CanTerminate, TaskWorkStateEnum initialSate, object initiator) : 
			this(TaskId, taskInfo, CanTerminate, initialSate, initiator)
		{
			m_TaskProc=null;
			m_TaskMethod=TaskMethod;
			m_TaskMethodOwner = Client;
		}

		#endregion

		#region Public Properties

		/// <summary>
		///
		/// <param name="value">not supported</param>
		/// </summary>
		public override string Name 
		{ 
			get
			{
				return m_TaskId;
			}
			set
			{
				//not supported
			}
		}

		/// <summary>
		/// Returns the TaskId straight from the readonly class member.
		/// </summary>
		public string TaskId
		{
			get
			{
				return m_TaskId;
			}
		} 

		/// <summary>
		/// Returns the TaskInfo straight from the readonly class member.
		/// </summary>
		public object TaskInfo
		{
			get
			{
				return m_TaskInfo;
			}
		}

		/// <summary>
		/// Get The Task Procedure straight from the readonly class member.
		/// </summary>
		public TaskProcedure TaskProcedure
		{
			get
			{
				return m_TaskProc;
			}
		}

		/// <summary>
		/// Get the Task Method straight from the readonly class member.
		/// </summary>
		public MethodInfo TaskMethod
		{
			get
			{
				return m_TaskMethod;
			}
		}

		/// <summary>
		/// Get the Response Procedure straight from the readonly class member.
		/// </summary>
		public TaskProcedure ResponseProcedure
		{
			get
			{
				return m_ResponseProc;
			}
		}

		/// <summary>
		/// Get the Timed Out Procedure straight from the readonly class member.
		/// </summary>
		public TaskTimedOutProcedure TimedOutProcedure
		{
			get
			{
				return m_TimedOutProc;
			}
		}

		/// <summary>
		/// Defines the timeout of the Task it self. It is used by the scheduler to 
		/// do a tolerance check on the task. if the task took more than the specified
		/// time out the scheduler should invoke a callback or some sort of
		/// notification to the initiator of the task that something wrong
		/// has happened.
		/// </summary>
		public int TaskTimeOut
		{
			get
			{
				return ((Entity)m_entity).TaskTimeOut;
			}
			set
			{
				// -1 is kept as a valid value meaning no timeout; anything below it is rejected.
				if(value<-1)
					throw new ArgumentException(string.Format("Value must be [-1; {0}]",Int32.MaxValue.ToString()),"value");
				((Entity)m_entity).TaskTimeOut = value;
			}
		}

		/// <summary>
		/// Defines the timeout for receiving a response  from the client to which
		/// the request was been sent.
		/// It is used after the client sends a transaction request to the server through 
		/// SendTransactionRequest() method. 
		///on receiving the response, the task would be executed and the time out value would 
		/// be reset to -1.
		/// If no response was received within the time specified, the associated task would
		/// be called with the response_state set to ResponseTimeOut and ResponseTimeFlag is set
		/// to true for the task.
		/// </summary>
		public int ResponseTimeOut
		{
			get
			{
				return ((Entity)m_entity).ResponseTimeOut;
			}
			set
			{
				if(value<-1)
					throw new ArgumentException("Value must be [-1; MaxInt]","value");
				((Entity)m_entity).ResponseTimeOut = value;
			}
		}

		/// <summary>
		/// Defines the timeout of the timed out procedure.
		/// </summary>
		public int TimeOutProcedureTimeOut
		{
			get
			{
				return ((Entity)this.m_entity).TimeOutProcedureTimeOut;
			}
			set
			{
				if(value<-1)
					throw new ArgumentException("Value must be [-1; MaxInt]","value");
				((Entity)this.m_entity).TimeOutProcedureTimeOut = value;
			}
		}

		/// <summary>
		/// Returns the Client who is sending the Request through as
		/// Object.
		/// </summary>
		public object Client
		{
			get
			{
				return m_TaskMethodOwner;
			}
		}

		public TaskWorkStateEnum State
		{
			get
			{
				// The reader/writer lock from the DataComponent base guards the entity fields;
				// fields read without it are readonly or set only in constructors.
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				TaskWorkStateEnum result = ((Entity)m_entity).State;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((Entity)m_entity).State = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		public TaskResponseStateEnum ResponseState
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				TaskResponseStateEnum result = ((Entity)m_entity).ResponseState;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((Entity)m_entity).ResponseState = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

	    public bool CanTerminate
	    {
	        get
	        {
	            return m_CanTerminate;
	        }
	    }

	    public Exception UnhandledException
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				Exception result = ((Entity)m_entity).UnhandledException;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((Entity)m_entity).UnhandledException = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		public Exception ResponseException
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				Exception result = ((Entity)m_entity).ResponseException;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((Entity)m_entity).ResponseException = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		public Thread TaskThread
		{
			get
			{
				SynchRoot.AcquireReaderLock(c_ReaderLockTimeOut);
				Thread result = ((Entity)m_entity).Thread;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				((Entity)m_entity).Thread = value;
				SynchRoot.ReleaseWriterLock();
			}
		}

		public object Initiator
		{
			get
			{
				return m_Initiator;
			}
			set
			{
				m_Initiator = value;
			}
		}

		public ManualResetEvent WaitTaskFinishedEvent
		{
			get
			{
				return this.m_WaitTaskFinishedEvent;
			}
		}
		#endregion

		public class Entity : System.ICloneable
		{
			public TaskWorkStateEnum State;
			public TaskResponseStateEnum ResponseState;
			public Exception UnhandledException;
			public Exception ResponseException;
			public Thread Thread;
			public int TaskTimeOut = -1;
			public int ResponseTimeOut = -1;
			public int TimeOutProcedureTimeOut= -1;
	
			#region ICloneable Members

			public virtual object Clone()
			{
				// Creates the runtime type so a derived Entity clones as itself; that type needs a
				// public parameterless constructor. Exceptions and the Thread are shared, not
				// copied.
				Task.Entity entity= (Task.Entity)Activator.CreateInstance(GetType());
				entity.State = this.State;
				entity.ResponseState = ResponseState;
				entity.UnhandledException = UnhandledException;
				entity.ResponseException = ResponseException;
				entity.Thread = Thread;
				entity.TaskTimeOut = TaskTimeOut;
				entity.ResponseTimeOut = ResponseTimeOut;
				entity.TimeOutProcedureTimeOut = TimeOutProcedureTimeOut;
				return entity;
			}

			#endregion
		}

		#region Nested type: TaskLifeEventArgs

		public class TaskLifeEventArgs : EventArgs
		{
			public readonly Task Task;

			public TaskLifeEventArgs(Task task)
			{
				Task = task;
			}
		}

		#endregion

	}

	#endregion

	#region TaskContainer

	/// <summary>
	/// A Collection of currently known TaskInfo objects. 
	/// Make sure you enqueue the TaskInfo before you wire it. Since the task will start 
	/// executing after the EnqueueAndStart event receives.
	/// </summary>
	public class TaskContainer : CommonServices.ITaskContainer
	{
		private TaskQueueNamed m_TaskQueue;
		private readonly ReaderWriterLock m_Locker;

		public TaskContainer()
		{
			m_TaskQueue = new TaskQueueNamed();
			// The container shares the queue's own lock, so callers locking SynchRoot block the
			// queue's operations too.
			m_Locker = m_TaskQueue.m_Locker;
		}

	    public TaskBindableContainer TaskBiandleContainer
		{
			get
			{
				return m_TaskQueue.TaskBiandleContainer;
			}
		}


		#region ITaskContainer Members

		void ITaskContainer.Enqueue(ITask task)
		{
			m_TaskQueue.Enqueue(task);
		}

		ITask ITaskContainer.ReserveNext()
		{
			return m_TaskQueue.ReserveNext();
		}

		void ITaskContainer.Remove(string TaskId)
		{
			m_TaskQueue.Remove(TaskId);
		}

		void ITaskContainer.RemoveAt(int index)
		{
			m_TaskQueue.RemoveAt(index);
		}

		IEnumerator ITaskContainer.GetEnumerator()
		{
			return m_TaskQueue.GetEnumerator();
		}

		int ITaskContainer.Count
		{
			get
			{
				return m_TaskQueue.Count;
			}
		}

		int ITaskContainer.WaitingCount
		{
			get
			{
				return m_TaskQueue.WaitingCount;
			}
		}

		bool ITaskContainer.HasWaiting
		{
			get
			{
				return m_TaskQueue.HasWaiting;
			}
		}

		ITask ITaskContainer.this[int index]
		{
			get
			{
				return m_TaskQueue[index];
			}
		}

		ITask ITaskContainer.this[string name]
		{
			get
			{
				return m_TaskQueue[name];
			}
		}

		public ReaderWriterLock SynchRoot
		{
			get
			{
				return m_Locker;
			}
		}

		#endregion
	}

	#endregion

	#region BulkTask

	/// <summary>
	/// Container of TaskInfos that represents a single unit of working TaskInfo.
	/// Bulk Tasks are exectued squentially (instead of parallel) by the Scheduler.
	/// </summary>
	public class BulkTask : Task, IBulkTask, ITaskContainer
	{
		private bool m_StopOnError = true;
		private TaskQueueNamed m_TaskQueue = new TaskQueueNamed();

		public BulkTask(string TaskId, object taskInfo, bool CanTerminate, object initiator) : base(TaskId, taskInfo, CanTerminate, TaskWorkStateEnum.Initializing, initiator)
		{
		}

		public BulkTask(string TaskId, TaskProcedure TaskProcedure, object taskInfo, bool CanTerminate, object initiator) : base(TaskId, TaskProcedure, taskInfo, CanTerminate, TaskWorkStateEnum.Initializing, initiator)
		{
		}

		public BulkTask(string TaskId, MethodInfo TaskMethod, object Client, object taskInfo, bool CanTerminate, object initiator)  : base(TaskId, TaskMethod, Client, taskInfo, CanTerminate, TaskWorkStateEnum.Initializing, initiator)
		{
		}

		#region ITaskContainer Members

		/// <summary>
		/// Tasks are accepted only while the bulk task is still Initializing; later calls are
		/// silently ignored.
		/// </summary>
		void ITaskContainer.Enqueue(ITask task)
		{
			bool gotlock=false ;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				gotlock = true;
				// State is read while this thread holds the writer lock, which a ReaderWriterLock
				// allows as a nested acquisition.
				if (State == TaskWorkStateEnum.Initializing)
				{
					m_TaskQueue.Enqueue(task);
				}
			}
			finally
			{
				if (gotlock)
				{
					SynchRoot.ReleaseWriterLock();
				}
			}
		}

		ITask ITaskContainer.ReserveNext()
		{
			bool gotlock=false ;
			try
			{
				SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
				gotlock = true;
				// Returns null until the bulk task is Started, so its subtasks are not handed out
				// early.
				if (State == TaskWorkStateEnum.Started)
				{
					return m_TaskQueue.ReserveNext();
				}
				return null;
			}
			finally
			{
				if (gotlock)
				{
					SynchRoot.ReleaseWriterLock();
				}
			}
		}

		/// <summary>
		/// Unlike Enqueue and ReserveNext these members do not check State and rely only on the
		/// queue's own lock.
		/// </summary>
		void ITaskContainer.Remove(string TaskId)
		{
			m_TaskQueue.Remove(TaskId);
		}

		void ITaskContainer.RemoveAt(int index)
		{
			m_TaskQueue.RemoveAt(index);
		}

		IEnumerator ITaskContainer.GetEnumerator()
		{
			return m_TaskQueue.GetEnumerator();
		}

		int ITaskContainer.Count
		{
			get
			{
				return m_TaskQueue.Count;
			}
		}

		int ITaskContainer.WaitingCount
		{
			get
			{
				return m_TaskQueue.WaitingCount;
			}
		}

		bool ITaskContainer.HasWaiting
		{
			get
			{
				return m_TaskQueue.HasWaiting;
			}
		}

		ITask ITaskContainer.this[int index]
		{
			get
			{
				return m_TaskQueue[index];
			}
		}

		ITask ITaskContainer.this[string name]
		{
			get
			{
				return m_TaskQueue[name];
			}
		}

		#endregion

		public bool StopOnError
		{
			get
			{
				SynchRoot.AcquireReaderLock(Task.c_ReaderLockTimeOut);
				bool result = m_StopOnError;
				SynchRoot.ReleaseReaderLock();

				return result;
			}
			set
			{
				SynchRoot.AcquireWriterLock(Task.c_WriterLockTimeOut);
				m_StopOnError = value;
				SynchRoot.ReleaseWriterLock();
			}
		}
	}

	#endregion

	#region TaskQueueNamed

	/// <summary>
	/// Keeps two views of the same tasks: a FIFO queue for order and a name index for lookup and
	/// removal.
	/// </summary>
	internal class TaskQueueNamed : NameObjectCollectionBase
	{
		private const int c_ReaderLockTimeOut = -1;
		private const int c_WriterLockTimeOut = -1;

		internal readonly ReaderWriterLock m_Locker;
		private Queue m_TaskQueue = new Queue();

		public TaskBindableContainer TaskBiandleContainer = new TaskBindableContainer();
		public TaskQueueNamed() : base()
		{
			m_Locker  = new ReaderWriterLock();
		}

		#region ITaskContainer Members

		public override int Count
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				int result = base.Count;
				m_Locker.ReleaseReaderLock();

				return result;
			}
		}

		public int WaitingCount
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				int result = m_TaskQueue.Count;
				m_Locker.ReleaseReaderLock();

				return result;
			}
		}

		public bool HasWaiting
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				bool result = m_TaskQueue.Count > 0;
				m_Locker.ReleaseReaderLock();

				return result;
			}
		}

		public ITask this[int index]
		{
			get
			{
				bool gotlock=false;
				try
				{
					m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
					gotlock = true;
					ITask result = (ITask)BaseGet(index); 

					return result;
				}
				finally
				{
					if (gotlock)
					{
						m_Locker.ReleaseReaderLock();
					}
				}
			}
		}

		public ITask this[string name]
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				ITask result = (ITask)BaseGet(name); 
				m_Locker.ReleaseReaderLock();

				return result;
			}
		}

		public void Enqueue(ITask taskDesc)
		{
			bool gotlock=false;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				gotlock = true;
				m_TaskQueue.Enqueue(taskDesc);
				// BaseAdd does not reject a duplicate id; the name index then returns the first
				// entry while both objects sit in the queue, and the later one is skipped by
				// ReserveNext.
				BaseAdd(taskDesc.TaskId, taskDesc);
			}
			finally
			{
				if (gotlock)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

        /// <summary>
        /// Dequeues until it finds a Pending task still indexed under its id, marks it Starting and
        /// returns it; returns null when the queue empties.
        /// </summary>
        public ITask ReserveNext()
        {
            bool gotlock=false;
            try
            {
                m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
                gotlock = true;
                ITask result = null, workingTask;            
                do
                {
                    try
                    {
                        // Dequeue on an empty Queue throws, which ends the loop with a null
                        // result.
                        workingTask = (ITask)m_TaskQueue.Dequeue();
                    }
                    catch (Exception)
                    {
                        workingTask = null;
                    }
                    bool gotlock1 = false;
                    if (workingTask != null)
                    {
                        try
                        {
                            workingTask.SynchRoot.AcquireWriterLock(c_WriterLockTimeOut);
                            gotlock1 = true;
                            // Tasks no longer Pending, or removed or replaced in the name index,
                            // are dropped from the queue and the loop moves on.
                            if (workingTask.State == TaskWorkStateEnum.Pending)
                            {
                                if ((result = this[workingTask.TaskId]) == workingTask)
                                {
                                    ((Task)result).BeginEdit(true);
                                    // The task's writer lock is released before setting State,
                                    // because the State setter takes that same lock again.
                                    if (gotlock1)
                                    {
                                        workingTask.SynchRoot.ReleaseWriterLock();
                                        gotlock1 = false;
                                    }
                                    result.State = TaskWorkStateEnum.Starting;
                                    result.EndEdit();
                                }
                                else
                                {
                                    result = null;
                                }
                            }
                        }
                        finally
                        {
                            if (gotlock1)
                            {
                                workingTask.SynchRoot.ReleaseWriterLock();
                            }
                        }
                    }
                } while (result != workingTask);
                return result;
            }
            finally
            {
                if (gotlock)
                {
                    m_Locker.ReleaseWriterLock();
                }
            }
        }

		public void Remove(string TaskId)
		{
			bool gotlock=false;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				gotlock=true;
				ITask result = this[TaskId];

				// Removes only the name entry; the task stays in the queue and ReserveNext
				// discards it when it comes up.
				BaseRemove(TaskId);
			}
			finally
			{
				if (gotlock)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		public void RemoveAt(int index)
		{
			bool gotlock=false;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				gotlock = true;
				BaseRemoveAt(index);
			}
			finally
			{
				if (gotlock)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		public new IEnumerator GetEnumerator()
		{
			bool gotLock = false;
			try
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				gotLock = true;
				// Enumerates a snapshot of the keys (task ids), not the tasks, so later changes do
				// not affect an enumeration already in progress.
				return base.BaseGetAllKeys().GetEnumerator();
			}
			finally
			{
				if (gotLock)
				{
					m_Locker.ReleaseReaderLock();
				}
			}
		}

		#endregion
	}

	#endregion
}
