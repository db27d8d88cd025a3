/*
 * Declares a state machine that is loaded from XML with an initial state and moved by named
 * operations through begin, end or cancel transition calls, with validation queries and a
 * state-changed event; the Ext interface lists states and operations.
 */
namespace CommonServices
{
	using System.Collections.Specialized;
	using System.Threading;

	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

	public interface IStateMachineManager
	{
		void LoadXml(string StateMachineXML, string InitialState);
		string State {get;}
		bool IsInTransition {get;}
		string CurrentTransition {get;}

		void BeginTransition(string OperationName);

		void EndTransition(string ToState);
		void EndTransition();
		void CancelTransition();

		event StateChangedEventHandler StateChanged;
		bool IsValidTransition(string FromState, string OperationName, string ToState);
		bool IsValidState(string State);
		bool IsValidOperation(string Operation);
		bool IsInitialized {get;}
		ReaderWriterLock SynchRoot {get;}
	}

	public interface IStateMachineManagerExt
	{
		StringCollection States {get;}
		StringCollection Operations {get;}
		string GetFirstTargetStateByOperation(string operation);
	}
}
