/*
 * Runs a state machine parsed from XML. LoadXml validates states, operations and transitions and
 * installs them with an initial state. Callers then move between states with BeginTransition
 * followed by EndTransition or CancelTransition. Only one transition may be open at a time, and
 * BeginTransition checks that the operation has some transition out of the current state. All
 * shared fields are guarded by one ReaderWriterLock, also exposed through SynchRoot. StateChanged
 * is raised only when a transition ends, after the lock is released.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace CommonServices
{
	/// <summary>
	/// State machine read from StateMachine XML: an operation begun from the current state ends in
	/// one of the target states its transitions allow, and only one transition is open at a time.
	/// </summary>
	public class StateMachineManager : IStateMachineManager, IStateMachineManagerExt
	{
		/// <summary>
		/// Passed to XmlSerializer as the default namespace, so the document's elements are
		/// expected in this namespace.
		/// </summary>
		public const string c_Namespace = "x-schema:StateMachineSchema.xml";

		/// <summary>
		/// -1 waits indefinitely (Timeout.Infinite), so a caller blocks instead of failing with a
		/// time-out.
		/// </summary>
		private const int c_ReaderLockTimeOut = -1;
		private const int c_WriterLockTimeOut = -1;

		private readonly ReaderWriterLock m_Locker = new ReaderWriterLock();
		private StringCollection m_States = new StringCollection();
		private StringCollection m_Operations = new StringCollection();
		/// <summary>
		/// Holds the Transition objects taken straight from the deserialized document; the lookups
		/// walk it in order, so the first matching entry wins.
		/// </summary>
		private ArrayList m_Transitions = new ArrayList();
		private string m_State;
		private string m_CurrentTransition;
		private bool m_IsInitialized;

		public event StateChangedEventHandler StateChanged;

		public StateMachineManager()
		{
		}

		/// <summary>
		/// Every transition must join known states by a known operation, and InitialState must be
		/// a known state; otherwise InvalidStateMachineException is thrown and nothing is loaded.
		/// </summary>
		public void LoadXml(string StateMachineXML, string InitialState)
		{
			StateMachine machine;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(StateMachine), c_Namespace);
				XmlTextReader reader = new XmlTextReader(new StringReader(StateMachineXML));
				// With no resolver, the reader does not fetch external resources such as DTDs
				// while parsing.
				reader.XmlResolver = null;
				machine = (StateMachine)serializer.Deserialize(reader);
			}
			catch (Exception ex)
			{
				throw new InvalidStateMachineException("The state machine XML cannot be read!", ex);
			}
			// XmlSerializer leaves a property null when its element is absent, which is caught
			// here.
			if (machine.PossibleStates == null || machine.PossibleOperations == null || machine.PossibleTransitions == null)
			{
				throw new InvalidStateMachineException("The state machine lacks its states, operations or transitions!");
			}

			StringCollection states = new StringCollection();
			foreach (State state in machine.PossibleStates.State)
			{
				states.Add(state.Name);
			}
			StringCollection operations = new StringCollection();
			foreach (Operation operation in machine.PossibleOperations.Operation)
			{
				operations.Add(operation.Name);
			}
			// Validation uses local collections before the lock is taken, so a failing load leaves
			// any previously loaded machine untouched.
			foreach (Transition transition in machine.PossibleTransitions.Transition)
			{
				if (!states.Contains(transition.FromState) || !states.Contains(transition.ToState) || !operations.Contains(transition.OperationName))
				{
					throw new InvalidStateMachineException(string.Format("Transition {0} -{1}-> {2} names an unknown state or operation!",
						transition.FromState, transition.OperationName, transition.ToState));
				}
			}
			// Example: with states A and B and InitialState C, the load throws here even though
			// every transition was valid.
			if (!states.Contains(InitialState))
			{
				throw new InvalidStateMachineException(string.Format("Initial state '{0}' is not a state of the machine!", InitialState));
			}

			// All fields are replaced under one writer lock, so readers never see a mix of old and
			// new machines. A transition open before reloading is dropped without a StateChanged
			// event.
			m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
			try
			{
				m_States = states;
				m_Operations = operations;
				m_Transitions = machine.PossibleTransitions.Transition;
				m_State = InitialState;
				m_CurrentTransition = null;
				m_IsInitialized = true;
			}
			finally
			{
				m_Locker.ReleaseWriterLock();
			}
		}

		public string State
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				string result = m_State;
				m_Locker.ReleaseReaderLock();
				return result;
			}
		}

		public bool IsInTransition
		{
			// Reads through CurrentTransition so the check takes the reader lock.
			get { return CurrentTransition != null; }
		}

		/// <summary>
		/// The operation begun and not yet ended or cancelled; null when none is.
		/// </summary>
		public string CurrentTransition
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				string result = m_CurrentTransition;
				m_Locker.ReleaseReaderLock();
				return result;
			}
		}

		public bool IsInitialized
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				bool result = m_IsInitialized;
				m_Locker.ReleaseReaderLock();
				return result;
			}
		}

		/// <summary>
		/// Exposes the internal lock so callers can hold it across several calls of this class.
		/// </summary>
		public ReaderWriterLock SynchRoot
		{
			get { return m_Locker; }
		}

		public void BeginTransition(string OperationName)
		{
			m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
			try
			{
				// The checks run in order: an open transition is reported first, then an unknown
				// operation, then an operation with no transition out of the current state.
				if (m_CurrentTransition != null)
				{
					throw new InvalidOperationException(string.Format("Transition '{0}' is still in progress!", m_CurrentTransition));
				}
				if (!m_Operations.Contains(OperationName))
				{
					throw new OperationNotFoundException(OperationName);
				}
				// This only asks whether some transition from m_State uses the operation; the
				// concrete target is chosen later by EndTransition.
				if (TargetOf(m_State, OperationName) == null)
				{
					throw new InvalidOperationException(string.Format("Operation '{0}' is not allowed in state '{1}'!", OperationName, m_State));
				}
				// Only the operation name is stored; the state itself stays unchanged until
				// EndTransition.
				m_CurrentTransition = OperationName;
			}
			finally
			{
				m_Locker.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Ends the open transition in ToState, which one of its transitions must lead to.
		/// </summary>
		public void EndTransition(string ToState)
		{
			string oldState;
			m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
			try
			{
				if (m_CurrentTransition == null)
				{
					throw new InvalidOperationException("No transition is in progress!");
				}
				// Example: with Idle -start-> Running and Idle -start-> Failed, after
				// BeginTransition("start") in Idle, both "Running" and "Failed" pass here, while
				// "Idle" throws.
				if (!IsValidTransition(m_State, m_CurrentTransition, ToState))
				{
					throw new InvalidOperationException(string.Format("Operation '{0}' does not lead from '{1}' to '{2}'!", m_CurrentTransition, m_State, ToState));
				}
				oldState = m_State;
				m_State = ToState;
				m_CurrentTransition = null;
			}
			finally
			{
				m_Locker.ReleaseWriterLock();
			}
			// Raised after the writer lock is released, so handlers do not run while the lock is
			// held.
			OnStateChanged(new StateChangedEventArgs(ToState, oldState));
		}

		/// <summary>
		/// Ends the open transition in the first target state its operation leads to.
		/// </summary>
		public void EndTransition()
		{
			string target;
			// A reader lock is enough to pick the target, and it is released before
			// EndTransition(string) takes the writer lock.
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			try
			{
				if (m_CurrentTransition == null)
				{
					throw new InvalidOperationException("No transition is in progress!");
				}
				// Example: with Idle -start-> Running listed before Idle -start-> Failed, the
				// target is Running.
				target = TargetOf(m_State, m_CurrentTransition);
			}
			finally
			{
				m_Locker.ReleaseReaderLock();
			}
			// EndTransition(string) checks again under its writer lock, so a change made by
			// another thread in between is caught there and not applied blindly.
			EndTransition(target);
		}

		/// <summary>
		/// Closes the open transition and stays in the current state.
		/// </summary>
		public void CancelTransition()
		{
			// No state change and no StateChanged event; with no open transition the field simply
			// stays null.
			m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
			m_CurrentTransition = null;
			m_Locker.ReleaseWriterLock();
		}

		public bool IsValidTransition(string FromState, string OperationName, string ToState)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			try
			{
				foreach (Transition transition in m_Transitions)
				{
					if (transition.FromState == FromState && transition.OperationName == OperationName && transition.ToState == ToState)
					{
						return true;
					}
				}
				return false;
			}
			finally
			{
				m_Locker.ReleaseReaderLock();
			}
		}

		public bool IsValidState(string State)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			// The match is case-sensitive, because StringCollection compares with string equality.
			bool result = m_States.Contains(State);
			m_Locker.ReleaseReaderLock();
			return result;
		}

		public bool IsValidOperation(string Operation)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			bool result = m_Operations.Contains(Operation);
			m_Locker.ReleaseReaderLock();
			return result;
		}

		/// <summary>
		/// Returns the collection reference without taking the lock; after a later LoadXml, a
		/// caller still holds the previous collection.
		/// </summary>
		public StringCollection States
		{
			get { return m_States; }
		}

		public StringCollection Operations
		{
			get { return m_Operations; }
		}

		/// <summary>
		/// The target of the first transition, from any state, made by the operation; null when
		/// no transition uses it.
		/// </summary>
		public string GetFirstTargetStateByOperation(string operation)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			try
			{
				// Example: with Idle -start-> Running and Failed -start-> Idle, operation start
				// gives Running whatever the current state is.
				foreach (Transition transition in m_Transitions)
				{
					if (transition.OperationName == operation)
					{
						return transition.ToState;
					}
				}
				return null;
			}
			finally
			{
				m_Locker.ReleaseReaderLock();
			}
		}

		protected virtual void OnStateChanged(StateChangedEventArgs args)
		{
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot leave it null.
			StateChangedEventHandler handler = StateChanged;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// Takes no lock itself; callers must already hold m_Locker, as BeginTransition and
		/// EndTransition() do.
		/// </summary>
		private string TargetOf(string fromState, string operation)
		{
			foreach (Transition transition in m_Transitions)
			{
				if (transition.FromState == fromState && transition.OperationName == operation)
				{
					return transition.ToState;
				}
			}
			return null;
		}
	}
}
