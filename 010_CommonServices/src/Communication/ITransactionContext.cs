/*
 * Holds one request/response exchange: the server, session and task handling it, the request and
 * its response, with separate states, errors and timeouts for each side.
 */
namespace CommonServices.Communication
{
	using System;

	/// <summary>
	/// Progress values shared by both RequestState and ResponseState.
	/// </summary>
	public enum RequestStateEnum
	{
		Pending,
		Starting,
		Started,
		Succeed,
		Failed,
		Aborted,
		TimedOut,
		WaitingForExternalEvent
	}

	/// <summary>
	/// ITransactionContext holds contex of the request\response action
	/// </summary>
	public interface ITransactionContext
	{
		IServer			Server {get;}
		ISession		Session {get;}
		ITask			Task {get;}

		IRequest		Request {get;}
		IResponse		Response {get; set;}

		object			Recipient {get; set;}
		bool			SessionRequired {get;}

		RequestStateEnum RequestState
		{
			get;
			set;
		}

		RequestStateEnum ResponseState
		{
			get;
			set;
		}

		Exception		RequestError {get; set;}
		Exception		ResponseError {get; set;}

		int				RequestTimeOut {get; set;}
		int				ResponseTimeOut {get; set;}
	}
}
