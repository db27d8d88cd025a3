/*
 * Runs a state machine's transition paths asynchronously on a task pool. An instance has one of
 * two roles, fixed by which constructor built it. Built from a glider and a task pool, it holds
 * control: it queues each path as a task running the glider's DoTransitionProcedure, and can close
 * the transition through the glider or abort its tasks. Built around another
 * IAsyncStateTransition, it only forwards state, waits and errors to that original, and its
 * control calls return false. HasControl is simply whether m_OriginalTransition is null.
 */
using System;
using System.Collections.Specialized;
using System.Threading;

namespace CommonServices.StateMachineService
{
	/// <summary>Asynchronous transition that runs a transition path as a task of a task pool.</summary>
	internal class AsyncTransition : IAsyncStateTransition
	{
		/// <summary>
		/// Set to the constructing thread only in the controlling role; stays null for an observer.
		/// </summary>
		internal readonly Thread	m_InitiatorThread;
		private string				m_TargetState;
		private IAsyncStateTransition m_OriginalTransition;
		private ITask				m_Task;
		private TaskPool			m_TaskPool;
		private IStateMachineGlider m_Glider;
		private ManualResetEvent	m_Closed;

		/// <summary>Constructs a transition that owns the control of the glider.</summary>
		/// <param name="glider">The glider that performs the transitions.</param>
		/// <param name="taskpool">The task pool that runs the transition paths.</param>
		public AsyncTransition (IStateMachineGlider glider, TaskPool taskpool)
		{
			if (glider == null)
			{
				throw new ArgumentNullException ("glider");
			}
			if (taskpool == null)
			{
				throw new ArgumentNullException ("taskpool");
			}
			m_InitiatorThread = Thread.CurrentThread;
			m_Glider = glider;
			m_TaskPool = taskpool;
			m_Closed = new ManualResetEvent (false);
		}

		/// <summary>Constructs a transition that only observes an original transition.</summary>
		/// <param name="original">The transition to observe.</param>
		public AsyncTransition (IAsyncStateTransition original)
		{
			if (original == null)
			{
				throw new ArgumentNullException ("original");
			}
			m_OriginalTransition = original;
		}

		internal bool InitiateTransitionPath (StringCollection path, object userdata)
		{
			// WaitOne(0) polls the previous task's finished event without blocking, so a new path
			// is refused while the last one is still running.
			if (m_Task != null && !m_Task.WaitTaskFinishedEvent.WaitOne (0, false))
			{
				throw new TargetStateViolation ("");
			}
			if (path == null)
			{
				throw new ArgumentNullException ("Transitionpath");
			}
			if (path.Count == 0)
			{
				throw new ArgumentException ("Transition path is empty");
			}
			if (HasControl && !IsClosed)
			{
				// The target state comes from the path's last operation. The first path fixes it,
				// and each later path must lead to the same state or TargetStateViolation is
				// thrown.
				string lastOperation = path[path.Count - 1];
				if (m_TargetState == null)
				{
					m_TargetState = ((IStateMachineManagerExt)m_Glider).GetFirstTargetStateByOperation (lastOperation);
				}
				else if (m_TargetState != ((IStateMachineManagerExt)m_Glider).GetFirstTargetStateByOperation (lastOperation))
				{
					throw new TargetStateViolation ("");
				}
				StateTransitionArgs args = new StateTransitionArgs (userdata, path);
				// The task gets a fresh GUID as its name and carries the user data and path; the
				// method returns whether the pool accepted it.
				m_Task = new Task (Guid.NewGuid ().ToString (), 
					new TaskProcedure (((StateMachineGlider)m_Glider).DoTransitionProcedure), args, true, this);
				return m_TaskPool.AddTask (m_Task);
			}
			return false;
		}

		public bool IsClosed
		{
			get 
			{ 
				if (m_OriginalTransition == null)
				{
					// The manual-reset event is polled without blocking; once set it stays set, so
					// a closed transition stays closed.
					return m_Closed.WaitOne (0, false);
				}
				return m_OriginalTransition.IsClosed;
			}
		}

		public bool Close ()
		{
			// The event is set only if the glider's CloseTransition succeeds; otherwise the
			// transition stays open and false is returned.
			if (HasControl && !IsClosed && m_Glider.CloseTransition (this))
			{
				m_Closed.Set ();
				return true;
			}
			return false;
		}

		public bool TerminateTransitionPath ()
		{
			if (HasControl && !IsClosed)
			{
				Thread.Sleep (10);
				return m_TaskPool.AbortAllTask (true, this);
			}
			return false;
		}

		public bool HasControl
		{
			get { return m_OriginalTransition == null; }
		}

		public string State
		{
			get 
			{ 
				if (m_OriginalTransition == null)
				{
					return ((IStateMachineManager)m_Glider).State;
				}
				return m_OriginalTransition.State;
			}
		}

		public string TargetState
		{
			get { return m_TargetState; }
			set { m_TargetState = value; }
		}

		public bool WaitTransitionPath (int timeout)
		{
			if (m_OriginalTransition == null)
			{
				// m_Task is assigned only in InitiateTransitionPath, so a controlling instance
				// needs a path initiated before this call or TransitionPathError.
				return m_Task.WaitTaskFinishedEvent.WaitOne (timeout, false);
			}
			return m_OriginalTransition.WaitTransitionPath (timeout);
		}

		public Exception TransitionPathError
		{
			get 
			{ 
				if (m_OriginalTransition == null)
				{
					return m_Task.UnhandledException;
				}
				return m_OriginalTransition.TransitionPathError;
			}
		}

		public bool WaitClose ()
		{
			if (m_OriginalTransition == null)
			{
				return m_Closed.WaitOne ();
			}
			return m_OriginalTransition.WaitClose ();
		}

		public bool WaitClose (int timeout)
		{
			if (m_OriginalTransition == null)
			{
				return m_Closed.WaitOne (timeout, false);
			}
			return m_OriginalTransition.WaitClose (timeout);
		}
	}
}
