/*
 * Server-side controller that accepts requests wrapped in transaction contexts, can abort a
 * request, checks protocols, owns a session controller, and raises events when requests arrive or
 * get responses.
 */
namespace CommonServices.Communication
{
	using System;

	public delegate void RequestEventHandler(IServer sender, RequestEventArgs e);

	public interface IServer: IController
	{
		void AcceptCommunicationRequest(ITransactionContext transaction);
		bool Abort(IRequest request);
		bool IsSupportedProtocol(Object protocol);
		ISessionController SessionManager {get;}

		// Represents the method that will handle new communication request
		event RequestEventHandler RequestRecieved;
		event RequestEventHandler RequestResponsed;
	}
}
