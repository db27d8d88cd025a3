/*
 * Client-side controller that registers requests for responses, accepts responses, and raises
 * receive, match and reject events.
 */
namespace CommonServices.Communication
{
	using System;

	public interface IClient: IController
	{
		void RegisterForResponse(IRequest request);
		void AcceptCommunicationResponse(IResponse response);

		event EventHandler ResponseRecieved;
		event EventHandler ResponseMatched;
		event EventHandler ResponseReject;
	}
}
