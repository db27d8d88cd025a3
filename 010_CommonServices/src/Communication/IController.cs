/*
 * Defines the lifecycle that communication units share: prepare to work or release, suspend,
 * resume, defer or abort, with a state, an error and a state-change event.
 */
namespace CommonServices.Communication
{
	using System;
	using System.Threading;

	/// <summary>
	/// Interface that defines communication unit protocolial. 
	/// </summary>	
	public delegate void CommunicationStateChangedEventHandler
		(IController sender, CommunicationStateEventArgs e);

	/// <summary>
	/// States a unit reports through State; CommunicationStack acts only on Online and Offline.
	/// </summary>
	public enum CommunicationStatesEnum
	{
		Online,
		Offline,
		OnlinePending,
		OfflinePending,
		Paused,
		PuasedPending,
		ContinuePending,
		Defered,
		Uncertain
	}

	public interface IController
	{
		string Id {get;}

		bool PrepareToWork(object communicationPartner);
		bool PrepareToRelease();
		
		void AbortActions();
		bool Suspend();
		bool Resume();
		void Defer();
		
		int		PrepareCommunicationTimeOut {get; set;}
		int		PrepareResponseTimeOut {get; set;}
		object	CommunicationPartner {get; set;}
		CommunicationStatesEnum State {get;}

		Exception				Error {get;}

		/// <summary>
		/// CommunicationStack looks the sender up in its dictionary, so the sender must be the unit
		/// itself.
		/// </summary>
		event CommunicationStateChangedEventHandler CommunicationStateChanged;

		//
		// for multi thread synch
		//
		ReaderWriterLock		SynchRoot { get; }
	}
}
