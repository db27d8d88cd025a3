namespace CommonServices
{
	#region using

	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Reflection;
	using System.Threading;
	using CommonServices.Diagnostics;

	#endregion

	/// <summary>
	/// Runs queued tasks, at most the given number at a time, each on its own thread so its time-outs
	/// can be enforced. An automatic pool runs tasks as soon as they are added; any other pool waits
	/// for Start.
	/// </summary>
	public class TaskPool : IDisposable
	{
		public const string c_TraceCategory = "TaskPool";

		private readonly int m_MaxRunningTasks;
		private readonly bool m_Automatic;
		private readonly TaskContainer m_Tasks = new TaskContainer();
		private readonly ArrayList m_Running = new ArrayList();
		private readonly object m_Sync = new object();
		private bool m_Started;
		private bool m_Disposed;
		private string m_Name = string.Empty;

		public TaskPool(int maxRunningTasks, bool automatic)
		{
			m_MaxRunningTasks = maxRunningTasks;
			m_Automatic = automatic;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// True once Start was called; an automatic pool also reads as started while it holds tasks.
		/// </summary>
		public bool IsStarted
		{
			get
			{
				lock (m_Sync)
				{
					return m_Started || (m_Automatic && ((ITaskContainer)m_Tasks).Count > 0);
				}
			}
		}

		/// <summary>
		/// The tasks waiting or running in the pool, for binding to views.
		/// </summary>
		public TaskBindableContainer TaskBiandleContainer
		{
			get { return m_Tasks.TaskBiandleContainer; }
		}

		public void Start()
		{
			lock (m_Sync)
			{
				if (m_Disposed)
				{
					throw new ObjectDisposedException(GetType().Name);
				}
				m_Started = true;
			}
			Dispatch();
		}

		/// <summary>
		/// Queues a Pending task; a task in another state, or whose id is already in the pool, is
		/// refused.
		/// </summary>
		public bool AddTask(ITask task)
		{
			lock (m_Sync)
			{
				if (m_Disposed)
				{
					throw new ObjectDisposedException(GetType().Name);
				}
				if (task.State != TaskWorkStateEnum.Pending || ((ITaskContainer)m_Tasks)[task.TaskId] != null)
				{
					return false;
				}
				((ITaskContainer)m_Tasks).Enqueue(task);
			}
			if (task is Task)
			{
				((IList)TaskBiandleContainer).Add(task);
			}
			Dispatch();
			return true;
		}

		/// <summary>
		/// A waiting task is always taken out; a running one only when forced and the task can be
		/// terminated. False when the id is not in the pool.
		/// </summary>
		public bool AbortTask(string taskId, bool forced)
		{
			ITask task;
			lock (m_Sync)
			{
				task = ((ITaskContainer)m_Tasks)[taskId];
				if (task == null)
				{
					return false;
				}
				if (!m_Running.Contains(task))
				{
					task.State = TaskWorkStateEnum.Aborted;
					task.ResponseState = TaskResponseStateEnum.Aborted;
					((ITaskContainer)m_Tasks).Remove(taskId);
				}
				else if (forced && task.CanTerminate)
				{
					if (task.State == TaskWorkStateEnum.Started)
					{
						task.State = TaskWorkStateEnum.Aborted;
					}
					task.ResponseState = TaskResponseStateEnum.Aborted;
					Thread thread = task.TaskThread;
					if (thread != null)
					{
						thread.Abort();
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			Finish(task);
			return true;
		}

		/// <summary>
		/// Aborts every task started by initiator (every task when initiator is null); true when all
		/// of them were aborted.
		/// </summary>
		public bool AbortAllTask(bool forced, object initiator)
		{
			bool result = true;
			IEnumerator ids = ((ITaskContainer)m_Tasks).GetEnumerator();
			while (ids.MoveNext())
			{
				string taskId = (string)ids.Current;
				ITask task = ((ITaskContainer)m_Tasks)[taskId];
				if (task != null && (initiator == null || task.Initiator == initiator))
				{
					result = AbortTask(taskId, forced) && result;
				}
			}
			return result;
		}

		public void Dispose()
		{
			lock (m_Sync)
			{
				if (m_Disposed)
				{
					return;
				}
				m_Disposed = true;
			}
			AbortAllTask(true, null);
		}

		#region Scheduling

		/// <summary>
		/// Takes waiting tasks while there is room and starts a supervising thread for each.
		/// </summary>
		private void Dispatch()
		{
			ArrayList starting = new ArrayList();
			lock (m_Sync)
			{
				if (m_Disposed || !(m_Started || m_Automatic))
				{
					return;
				}
				while (m_Running.Count < m_MaxRunningTasks)
				{
					ITask task = ((ITaskContainer)m_Tasks).ReserveNext();
					if (task == null)
					{
						break;
					}
					m_Running.Add(task);
					starting.Add(task);
				}
			}
			foreach (ITask task in starting)
			{
				Thread supervisor = new Thread(new ParameterizedThreadStart(Supervise));
				supervisor.IsBackground = true;
				supervisor.Name = m_Name + ":" + task.TaskId;
				supervisor.Start(task);
			}
		}

		private void Supervise(object state)
		{
			ITask task = (ITask)state;
			try
			{
				Execute(task);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(new TraceEntry(ex.ToString(), c_TraceCategory, TraceLevel.Error));
			}
			finally
			{
				lock (m_Sync)
				{
					m_Running.Remove(task);
					((ITaskContainer)m_Tasks).Remove(task.TaskId);
				}
				Finish(task);
				Dispatch();
			}
		}

		private void Finish(ITask task)
		{
			if (task is Task)
			{
				((IList)TaskBiandleContainer).Remove(task);
			}
			try
			{
				task.OnTaskFinished();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(new TraceEntry(ex.ToString(), c_TraceCategory, TraceLevel.Error));
			}
		}

		/// <summary>
		/// Runs the task procedure within TaskTimeOut, then the response procedure within
		/// ResponseTimeOut; when either runs out the timed-out procedure is called instead.
		/// </summary>
		private void Execute(ITask task)
		{
			task.State = TaskWorkStateEnum.Started;
			task.OnTaskStarting();

			Exception error = null;
			if (!Run(task, delegate { error = Perform(task); }, task.TaskTimeOut))
			{
				if (Commit(task, TaskWorkStateEnum.TimedOut, null))
				{
					CallTimedOut(task);
				}
				return;
			}
			if (!Commit(task, error == null ? TaskWorkStateEnum.Succeed : TaskWorkStateEnum.Failed, error)
				|| task.ResponseProcedure == null)
			{
				return;
			}

			lock (m_Sync)
			{
				if (task.ResponseState == TaskResponseStateEnum.Aborted)
				{
					return;
				}
				task.ResponseState = TaskResponseStateEnum.Started;
			}
			Exception responseError = null;
			bool answered = Run(task, delegate
			{
				try
				{
					task.ResponseProcedure(task.TaskInfo);
				}
				catch (ThreadAbortException)
				{
					throw;
				}
				catch (Exception ex)
				{
					responseError = ex;
				}
			}, task.ResponseTimeOut);
			lock (m_Sync)
			{
				if (task.ResponseState == TaskResponseStateEnum.Aborted)
				{
					return;
				}
				if (!answered)
				{
					task.ResponseState = TaskResponseStateEnum.TimedOut;
				}
				else if (responseError != null)
				{
					task.ResponseException = responseError;
					task.ResponseState = TaskResponseStateEnum.Failed;
				}
				else
				{
					task.ResponseState = TaskResponseStateEnum.Succeed;
				}
			}
			if (!answered)
			{
				CallTimedOut(task);
			}
		}

		/// <summary>
		/// Sets the outcome of the task phase unless an abort got there first.
		/// </summary>
		private bool Commit(ITask task, TaskWorkStateEnum state, Exception error)
		{
			lock (m_Sync)
			{
				if (task.State == TaskWorkStateEnum.Aborted)
				{
					return false;
				}
				task.UnhandledException = error;
				task.State = state;
				return true;
			}
		}

		/// <summary>
		/// Runs body on a new thread and waits timeOut milliseconds (-1 without limit); a thread that
		/// overruns is aborted when the task can be terminated.
		/// </summary>
		private bool Run(ITask task, ThreadStart body, int timeOut)
		{
			Thread worker = new Thread(body);
			worker.IsBackground = true;
			worker.Name = Thread.CurrentThread.Name;
			task.TaskThread = worker;
			worker.Start();
			if (worker.Join(timeOut))
			{
				return true;
			}
			if (task.CanTerminate)
			{
				worker.Abort();
			}
			return false;
		}

		private void CallTimedOut(ITask task)
		{
			if (task.TimedOutProcedure == null)
			{
				return;
			}
			Run(task, delegate
			{
				try
				{
					task.TimedOutProcedure(task);
				}
				catch (ThreadAbortException)
				{
					throw;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(new TraceEntry(ex.ToString(), c_TraceCategory, TraceLevel.Error));
				}
			}, task.TimeOutProcedureTimeOut);
		}

		/// <summary>
		/// Calls the task's procedure or method (a bulk task then runs its sub-tasks) and returns
		/// what it threw, or null.
		/// </summary>
		private Exception Perform(ITask task)
		{
			try
			{
				if (task.TaskProcedure != null)
				{
					task.TaskProcedure(task.TaskInfo);
				}
				else if (task.TaskMethod != null)
				{
					task.TaskMethod.Invoke(task.Client, new object[] { task.TaskInfo });
				}
				if (task is IBulkTask)
				{
					RunBulk((IBulkTask)task);
				}
				return null;
			}
			catch (ThreadAbortException)
			{
				throw;
			}
			catch (TargetInvocationException ex)
			{
				return ex.InnerException;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Runs the sub-tasks one after another; with StopOnError the first one that does not
		/// succeed aborts the rest and fails the bulk task.
		/// </summary>
		private void RunBulk(IBulkTask bulk)
		{
			ITask sub;
			while ((sub = bulk.ReserveNext()) != null)
			{
				Execute(sub);
				Finish(sub);
				if (sub.State != TaskWorkStateEnum.Succeed && bulk.StopOnError)
				{
					ITask rest;
					while ((rest = bulk.ReserveNext()) != null)
					{
						rest.State = TaskWorkStateEnum.Aborted;
						Finish(rest);
					}
					throw new Exception(string.Format("Task {0} of {1} ended {2}", sub.TaskId, bulk.TaskId, sub.State), sub.UnhandledException);
				}
			}
		}

		#endregion
	}
}
